using Autodesk.Revit.DB;
using TransYJK;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>偏心: the storeys whose member eccentricities are carried over.</summary>
    public class FillEccentricity : DocumentCollector<YJKOutFileInfo>
    {
        public FillEccentricity(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
