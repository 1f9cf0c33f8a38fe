// Stand-in of the CAD import library's text style (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A text style of a drawing's tables.</summary>
    public class CADStyle : CADPenTableItem
    {
    }
}
