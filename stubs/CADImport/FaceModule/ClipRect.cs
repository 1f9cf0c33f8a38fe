// Stand-in of the CAD import library's clipping rectangle (the library is not served): only what the project calls.
namespace CADImport.FaceModule
{
    /// <summary>The rectangle the user drags over a drawing view to pick a region.</summary>
    public class ClipRect
    {
    }
}
