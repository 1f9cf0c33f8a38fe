/*
 * Describes one bar-end hook by its angle in degrees, its straight-length multiple and its
 * orientation. XcBaseRebarData keeps one hook per bar end and turns angle and multiple into a
 * Revit hook type.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Common.Revit.Model.Rebar
{
	/// <summary>
	/// 钢筋的弯钩信息抽象
	/// </summary>
	public class RalvoZaHook
	{
		/// <summary>
		/// 弯钩的方向
		/// </summary>
		public RebarHookOrientation HookOrientation;

		/// <summary>
		/// 弯钩角度
		/// </summary>
		public double Angle;

		/// <summary>
		/// 弯钩倍数
		/// </summary>
		public double Multiple;

		#region 构造函数
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaHook()
		{
        }

		/// <summary>
		/// The orientation keeps its default here and must be set separately, as Copy does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaHook(double angle, double multiple)
		{
            Angle = angle;
            Multiple = multiple;
        }
		#endregion
		#region 对象复制
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaHook Copy()
		{
            // The orientation is not a constructor argument, so it is assigned afterwards.
            return new RalvoZaHook(Angle, Multiple) { HookOrientation = HookOrientation };
        }
		#endregion
		#region 重载父类方法
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
            throw new ApplicationException();
        }
		#endregion
	}
}
