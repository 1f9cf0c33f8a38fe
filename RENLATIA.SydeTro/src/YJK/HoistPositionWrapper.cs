/*
 * Exposes one crane-placement record as properties that forward to DataProvider.HoistPositionInfo,
 * and formats the record as labelled text. ToString prints header bytes from _Start and then the
 * module number, grid and layer fields for every version. From VERSION_570 it adds the id,
 * standard layer and six joint fields. From VERSION_630 it adds the eccentricities, factors, crane
 * count and crane positions.
 */
using System;
using System.Text;

namespace RENLATIA.YJK
{
	class HoistPositionWrapper : ElementWrapper
	{
		private StartPosWrapper _Start;
        /// <summary>
        /// The size is the fixed HoistPositionInfo size, with no part that depends on a count.
        /// </summary>
        public override int Size => DataProvider.HoistPositionInfo.Size;

        public int Num => DataProvider.HoistPositionInfo.nHModleNo;
        public int MessageStart => DataProvider.HoistPositionInfo.nHMess;
        public int LayerCount => DataProvider.HoistPositionInfo.nStdLyrNum;

        public int Id => DataProvider.HoistPositionInfo.nHId;
	    public int StdLayerNum => DataProvider.HoistPositionInfo.nStdLyrNum2;
	    /// <summary>
	    /// nJoint1..nJoint6 map in order to the upper end (hinge flag, S node, E node) and then the
	    /// lower end; ToString's labels follow the same grouping.
	    /// </summary>
	    public int StartUnicon => DataProvider.HoistPositionInfo.nJoint1;
	    public int SLStartNode => DataProvider.HoistPositionInfo.nJoint2;
	    public int SLEndNode => DataProvider.HoistPositionInfo.nJoint3;
	    public int EndUnicon => DataProvider.HoistPositionInfo.nJoint4;
	    public int ELStartNode => DataProvider.HoistPositionInfo.nJoint5;
	    public int ELEndNode => DataProvider.HoistPositionInfo.nJoint6;

	    /// <summary>
	    /// The five doubles correspond to the UU1..UU5 labels in ToString.
	    /// </summary>
	    public double 偏心1 => DataProvider.HoistPositionInfo.dEcc1;
	    public double 偏心2 => DataProvider.HoistPositionInfo.dEcc2;
	    public double 距离 => DataProvider.HoistPositionInfo.dDel;
	    public double 调整系数 => DataProvider.HoistPositionInfo.dAdj;
	    public double 增大系数 => DataProvider.HoistPositionInfo.dA1;

	    /// <summary>
	    /// Crane count and the two crane indices are read as ints, and they are printed only for
	    /// VERSION_630 or later.
	    /// </summary>
	    public int 吊车台数 => DataProvider.HoistPositionInfo.nCrane;
	    public int 吊车序号1 => DataProvider.HoistPositionInfo.nPosition1;
	    public int 吊车序号2 => DataProvider.HoistPositionInfo.nPosition2;

		public HoistPositionWrapper(byte[] data, int nStartPos, YJKVersion version)
			: base(data, nStartPos, version)
		{
	
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			// The class id and model bytes share one line because the first call is Append.
			sb.Append("对象:itemtype 1(4 bytes)" + DataUtility.ByteArrayToString(this._Start.ClassId.Data, 0, 4));
			sb.AppendLine(",model 2(4 bytes)" + DataUtility.ByteArrayToString(this._Start.Model.Data, 0, 4));
			sb.AppendLine("分析模型b:" + DataUtility.ByteArrayToString(this._Start.AnalysisModelBuffer.Data, 0, 16));
			sb.AppendLine("EleClassId" + DataUtility.ByteArrayToString(this._Start.EleClassId.Data, 0, 4));
			sb.AppendLine("待定段修订b" + DataUtility.ByteArrayToString(this._Start.SectionReviseBuffer.Data, 0, 84));
			sb.AppendLine("对象实际长度" + DataUtility.ByteArrayToString(this._Start.ActLength.Data, 0, 4));


			sb.AppendLine(string.Format("模块顺序号={0}", Num));
			sb.AppendLine(string.Format("吊车网格，character2?={0}", MessageStart));
			
			sb.AppendLine(string.Format("吊车布置所在层数，HSL={0}", LayerCount));

			// Records older than VERSION_570 print only the three leading fields; the VERSION_630
			// block is nested, so it also needs VERSION_570.
			if (Version >= YJKVersion.VERSION_570)
			{
				sb.AppendLine(string.Format("ID={0}", Id));
                sb.AppendLine(string.Format("所属标准层={0}", StdLayerNum));
                sb.AppendLine(string.Format("上端铰接？，JNT1={0}", StartUnicon));
                sb.AppendLine(string.Format("上端S节点，JNT2={0}", SLStartNode));
                sb.AppendLine(string.Format("上端E节点，JNT3={0}", SLEndNode));
                sb.AppendLine(string.Format("下端铰接？，JNT4={0}", EndUnicon));
                sb.AppendLine(string.Format("下端S节点，JNT5={0}", ELStartNode));
                sb.AppendLine(string.Format("下端E节点，JNT6={0}", ELEndNode));
				if (Version >= YJKVersion.VERSION_630)
				{
					sb.AppendLine(string.Format("偏心1，UU1={0}", 偏心1));
					sb.AppendLine(string.Format("偏心2，UU2={0}", 偏心2));
					sb.AppendLine(string.Format("距离，UU3={0}", 距离));
					sb.AppendLine(string.Format("调整系数，UU4={0}", 调整系数));
					sb.AppendLine(string.Format("增大系数，UU5={0}", 增大系数));
					sb.AppendLine(string.Format("吊车台数，Ncrane={0}", 吊车台数));
					sb.AppendLine(string.Format("吊车序号1，Position1={0}", 吊车序号1));
					sb.AppendLine(string.Format("吊车序号2，Position2={0}", 吊车序号2));
				}
			}

			return sb.ToString();
		}
	}
}
