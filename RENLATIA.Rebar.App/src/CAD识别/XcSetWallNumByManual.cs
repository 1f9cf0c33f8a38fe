using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.CADTools;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 手动墙编号: the user fills the table of XcSetWallNumByManual (thickness, number, bars, offsets);
	/// on Confirm the window hands its rows to XcInitWallRebarByManual.SetWallNumByManual, which
	/// sets 墙编号, the distribution bars and the offsets on the walls, and saves the rows.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetWallNumByManual : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var currentLevel = _doc.GetCurrentLevel();
			if (currentLevel == null) return Result.Failed;
			var configPath = XcConfigurationUtils.GetConfigFilePath(_doc, "通用", "墙编号信息", ".json");
			new RENLATIA.CADTools.UI.XcSetWallNumByManual(_doc, configPath, _doc.GetFilterElements<Level>(), currentLevel).ShowDialog();
			return Result.Succeeded;
		}
	}
}
