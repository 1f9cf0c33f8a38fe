/*
 * Reads and writes a line-element record in a shared byte buffer. A few fields sit at fixed
 * positions, and the rest are placed relative to MessageStart, the end position reported by a
 * StartPosWrapper. After the node numbers comes a name whose character count is stored in front of
 * it, then a second count. These are followed by two size tables, and their positions depend on
 * all of these counts. Size always reports 0, so the record's extent is known only through _Start.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.YJK
{
    class UniconLineWrapper : ElementWrapper
    {
        /// <summary>
        /// Public, and in the second constructor it is the caller's own instance. Num reads and
        /// writes through it, and MessageStart is its End.
        /// </summary>
        public StartPosWrapper _Start;

        public override int Size
        {
            get
            {
                return 0;
            }
        }

        public int Num
        {
            get
            {
                return _Start.Num;
            }
            set
            {
                _Start.Num = value;
            }
        }

        public int MessageStart
        {
            get
            {
                return _Start.End;
            }
        }


        /// <summary>
        /// LayerCount, Id and StdLayerNum use fixed positions that do not move with MessageStart.
        /// </summary>
        public int LayerCount
        {
            get
            {
                return GetInt32(112);
            }
            set
            {
                SetInt32(value, 112);
            }
        }

        public int Id
        {
            get
            {
                return GetInt32(136);
            }
            set
            {
                SetInt32(value, 136);
            }
        }

        public int StdLayerNum
        {
            get
            {
                return GetInt32(148);
            }
            set
            {
                SetInt32(value, 148);
            }
        }

        /// <summary>
        /// 起节点号
        /// </summary>
        public int StartNode
        {
            get
            {
                // The start and end node numbers are 8 bytes apart, at fixed offsets past
                // MessageStart.
                return GetInt32(MessageStart + 1780);
            }
            set
            {
                SetInt32(value, MessageStart + 1780);
            }
        }

        /// <summary>
        /// 止节点号
        /// </summary>
        public int EndNode
        {
            get
            {
                return GetInt32(MessageStart + 1788);
            }
            set
            {
                SetInt32(value, MessageStart + 1788);
            }
        }

        public int NameCount
        {
            get
            {
                return GetInt32(MessageStart + 3824 + 32);
            }
            set
            {
                SetInt32(value, MessageStart + 3824 + 32);
            }
        }

        public int BlackCount
        {
            get
            {
                // Lies past the name: 3824+32+8+16, plus two bytes per name character. With
                // NameCount 5 this is MessageStart + 3890.
                return GetInt32(MessageStart + 3824 + 32 + 8 + 16 + 2 * NameCount);
            }
            set
            {
                SetInt32(value, MessageStart + 3824 + 32 + 8 + 16 + 2 * NameCount);
            }
        }

        public string Name
        {
            get
            {
                // The name starts 16 bytes after NameCount's position and is NameCount characters
                // long, with surrounding spaces trimmed. The setter uses whatever NameCount holds
                // at the time as its length.
                return GetStr(MessageStart + 3824 + 32 + 16, NameCount).Trim();
            }
            set
            {
                SetStr(value, MessageStart + 3824 + 32 + 16, NameCount);
            }
        }

        public int OtherMessage
        {
            get
            {
                // The start of the node table's count: MessageStart + 3920, plus two bytes per
                // name character and two per BlackCount unit. With NameCount 5 and BlackCount 3
                // this is MessageStart + 3936.
                return MessageStart + 3824 + 64 + 32 + NameCount * 2 + BlackCount * 2;
            }
        }

        public int NodeCount
        {
            get
            {
                return GetInt32(OtherMessage);
            }
            set
            {
                SetInt32(value, OtherMessage);
            }
        }

        public List<double[]> NodeSizes 
        {
            get
            {
                List<double[]> sizes = new List<double[]>();
                // Each node entry is 160 bytes and follows the 4-byte count; entry 2 starts at
                // OtherMessage + 324. Six doubles are taken from each entry at offsets 8, 64, 32,
                // 116, 140 and 148, in that order. NodeCount is re-read on every loop test.
                for (int i = 0; i < NodeCount; i++)
                {
                    sizes.Add(new double[] { GetDouble(OtherMessage + 4 + i*160 + 8), GetDouble(OtherMessage + 4 + i*160 + 64),GetDouble(OtherMessage + 4 + i*160 + 32)
                        ,GetDouble(OtherMessage + 4 + i*160 + 116),GetDouble(OtherMessage + 4 + i*160 + 140),GetDouble(OtherMessage + 4 + i*160 + 148)});
                }
                return sizes;
            }
            set
            {

            }
        }

        public int OtherCount
        {
            get
            {
                // Sits right after the node table; with NodeCount 3 it is at OtherMessage + 4 +
                // 480.
                return GetInt32(OtherMessage + 4 + 160 * NodeCount);
            }
            set
            {
                SetInt32(value, OtherMessage + 4 + 160 * NodeCount);
            }
        }


        public List<double[]> OtherSizes
        {
            get
            {
                List<double[]> sizes = new List<double[]>();
                // Entries here are 440 bytes each and follow OtherCount's 4 bytes. The six doubles
                // come from the same in-entry offsets as in NodeSizes.
                for (int i = 0; i < OtherCount; i++)
                {
                    sizes.Add(new double[] { GetDouble(OtherMessage + 4 + 160 * NodeCount + 4 + i * 440 + 8), GetDouble(OtherMessage + 4 + 160 * NodeCount + 4 + i * 440 + 64), GetDouble(OtherMessage + 4 + 160 * NodeCount + 4 + i * 440 + 32)
                        , GetDouble(OtherMessage + 4 + 160 * NodeCount + 4 + i * 440 + 116), GetDouble(OtherMessage + 4 + 160 * NodeCount + 4 + i * 440 + 140), GetDouble(OtherMessage + 4 + 160 * NodeCount + 4 + i * 440 + 148)});
                }
                return sizes;
            }
            set
            {

            }
        }


        /// <summary>
        /// Keeps the caller's array and builds its own StartPosWrapper over it at nStartPos.
        /// </summary>
        public UniconLineWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            this._buf = data;
            this.Version = version;
            _Start = new StartPosWrapper(data, nStartPos);
        }

        /// <summary>
        /// Takes an existing StartPosWrapper and sets only it and the version.
        /// </summary>
        public UniconLineWrapper(StartPosWrapper start, YJKVersion version)
        {
            this._Start = start;
            this.Version = version;
        }

        #region 方法
        public bool IsGrid()
        {
            // Decided only by the type number held in _Start; no field of the record is read.
            return this.Num == 121 || this.Num == 122;
        }

        public override string ToString()
        {
            return string.Format("Id:{0}({1},{2}),类型{3}", this.Id, this.NodeCount, this.OtherCount, this.Num);
        }
        #endregion
    }
}
