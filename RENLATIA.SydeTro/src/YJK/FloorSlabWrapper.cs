/*
 * Exposes one floor-slab record from a YJK byte buffer as read-only properties, and renders it as
 * a labelled text dump. Each property forwards to a field of DataProvider.FloorSlabInfo, while the
 * buffer, start offset and version go straight to the base ElementWrapper. Size gives the byte
 * span of the record, which has a fixed part and two parts that grow with counts. ToString prints
 * header bytes through _Start and then the fields in record order. Whole blocks appear only when
 * Version reaches VERSION_570 or VERSION_630, and the multi-direction plate block appears only
 * when PolyunitPlateSign is 1.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RENLATIA.YJK
{
    class FloorSlabWrapper : ElementWrapper
    {
        /// <summary>
        /// Holds the header pieces (class id, model, analysis buffer, element class id, revise
        /// buffer, actual length) that ToString prints as raw bytes ahead of the slab fields.
        /// </summary>
        private StartPosWrapper _Start;
        //图层索引
        private ParaIntThreesWrapper _ParaIntThrees;
        //楼板
        private CoredSlabPositionsWrapper _CoredSlabPositions;
        //楼板参数
        private ParametersWrapper _Parameter;
        /// <summary>
        /// Adds to the fixed FloorSlabInfo.Size 4 bytes per entry counted by VertexPointCount and
        /// 16 bytes per point counted by VertexPointInfo.PointCount; for example counts of 5 and 5
        /// give FloorSlabInfo.Size + 20 + 80.
        /// </summary>
        public override int Size => DataProvider.FloorSlabInfo.Size + DataProvider.FloorSlabInfo.VertexPointCount * 4
                                    + DataProvider.VertexPointInfo.PointCount * 16;

        //楼板数HP
        public int Num => DataProvider.FloorSlabInfo.nSlabNum;
        //楼板网格HC
        public int MessageStart => DataProvider.FloorSlabInfo.nMessStart;
        //楼板标准层数
        public int LayerCount => DataProvider.FloorSlabInfo.nStdlyrNum;

        //ID1,Id2
        public int Id => DataProvider.FloorSlabInfo.nSlabId;
        //标准层号2
        public int StdLayerNum => DataProvider.FloorSlabInfo.nStdLyrNum2;
        //属性参数2
        public int 参数 => DataProvider.FloorSlabInfo.nParaAttrib;

        //KHG
        public int FloorslabMessStart => DataProvider.FloorSlabInfo.nHLcrMess;
        //板后
        public int 板厚 => DataProvider.FloorSlabInfo.nHLS;
        //错层
        public int 错层 => DataProvider.FloorSlabInfo.nCLayer;
        //活载荷载
        public double 活载 => DataProvider.FloorSlabInfo.dFLoad;
        //恒载荷载
        public double 恒载 => DataProvider.FloorSlabInfo.dFLoad2;

        //起始位置
        public int Origin => DataProvider.FloorSlabInfo.nNOrg;
        /// <summary>
        /// Printed together as the coordinate pair of the start point, after Origin.
        /// </summary>
        public double Origin_X => DataProvider.FloorSlabInfo.dXOrg;
        public double Origin_Y => DataProvider.FloorSlabInfo.dYOrg;
        //顶点数
        public int LineCount => DataProvider.FloorSlabInfo.nLCount;
        /// <summary>
        /// Unlike the other members, this list is a plain settable property and is not read from
        /// FloorSlabInfo; ToString prints it after LineCount for every version.
        /// </summary>
        public List<int> Line { get; set; }
        //顶点数2
        public int LineCount2 => DataProvider.FloorSlabInfo.nLCount2;
        /// <summary>
        /// Also a settable list outside FloorSlabInfo, printed after LineCount2 only when Version
        /// is VERSION_570 or later.
        /// </summary>
        public List<int> Line2 { get; set; }
        //ID
        public int CoredSlabId => DataProvider.FloorSlabInfo.nCoredSlabId;
        //为1就有之后的结构，为2就没有之后的结构
        public int PolyunitPlateSign => DataProvider.FloorSlabInfo.nPolyunitPlateSign;
        /// <summary>
        /// These plate fields and all members down to SteelPlateId2 are printed only inside the
        /// PolyunitPlateSign == 1 block.
        /// </summary>
        public int PolyunitPlateMessStart => DataProvider.FloorSlabInfo.nPolyunitPlateMessStart;
        public int PolyunitPlateCount => DataProvider.FloorSlabInfo.nPolyunitPlateCount;
        public int PlateType1 => DataProvider.FloorSlabInfo.nPlateType1;
        public int PlateType2 => DataProvider.FloorSlabInfo.nPlateType2;
        public int PlateType3 => DataProvider.FloorSlabInfo.nPlateType3;
        //单向板板缝宽
        public int 单向板板缝宽 => DataProvider.FloorSlabInfo.nu0;
        /// <summary>
        /// U1, U2 and U5 read nu1, nu3 and nu6, so the nu0..nu6 fields do not line up with the
        /// numbers in the property names; ToString prints them with "？" labels between the
        /// seam-width and support-width values.
        /// </summary>
        public int U1 => DataProvider.FloorSlabInfo.nu1;
        //双向板板缝宽
        public int 双向板缝宽 => DataProvider.FloorSlabInfo.nu2;
        public int U2 => DataProvider.FloorSlabInfo.nu3;
        //支座搁置宽1
        public int 支座搁置宽1 => DataProvider.FloorSlabInfo.nu4;
        //支座搁置宽2
        public int 支座搁置宽2 => DataProvider.FloorSlabInfo.nu5;
        public int U5 => DataProvider.FloorSlabInfo.nu6;
        //薄板板数
        public int PlateCount => DataProvider.FloorSlabInfo.nPlateCount;
        //桁架高
        public int 桁架高 => DataProvider.FloorSlabInfo.nTrussH;
        //桁架中跨间距
        public int 桁架中跨间距 => DataProvider.FloorSlabInfo.nTruss;
        //桁架边跨间距
        public int 桁架边跨间距 => DataProvider.FloorSlabInfo.nTrussE;
        //腹筋直径
        public double 腹筋直径 =>DataProvider.FloorSlabInfo.dr1;
        //腹筋等级
        public int 腹筋等级 => DataProvider.FloorSlabInfo.nr1;
        //上弦筋直径
        public double 上弦筋直径 => DataProvider.FloorSlabInfo.dr2;
        //下弦筋直径
        public double 下弦筋直径 => DataProvider.FloorSlabInfo.dr3;
        //弦筋等级
        public int 弦筋等级 => DataProvider.FloorSlabInfo.nr2;
        //薄板板号
        public int 薄板板号 => DataProvider.FloorSlabInfo.nBBNum;
        /// <summary>
        /// SteelPlateId, SteelPlateMessStart, Angle (read from nOrthog) and SteelPlateId2 are
        /// printed only for VERSION_630 or later within the plate block.
        /// </summary>
        public int SteelPlateId => DataProvider.FloorSlabInfo.nSteelPlateId;
        //钢板Hn
        public int SteelPlateMessStart => DataProvider.FloorSlabInfo.nMessStart2;
        public int Angle => DataProvider.FloorSlabInfo.nOrthog;
        public int SteelPlateId2 => DataProvider.FloorSlabInfo.nSteelPlateId2;
        //混凝土重度
        public double 混凝土重 => DataProvider.FloorSlabInfo.dconcrete;
        //标准荷载
        public double 标准荷载 => DataProvider.FloorSlabInfo.dLoad;
        //混凝土板厚
        public double 混凝土板厚 => DataProvider.FloorSlabInfo.dSlabH;

        /// <summary>
        /// Passes the buffer, offset and version straight to the base; this constructor does no
        /// parsing of its own.
        /// </summary>
        public FloorSlabWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {

        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Append rather than AppendLine, so the class id bytes and the model bytes end up on
            // the same output line.
            sb.Append("对象:itemtype 1(4 bytes)" + DataUtility.ByteArrayToString(_Start.ClassId.Data, 0, 4));
            sb.AppendLine(",model 2(4 bytes)" + DataUtility.ByteArrayToString(_Start.Model.Data, 0, 4));
            sb.AppendLine("分析模型b:" + DataUtility.ByteArrayToString(_Start.AnalysisModelBuffer.Data, 0, 16));
            sb.AppendLine("EleClassId" + DataUtility.ByteArrayToString(_Start.EleClassId.Data, 0, 4));
            sb.AppendLine("待定段修订b" + DataUtility.ByteArrayToString(_Start.SectionReviseBuffer.Data, 0, 84));
            sb.AppendLine("对象实际长度" + DataUtility.ByteArrayToString(_Start.ActLength.Data, 0, 4));


            // Num, MessageStart and LayerCount are printed for every version before any version
            // check.
            sb.AppendLine(string.Format("楼板数HP={0}", Num));
            sb.AppendLine(string.Format("楼板网格，HC？={0}", MessageStart));

            sb.AppendLine(string.Format("楼板所在层数={0}", LayerCount));

            // From VERSION_570 on, the id, standard layer and attribute follow; from VERSION_630
            // on, the nested block adds thickness, top-elevation offset and loads. Older records
            // skip directly to the origin.
            if (Version >= YJKVersion.VERSION_570)
            {
                sb.AppendLine(string.Format("ID={0}", Id));
                sb.AppendLine(string.Format("所属标准层={0}", StdLayerNum));
                sb.AppendLine(string.Format("属性参数={0}", 参数));

                if (Version >= YJKVersion.VERSION_630)
                {
                    sb.AppendLine(string.Format("KHG?={0}", FloorslabMessStart));
                    sb.AppendLine(string.Format("板厚度，HLS={0}", 板厚));
                    sb.AppendLine(string.Format("板顶标高差，HLC={0}", 错层));
                    // Dead load is printed before live load even though 活载 is declared first; 恒载
                    // reads dFLoad2 and 活载 reads dFLoad.
                    sb.AppendLine(string.Format("板面附加恒载={0}", 恒载));
                    sb.AppendLine(string.Format("板面附加活载={0}", 活载));
                }
            }

            // The origin and first vertex list are printed for every version.
            sb.AppendLine(string.Format("填充墙和洞口轮廓包线的节点坐标(cm)，起点={0}", Origin));
            sb.AppendLine(string.Format("起点=({0},{1})", Origin_X, Origin_Y));

            sb.AppendLine(string.Format("顶点数={0}", LineCount));
            sb.AppendLine(string.Format("顶点1({0})", DataUtility.ArrayToString(Line)));
            if (Version >= YJKVersion.VERSION_570)
            {
                sb.AppendLine(string.Format("边数2={0}", LineCount2));
                sb.AppendLine(string.Format("顶点2({0})", DataUtility.ArrayToString(Line2)));

                sb.AppendLine(string.Format("ID?={0}", CoredSlabId));
                sb.AppendLine(string.Format("标记为1必有后面的参数，标记为2必没有后面的参数？={0}", PolyunitPlateSign));
                // Only a sign of exactly 1 prints the plate parameters; any other value skips
                // straight to the concrete fields.
                if (PolyunitPlateSign == 1)
                {
                    sb.AppendLine(string.Format("多向板，起始位置={0}", PolyunitPlateMessStart));
                    sb.AppendLine(string.Format("多向板-钢板数={0}", PolyunitPlateCount));
                    sb.AppendLine(string.Format("类型1={0}", PlateType1));
                    sb.AppendLine(string.Format("类型2={0}", PlateType2));
                    sb.AppendLine(string.Format("类型3={0}", PlateType3));
                    sb.AppendLine(string.Format("板缝宽，WW1={0}", 单向板板缝宽));
                    sb.AppendLine(string.Format("？={0}", U1));
                    sb.AppendLine(string.Format("板缝宽，WW2={0}", 双向板缝宽));
                    sb.AppendLine(string.Format("？={0}", U2));
                    sb.AppendLine(string.Format("支座搁置宽1={0}", 支座搁置宽1));
                    sb.AppendLine(string.Format("支座格置宽2={0}", 支座搁置宽2));
                    sb.AppendLine(string.Format("？={0}", U5));
                    sb.AppendLine(string.Format("？={0}", PlateCount));
                    // The truss and rebar fields need both PolyunitPlateSign == 1 and VERSION_630
                    // or later.
                    if (Version >= YJKVersion.VERSION_630)
                    {
                        sb.AppendLine(string.Format("多向板桁架高={0}", 桁架高));
                        sb.AppendLine(string.Format("桁架中跨间距={0}", 桁架中跨间距));
                        sb.AppendLine(string.Format("桁架边跨间距={0}", 桁架边跨间距));
                        sb.AppendLine(string.Format("腹筋直径={0}", 腹筋直径));
                        sb.AppendLine(string.Format("腹筋等级={0}", 腹筋等级));
                        sb.AppendLine(string.Format("上弦筋直径={0}", 上弦筋直径));
                        sb.AppendLine(string.Format("下弦筋直径={0}", 下弦筋直径));
                        sb.AppendLine(string.Format("弦筋等级={0}", 弦筋等级));
                        sb.AppendLine(string.Format("薄板板号={0}", 薄板板号));
                        sb.AppendLine(string.Format("ID?={0}", SteelPlateId));
                        sb.AppendLine(string.Format("钢板起始位置，HN？={0}", SteelPlateMessStart));
                        sb.AppendLine(string.Format("角度？={0}", Angle));
                        sb.AppendLine(string.Format("ID2?={0}", SteelPlateId2));
                    }
                }
                    // These two lines sit outside the PolyunitPlateSign check, so they are printed
                    // for every VERSION_570+ record whatever the sign holds.
                    sb.AppendLine(string.Format("混凝土重度={0}", 混凝土重));
                    sb.AppendLine(string.Format("标准荷载={0}", 标准荷载));
                // Slab concrete thickness is the last field and only exists in the VERSION_630+
                // layout.
                if (Version >= YJKVersion.VERSION_630)
                {
                    sb.AppendLine(string.Format("混凝土板厚？={0}", 混凝土板厚));
                }
            }


            return sb.ToString();
        }
    }
}
