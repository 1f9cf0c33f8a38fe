/*
 * Writes beam stirrup data chosen in a window. Execute needs at least one level. It opens
 * FrmBeamHooping modally and hooks SaveRebar to the window's event, so the window decides when
 * saving happens and with which list. SaveRebar writes four parameters per beam in one
 * transaction, then updates the stirrup text in rebar_beam_info. Execute returns Succeeded however
 * the window is closed.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.CADTools.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 梁箍筋：窗口列出按名称分组的梁，确定时由 SaveRebar 写入各梁的箍筋参数与箍筋文字。
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetBeamRebarHooping : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var levels = _doc.GetLevels().OrderBy(o => o.Elevation).ToList();
			if (levels.Count == 0)
			{
				message = "文档中没有标高";
				return Result.Failed;
			}
			var window = new FrmBeamHooping(_doc, levels);
			// The lambda captures _doc, so each raise of the event saves to the current document.
			window.SaveRebar += (lstAllHoop, blnLevels, currentLevel) => SaveRebar(_doc, lstAllHoop, blnLevels, currentLevel);
			window.ShowDialog();
			return Result.Succeeded;
		}

		/// <summary>
		/// 保存箍筋：blnLevels 为 false 时只取 currentLevel 上的梁；在一个事务中把箍筋数、直径、间距与肢数写入各梁的
		/// Rebar_Qua、RebarBarDiameter、RebarBarSpace、Rebar_Leg_Quan，再把箍筋文字写入 rebar_beam_info，返回更新的行数。
		/// </summary>
		public int SaveRebar(Document doc, List<XcBeamHoopingRebarInfo> lstAllHoop, bool blnLevels, Level currentLevel)
		{
			// All entries are kept when blnLevels is true or currentLevel is null. Otherwise only
			// entries whose ElementLevel id equals currentLevel's are kept, and entries with a
			// null ElementLevel are dropped. Example: blnLevels false and currentLevel 2F keeps
			// only the 2F beams.
			var hoops = lstAllHoop.Where(o => blnLevels || currentLevel == null || o.ElementLevel?.Id == currentLevel.Id).ToList();
			using (var transaction = new Transaction(doc, "梁箍筋"))
			{
				transaction.Start();
				// Entries without a BeamHooping element get no parameters here, but they still go
				// to UpdateStirrup below.
				foreach (var hoop in hoops.Where(o => o.BeamHooping != null))
				{
					// Num is converted to text before it is written.
					hoop.BeamHooping.SetParamValue("Rebar_Qua", hoop.Num.ToString());
					hoop.BeamHooping.SetParamValue("RebarBarDiameter", hoop.Note);
					hoop.BeamHooping.SetParamValue("RebarBarSpace", hoop.Space);
					hoop.BeamHooping.SetParamValue("Rebar_Leg_Quan", hoop.Leg);
				}
				transaction.Commit();
			}
			// The database is updated only after the commit, and the count UpdateStirrup returns
			// is passed back to the window's event.
			return new XcBeamInfoDal(XcRevitGlobleData.GetDBConnectString(doc)).UpdateStirrup(hoops);
		}
	}
}
