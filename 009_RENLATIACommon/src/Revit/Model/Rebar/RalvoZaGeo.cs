using System;

using System.Runtime.CompilerServices;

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
            throw new ApplicationException();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RalvoZaGeo(string level, int diameter)
		{
            throw new ApplicationException();
        }
        #endregion
        #region 成员属性

        public string Level { get; set; }
		/// <summary>
		/// 转化的级别 暂时为HRB400
		/// </summary>
		public string RebarGrade
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                throw new ApplicationException();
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
                throw new ApplicationException();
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
            throw new ApplicationException();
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
            throw new ApplicationException();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsSameInfo(RalvoZaGeo obj)
		{
            throw new ApplicationException();
        }


        #endregion
    }
}
