using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Beam;
using System.Runtime.CompilerServices;
using System;
namespace RENLATIA.Common.Revit.Model.Rebar
{
	/// <summary>
	/// Rebar template built from profile curves together with a named shape.
	/// </summary>
	public class RalvoZaDataForCurvesAndShape : XcBaseRebarData
	{

		/// <summary>
		/// The curves must fit the shape named in Shape.
		/// </summary>
		public List<Curve> RebarProfile { get; set; }

		/// <summary>
		/// Makes the bar set on the host along RebarProfile, of the shape named Shape, in the plane
		/// of XVec and YVec, with this data's bar type and hooks; needs an open transaction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Autodesk.Revit.DB.Structure.Rebar CreateInstance(Autodesk.Revit.DB.Document doc)
		{
            return SetRebar(Autodesk.Revit.DB.Structure.Rebar.CreateFromCurvesAndShape(doc, GetRebarShape(doc), GetBarType(doc, BarType.Diameter),
                GetHookType(doc, HookS), GetHookType(doc, HookE), doc.GetElement(HostId), GetNormal(), RebarProfile,
                GetHookOrientation(HookS), GetHookOrientation(HookE)));
        }
		/// <summary>
		/// The bar's row, its length that of RebarProfile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override RalvoZaDB ConvertModel()
		{
            RalvoZaDB model = base.ConvertModel();
            model.RebarLength = GetLength(RebarProfile);
            return model;
        }
		/// <summary>
		/// The bar set along RebarProfile.
		/// </summary>
		protected override RebarContainerItem AppendItem(RebarContainer container, Document doc)
		{
            return AppendItemFromCurves(container, doc, GetNormal(), RebarProfile);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaDataForCurvesAndShape()
		{
            RebarProfile = new List<Curve>();
        }
    }
}
