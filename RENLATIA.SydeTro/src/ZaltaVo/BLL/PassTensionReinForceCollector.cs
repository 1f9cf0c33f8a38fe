using Autodesk.Revit.DB;
using TransYJK;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>构件钢筋信息: the storeys whose member reinforcement is carried over.</summary>
    public class PassTensionReinForceCollector : DocumentCollector<YJKOutFileInfo>
    {
        public PassTensionReinForceCollector(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
