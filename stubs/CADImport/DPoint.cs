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
    }
}
