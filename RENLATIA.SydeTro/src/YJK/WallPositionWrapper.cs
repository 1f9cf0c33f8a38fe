/*
 * Decodes one floor's wall-position record from a byte buffer and writes a floorWall XML fragment
 * for it. The parsing constructor reads fixed int32 words, sizes the variable part from
 * WallSectionNum, and builds the start-position and parameter wrappers at offsets that depend on
 * that count. The second constructor only stores wrappers it is given. ToString draws on Id,
 * WallSectionNum, Length, Index and Count.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using System.Drawing;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    class WallPositionWrapper : ElementWrapper
    {
        #region 属性
        /// <summary>
        /// 构件数目
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// 墙梁信息句柄
        /// </summary>
        public int MessageStart { get; }
        /// <summary>
        /// 层数
        /// </summary>
        public int LayerCount { get; set; }

        public int Id { get; set; }

        public int StdLayerNum { get; set; }


        public int 参数 { get; set; }

        public int WallMessStart { get; }

        public int WallSectionNum { get; set; }

        public int LineNum { get; set; }

        public int 偏轴距离 { get; set; }

        public int 墙底高 { get; set; }

        public int 墙顶高1 { get; set; }

        public int 墙顶高2 { get; set; }
        public StartPosWrapper _Start;
        /// <summary>
        /// Byte length of the wall's variable part.
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 序号 and 个数 of the wall in its table, which pick its name.
        /// </summary>
        public int Index { get; set; }
        public int Count { get; set; }
        public ParametersWrapper _Parameter;
        /// <summary>
        /// For example, WallSectionNum 3 gives Length 24 and Size 24 + 136 + 16 = 176 bytes.
        /// </summary>
        public override int Size
        {
            get
            {

                // The fixed part plus Length, which the parsing constructor sets from
                // WallSectionNum.
                return Length + 34 * sizeof(int) + 16;
            }
        }

        #endregion
        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        public WallPositionWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            // Fields come from fixed int32 word offsets from nStartPos: words 0, 4, 8, 9, 12 to 18
            // and 32. Words in between are not read.
            Num = BitConverter.ToInt32(data, nStartPos);
            MessageStart = BitConverter.ToInt32(data, nStartPos + 32 * sizeof(int));//开始句柄
            
            LayerCount = BitConverter.ToInt32(data, nStartPos + 4 * sizeof(int));
            Id = BitConverter.ToInt32(data, nStartPos + 8 * sizeof(int));//层数
            StdLayerNum = BitConverter.ToInt32(data, nStartPos + 9 * sizeof(int));//标准层数
            WallMessStart = BitConverter.ToInt32(data, nStartPos + 12 * sizeof(int));

            // WallSectionNum sets both Length and the parameter block's position, so a wrong count
            // shifts everything after it.
            WallSectionNum = BitConverter.ToInt32(data, nStartPos + 13 * sizeof(int));
            // The variable part is two words per wall section, as the parameter block's offset
            // below shows.
            Length = WallSectionNum * 2 * sizeof(int);

            LineNum = BitConverter.ToInt32(data, nStartPos + 14 * sizeof(int));
            偏轴距离 = BitConverter.ToInt32(data, nStartPos + 15 * sizeof(int));
            墙底高 = BitConverter.ToInt32(data, nStartPos + 16 * sizeof(int));
            墙顶高1 = BitConverter.ToInt32(data, nStartPos + 17 * sizeof(int));
            墙顶高2 = BitConverter.ToInt32(data, nStartPos + 18 * sizeof(int));
            // The start-position wrapper reads from word 14, the same word as LineNum, so its data
            // overlaps LineNum through 墙顶高2.
            _Start = new WallStartPosWrapper(data, nStartPos + 14 * sizeof(int), version);
            // The parameter block starts after word 18 plus two words per wall section; with
            // WallSectionNum 3 that is word 25, byte nStartPos + 100.
            _Parameter = new WallParameterWrapper(data, nStartPos + (19 + WallSectionNum * 2) * sizeof(int), version, (int)YJKUtil.ConstBase.t156070);

        }
        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="start"></param>
        /// <param name="parameter"></param>
        public WallPositionWrapper(StartPosWrapper start, ParametersWrapper parameter, YJKVersion version)
            : base(version)
        {
            // Only the two wrappers are set. Length stays 0, so Size is 152 bytes and the name
            // offset in ToString has no wall-section part.
            _Start = start;
            _Parameter = parameter;
        }
        #region Override Method
        public override string ToString()
        {
            var bulider = new StringBuilder();
            bulider.AppendLine("		<floorWall FloorNum=\"" + Id + "\" RcWallNumCount=\"" + WallSectionNum + "\">");
            // The name is read at StaticWallPosition.墙体名称 plus Length plus 4 bytes, and picked by
            // Index and Count.
            bulider.AppendLine("		<name>" + new WallNumNames(data, (int)(T065_010WallPositionWrapper.StaticWallPosition.墙体名称 + Length + 4), Index, Count).Name + "</name>");
            bulider.AppendLine("		</floorWall>");

            return bulider.ToString();
        }

        #endregion
    }
}
