using System;
using RENLATIA.YJK.Base;

namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Column record: an 8-byte signature, a block of ints, a variable names list, the reference
    /// fields and then Num coordinates. Every offset after the names depends on _Names.Size.
    /// </summary>
    class SlabColumnWrapper : ElementWrapper
    {
        public NamesWrapper _Names;
        CoordinatesWrapper _Coordinates;

        public override int Size
        {
            get
            {
                // Example: with a names list of 20 bytes and Num = 3, the size is
                // 8+96+20+3*CoordinateWrapper.SizeOf.
                return 8 + 24 * sizeof(int) + _Names.Size + CoordinateWrapper.SizeOf * Num;
            }
        }
        //构件名命令标志(次级命令标志)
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
            // Num is read at the fixed offset 8+24, which is also where the names list is parsed
            // from, so the two fields share bytes.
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
        //横向参考物属性 =1 柱上边线，=2 柱下边线，=3 柱中间线，=4 柱上面，=5 梁上边线，=6 梁下边线，
        //=7 梁中线，=8 梁边线，=9 梁左端，=10 梁右端，=11 墙左边线，=12 墙右边线，=13 墙中线，=14 墙边，=15 墙左端，=16 墙右端,
        //=17 墙左表面，=18 墙右表面，=21 板（用户坐标及平板）
        public int U1
        {
            get
            {
                // These reference fields use fixed offsets that do not add _Names.Size, even
                // though the names list is parsed in the middle of the record.
                return BitConverter.ToInt32(m_data, _pO + 8 + 13 * sizeof(int));
            }
        }
        //横向参考物方向 =0 左端，=1 右端，=2 中间，=3 上边线，-3 下边线 ,-2左边线，-1右边线 
        //（-4梁边线 -7墙边线 -9 墙表面） -13用户坐标，-99平板钢筋指定参考物, 21 板（用户坐标及平板）
        public int U2
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 14 * sizeof(int));
            }
        }
        //纵向参考物属性 =1 柱上边线，=2 柱下边线，=3 柱中间线，=4 柱上面，=5 梁上边线，=6 梁下边线，=7 梁中线，
        //=8 梁边线，=9 梁左端，=10 梁右端，=11 墙左边线，=12 墙右边线，=13 墙中线，=14 墙边，=15 墙左端，=16 墙右端，
        //=17 墙左表面，=18 墙右表面，=21 板（用户坐标及平板）
        public int U3
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 15 * sizeof(int));
            }
        }
        //纵向参考物方向 =0 左端，=1 右端，=2 中间，=3 上边线，-3 下边线 ,-2左边线，-1右边线 
        //（-4梁边线 -7墙边线 -9 墙表面） -13用户坐标，-99平板钢筋指定参考物, 21 板（用户坐标及平板）
        public int U4
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 16 * sizeof(int));
            }
        }
        //用户坐标标志 =0 局部坐标，=1 全局坐标
        public int U5
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 17 * sizeof(int));
            }
        }
        //用户坐标局部横向对齐方式 =0 中心对齐，=1 左对齐，=3 右对齐，
        public int U6
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 18 * sizeof(int));
            }
        }
        //用户坐标局部纵向对齐方式 =0 中心对齐，=1 上对齐，=2 下对齐，
        public int U7
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 19 * sizeof(int));
            }
        }

        //横向参考物序号 按在构件在计算书中出现的序号(0--x)
        public int U8
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 20 * sizeof(int));
            }
        }
        //横向坐标或偏移
        public double U9
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 21 * sizeof(int));
            }
        }

        //纵向参考物序号
        //-99图元链索引值（平板钢筋）
        public int mCount
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 21 * sizeof(int) + sizeof(double));
            }
        }

        public SlabColumnWrapper(byte[] data, int nStartPos, YJKSlabPmVersion  version)
            : base(data, nStartPos)
        {
               // The names must be parsed before the coordinates, because the coordinate start
               // depends on _Names.Size.
               _Names = new NamesWrapper();
               _Names.Parse(m_data, _pO + 8 + 6 * sizeof(int));
               _Coordinates = new CoordinatesWrapper(Num, m_data, nStartPos + _Names.Size + 8 + 24 * sizeof(int));
        }

        public override string ToString()
        {
            string s = "构件名字=" + _Names + ", 构件序号=" + Num + ", 构件类型="+Type+"，横向参考物属性="+U1;
            s += ",横向参考物方向=" + U2 + ", 横向坐标或偏移=" + U9+",横向参考物序号"+U8;
            s += ",用户坐标局部横向对齐方式=" + U6 + ", 阴阳角标志=" + mCount + ",纵向参考物序号=" + U4;
            if(_Coordinates!=null)
                s+="钢筋起始点位置="+_Coordinates.ToString() ;
            return s;
        }
    }
}
