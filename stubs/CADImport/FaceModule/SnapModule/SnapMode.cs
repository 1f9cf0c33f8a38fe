// Stand-in of the CAD import library's snap kind (the library is not served): only what the project calls.
namespace CADImport.FaceModule.SnapModule
{
    /// <summary>What the cursor snapped to, which decides the marker drawn.</summary>
    public enum SnapMode
    {
        None,
        Object,
        Point,
        End,
        Middle
    }
}
