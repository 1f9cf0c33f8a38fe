// Stand-in of the CAD import library's DXF export point (the library is not served): only what the project calls.
namespace CADImport.Export.SimpleCADtoDXF
{
    /// <summary>A point written to a DXF file.</summary>
    public struct DXFPoint
    {
        public double X;
        public double Y;
        public double Z;

        public DXFPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
