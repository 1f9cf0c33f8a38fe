// Stand-in of the CAD import library's drawing type (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A drawing read from a file.</summary>
    public class CADImage
    {
    }
}
