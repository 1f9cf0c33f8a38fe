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
	/// In manual transaction mode, changing the document outside an open transaction makes Revit
	/// throw an exception.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcInitSlabNum : XcBaseApp
	{
	}
}
