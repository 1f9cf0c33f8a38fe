using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.CADTools;
using RENLATIA.CADTools.UI;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 手动板配筋: the user fills the slab bar table of XcSetSlabRebar, by slab number or by level, and
	/// XcInitSlabRebarByManual records the four bar texts of the floors whose 板编号 (and level) match
	/// a row in rebar_slab_info. A closed window ends Cancelled.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetSlabRebarByManual : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var form = new XcSetSlabRebar(_doc.GetFilterElements<Level>(), _doc);
			form.ShowDialog();
			if (form.Result != MyDialogResult.Yes) return Result.Cancelled;
			new XcInitSlabRebarByManual(_doc).SetSlabRebar(form.SlabRebarList, form.SetSlabRebarType);
			return Result.Succeeded;
		}
	}
}
