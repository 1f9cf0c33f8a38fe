/*
 * Reads slab bars from an imported CAD drawing and records them per floor. Execute gets the import
 * from the user. ChooseLayers then asks whether to read negative bars and opens the matching layer
 * window without blocking. PickLayers feeds layers picked on the drawing into that window until
 * the user stops. DiscemSlab reads the bars for every floor in the document and inserts one
 * rebar_slab_info row per floor. In negative-bar mode the top and bottom lists are empty; in the
 * other mode the negative list is empty.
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
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Model;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 识别板：选择导入的CAD，选文字与板顶筋、板底筋图层（或文字与负筋图层），各楼板的顶层、底层 X、Y 向钢筋记入 rebar_slab_info。
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	public class XcDiscemSlab : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var import = PickCadImport();
			return import == null ? Result.Cancelled : ChooseLayers(import, ref message);
		}

		/// <summary>
		/// 选识别板筋或板负筋，在对应窗口中拾取图层，确定后识别
		/// </summary>
		private Result ChooseLayers(ImportInstance import, ref string message)
		{
			// Yes reads negative bars, No reads top and bottom bars. Cancel, or closing the
			// dialog, ends Cancelled.
			var choice = TaskDialog.Show("识别板", "是否识别板负筋？（否：识别板顶筋、板底筋）", TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No | TaskDialogCommonButtons.Cancel);
			if (choice == TaskDialogResult.Yes)
			{
				var window = new XcSelectSlabFJCadLayer();
				// AddItem is passed as a delegate, so PickLayers works for both window types.
				PickLayers(window, import, window.AddItem);
				// The result is read only after PickLayers returns, which happens once the window
				// has closed.
				if (window.Result != MyDialogResult.OK) return Result.Cancelled;
				return DiscemSlab(_uiDoc, import, window.GetTextLayers(), new List<string>(), new List<string>(), window.GetNegativeRebarLayers(), ref message);
			}
			if (choice == TaskDialogResult.No)
			{
				// SetLayerVisible uses ShowLayer from its own XcInitSlabRebarByCad instance,
				// separate from the one DiscemSlab creates.
				var window = new XcSelectSlabDJMJCadLayer { SetLayerVisible = new XcInitSlabRebarByCad(_doc).ShowLayer };
				PickLayers(window, import, window.AddItem);
				if (window.Result != MyDialogResult.OK) return Result.Cancelled;
				return DiscemSlab(_uiDoc, import, window.GetTextLayers(), window.GetTopRebarLayers(), window.GetBottomRebarLayers(), new List<string>(), ref message);
			}
			return Result.Cancelled;
		}

		/// <summary>
		/// 窗口开着时在图纸上逐个拾取图层交给窗口（先在窗口中点选择按钮），Esc 结束拾取后等窗口关闭
		/// </summary>
		private void PickLayers(Arthas.Controls.Metro.MetroWindow window, ImportInstance import, System.Action<string> addItem)
		{
			// The window is shown modeless so that Revit picking can run while it stays open.
			window.Show();
			string layer;
			// IsVisible is tested first, so closing the window stops the next pick prompt. A null
			// layer, from Esc, also ends the loop.
			while (window.IsVisible && (layer = XcRevitApiUtil.GetLayer(_doc, import.Id, "Esc 结束拾取")) != null)
			{
				addItem(layer);
			}
			// WPF will not call ShowDialog on a window that is already visible. The window is
			// hidden first, then reopened modally, so this method returns only after the user
			// confirms or cancels.
			if (window.IsVisible)
			{
				window.Hide();
				window.ShowDialog();
			}
		}

		/// <summary>
		/// 识别板筋：文字图层上的板筋文字按 XcInitSlabRebarByCad 的规则归入楼板（顶筋、底筋图层定顶层、底层），
		/// 负筋图层的负筋为板顶钢筋；每块板一行（同一块板后识别的钢筋在前者之上）记入文档数据库的 rebar_slab_info。
		/// 没有识别出任何板筋时返回 Failed。
		/// </summary>
		public Result DiscemSlab(UIDocument uiDoc, ImportInstance import, List<string> textLayers, List<string> topLayers, List<string> bottomLayers, List<string> negativeLayers, ref string message)
		{
			var doc = uiDoc.Document;
			// All floors in the document are passed, whatever their level.
			var floors = new FilteredElementCollector(doc).OfClass(typeof(Floor)).Cast<Floor>().ToList();
			var slabs = new XcInitSlabRebarByCad(doc).GetSlabRebar(import, textLayers, topLayers, bottomLayers, floors);
			// Negative bars are appended after the top and bottom results, so within a floor's
			// group they come last.
			slabs.AddRange(new XcInitSlabNegativeRebar(uiDoc).GetNegativeRebar(import, textLayers, negativeLayers, floors));
			if (slabs.Count == 0)
			{
				message = "所选图层中没有识别到楼板内的板筋";
				return Result.Failed;
			}
			// SlabId is a string parsed to an int, and a non-numeric id makes int.Parse throw.
			// NumberName and Level come from the group's first entry. Each bar takes the last
			// non-null value: UpXRebar "C10@200" followed by a negative bar "C12@150" gives
			// "C12@150". A bar that is null in every entry stays null.
			new XcSlabInfoDal(XcRevitGlobleData.GetDBConnectString(doc)).Insert(slabs.GroupBy(o => o.SlabId).Select(g => (XcUIBaseElem)new XcUISlab
			{
				ElemId = int.Parse(g.Key),
				NumberName = g.First().SlabNum,
				Level = g.First().Level,
				UpXRebar = g.Select(o => o.UpXRebar).LastOrDefault(o => o != null),
				UpYRebar = g.Select(o => o.UpYRebar).LastOrDefault(o => o != null),
				DownXRebar = g.Select(o => o.DownXRebar).LastOrDefault(o => o != null),
				DownYRebar = g.Select(o => o.DownYRebar).LastOrDefault(o => o != null)
			}).ToList());
			// The rows are inserted without deleting earlier rows for these floors first.
			return Result.Succeeded;
		}
	}
}
