using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Beam;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;

namespace RENLATIA.Common.Revit.Model.Rebar
{
	/// <summary>
	/// Rebar template driven by a shape, with anchorage lengths at the left and right ends.
	/// </summary>
	public class RalvoZaDataForShape : RalvoZaDataForCurve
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

		/// <summary>
		/// 节点规则写入的弯头长度 WT、WT1
		/// </summary>
		public int WT { get; set; }

		public int WT1 { get; set; }

		/// <summary>
		/// 节点规则写入的支座锚长 ZMC、ZMC1
		/// </summary>
		public int ZMC { get; set; }

		public int ZMC1 { get; set; }

		/// <summary>
		/// 节点规则写入的 JDC 值
		/// </summary>
		public int JDC { get; set; }

		/// <summary>
		/// 节点规则写入的锚固形式
		/// </summary>
		public RalvoZaTypeEnum RebarType { get; set; }

		/// <summary>
		/// 构件类型代码
		/// </summary>
		public XcYjlxdmEnum YJLXDM { get; set; }

		/// <summary>
		/// 支座处用撑筋（0）、不用（1）或侧筋（2），节点规则写入
		/// </summary>
		public int UseStirrupOrTieRebar { get; set; }

		#endregion
		#region 成员方法

		/// <summary>
		/// Makes the bar set from the shape named Shape where the document has it, else along
		/// RebarProfile; needs an open transaction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Autodesk.Revit.DB.Structure.Rebar CreateInstance(Autodesk.Revit.DB.Document doc)
		{
            return GetRebarShape(doc) == null ? base.CreateInstance(doc) : CreateFromShape(doc);
        }

		/// <summary>
		/// The bar's row, as for a bar along curves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override RalvoZaDB ConvertModel()
		{
            return base.ConvertModel();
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

		/// <summary>
		/// 按名称新建
		/// </summary>
		public RalvoZaDataForShape(string name)
		{
			Name = name;
		}

		/// <summary>
		/// 由曲线或点击类型的钢筋数据得到图形数据：复制其钢筋数据
		/// </summary>
		public RalvoZaDataForShape(RalvoZaDataForCurve data)
		{
			foreach (System.Reflection.PropertyInfo property in typeof(RalvoZaDataForCurve).GetProperties())
			{
				if (property.CanRead && property.CanWrite)
				{
					property.SetValue(this, property.GetValue(data));
				}
			}
			foreach (System.Reflection.FieldInfo field in typeof(RalvoZaDataForCurve).GetFields())
			{
				field.SetValue(this, field.GetValue(data));
			}
			RebarProfile = new List<Curve>(data.RebarProfile ?? new List<Curve>());
		}
		#endregion
	}
}
