// Stand-in of the CAD import library's point type (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A point of a CAD drawing, in drawing units.</summary>
    public struct DPoint
    {
        public double x;
        public double y;
        public double z;

        public DPoint(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }
        public double Z { get { return z; } set { z = value; } }

        public static double Distance(DPoint a, DPoint b)
        {
            double dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }
}
