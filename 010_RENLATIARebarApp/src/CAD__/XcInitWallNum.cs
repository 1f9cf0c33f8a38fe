using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// The class declares no members, so what it runs depends wholly on XcBaseApp and these
	/// attributes.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcInitWallNum : XcBaseApp
	{
	}
}
