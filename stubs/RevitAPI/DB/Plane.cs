// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Plane : GeometryObject
    {
        /// <summary>The form of the host's releases before 2019: the normal, then the origin.</summary>
        public Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
            XYZ helper = System.Math.Abs(Normal.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            XVec = helper.CrossProduct(Normal).Normalize();
            YVec = Normal.CrossProduct(XVec);
        }

        private Plane(XYZ origin, XYZ xVec, XYZ yVec)
        {
            Origin = origin;
            XVec = xVec.Normalize();
            YVec = yVec.Normalize();
            Normal = XVec.CrossProduct(YVec).Normalize();
        }

        public XYZ Normal { get; }
        public XYZ Origin { get; }
        public XYZ XVec { get; }
        public XYZ YVec { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(origin, basisX, basisY);

        public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3) =>
            new Plane((point2 - point1).CrossProduct(point3 - point1), point1);

        /// <summary>The coordinates of a point in the plane's X and Y directions, and its signed distance.</summary>
        public void Project(XYZ point, out UV uv, out double distance)
        {
            XYZ offset = point - Origin;
            uv = new UV(offset.DotProduct(XVec), offset.DotProduct(YVec));
            distance = offset.DotProduct(Normal);
        }
    }
}
