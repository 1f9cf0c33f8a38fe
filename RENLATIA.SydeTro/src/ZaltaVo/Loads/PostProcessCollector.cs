using Autodesk.Revit.DB;
using RENLATIA.SydeTro.BLL;
using TransYJK;

namespace RENLATIA.SydeTro.Loads
{
    /// <summary>前后处理参数: the storeys whose pre- and post-processing parameters are carried over.</summary>
    public class PostProcessCollector : DocumentCollector<YJKOutFileInfo>
    {
        public PostProcessCollector(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
