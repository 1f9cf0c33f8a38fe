using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit.Model.Beam;
using System.Runtime.CompilerServices;
using System;

namespace RENLATIA.Common.Revit.Model.Rebar
{
	/// <summary>
	/// Rebar template built directly from profile curves.
	/// </summary>
	public class RalvoZaDataForCurve : XcBaseRebarData
	{
        /// <summary>
        /// 使用老接口是否需要指定钢筋的方向
        /// </summary>
        public XYZ Normal;


		/// <summary>
		/// Ordered, connected curves that make up the bar profile.
		/// </summary>
		public List<Curve> RebarProfile { get; set; }

		/// <summary>
		/// The points of the bar's centre line: the start of each RebarProfile curve and the end of the last.
		/// </summary>
		public List<XcXyz> CenterLineArray => RebarProfile.Select(o => o.GetEndPoint(0))
			.Concat(RebarProfile.Skip(RebarProfile.Count - 1).Select(o => o.GetEndPoint(1)))
			.Select(o => new XcXyz(o.X, o.Y, o.Z)).ToList();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaDataForCurve Copy()
        {
            throw new ApplicationException();
        }
		/// <summary>
		/// Makes the bar set on the host along RebarProfile, in the plane of Normal (XVec × YVec
		/// where Normal is unset), with this data's bar type and hooks; needs an open transaction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Autodesk.Revit.DB.Structure.Rebar CreateInstance(Autodesk.Revit.DB.Document doc)
		{
            return SetRebar(Autodesk.Revit.DB.Structure.Rebar.CreateFromCurves(doc, RebarStyle.Standard, GetBarType(doc, BarType.Diameter),
                GetHookType(doc, HookS), GetHookType(doc, HookE), doc.GetElement(HostId), Normal ?? GetNormal(), RebarProfile,
                GetHookOrientation(HookS), GetHookOrientation(HookE), true, true));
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaDataForCurve()
		{
            RebarProfile = new List<Curve>();
        }
    }
}
