using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// Reads CAD layers and texts to draw negative slab reinforcement as detail lines.
    /// </summary>
    public class XcInitSlabNegativeRebar
    {
        private readonly UIDocument _uiDoc;
        private readonly Document _doc;
        private string _strGoupName;

        private void ShowLayer(string layerName)
        {
            // Passes a one-item list, so only this layer's visibility is set, to visible.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }
    }
}
