/*
 * Exposes one crane-definition record from DataProvider.HoistInfo as properties and prints it as
 * labelled text. Before VERSION_570 only the header bytes and the module number are printed. From
 * VERSION_570 the id, capacity, wheel loads, dimensions, the rail-force factor, the span and the
 * wheel-spacing list follow.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RENLATIA.YJK
{
	class HoistWrapper : ElementWrapper
	{
		private StartPosWrapper _Start;
        /// <summary>
        /// The size is the fixed HoistInfo size with no variable part.
        /// </summary>
        public override int Size => DataProvider.HoistInfo.Size;

        public int Num => DataProvider.HoistInfo.nJModleNo;

	    public int Id => DataProvider.HoistInfo.nJId;
	    public double 吊车起重量 => DataProvider.HoistInfo.dCap;
	    /// <summary>
	    /// The wheel count is read as a double from dDoor, like the other crane parameters.
	    /// </summary>
	    public double 轮子数 => DataProvider.HoistInfo.dDoor;
	    public double 最大轮压 => DataProvider.HoistInfo.dP0;
	    public double 小车重 => DataProvider.HoistInfo.dW;
	    public double 吊车宽度 => DataProvider.HoistInfo.dM;
	    public double 吊车轨道高 => DataProvider.HoistInfo.dH;
	    public double 最小轮压 => DataProvider.HoistInfo.dP00;
	    public double 卡轨力系数 => DataProvider.HoistInfo.dEta;
	    public double 吊车跨度 => DataProvider.HoistInfo.dL;
	    /// <summary>
	    /// The wheel-spacing list is a plain settable property, not read from HoistInfo; ToString
	    /// prints it through DataUtility.ArrayToString.
	    /// </summary>
	    public List<double> 吊车轮距 { get; set; }

		public HoistWrapper(byte[] data, int nStartPos, YJKVersion version)
			: base(data, nStartPos, version)
		{

		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("对象:itemtype 1(4 bytes)" + DataUtility.ByteArrayToString(this._Start.ClassId.Data, 0, 4));
			sb.AppendLine(",model 2(4 bytes)" + DataUtility.ByteArrayToString(this._Start.Model.Data, 0, 4));
			sb.AppendLine("分析模型b:" + DataUtility.ByteArrayToString(this._Start.AnalysisModelBuffer.Data, 0, 16));
			sb.AppendLine("EleClassId" + DataUtility.ByteArrayToString(this._Start.EleClassId.Data, 0, 4));
			sb.AppendLine("待定段修订b" + DataUtility.ByteArrayToString(this._Start.SectionReviseBuffer.Data, 0, 84));
			sb.AppendLine("对象实际长度" + DataUtility.ByteArrayToString(this._Start.ActLength.Data, 0, 4));


			sb.AppendLine(string.Format("模块顺序号={0}", Num));
			
			// All crane parameters, including the wheel-spacing list, are printed only for
			// VERSION_570 or later.
			if (Version >= YJKVersion.VERSION_570)
			{
				sb.AppendLine(string.Format("ID={0}", Id));
                sb.AppendLine(string.Format("吊车起重量，Cap={0}", 吊车起重量));
                sb.AppendLine(string.Format("轮子数，Door={0}", 轮子数));
                sb.AppendLine(string.Format("最大轮压，P0={0}", 最大轮压));
                sb.AppendLine(string.Format("小车重，W={0}", 小车重));
                sb.AppendLine(string.Format("吊车宽度，M={0}", 吊车宽度));
                sb.AppendLine(string.Format("吊车轨道高，H={0}", 吊车轨道高));
                sb.AppendLine(string.Format("最小轮压，P00={0}", 最小轮压));
                sb.AppendLine(string.Format("卡轨力系数，Eta={0}", 卡轨力系数));
                sb.AppendLine(string.Format("吊车跨度，L={0}", 吊车跨度));
                sb.AppendLine(string.Format("吊车轮距，={0}", DataUtility.ArrayToString(吊车轮距)));
			}

			return sb.ToString();
		}
	}
}
