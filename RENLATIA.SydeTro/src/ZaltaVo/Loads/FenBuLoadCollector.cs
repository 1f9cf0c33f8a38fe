using Autodesk.Revit.DB;
using RENLATIA.SydeTro.BLL;

namespace RENLATIA.SydeTro.Loads
{
    /// <summary>分布荷载: the levels whose distributed loads (floor dead, floor live or beam loads) are carried over.</summary>
    public class FenBuLoadCollector : DocumentCollector<string>
    {
        public FenBuLoadCollector(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
