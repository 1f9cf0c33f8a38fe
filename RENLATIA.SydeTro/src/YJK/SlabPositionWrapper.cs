/*
 * Reads one slab position record: header integers, a point count at offset 72, a few placement
 * values, then that many two-double points scaled down by 1000. The nested StartPosWrapper is
 * parsed from the same start offset and receives the point list. A ParametersWrapper is built from
 * the top elevation, locating distance and direction. The second constructor assembles a record
 * from already-parsed parts.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.YJK
{
    class SlabPositionWrapper : ElementWrapper
    {
        public StartPosWrapper _Start;
        public ParametersWrapper _Parameter;
        /// <summary>
        /// Stays 0 for instances built from parts, so Size falls back to the formula based on
        /// _Parameter.LineNum.
        /// </summary>
        private int _nReadSize;
        /// <summary>
        /// 返回元素的字节数
        /// </summary>
        public override int Size
        {
            // Size grows with the point list: 16 bytes (two doubles) per point. For 4 points it is
            // 96 + 64 = 160. A record read from bytes reports the bytes it consumed.
            get
            {
                if (_nReadSize > 0)
                    return _nReadSize;
                return 96 + 16 * _Parameter.LineNum;
            }
        }

        #region 属性

        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }

        public int Num
        {
            get;set;
        }

        public int MessageStart { get;  }

        public int LayerCount { get; set; }

        public int Id { get; set; }

        public int StdLayerNum { get; set; }

        public int LoadCout { get; set; }

        public int SlabMessStart { get;  }

        public int SlabSectionNum { get; set; }

        public int LineNum { get; set; }

        public int 顶部标高 { get; set; }

        public int 定位距离 { get; set; }

        public int Direction { get; set; }

        #endregion



        /// <summary>
        /// 构造函数，以一个字节数组构造
        /// </summary>
        /// <param name="data">包含元素数据的字节数组</param>
        /// <param name="nStartPos">本元素在字节数组中所处的起始位置</param>
        public SlabPositionWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            int nPos = nStartPos;
            int nSectStart = nPos;
            Num = BitConverter.ToInt32(data, nPos); nPos += 4;
            // The nested wrapper reads from the same start offset as this record, so both share
            // the header bytes.
            _Start = new StartPosWrapper(data, nStartPos, 1, 1);

            // The layout is Num at 0, bytes 4 to 11 skipped, LayerCount at 12, Id 16, StdLayerNum
            // 20 and LoadCout 24; 12 more bytes are skipped, so SlabSectionNum is at 40.
            nPos = nStartPos + 4 + 8;
            LayerCount = BitConverter.ToInt32(data, nPos); nPos += 4;
            Id = BitConverter.ToInt32(data, nPos); nPos += 4;
            StdLayerNum = BitConverter.ToInt32(data, nPos);nPos += 4;
            LoadCout = BitConverter.ToInt32(data, nPos); nPos += 4;
            nPos += 12;
            SlabSectionNum = BitConverter.ToInt32(data, nPos); nPos += 8;
            // Jumps to the absolute offset 72, whatever was read before: LineNum is at 72, 顶部标高 at
            // 80, 定位距离 at 89 and the one-byte Direction at 100.
            nPos = nSectStart + 72;
            LineNum = BitConverter.ToInt32(data, nPos); nPos += 4;
            nPos += 4;
            顶部标高 = BitConverter.ToInt32(data, nPos); nPos += 4;
            nPos += 5;
            定位距离 = BitConverter.ToInt32(data, nPos); nPos += 4;
            nPos += 7;
                Direction = data[nPos];
            // nPos is still start + 100 here. YJK1903 skips 27 bytes, so its points begin at
            // offset 127; other versions begin at offset 100.
            if(version == YJKVersion.YJK1903)
            {
                nPos += 1;
                nPos += 4;

                nPos += 22;
            }

            _Start.Position = new List<GePoint3d>();
            _Start.Axes= new List<GeVector3d>();
            for (int i = 0; i < LineNum;i++)
            {
                // Z is fixed at 0 and Axes stays empty; the point count is trusted as read.
                GePoint3d ref_i = new GePoint3d(ReadDouble(data, nPos) / 1000, ReadDouble(data, nPos + 8) / 1000, 0);
                nPos += 16;
                _Start.Position.Add(ref_i);
            }
            // For YJK1903 with 4 points this gives 127 + 64 = 191 bytes.
            _nReadSize = nPos - nStartPos;
            _Parameter = new ParametersWrapper(顶部标高, 定位距离, Direction);
        }

        /// <summary>
        /// LayerCount is fixed at 3 and LoadCout at 0. LineNum is left unset, and Size then comes
        /// from the parameter's LineNum.
        /// </summary>
        public SlabPositionWrapper(StartPosWrapper start,ParametersWrapper parameter, YJKVersion version)
        {
            Num = start.Num;
            Id = start.Id;
            LayerCount = 3;
            StdLayerNum=start.StdLayerNum;
            SlabSectionNum = start.SlabSectionNum;
            LoadCout = 0;
            _Start = start;
            _Parameter = parameter;
        }

        /// <summary>
        /// 元素内容的信息，基本上是该结构体中数据的理解性输出，供测试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string ret = string.Format("Item {0}: Num={1} LayerCount={2} ", Index, Num, LayerCount);

            return ret;
        }
    }
}
