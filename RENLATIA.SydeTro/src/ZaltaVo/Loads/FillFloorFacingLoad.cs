using Autodesk.Revit.DB;
using RENLATIA.SydeTro.BLL;
using TransYJK;

namespace RENLATIA.SydeTro.Loads
{
    /// <summary>楼板面层荷载: the storeys whose slab finishing loads are carried over.</summary>
    public class FillFloorFacingLoad : DocumentCollector<YJKOutFileInfo>
    {
        public FillFloorFacingLoad(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
