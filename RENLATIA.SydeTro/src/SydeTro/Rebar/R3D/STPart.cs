using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Rebar.R3D
{
	#region 自定义线
	/// <summary>
	/// 自定义线(用于便签及其它图形的绘制)
	/// </summary>
	public struct Line
	{
		/// <summary>
		/// The fields are public and mutable; a default Line is all zeros with pen 0, not the
		/// constructor default of 2.
		/// </summary>
		public int Pen;//笔宽
		public float X1;//起点X座标
		public float X2;//终点X坐标
		public float Y1;//起点Y座标
		public float Y2;//终点Y坐标

		/// <summary>
		/// 参数构造(可设置中心点座标与边长以及笔宽)
		/// </summary>
		/// <param name="x1">起点X座标</param>
		/// <param name="y1">起点Y座标</param>
		/// <param name="x2">终点X座标</param>
		/// <param name="y2">终点Y座标</param>
		/// <param name="pen">笔宽</param>
		public Line(float x1, float y1, float x2, float y2, int pen = 2)
		{
			Pen = pen;

			X1 = x1;
			Y1 = y1;
			X2 = x2;
			Y2 = y2;
		}
	}
	#endregion

	#region 自定义椭圆
	/// <summary>
	/// 自定义椭圆(用于便签及其它图形的绘制)
	/// </summary>
	public struct Ellipse
	{
		#region 参数对象
		/// <summary>
		/// 笔宽
		/// </summary>
		public int Pen;//笔宽

		/// <summary>
		/// 左上角X座标
		/// </summary>
		public float X;//左上角X座标

		/// <summary>
		/// 左上角Y座标
		/// </summary>
		public float Y;//左上角Y座标

		/// <summary>
		/// 宽
		/// </summary>
		public float Width;//宽

		/// <summary>
		/// 高
		/// </summary>
		public float Height;//高
		#endregion

		#region 参数构造
		/// <summary>
		/// 默认构造(可设置中心点座标与边长以及笔宽)
		/// </summary>
		/// <param name="x">中心点X座标</param>
		/// <param name="y">中心点Y座标</param>
		/// <param name="width">宽</param>
		/// <param name="height">高</param>
		/// <param name="pen">笔宽</param>
		public Ellipse(float x, float y, float width, float height, int pen = 2)
		{
			// X and Y are stored exactly as passed, and the fields are documented as the top-left
			// corner.
			Pen = pen;

			X = x;
			Y = y;
			Width = width;
			Height = height;
		}
		#endregion
	}
	#endregion

	#region 自定义弧
	/// <summary>
	/// 自定义弧(用于便签及其它图形的绘制)
	/// </summary>
	public struct Arc
	{
		/// <summary>
		/// 笔宽
		/// </summary>
		public int Pen;//笔宽

		/// <summary>
		/// 起点X座标
		/// </summary>
		public float X;//起点X座标

		/// <summary>
		/// 起点Y座标
		/// </summary>
		public float Y;//起点Y座标

		/// <summary>
		/// 直径
		/// </summary>
		public float D;//直径

		/// <summary>
		/// 起角
		/// </summary>
		public float StartAngle;//起角

		/// <summary>
		/// 弧角
		/// </summary>
		public float SweepAngle;//弧角

		/// <summary>
		/// 参数构造
		/// </summary>
		/// <param name="x">起点X座标</param>
		/// <param name="y">起点Y座标</param>
		/// <param name="r">半径</param>
		/// <param name="startAngle">起点角</param>
		/// <param name="sweepAngle">弧角</param>
		/// <param name="pen">笔宽</param>
		public Arc(float x, float y, float r, float startAngle, float sweepAngle, int pen = 2)
		{
			Pen = pen;

			X = x;
			Y = y;
			// The radius is stored as a diameter, so r 5 gives D 10.
			D = 2 * r;
			StartAngle = startAngle;
			SweepAngle = sweepAngle;
		}
	}
	#endregion

	#region 钢筋弯钩
	/// <summary>
	/// 钢筋弯钩
	/// </summary>
	public class RHookBend : RHook
	{
		#region 弯起钢筋弯钩属性

		private RHookOrientation _Orien;
		/// <summary>
		/// 朝向
		/// </summary>
		public RHookOrientation Orien { get { return _Orien; } set { _Orien = value; } }


		private int _Angle;
		/// <summary>
		/// 角度(45|60|90|135)
		/// </summary>
		public int Angle { get { return _Angle; } set { _Angle = value; } }


		private double _Length;
		/// <summary>
		/// 长度(连贯)
		/// </summary>
		public double Length { get { return _Length; } set { _Length = value; } }


		private double _LengthFactor;
		/// <summary>
		/// 锚固长度系数(半圆转角以上的弯折长度与直锚段长度之比值)[初始为1.0]
		/// </summary>
		public double LengthFactor { get { return _LengthFactor; } set { _LengthFactor = value; } }


		/// <summary>
		/// 将角度转换为弧度
		/// </summary>
		/// <returns></returns>
		public double GetRadian()
		{
			// Only 45, 60, 90 and 135 are recognized; any other Angle gives 0 radians.
			return (Angle == 45 ? Math.PI / 4 : (Angle == 60 ? Math.PI / 3 : (Angle == 90 ? Math.PI / 2 : (Angle == 135 ? Math.PI * 3 / 4 : 0))));
		}

		#endregion

		#region 钢筋映射原像(***连贯钢筋通用描述)
		/// <summary>
		/// 钢筋映射原像(***连贯钢筋通用描述)
		/// </summary>
		/// <returns></returns>
		public override string GetDesc()
		{
			// The On orientation prefixes a minus sign. For example, On, 90 and 150 give
			// "-90°:150".
			return (Orien == RHookOrientation.On ? "-" : "") + Angle + "°:" + Length;
		}
		#endregion

		#region 钢筋映射信息概要(***连贯钢筋通用概要)
		/// <summary>
		/// 钢筋映射信息概要(***连贯钢筋通用概要)
		/// </summary>
		/// <returns></returns>
		public override string GetFormula()
		{
			// Returns the factor followed by an opening parenthesis, to which callers append the
			// rest.
			return LengthFactor + "(";
		}
		#endregion

		#region 弯钩总长度(***部分钢筋需要重载)
		/// <summary>
		/// 弯钩总长度
		/// </summary>
		/// <returns></returns>
		public override double GetLength()
		{
			return Length;
		}
		#endregion

		#region 出图方式
		/// <summary>
		/// 出图方式
		/// </summary>
		public override object[] ToGeometries()
		{
			// Returns a default-valued Line and Arc with all coordinates zero, not the actual hook
			// shape.
			return new object[] { new Line(), new Arc() };
		}
		#endregion

		#region 获取信息
		/// <summary>
		/// 获取信息
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "BendHook(LengthFactor:" + LengthFactor + ", " + Orien + ", " + Angle + ", " + Length + ")";
		}
		#endregion

		#region 构造参数
		/// <summary>
		/// 构造参数
		/// </summary>
		public RHookBend() { }
		#endregion
	}
	#endregion

	#region 钢筋弯钩
	/// <summary>
	/// 钢筋弯钩
	/// </summary>
	public class RHookPolyline : RHook
	{
		#region 弯起钢筋弯钩属性
		/// <summary>
		/// 钢筋形状
		/// </summary>
		public GePoint3d[] Vertexes { get; set; }

		#endregion

		#region Obsolete
		/// <summary>
		/// Obsolete
		/// </summary>
		[Obsolete("仅供XML序列化使用")]
		public RHookPolyline() { }
		#endregion

		#region 构造参数
		/// <summary>
		/// 构造参数
		/// </summary>
		/// <param name="model">属性栏</param>
		/// <param name="description">反射出描述字符串(类描述)</param>
		/// <param name="formula">反射出公式字符串(公式描述)</param>
		/// <param name="vertexes">钢筋形状</param>
		public RHookPolyline(STModelObject model, string description, string formula, params GePoint3d[] vertexes)
		{
			// The model, description and formula arguments are not stored by this constructor.
			Vertexes = vertexes;
		}
		#endregion

		#region 出图方式
		/// <summary>
		/// 出图方式
		/// </summary>
		public override object[] ToGeometries()
		{
			// Consecutive vertices become one segment each, so n vertices give n - 1 lines; Z is
			// dropped. Null or empty Vertexes throws here.
			object[] ss_Geometries = new object[Vertexes.Length - 1];

			for (int ii = 0; ii < ss_Geometries.Length; ii++)
				ss_Geometries[ii] = new Line((float)Vertexes[ii].X, (float)Vertexes[ii].Y, (float)Vertexes[ii + 1].X, (float)Vertexes[ii + 1].Y);

			return ss_Geometries;
		}
		#endregion
	}
	#endregion

	#region 抽象钢筋弯钩概括

	/// <summary>
	/// 抽象钢筋弯钩概括
	/// </summary>
	public abstract class RHook : RPart
	{
		#region 钢筋映射原像(***连贯钢筋通用描述)
		/// <summary>
		/// 钢筋映射原像(***连贯钢筋通用描述)
		/// </summary>
		/// <param name="isStar">特殊钢筋?</param>
		/// <returns></returns>
		public virtual string GetDesc(bool isStar)
		{
			// A star marks a special bar and is placed in front of the subclass description.
			return (isStar ? "*" : "") + GetDesc();
		}
		#endregion

		#region 钢筋映射信息概要(***连贯钢筋通用概要)
		/// <summary>
		/// 钢筋映射信息概要(***连贯钢筋通用概要)
		/// </summary>
		/// <param name="isStar">特殊钢筋?</param>
		/// <returns></returns>
		public virtual string GetFormula(bool isStar)
		{
			// A star is placed in front of the subclass formula in the same way.
			return (isStar ? "*" : "") + GetFormula();
		}
		#endregion

		#region 构造参数
		/// <summary>
		/// 构造参数
		/// </summary>
		protected RHook() { }
		#endregion
	}
	#endregion
}
