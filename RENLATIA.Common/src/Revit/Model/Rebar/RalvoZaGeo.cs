/*
 * Holds one bar's grade mark, diameter, spacings, count and span, built from a grade and diameter
 * or by splitting a bar text. Every constructor runs the parameterless one first, so Bay and
 * NumOfSeg start at 1. RebarGrade and IntValueRebarGrade are not stored: each read passes Level,
 * then the grade name made from it, to RalvoZaStrUtilitys. IsSameInfo matches two bars on that
 * derived grade, the diameter, both spacings and the count.
 */
using System;

using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using RENLATIA.Utilitys;

namespace RENLATIA.Common.Revit.Model.Rebar
{
	/// <summary>
	/// 钢筋的基本信息类：级别、直径、加密区、非加密区、间距、数量
	/// </summary>
	public class RalvoZaGeo
	{
		#region 构造函数
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaGeo()
		{
            Bay = 1;
            NumOfSeg = 1;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaGeo(string level, int diameter) : this()
		{
            Level = level;
            Diameter = diameter;
        }

        /// <summary>
        /// 由钢筋文字创建：rebarData 形如 "[根数x][级别]直径@间距"，如 "2xC14@200"；strInput 为原文
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaGeo(string rebarData, string strInput) : this()
        {
            Position = strInput;
            ModelName = "私有模型";
            // A null text is read as empty. No '@' or 'x' is then found: Number becomes 1, Level
            // null and Spacing 0.
            string text = rebarData ?? string.Empty;
            // Only the first '@' splits. Everything before it is the count-and-bar part,
            // everything after it is the spacing.
            int at = text.IndexOf('@');
            string head = at < 0 ? text : text.Substring(0, at);
            // Only a lower-case 'x' separates the count. In "2xC14@200" the head is "2xC14", the
            // count text "2", the bar text "C14" and the spacing text "200". Without an 'x',
            // Number is 1.
            int x = head.IndexOf('x');
            Number = x < 0 ? 1 : RalvoZaUtility.GetNum1(head.Substring(0, x));
            string bar = x < 0 ? head : head.Substring(x + 1);
            // Takes the first character of the bar text that lies in the set A–D, Ⅰ–Ⅳ, φ or H; for
            // "C14" that is "C". With no match, Level stays null.
            Match grade = Regex.Match(bar, "[A-DⅠⅡⅢⅣφH]");
            Level = grade.Success ? grade.Value : null;
            Diameter = RalvoZaUtility.GetNum1(bar);
            // Spacing is 0 when the text has no '@'.
            Spacing = at < 0 ? 0 : RalvoZaUtility.GetNum1(text.Substring(at + 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaGeo(string rebarData, string strInput, string modelName) : this(rebarData, strInput)
        {
            // Replaces the "私有模型" that the chained constructor set.
            ModelName = modelName;
        }
        #endregion
        #region 成员属性

        /// <summary>
        /// 模型名称（"私有模型"，弧形为 "arc"）
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 根数
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 间距
        /// </summary>
        public int Spacing { get; set; }

        /// <summary>
        /// 读出此钢筋的原文
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// The grade mark as read from the text, such as "C". RebarGrade and IntValueRebarGrade are
        /// both derived from it.
        /// </summary>
        public string Level { get; set; }
		/// <summary>
		/// 转化的级别 暂时为HRB400
		/// </summary>
		public string RebarGrade
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Worked out again on every read, so a change to Level shows at once.
                return GetRebarGrade(Level);
            }
		}
		/// <summary>
		/// 级别的固定整数表示形式
		/// </summary>
		public int IntValueRebarGrade
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return GetRebarGradeTranslateIntValue(RebarGrade);
            }

		}

		/// <summary>
		/// 直径
		/// </summary>
		public int Diameter { get; set; }
		/// <summary>
		/// 加密间距
		/// </summary>
		public int EncDistance { get; set; }
		/// <summary>
		/// Spacing outside the dense zone, the counterpart of EncDistance.
		/// </summary>
		public int NoEncDistance { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }
		/// <summary>
		/// Which kind of bar this is.
		/// </summary>
		public RalvoZaType Type { get; set; }
		//跨距 表示钢筋的范围默认为1 比如一跨首层
		public int Bay { get; set; }

		/// <summary>
		/// 段数，默认单段为1
		/// </summary>
		public int NumOfSeg { get; set; }

		/// <summary>
		/// 段数描述
		/// </summary>
		public string NumOfSegDescrib { get; set; }

		/// <summary>
		/// 不参与支座配筋数
		/// </summary>
		public int NotInSupportCount { get; set; }
		#endregion

		#region 成员方法
		/// <summary>
		/// 获取钢筋的型号名称 HRB300 HRB335 HRB400
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetRebarGrade(string grade)
		{
            return RalvoZaStrUtilitys.GetRebarGrade(grade);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
            throw new ApplicationException();
        }
		/// <summary>
		/// 获取级别对应的 固定整数
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetRebarGradeTranslateIntValue(string grade)
		{
            return RalvoZaStrUtilitys.GetRebarGradeTranslateIntValue(grade);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsSameInfo(RalvoZaGeo obj)
		{
            // A null bar gives false. Number, Spacing, Position, Type, Bay and the segment fields
            // play no part, and two Level marks count as equal when they give the same RebarGrade.
            return obj != null && RebarGrade == obj.RebarGrade && Diameter == obj.Diameter && EncDistance == obj.EncDistance && NoEncDistance == obj.NoEncDistance && Count == obj.Count;
        }


        #endregion
    }
}
