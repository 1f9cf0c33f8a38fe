using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>构件材料强度: one strength and steel area record a level.</summary>
    public class ConcreteStrengthCollector : DocumentCollector<ConcreteStrength>
    {
        public ConcreteStrengthCollector(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }
    }
}
