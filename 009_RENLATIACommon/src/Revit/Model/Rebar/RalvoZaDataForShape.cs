using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Beam;
using System.Runtime.CompilerServices;
using System;

namespace RENLATIA.Common.Revit.Model.Rebar
{
	/// <summary>
	/// Rebar template driven by a shape, with anchorage lengths at the left and right ends.
	/// </summary>
	public class RalvoZaDataForShape : XcBaseRebarData
	{
		#region 成员默认属性
		/// <summary>
		/// 左侧锚固长度
		/// </summary>
		public double LeftAnchorageLength { get; set; }

		/// <summary>
		/// 右侧锚固长度
		/// </summary>
		public double RightAnchorageLength { get; set; }

		#endregion
		#region 成员方法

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
		public override string ToString()
		{
            throw new ApplicationException();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaDataForShape()
		{
        }
		#endregion
	}
}
