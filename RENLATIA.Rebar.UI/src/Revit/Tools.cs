using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.UI.Revit
{
    /// <summary>
    /// Queries on the Revit document that the bar windows share.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// True when one of the given rebar elements is of the bar type, so the type is in use in
        /// the document.
        /// </summary>
        public static bool Judge_RebarBarType(Document doc, ICollection<ElementId> rebarIds, RebarBarType barType)
        {
            return rebarIds.Select(id => doc.GetElement(id)).Any(rebar => rebar != null && rebar.GetTypeId() == barType.Id);
        }
    }
}
