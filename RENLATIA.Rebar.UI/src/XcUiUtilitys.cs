using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Revit.SelectFilters;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Picks in the document the user works in.
    /// </summary>
    public static class XcUiUtilitys
    {
        /// <summary>
        /// The elements the user picks that pass the filter.
        /// </summary>
        public static List<Element> SelectElements(string prompt, ElementFilter filter)
        {
            var uiDoc = RevitHelper.ActiveUIDocument;
            return uiDoc.Selection.PickObjects(ObjectType.Element, new XcSelFilter(e => filter == null || filter.PassesFilter(e)), prompt)
                .Select(r => uiDoc.Document.GetElement(r)).ToList();
        }
    }
}
