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
	/// Nothing is overridden here. Any edit the command makes still needs a transaction that it
	/// opens itself.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetWallNumByManual : XcBaseApp
	{
	}
}
