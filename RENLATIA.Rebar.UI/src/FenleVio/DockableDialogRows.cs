using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Count.Bll;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// The rows of the bar pane (DockableDialog): the bar rows that the active document's
    /// element-data database records for an element.
    /// </summary>
    public static class DockableDialogRows
    {
        /// <summary>
        /// The rows of the bars hosted by the element, or the row of the element itself where it is
        /// a bar, whose bars are in the document; each row carries the application and its bar's
        /// id, which a double-click on the row selects.
        /// </summary>
        public static List<RalvoZaDB> GetRows(UIApplication app, ElementId id)
        {
            Document doc = app.ActiveUIDocument.Document;
            Element element = doc.GetElement(id);
            var rows = new List<RalvoZaDB>();
            foreach (RalvoZaDB row in new RalvoZaBll(XcRevitGlobleData.GetDBConnectString(doc)).GetAllRebars())
            {
                Element bar = doc.GetElement(row.RebarUniqeId);
                if (bar == null || (row.HostId != id.IntegerValue && row.RebarUniqeId != element.UniqueId))
                {
                    continue;
                }
                row.Document = app;
                row.ElementID = bar.Id;
                rows.Add(row);
            }
            return rows;
        }
    }
}
