using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The shape's id in the shape set; its canvases carry it as Tag.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The shape's parameters in the order of their text positions on the canvas.
        /// </summary>
        public List<RebarParameter> ParameterList { get; set; }

        /// <summary>
        /// Weight in kg of a bar of this shape, length in mm: the unit weight 0.00617·d² kg/m of the
        /// diameter d (mm) that the shape's parameter "d" holds, as the formulas write it (15d).
        /// No length or no diameter gives 0.
        /// </summary>
        public double GetWeight(double? length)
        {
            string d = null;
            if (length == null || DicParams == null || !DicParams.TryGetValue("d", out d) || !double.TryParse(d, out double diameter))
                return 0;
            return 0.00617 * diameter * diameter * length.Value / 1000;
        }
    }
}
