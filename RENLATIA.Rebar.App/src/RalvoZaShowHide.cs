using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.UI.View;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that shows or hides bars; it opens its own transactions.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class RalvoZaShowHide : XcBaseApp
    {
        /// <summary>
        /// Opens the show/hide window on the document's bars; the groups the user ticks are shown
        /// and the others hidden (SetRebarVisibility). Closing the window without OK ends Cancelled.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            var handler = new ExecuteEventHandler("显示隐藏钢筋");
            FrmShowHideRebar window = FrmShowHideRebar.GetSingle(_doc, handler, ExternalEvent.Create(handler), GetRebars(_doc));
            window.ShowDialog();
            return SetRebarVisibility(_doc, window.visiblerebardbs, window.hiddenrebardbs);
        }

        /// <summary>
        /// The document's bars, which the window groups by host category and 钢筋类型.
        /// </summary>
        public static List<Autodesk.Revit.DB.Structure.Rebar> GetRebars(Document doc)
        {
            return doc.GetFilterElements<Autodesk.Revit.DB.Structure.Rebar>();
        }

        /// <summary>
        /// Shows the visible bars and hides the hidden ones in the active view, in one transaction,
        /// changing only those whose state differs. Ends Cancelled where the window chose none
        /// (it was closed without OK).
        /// </summary>
        public Result SetRebarVisibility(Document doc, IEnumerable<Autodesk.Revit.DB.Structure.Rebar> visible, IEnumerable<Autodesk.Revit.DB.Structure.Rebar> hidden)
        {
            if (!visible.Any() && !hidden.Any())
            {
                return Result.Cancelled;
            }
            View view = doc.ActiveView;
            List<ElementId> shown = visible.Where(o => o.IsHidden(view)).Select(o => o.Id).ToList();
            List<ElementId> hide = hidden.Where(o => !o.IsHidden(view)).Select(o => o.Id).ToList();
            using (Transaction transaction = new Transaction(doc, "显示隐藏钢筋"))
            {
                transaction.Start();
                if (shown.Count > 0)
                {
                    view.UnhideElements(shown);
                }
                if (hide.Count > 0)
                {
                    view.HideElements(hide);
                }
                transaction.Commit();
            }
            return Result.Succeeded;
        }
    }
}
