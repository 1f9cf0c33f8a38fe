using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.App.CAD识别
{
	/// <summary>
	/// Revit reads these attributes from the command class and will not run an external command
	/// without a Transaction attribute.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]

	public class XcSetBeamRebarHooping : XcBaseApp
	{
	}
}
