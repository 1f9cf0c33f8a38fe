/*
 * Reads a wall rebar table from a picked CAD import and writes each matched wall's horizontal and
 * vertical bar text into the wall's parameters, all in one transaction.
 */
using System.Collections.Generic;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools;
using RENLATIA.CADTools.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 墙配筋表：XcInitWallRebarByCad 选择导入的CAD，在 XcShowWallRebarInfo 中读入其墙配筋表，确认时各层的墙按墙编号与
	/// 标高取表中的行，横筋、縦筋写入墙的“水平分布筋”“垂直分布筋”。按 Esc、关闭窗口或没有墙取到行时为 Cancelled。
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetWallRebarByTable : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// The base call fills _uiApp and _doc, which the next two lines use, and binds any
			// missing program parameters so the lookups in SetWallRebar can find them.
			base.Execute(commandData, ref message, elements);
			var dicWallRebarInfo = new XcInitWallRebarByCad(_uiApp).GetWallRebarInfo();
			// A null dictionary is the cancel signal from the table step.
			return dicWallRebarInfo == null ? Result.Cancelled : SetWallRebar(_doc, dicWallRebarInfo);
		}

		/// <summary>
		/// 在一个事务中，各墙取其行的横筋为“水平分布筋”、縦筋为“垂直分布筋”（同手动墙配筋）；空的单元格不改。
		/// </summary>
		public Result SetWallRebar(Document doc, Dictionary<Element, XcWallRebarInfo> dicWallRebarInfo)
		{
			using (var transaction = new Transaction(doc, "墙配筋表"))
			{
				transaction.Start();
				foreach (var item in dicWallRebarInfo)
				{
					// An empty cell keeps the wall's current value, and a wall without the
					// parameter is skipped by the null-conditional call instead of throwing.
					if (!string.IsNullOrEmpty(item.Value.HorizontalMuscle)) item.Key.LookupParameter("水平分布筋")?.Set(item.Value.HorizontalMuscle);
					if (!string.IsNullOrEmpty(item.Value.VerticalReinforcement)) item.Key.LookupParameter("垂直分布筋")?.Set(item.Value.VerticalReinforcement);
				}
				transaction.Commit();
			}
			// Reached for any non-null dictionary, so an empty one still gives Succeeded with
			// nothing changed.
			return Result.Succeeded;
		}
	}
}
