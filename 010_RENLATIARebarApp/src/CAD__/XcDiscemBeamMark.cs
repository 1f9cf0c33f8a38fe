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
	/// Behaviour comes entirely from XcBaseApp. The empty body adds no members and overrides
	/// nothing.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	
	public class XcDiscemBeamMark : XcBaseApp
	{
	}
}
