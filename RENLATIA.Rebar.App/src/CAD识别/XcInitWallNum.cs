using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.CADTools;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// 墙编号: the user picks a linked drawing and the layer of its wall numbers, chooses layers,
	/// levels, the text distance and the leader option in XcDiscemWallNumForm, and XcSetWallNum
	/// gives each wall its 墙编号. Esc or a cancelled window ends Cancelled.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcInitWallNum : XcBaseApp
	{
		public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			base.Execute(commandData, ref message, elements);
			return new XcSetWallNum(_doc).Execute();
		}
	}
}
