// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }

        public XYZ Point { get; set; }
        /// <summary>Turn about the Z axis, in radians.</summary>
        public double Rotation { get; private set; }

        public override bool Move(XYZ translation)
        {
            Point = Point + translation;
            return true;
        }

        /// <summary>Turns the point about the axis line; a vertical axis also turns the element's rotation.</summary>
        public override bool Rotate(Line axis, double angle)
        {
            XYZ direction = axis.GetEndPoint(1) - axis.GetEndPoint(0);
            Point = Transform.CreateRotationAtPoint(direction, angle, axis.GetEndPoint(0)).OfPoint(Point);
            if (direction.Normalize().IsAlmostEqualTo(XYZ.BasisZ)) Rotation += angle;
            else if (direction.Normalize().IsAlmostEqualTo(-XYZ.BasisZ)) Rotation -= angle;
            return true;
        }
    }
}
