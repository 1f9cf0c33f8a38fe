using Autodesk.Revit.DB;
using TransYJK;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>梁铰接信息: the storeys whose beam end releases are carried over.</summary>
    public class FillJointRelease : DocumentCollector<YJKOutFileInfo>
    {
        public FillJointRelease(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
