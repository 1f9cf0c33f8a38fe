using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Only CalFormula raises change notification. Changes to the other properties after binding do
    /// not refresh the view.
    /// </summary>
    public class RebarCalculateViewModel : NotificationObject
    {
        private string _calFormula;
        public string ShapeNum { get; set; }
        public string ShapePath { get; set; }

        public string CalFormula
        {
            get => _calFormula;
            set => SetProperty(ref _calFormula, value);
        }

        public string FormulaDes { get; set; }

        public SerializableDictionary<string, string> DicParams { get; set; }

        public bool IsCustomsRebar { get; set; }
    }
}
