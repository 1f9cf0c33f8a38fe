/*
 * A Revit command that gets a map from columns to table rows out of the CAD reading step, then
 * writes each column's main bars and stirrups to the document's column database, replacing earlier
 * rows.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools;
using RENLATIA.CADTools.Model;
using RENLATIA.Common.Helper;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 柱配筋表：XcInitColumnRebarByCad 选择导入的CAD，XcShowColumnRebarInfo 读取其柱配筋表，确定时各层的柱按柱编号
	/// 取表中的行，各柱的纵筋与箍筋记入 rebar_column_info。按 Esc 或退出窗口时为 Cancelled。
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetColumnRebarByTable : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var dicColumnRebarInfo = new XcInitColumnRebarByCad(_uiApp).GetColumnRebarInfoFirst();
			// A null map means the reading step was cancelled.
			return dicColumnRebarInfo == null ? Result.Cancelled : SetColumnRebar(_doc, dicColumnRebarInfo);
		}

		/// <summary>
		/// 各柱的全部纵筋（MainBar）与箍筋（Stirrup）记入文档数据库的 rebar_column_info，一柱一行，再次记入时替换原行。
		/// </summary>
		public Result SetColumnRebar(Document doc, Dictionary<Element, XcColumnTableInfo> dicColumnRebarInfo)
		{
			var dal = new XcColumnDal(XcRevitGlobleData.GetDBConnectString(doc));
			foreach (var o in dicColumnRebarInfo.Keys)
			{
				// Deleting first lets the insert replace earlier rows for the same column ids,
				// while columns not in the map keep their rows.
				dal.Delete(o.Id.IntegerValue);
			}
			dal.Insert(dicColumnRebarInfo.Select(o => (XcUIBaseElem)new XcUIBaseColumn
			{
				// Only the id, the main bars and the stirrups are set on each row.
				ElemId = o.Key.Id.IntegerValue,
				MainBar = o.Value.All,
				Stirrup = o.Value.Stirrups
			}).ToList());
			return Result.Succeeded;
		}
	}
}
