using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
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


        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaDataForCurve Copy()
        {
            throw new ApplicationException();
        }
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
		public RalvoZaDataForCurve()
		{
            RebarProfile = new List<Curve>();
        }
    }
}
