/*
 * Reads a record whose fields sit at fixed offsets after an 8-byte header: ints for the flag,
 * number, sign, sign value and type, then five doubles from byte 60. A NamesWrapper is parsed in
 * the constructor starting at byte 32, the same place Num is read. Its size is part of Size, so
 * _Names must be parsed before Size or ToString are used. The version argument is not used.
 */
using System;

namespace RENLATIA.YJK.Slab
{
    class SlabDrawing2Wrapper : ElementWrapper
    {
        public NamesWrapper _Names;

        public override int Size
        {
            get
            {
                // Example: 8 + 16*4 + 3*8 = 96 bytes plus the names, so a names block of 20 bytes
                // gives 116.
                return 8 + 16 * sizeof(int) + _Names.Size + 3 * sizeof(double); ;
            }
        }
        //构件名命令次级处理标志
        public int NameSign
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8);
            }
        }
        
        //构件序号
        public int Num
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 6 * sizeof(int));
            }
        }
        public int Sign
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 10 * sizeof(int));
            }
        }
        //<命令简码>(保持，待优化).当前值为0001或00000001时，按主筋命令处理，
        //为其他值则按“拉结、箍筋、对角筋、腰筋、加强筋、马凳筋”处理，即分布钢筋(包括板的分布钢筋及边梁分布钢筋).
        public int SignValue
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 11 * sizeof(int));
            }
        }

        //构件类型 =0 横向钢筋，=1 纵向钢筋，=2 横向跨越，=3 纵向跨越，=6 板洞边加强筋，=7 梁上洞边加强筋，
        //=8 柱上洞边加强筋，=10 拉结筋，=14 箍筋，=15 对角筋，=16 腰筋，=17 加强筋，=18 马凳筋，=19 加腋筋
        //=20 ?钢筋，=4 剪力墙左端分布筋，=5 剪力墙右端分布筋，=11 暗梁，=12 暗柱，=13，负筋，=21 分布钢筋，
        //=22 梁上加腋筋，=23 梁支座下加强筋，=24 梁支座上加强筋.
        public int Type
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 12 * sizeof(int));
            }
        }
        public double X
        {
            get
            {
                // X, Y, U1, U2 and U3 are doubles at bytes 60, 68, 76, 84 and 92 from _pO, read at
                // fixed offsets regardless of the names block's size.
                return BitConverter.ToDouble(m_data, _pO + 8 + 13 * sizeof(int));
            }
        }
        public double Y
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 13 * sizeof(int) + sizeof(double));
            }
        }
        public double U1
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 13 * sizeof(int) + 2 * sizeof(double));
            }
        }
        public double U2
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 13 * sizeof(int) + 3 * sizeof(double));
            }
        }
        public double U3
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 13 * sizeof(int) + 4 * sizeof(double));
            }
        }
        

        public SlabDrawing2Wrapper(byte[] data, int nStartPos, YJKSlabPmVersion  version)
            : base(data, nStartPos)
        {
              _Names = new NamesWrapper();
               _Names.Parse(m_data, _pO + 8 + 6 * sizeof(int));
        }

        public override string ToString()
        {
            // Concatenating _Names calls NamesWrapper.ToString, which joins the text of every
            // parsed name.
            string s = "构件名字=" + _Names + ", 构件序号=" + Num + ", 构件类型=" + Type + "，横向坐标值=" + X;
            s+=",横向坐标偏移=" + Y + ", 纵向坐标值=" + U1 + ",纵向坐标偏移=" + U2;
            s += ",用户坐标局部横向对齐方式=" + U3 ;
            return s;
        }
    }
}
