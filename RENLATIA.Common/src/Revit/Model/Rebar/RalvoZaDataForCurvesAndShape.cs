/*
 * Rebar data that carries a curve profile and derives straight from XcBaseRebarData, not from
 * RalvoZaDataForCurve; its CreateInstance and ConvertModel overrides replace the base shape and
 * row logic and, as written, throw ApplicationException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Beam;
using System.Runtime.CompilerServices;
using System;
namespace RENLATIA.Common.Revit.Model.Rebar
{
	public class RalvoZaDataForCurvesAndShape : XcBaseRebarData
	{

		public List<Curve> RebarProfile { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Autodesk.Revit.DB.Structure.Rebar CreateInstance(Autodesk.Revit.DB.Document doc)
		{
            throw new ApplicationException();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override RalvoZaDB ConvertModel()
		{
            throw new ApplicationException();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaDataForCurvesAndShape()
		{
            // Starts empty, so RebarProfile is never null on a new object.
            RebarProfile = new List<Curve>();
        }
    }
}
