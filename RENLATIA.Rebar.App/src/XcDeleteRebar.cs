#region NameSpaces

using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.SelectFilters;
using RENLATIA.Rebar.Count.Bll;
using RENLATIA.Rebar.Factory;
using RENLATIA.Common.RevitEx;
using Line = Autodesk.Revit.DB.Line;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that deletes reinforcement bars. In manual transaction mode, Revit opens no
    /// transaction, so every document change here needs one opened by the command.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class XcDeleteRebar : XcBaseApp
    {
        /// <summary>
        /// 是否将钢筋信息从技审系统中删除
        /// </summary>
        private bool deleteDB;

        /// <summary>
        /// The user picks bars or the elements that host them, and is asked whether their rows go
        /// too; then DeleteRebars. Nothing picked (Esc) ends Cancelled.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            IList<Reference> picked;
            try
            {
                picked = _uiDoc.Selection.PickObjects(ObjectType.Element, new XcSelFilter(o => o is Autodesk.Revit.DB.Structure.Rebar || GetHostedRebars(_doc, o.Id).Any()), "选择要删除的钢筋或其主体构件");
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            bool deleteData = MessageBox.Show("是否同时删除钢筋的数据？", "删除钢筋", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
            return DeleteRebars(_doc, picked.Select(o => o.ElementId).ToList(), deleteData);
        }

        /// <summary>
        /// Deletes the picked bars and the bars the picked elements host, in one transaction; with
        /// deleteData, also their rows in the document's database (DBJingFa, by the bar's unique id).
        /// Ends Cancelled where the picks hold no bar.
        /// </summary>
        public Result DeleteRebars(Document doc, ICollection<ElementId> pickedIds, bool deleteData)
        {
            deleteDB = deleteData;
            List<Autodesk.Revit.DB.Structure.Rebar> rebars = pickedIds.Select(doc.GetElement).Where(o => o != null)
                .SelectMany(o => o is Autodesk.Revit.DB.Structure.Rebar rebar ? new List<Autodesk.Revit.DB.Structure.Rebar> { rebar } : GetHostedRebars(doc, o.Id)).Distinct().ToList();
            if (rebars.Count == 0)
            {
                return Result.Cancelled;
            }
            List<string> uniqueIds = rebars.Select(o => o.UniqueId).ToList();
            using (Transaction transaction = new Transaction(doc, "删除钢筋"))
            {
                transaction.Start();
                doc.Delete(rebars.Select(o => o.Id).ToList());
                transaction.Commit();
            }
            if (deleteDB)
            {
                new RalvoZaBll(XcRevitGlobleData.GetDBConnectString(doc)).DeleteByRebarUniqueId(uniqueIds);
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// The bars the element hosts.
        /// </summary>
        internal static List<Autodesk.Revit.DB.Structure.Rebar> GetHostedRebars(Document doc, ElementId hostId)
        {
            return doc.GetFilterElements<Autodesk.Revit.DB.Structure.Rebar>().Where(o => o.GetHostId() == hostId).ToList();
        }
    }
}
