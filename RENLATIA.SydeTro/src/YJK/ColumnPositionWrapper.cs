/*
 * Reads and writes one column placement unit inside a shared byte buffer: a StartPosWrapper, a
 * ParametersWrapper right after it, then fields and cap vertex lists found by offset. Every
 * property computes its own byte position from _nStartPos and the two children's Size values and
 * goes through Helper, so setters change the buffer in place and nothing is cached. Size and the
 * vertex properties depend on Version and on counts stored in the buffer, so those counts decide
 * where later data lies. One constructor parses a buffer position; the other wraps child wrappers
 * that already exist.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.YJK
{

    /// <summary>
    /// 柱布置单元包裹类
    /// </summary>
    class ColumnPositionWrapper : ElementWrapper
    {
        /// <summary>
        /// Public, and set by either constructor; their Size values fix every other offset in this
        /// class.
        /// </summary>
        public StartPosWrapper _Start;
        public ParametersWrapper _Parameter;
        public override int Size
        {
            get
            {
                // Both version comparisons are strict, so data at exactly 1_6_2 adds nothing.
                // Example: _Start.Size 20, _Parameter.Size 100, a version above both thresholds,
                // ColumnMessStart 300 and vertex counts 4, 4 and 0 give 120 + 302 + 6 + 64 + 64 =
                // 556.
                Int32 size = this._Start.Size + this._Parameter.Size;

                if (this.Version > (int)YJKVersion.Version_1_6_2)
                {
                    size += (this.ColumnMessStart + 2);
                }

                if (this.Version > (int)YJKVersion.Version_1_8_3)
                {
                    size += (6 + (柱帽底面顶点数 * 2 * 8) + (柱帽顶面顶点数 * 2 * 8) + (托板顶点数 * 2 * 8));
                }

                return size;
            }
        }
        /// <summary>
        /// 构件布置号
        /// </summary>
        public Int32 Num
        {
            get
            {
                // Reads and writes only the first entry of _Parameter.Nums.
                return this._Parameter.Nums[0].ColumnNum;
            }
            set
            {
                _Parameter.Nums[0].ColumnNum = value;
            }
        }
        /// <summary>
        /// 读取ColumnMessStart参数值可以简化跳过此段读取
        /// </summary>
        public Int32 MessageStart
        {
            get
            {
                // MessageStart is a 4-byte int at _Start.Size; LayerCount, Id and StdLayerNum
                // follow at 4, 8 and 16 bytes past that point.
                return Helper.GetIntFromByteData(_data, this._nStartPos + this._Start.Size);
            }
        }
        /// <summary>
        /// 层数
        /// </summary>
        public Int32 LayerCount
        {
            get
            {
                int index = _nStartPos + this._Start.Size + 4;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 4;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 起始版柱序号
        /// </summary>
        public Int32 Id
        {
            get
            {
                int index = _nStartPos + this._Start.Size + 8;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 8;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 标准层柱序号
        /// </summary>
        public Int32 StdLayerNum
        {
            get
            {
                int index = _nStartPos + this._Start.Size + 16;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 16;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 参数
        /// </summary>
        public Int32 参数
        {
            get
            {
                // 4 × 10 + 2 × 64 is 168; the getter's `+ +4` is a unary plus, so getter and
                // setter both use offset 168 after _Start.
                int index = _nStartPos + this._Start.Size + +4 * 10 + 2 * 64;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 4 * 10 + 2 * 64;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 柱数据字节偏移
        /// </summary>
        public Int32 ColumnMessStart
        {
            get
            {
                int index = _nStartPos + this._Start.Size + 4 * 10 + 2 * 64 + 4;
                // A 2-byte value at 172 after _Start, widened to Int32; Size and the cap vertex
                // properties add it to the end of _Parameter to locate the cap data.
                return Helper.GetShortFromByteData(_data, index);
            }
        }
        /// <summary>
        /// 柱段数
        /// </summary>
        public Int32 ColumnSectionNum
        {
            get
            {
                // From here on, positions count from the end of _Parameter: ColumnSectionNum at
                // 16, NodeNum 20, OffsetX 24, OffsetY 28, 柱底高 32, 转角度 36, CapType 44 and
                // CapMessStart 48.
                int startPos = _nStartPos + this._Start.Size + 12 + this._Parameter.Size + 4;
                return Helper.GetIntFromByteData(_data, startPos);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 12 + this._Parameter.Size + 4;
                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 节点数
        /// </summary>
        public Int32 NodeNum
        {
            get
            {
                int startPos = _nStartPos + this._Start.Size + 16 + this._Parameter.Size + 4;
                return Helper.GetIntFromByteData(_data, startPos);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 16 + this._Parameter.Size + 4;
                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 柱顶偏移X 从上到下依次为x，y，角度
        /// </summary>
        public Int32 OffsetX
        {
            get
            {
                Int32 index = _nStartPos + this._Start.Size + 24 + this._Parameter.Size;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 24 + this._Parameter.Size;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 柱顶偏移Y
        /// </summary>
        public Int32 OffsetY
        {
            get
            {
                Int32 index = _nStartPos + this._Start.Size + 4 + 24 + this._Parameter.Size;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 4 + 24 + this._Parameter.Size;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 柱底高
        /// </summary>
        public Int32 柱底高
        {
            get
            {
                Int32 index = _nStartPos + this._Start.Size + 8 + 24 + this._Parameter.Size;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 24 + 8 + this._Parameter.Size;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 转角度
        /// </summary>
        public Double 转角度
        {
            get
            {
                Int32 index = _nStartPos + this._Start.Size + 12 + 24 + this._Parameter.Size;
                // 转角度 is the only double in this block, so it takes 8 bytes and puts CapType at 44
                // rather than 40.
                return Helper.GetDoubleFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 12 + 24 + this._Parameter.Size;

                Helper.WriteDoubleToByteData(_data, startPos, value);
            }
        }
        /// <summary>
        /// 柱帽形状，0上小下大，1上大下小，2上下同大
        /// </summary>
        public Int32 CapType
        {
            get
            {
                Int32 index = _nStartPos + this._Start.Size + 24 + 20 + this._Parameter.Size;
                return Helper.GetIntFromByteData(_data, index);
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + 24 + 20 + this._Parameter.Size;

                Helper.WriteIntToDataByPos(_data, startPos, value);
            }
        }
        /// <summary>
        /// 柱帽数据结构偏移,共1224个字节
        /// </summary>
        public Int32 CapMessStart
        {
            get
            {
                int index = _nStartPos + this._Start.Size + 24 + 24 + this._Parameter.Size;
                return Helper.GetIntFromByteData(_data, index);
            }
        }
        /// <summary>
        /// 底面柱帽顶点个数
        /// </summary>
        public Int32 柱帽底面顶点数
        {
            get
            {
                // The cap data starts 2 bytes past ColumnMessStart after _Parameter; the bottom
                // vertex count is a 2-byte value 1216 bytes into it, and its vertices begin at
                // 1224.
                Int32 index = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1216;
                return Helper.GetShortFromByteData(_data, index);
            }
        }
        /// <summary>
        /// 底面柱帽顶点数据集
        /// </summary>
        public List<double[]> 柱帽底面顶点
        {
            get
            {
                // The getter builds a new list on each call, so editing the returned list leaves
                // the buffer unchanged; only the setter writes.
                int index = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224;

                List<double[]> 柱帽底面顶点 = new List<double[]>();

                // The count is read again from the buffer on each pass; each vertex is two 8-byte
                // doubles, so consecutive vertices are 16 bytes apart.
                for (int i = 0; i < this.柱帽底面顶点数; i++)
                {
                    double[] nNodeCP = new double[2];

                    nNodeCP[0] = Helper.GetDoubleFromByteData(_data, index);
                    nNodeCP[1] = Helper.GetDoubleFromByteData(_data, index + 8);

                    柱帽底面顶点.Add(nNodeCP);

                    index += (8 * 2);
                }

                return 柱帽底面顶点;
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224;

                // Writes as many vertices as the stored count, not value.Count: a shorter value
                // throws, extra entries are ignored, and the count itself is never changed.
                for (int i = 0; i < this.柱帽底面顶点数; i++)
                {
                    Helper.WriteDoubleToByteData(_data, startPos, value[i][0]);

                    startPos += 8;

                    Helper.WriteDoubleToByteData(_data, startPos, value[i][1]);

                    startPos += 8;
                }
            }
        }
        /// <summary>
        /// 顶面柱帽顶点个数
        /// </summary>
        public Int32 柱帽顶面顶点数
        {
            get
            {
                // The top count sits right after the bottom vertices, e.g. with 4 bottom vertices
                // it is at 1224 + 64 = 1288 into the cap data, and its vertices start 2 bytes
                // later at 1290.
                Int32 index = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224 + (this.柱帽底面顶点数 * 2 * 8);
                return Helper.GetShortFromByteData(_data, index);
            }
        }
        /// <summary>
        /// 顶面柱帽顶点数据集
        /// </summary>
        public List<double[]> 柱帽顶面顶点
        {
            get
            {
                int index = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224 + (this.柱帽底面顶点数 * 2 * 8) + 2;

                List<double[]> 柱帽顶面顶点 = new List<double[]>();

                for (int i = 0; i < this.柱帽顶面顶点数; i++)
                {
                    double[] nNodeCP = new double[2];

                    nNodeCP[0] = Helper.GetDoubleFromByteData(_data, index);
                    nNodeCP[1] = Helper.GetDoubleFromByteData(_data, index + 8);

                    柱帽顶面顶点.Add(nNodeCP);

                    index += (8 * 2);
                }

                return 柱帽顶面顶点;
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224 + (this.柱帽底面顶点数 * 2 * 8) + 2;

                // Like the bottom setter, the stored count decides how many vertices are written.
                for (int i = 0; i < this.柱帽顶面顶点数; i++)
                {
                    Helper.WriteDoubleToByteData(_data, startPos, value[i][0]);

                    startPos += 8;

                    Helper.WriteDoubleToByteData(_data, startPos, value[i][1]);

                    startPos += 8;
                }
            }
        }
        /// <summary>
        /// 托板顶点个数
        /// </summary>
        public Int32 托板顶点数
        {
            get
            {
                // The 托板 count follows the top vertices: with 4 bottom and 4 top vertices it is at
                // 1224 + 64 + 64 + 2 = 1354, and its vertices start at 1356.
                Int32 index = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224 + (this.柱帽底面顶点数 * 2 * 8) + (this.柱帽顶面顶点数 * 2 * 8) + 2;
                return Helper.GetShortFromByteData(_data, index);
            }
        }
        /// <summary>
        /// 托板顶点数据集
        /// </summary>
        public List<double[]> 托板顶点
        {
            get
            {
                int index = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224 + (this.柱帽底面顶点数 * 2 * 8) + (this.柱帽顶面顶点数 * 2 * 8) + 4;

                List<double[]> 托板顶点 = new List<double[]>();

                for (int i = 0; i < this.托板顶点数; i++)
                {
                    double[] nNodeCP = new double[2];

                    nNodeCP[0] = Helper.GetDoubleFromByteData(_data, index);
                    nNodeCP[1] = Helper.GetDoubleFromByteData(_data, index + 8);

                    托板顶点.Add(nNodeCP);

                    index += (8 * 2);
                }

                return 托板顶点;
            }
            set
            {
                int startPos = _nStartPos + this._Start.Size + this._Parameter.Size + this.ColumnMessStart + 2 + 1224 + (this.柱帽底面顶点数 * 2 * 8) + (this.柱帽顶面顶点数 * 2 * 8) + 4;

                for (int i = 0; i < this.托板顶点数; i++)
                {
                    Helper.WriteDoubleToByteData(_data, startPos, value[i][0]);

                    startPos += 8;

                    Helper.WriteDoubleToByteData(_data, startPos, value[i][1]);

                    startPos += 8;
                }
            }
        }
        /// <summary>
        /// 构建柱布置单元包裹类
        /// </summary>
        /// <summary>
        /// 字符串形式中各字段的分隔符
        /// </summary>
        private const string ps = "\r\n";

        public ColumnPositionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos)
        {
            // Version is stored first; Size compares it to decide how much version-dependent data
            // follows.
            this.Version = (int)version;

            Int32 size = nStartPos;

            Int32 nStart = size;

            this._Start = new StartPosWrapper(_data, nStart, (int)version);
            nStart += this._Start.Size;

            // _Parameter begins where _Start ends, so _Start.Size must already be correct once
            // _Start is built.
            this._Parameter = new ParametersWrapper(_data, nStart);
            nStart += this._Parameter.Size;
        }

        /// <summary>
        /// 构建柱布置单元包裹类
        /// </summary>
        public ColumnPositionWrapper(StartPosWrapper start, ParametersWrapper parameter, YJKVersion version)
        {
            // Wraps children built elsewhere; the base constructor is called with no buffer or
            // start position.
            this._Start = start;
            this._Parameter = parameter;

            this.Version = (int)version;
        }

        /// <summary>
        /// 字符串形式
        /// </summary>
        public override string ToString()
        {
            // Builds the text from the two children and the fields up to the bottom vertex count;
            // each field is read from the buffer when this runs.
            string clumWrapper =
                _Start.ToString() +
                _Parameter.ToString() +
                "柱数据字节偏移量:" + ColumnMessStart + ps +
                "柱段数:" + ColumnSectionNum + ps +
                "节点数:" + NodeNum + ps +
                "柱顶水平偏移量" + OffsetX + ps +
                "柱顶垂直偏移量" + OffsetY + ps +
                "柱底高:" + 柱底高 + ps +
                "转角度:" + 转角度 + ps +
                "柱帽形状:" + CapType + ps +
                "柱帽数据结构偏移：" + CapMessStart + ps +
                "底面柱帽顶点个数：" + 柱帽底面顶点数 + ps;

            return clumWrapper;
        }
        
    }
}
