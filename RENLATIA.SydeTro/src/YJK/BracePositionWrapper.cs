/*
 * Turns one brace placement record into a wrapper element, either by reading it straight from a
 * YJK binary buffer or by copying values from an already parsed StartPosWrapper. The byte
 * constructor reads thirteen 4-byte fields in fixed order from the given offset. It then builds a
 * StartPosWrapper at the current offset and a ParametersWrapper right after it, so the two nested
 * wrappers must be built in that order. Both constructors fill the same node, offset and elevation
 * properties, which ToString prints for inspection.
 */
using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// BracePos Buffer
    /// 共1行
    /// 
    /// 存储支撑布置时定义的一些基本数据，包括支撑起、终点坐标，起点坐标偏心，终点坐标偏心，
    ///	支撑轴线转角，支撑构件宽度，支撑构件高度，截面形状类型，起点标准层号，
    ///	截面ini参数（形心位置，边心位置等内容）[Top_KX] ～ [Left_KX] 参见section ini的参数定义，ini参数分类型赋值。
    /// <BrcPosSegInfoDef>
    ///	0			0 消息数[4 byte 整型]					0xFF FF FF FF //消息开始固定标识（4byte）
    /// 4			4 支撑布置数量							对应模型中 MainBuilding.Braces[] 数组大小
    ///                                                     共 4 byte 整形
    ///
    /// 8~17		支撑布置序列数据，依次组合，数量 DWORD 确定（4+68*）
    ///				//0 消息开始标识[DWORD]	 	0xFFFF FFFF  // 一级结构基本信息（4byte）
    ///				//4 内芯数据数量			（固定为68）DWORD
    ///				//8 ~67， 一级结构基本数据（固定为68byte）
    ///	
    /// 4			消息结尾标识	0x0		
    /// 
    /// </BrcPosSegInfoDef>
    /// </summary>
    class BracePositionWrapper : ElementWrapper
    {
        /// <summary>
        /// Nested record read from the buffer; its Size decides where _Parameter starts in the byte
        /// constructor.
        /// </summary>
        public StartPosWrapper _Start;
        public ParametersWrapper _Parameter;

        /// <summary>
        /// Fixed record length in bytes reported to the base element; it is a constant and does not
        /// depend on the nested wrappers' sizes.
        /// </summary>
        public override int Size { get { return 84; } }
        public int Num { get; set; }
        public int MessageStart { get; }
        public int LayerCount { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// 	标准层号
        /// </summary>
        public int StdLayerNum { get; set; }
        public int 参数 { get; set; }
        public int BrcceMessStart { get; }
        public int BraceSectionNum { get; set; }
        public int StartNodeNum { get; set; }
        public int EndNodeNum { get; set; }
        public int 定位偏移1_X { get; set; }
        public int 定位偏移1_Y { get; set; }
        public int 标高1 { get; set; }
        public int 定位偏移2_X { get; set; }
        public int 定位偏移2_Y { get; set; }
        public int 标高2 { get; set; }
        /// <summary>
        /// 	支撑构件轴线转角
        /// </summary>
        public double 轴转角 { get; set; }
        public int 偏心_X { get; set; }
        public int 偏心_Y { get; set; }

        public BracePositionWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            // Each field is 4 bytes, so index advances by 4 after every read; for example, from
            // nStartPos 100 the rotation angle is read at 132 and BraceSectionNum at 148.
            int index = nStartPos;
            StartNodeNum = BitConverter.ToInt32(data, index);
            index += 4;
            EndNodeNum = BitConverter.ToInt32(data, index);
            index += 4;
            定位偏移1_X = BitConverter.ToInt32(data, index);
            index += 4;
            定位偏移1_Y = BitConverter.ToInt32(data, index);
            index += 4;
            标高1 = BitConverter.ToInt32(data, index);
            index += 4;
            定位偏移2_X = BitConverter.ToInt32(data, index);
            index += 4;
            定位偏移2_Y = BitConverter.ToInt32(data, index);
            index += 4;
            标高2 = BitConverter.ToInt32(data, index);
            index += 4;
            // The rotation is stored as a 4-byte float, read with ToSingle and widened to double.
            轴转角 = BitConverter.ToSingle(data, index);
            index += 4;
            偏心_X = BitConverter.ToInt32(data, index);
            index += 4;
            偏心_Y = BitConverter.ToInt32(data, index);
            index += 4;
            StdLayerNum = BitConverter.ToInt32(data, index);
            index += 4;
            BraceSectionNum = BitConverter.ToInt32(data, index);

            // Reads the nested record at the current index; it must be built before _Parameter
            // because its Size gives the next offset.
            _Start = new StartPosWrapper(data, index, version);

            // For example, with index 148 and a _Start.Size of 40, the parameters are read from
            // offset 188.
            _Parameter = new ParametersWrapper(data, index + this._Start.Size, version);

            nID = this.Id;
            CreateType = CreateElementType.YJK_BRACE_POSITION;
        }

        /// <summary>
        /// Builds the wrapper from parsed parts instead of bytes; the rotation angle,
        /// eccentricities, nID and CreateType are not set here and keep their default values.
        /// </summary>
        public BracePositionWrapper(StartPosWrapper start, ParametersWrapper parameter, YJKVersion version)
        {
            this.StdLayerNum = start.StdLayerNum;
            this.StartNodeNum = start.BrcLst.NodeI;
            this.EndNodeNum = start.BrcLst.NodeJ;
            this.BraceSectionNum = start.SecMarkNo;

            // The double coordinates are cast to int, which truncates toward zero: 1250.8 becomes
            // 1250 and -3.6 becomes -3.
            this.定位偏移1_X = (int)start.BrcPos.xi;
            this.定位偏移1_Y = (int)start.BrcPos.yi;
            this.定位偏移2_X = (int)start.BrcPos.xj;
            this.定位偏移2_Y = (int)start.BrcPos.yj;

            this.标高1 = (int)start.BrcPos.zi;
            this.标高2 = (int)start.BrcPos.zj;

            this._Start = start;
            this._Parameter = parameter;
        }

        public override string ToString()
        {
            return $"{Num} {LayerCount} {Id} {StartNodeNum}>{EndNodeNum} {定位偏移1_X} {定位偏移1_Y} {定位偏移2_X} {定位偏移2_Y} {轴转角} 偏心=({偏心_X},{偏心_Y})";
        }
    }
}
