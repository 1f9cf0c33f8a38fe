using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.IO;
using System.Runtime.CompilerServices;
using RENLATIA.CADTools;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 手动墙配筋: the user fills the wall bar table of XcSetWallRebar (kept in the project's
	/// configuration file, made empty on first use) and XcInitWallRebarByManual gives the walls
	/// whose 墙编号 matches a row their 水平分布筋, 垂直分布筋 and 拉筋.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetWallRebarByManual : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			var currentLevel = _doc.GetCurrentLevel();
			if (currentLevel == null) return Result.Failed;
			var configPath = XcConfigurationUtils.GetConfigFilePath(_doc, "通用", "墙钢筋表信息", ".json");
			if (!File.Exists(configPath)) File.WriteAllText(configPath, "{}");
			var form = new XcSetWallRebar(_doc, configPath, _doc.GetFilterElements<Level>(), currentLevel);
			if (form.ShowDialog() != true) return Result.Cancelled;
			new XcInitWallRebarByManual(_doc).SetWallRebar(form.WallRebarInfoList, form.IsUpdateCurrentLevel, form.CurrentLevel);
			return Result.Succeeded;
		}
	}
}
