/*
 * A Revit command that takes a picked CAD file and shows a window that reads its beam table
 * against the model's levels. On confirmation it writes one row per beam to the document's beam
 * database, deleting any old rows first. SetBeamRebar is public, so a ready map can also be
 * written without the window.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Helper;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 梁配筋表：选择导入的CAD，XcShowBeamRebarInfo 读取其梁配筋表，确定时各层的梁按梁编号取表中的行，
	/// 各梁的配筋记入 rebar_beam_info。按 Esc 或退出窗口时为 Cancelled。
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetBeamRebarByTable : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// The base setup runs before _doc and _uiApp are read.
			base.Execute(commandData, ref message, elements);
			var path = XcRevitApiUtil.PickCadFilePath(_doc);
			// A null path means no file was picked.
			if (path == null) return Result.Cancelled;
			return ShowTable(path);
		}

		/// <summary>
		/// 窗口读取图纸中的梁配筋表，确定后记下各梁的行
		/// </summary>
		private Result ShowTable(string path)
		{
			// Levels are passed sorted by elevation, lowest first.
			var window = new XcShowBeamRebarInfo(path, _uiApp, _doc.GetLevels().OrderBy(o => o.Elevation).ToList());
			// ShowDialog returns bool?, and both false and null count as cancel.
			if (window.ShowDialog() != true)
			{
				return Result.Cancelled;
			}
			return SetBeamRebar(_doc, window.DicBeamRebarInfo);
		}

		/// <summary>
		/// 各梁的编号、截面、上部与下部纵筋、箍筋与侧面筋（G 为构造筋，N 为抗扭筋）记入文档数据库的
		/// rebar_beam_info，一梁一行，再次记入时替换原行（同识别梁标注）。
		/// </summary>
		public Result SetBeamRebar(Document doc, Dictionary<Element, XcBeamTableInfo> dicBeamRebarInfo)
		{
			var dal = new XcBeamInfoDal(XcRevitGlobleData.GetDBConnectString(doc));
			foreach (var o in dicBeamRebarInfo.Keys)
			{
				// Old rows are deleted per beam first, so the insert replaces them instead of
				// adding duplicates; beams not in the map keep their rows.
				dal.Delete(o.Id.IntegerValue);
			}
			// Side bars starting with G go to BendingWeb and those starting with N go to
			// TorsionalReinforcement; any other or null side bar goes to neither, so "G4C12" lands
			// only in BendingWeb.
			dal.Insert(dicBeamRebarInfo.Select(o => (XcUIBaseElem)new XcUIBaseBeam
			{
				ElemId = o.Key.Id.IntegerValue,
				NumberName = o.Value.Name,
				SectionSize = o.Value.Section,
				UpLongBar = o.Value.UpBar,
				DownLongBar = o.Value.DownBar,
				Stirrup = o.Value.Stirrups,
				BendingWeb = o.Value.SideBar?.StartsWith("G") == true ? o.Value.SideBar : null,
				TorsionalReinforcement = o.Value.SideBar?.StartsWith("N") == true ? o.Value.SideBar : null
			}).ToList());
			// The Revit model is not changed here; only the database is written.
			return Result.Succeeded;
		}
	}
}
