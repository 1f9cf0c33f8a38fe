/*
 * Reads beam marks from an imported CAD drawing and writes them to the beams. Execute gets the
 * import from the user, and a null import ends Cancelled. ChooseLayers takes the levels and two
 * lists of layers from a window. DiscemBeamMark then matches the marks to the structural framing
 * on those levels. The 梁编号 parameters are committed in one transaction before any rebar_beam_info
 * row is touched.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.CADTools;
using RENLATIA.CADTools.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 识别梁标注：选择导入的CAD，在窗口中选楼层与集中标注、原位标注的图层，识别各梁的编号与钢筋文字，
	/// 写入梁的“梁编号”并记入 rebar_beam_info。
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	
	public class XcDiscemBeamMark : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var import = PickCadImport();
			return import == null ? Result.Cancelled : ChooseLayers(import, ref message);
		}

		/// <summary>
		/// 在窗口中选楼层与标注图层，确定后识别
		/// </summary>
		private Result ChooseLayers(ImportInstance import, ref string message)
		{
			// The levels are sorted by elevation and passed to the window lowest first.
			var levels = _doc.GetLevels().OrderBy(o => o.Elevation).ToList();
			// ShowLayer comes from a separate XcInitBeamFirst instance, not the one that reads the
			// marks later.
			var window = new XcSelectBeamCadLayer(levels) { ToolTips = "识别梁标注 梁原位标注配置", MMthSetLayerVisible = new XcInitBeamFirst(_doc).ShowLayer };
			// If the window is closed without confirming, or no level list is set, the command
			// ends before anything is read or written.
			if (window.ShowDialog() != true || window.SelectedLevelList == null)
			{
				return Result.Cancelled;
			}
			return DiscemBeamMark(_doc, import, window.m_lstLeftAndRightRebarLayerNames(), window.m_lstBeamRebarLayerNames(), window.SelectedLevelList, ref message);
		}

		/// <summary>
		/// 识别所选楼层的梁：集中标注图层的文字与引线、原位标注图层的文字按 XcInitBeamFirst 的规则识别，
		/// 在一个事务中写入各梁的“梁编号”，再把编号、箍筋与腰筋记入文档数据库的 rebar_beam_info。
		/// 没有识别出任何梁时返回 Failed。
		/// </summary>
		public Result DiscemBeamMark(Document doc, ImportInstance import, List<string> centerLayers, List<string> specialLayers, List<string> levelNames, ref string message)
		{
			// Beams are matched to levels by name. A beam whose LevelId resolves to no Level gives
			// a null name and is dropped, unless levelNames holds null. Two levels with the same
			// name both match.
			var beams = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralFraming)
				.Cast<FamilyInstance>().Where(o => levelNames.Contains((doc.GetElement(o.LevelId) as Level)?.Name)).ToList();
			// Each entry pairs a beam (Key) with its recognised mark (Value). An empty result
			// stops the command before the transaction starts.
			var marks = new XcInitBeamFirst(doc).ReadBeamMarks(import, centerLayers, specialLayers, beams);
			if (marks.Count == 0)
			{
				message = "所选图层中没有识别到所选楼层梁的集中标注";
				return Result.Failed;
			}
			using (var transaction = new Transaction(doc, "识别梁标注"))
			{
				transaction.Start();
				foreach (var mark in marks)
				{
					// A family without a 梁编号 parameter is skipped here by ?., but that beam still
					// gets its database row below.
					mark.Key.LookupParameter("梁编号")?.Set(mark.Value.Code);
				}
				transaction.Commit();
			}
			var dal = new XcBeamInfoDal(XcRevitGlobleData.GetDBConnectString(doc));
			// A beam recognised again replaces its earlier row, which GetModel would otherwise read.
			foreach (var o in marks)
			{
				dal.Delete(o.Key.Id.IntegerValue);
			}
			// Every row is cast to XcUIBaseElem so the list fits Insert. For example, a side bar
			// of "G4C12" fills only BendingWeb and "N2C14" fills only TorsionalReinforcement. A
			// null side bar, or one starting with another letter, leaves both fields null.
			dal.Insert(marks.Select(o => (XcUIBaseElem)new XcUIBaseBeam
			{
				ElemId = o.Key.Id.IntegerValue,
				NumberName = o.Value.Code,
				SectionSize = o.Value.SectionSize,
				UpLongBar = o.Value.UpLongRebar,
				DownLongBar = o.Value.DownLongRebar,
				LeftSupportBar = o.Value.LeftSupportRebar,
				RightSupportBar = o.Value.RightSupportRebar,
				Stirrup = o.Value.StirrupRebar,
				// G marks the structural side bars, N the torsion bars.
				BendingWeb = o.Value.SideRebar?.StartsWith("G") == true ? o.Value.SideRebar : null,
				TorsionalReinforcement = o.Value.SideRebar?.StartsWith("N") == true ? o.Value.SideRebar : null
			}).ToList());
			// Succeeded is returned once the rows are inserted, even if some beams had no 梁编号
			// parameter.
			return Result.Succeeded;
		}
	}
}
