// Stand-in of the CAD import library's gradient fill (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADGradientPolygon
    {
    }
}
