// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A box-shaped solid between two corners.</summary>
    public class Solid : GeometryObject
    {
        private readonly XYZ min;
        private readonly XYZ max;

        public Solid(XYZ min, XYZ max) { this.min = min; this.max = max; }

        public double Volume => (max.X - min.X) * (max.Y - min.Y) * (max.Z - min.Z);

        public BoundingBoxXYZ GetBoundingBox() => new BoundingBoxXYZ { Min = min, Max = max };
    }
}
