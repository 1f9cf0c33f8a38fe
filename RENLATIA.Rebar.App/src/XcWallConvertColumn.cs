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
using RENLATIA.Common.Helper;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model;
using RENLATIA.Common.Revit.SelectFilters;
using RENLATIA.Rebar.App;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Utils;
using Application = Autodesk.Revit.ApplicationServices.Application;
using ComboBox = System.Windows.Controls.ComboBox;
using MessageBox = System.Windows.Forms.MessageBox;
using View = Autodesk.Revit.DB.View;

#endregion

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that turns walls into columns. Revit opens no transaction for it, so every model
    /// edit must be wrapped in one the command starts.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class XcWallConvertColumn : XcBaseApp
    {
        /// <summary>
        /// Kept on the instance between calls; null until assigned.
        /// </summary>
        private Level activeLevel;

        /// <summary>
        /// The active view's level, the walls the user picks on it, their junction's outline in
        /// the bar window, then CreateWallColumn with the window's column and bar layout. A view
        /// with no level ends Failed; nothing picked (Esc) or a closed window ends Cancelled.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            activeLevel = _doc.ActiveView.GenLevel;
            if (activeLevel == null)
            {
                message = "请在楼层平面视图中选择墙";
                return Result.Failed;
            }
            List<Element> walls;
            try
            {
                walls = _uiDoc.Selection.PickObjects(ObjectType.Element, new XcSelFilter(o => o is Wall && o.LevelId == activeLevel.Id), "选择交接处的墙")
                    .Select(o => _doc.GetElement(o)).ToList();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            return DrawBars(walls);
        }

        /// <summary>
        /// 在窗口中画墙交接处截面的钢筋，确定后生成柱
        /// </summary>
        private Result DrawBars(List<Element> walls)
        {
            var window = new FrmCreateWallColumn(GetDrawData(walls));
            if (window.ShowDialog() != true)
            {
                return Result.Cancelled;
            }
            return CreateWallColumn(_doc, activeLevel, window.ColModel, window.WallColumnGroupDetail);
        }

        /// <summary>
        /// The window's drawing data of the walls' junction: the outline of their top faces
        /// (AutoSetRebarCom.GetOutLine) as a detail's corner points, through
        /// GroupDetailConvert.ConvertToDictionary.
        /// </summary>
        public Dictionary<string, List<XYZ>> GetDrawData(List<Element> walls)
        {
            var detail = new XcColumnDetail();
            detail.JJ.LongBarInfos = new AutoSetRebarCom().GetOutLine(walls).Select(o => new XcLongBarInfo(o, null, 0)).ToList();
            return new GroupDetailConvert().ConvertToDictionary(detail);
        }

        /// <summary>
        /// In one transaction, places a structural column of the first column type on the level, at
        /// the middle of the detail's outline, and records it in rebar_column_info of the
        /// document's database: the column's row (XcColumnDal.Insert) and its bar layout
        /// (colModel.RebarJson, XcColumnInfoBll.UpdateRebarJson). Ends Failed where the document
        /// has no column type.
        /// </summary>
        public Result CreateWallColumn(Document doc, Level level, XcUIBaseColumn colModel, XcColumnDetail detail)
        {
            var symbol = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_StructuralColumns).Cast<FamilySymbol>().FirstOrDefault();
            if (symbol == null)
            {
                return Result.Failed;
            }
            List<XYZ> outline = detail.OutEndPoints.Select(o => o.Convert()).ToList();
            var location = new XYZ((outline.Min(o => o.X) + outline.Max(o => o.X)) / 2, (outline.Min(o => o.Y) + outline.Max(o => o.Y)) / 2, level.Elevation);
            string path = XcRevitGlobleData.GetDBConnectString(doc);
            using (var transaction = new Transaction(doc, "墙转柱"))
            {
                transaction.Start();
                FamilyInstance column = doc.Create.NewFamilyInstance(location, symbol, level, StructuralType.Column);
                colModel.ElemId = column.Id.IntegerValue;
                new XcColumnDal(path).Insert(new List<XcUIBaseElem> { colModel });
                new XcColumnInfoBll(path).UpdateRebarJson(colModel);
                transaction.Commit();
            }
            return Result.Succeeded;
        }
    }
}
