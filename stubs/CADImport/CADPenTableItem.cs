// Stand-in of the CAD import library's table item type (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A named item of a drawing's tables, such as a layer.</summary>
    public class CADPenTableItem
    {
        public string Name { get; set; }
    }
}
