// Stand-in of the CAD import library's view transform (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>The transform from drawing to view coordinates.</summary>
    public class CADTransform
    {
        public CADMatrix matrix = new CADMatrix();
    }
}
