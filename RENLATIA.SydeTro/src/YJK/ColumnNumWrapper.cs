/*
 * Decodes column placement records that sit at fixed offsets in a shared byte array.
 * ColumnNumWrapper reads each field through Helper on every property access, from _nStartPos plus
 * a fixed offset, so it keeps no copies and always reflects the current bytes. Its fixed part
 * spans ElementSize bytes, and the constructor places two child wrappers right after it. ToString
 * lists every field after the base class text. ColumnNumber is a separate plain holder of a layer,
 * an ID and a floor number.
 */
using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 柱号信息
    /// </summary>
    class ColumnNumber
    {
        /// <summary>
        /// 楼层号
        /// </summary>
        public Int32 Layer { get; set; }
        /// <summary>
        /// 柱子的ID
        /// </summary>
        public Int32 Id { get; set; }
        /// <summary>
        /// 柱子的层表编号
        /// </summary>
        public Int32 FloorNumber { get; set; }
    }
    
    /// <summary>
    /// 构件布置信息
    /// </summary>
    class ColumnNumWrapper : RefElementWrapper
    {
        /// <summary>
        /// Both child wrappers are built at the same offset, ElementSize, so they read overlapping
        /// bytes.
        /// </summary>
        private ParaIntThreesWrapper _columnChild1s;
        private ParaIntOnesWrapper _columnChild2s;

        /// <summary>
        /// 固定字段长度: the fields end with the two shorts at 148 and 150.
        /// </summary>
        public const int ElementSize = 152;

        /// <summary>
        /// 字符串形式中各字段的分隔符
        /// </summary>
        private const string ps = "\r\n";

        /// <summary>
        /// 构件布置信息大小
        /// </summary>
        public override int Size
        {
            get
            {
                // Size returns the constant 152 and leaves out the child wrappers the constructor
                // places after those bytes.
                return ElementSize;
            }
        }
        
        /// <summary>
        /// 起始版本号
        /// </summary>
        public Int32 version
        {
            get
            {
                // The first two fields are 4-byte ints, at offsets 0 and 4 from _nStartPos.
                return Helper.GetIntFromByteData(_data, _nStartPos + 0);
            }
        }
        /// <summary>
        /// 起始版本的值
        /// </summary>
        public Int32 versionvalue
        {
            get
            {
                return Helper.GetIntFromByteData(_data, _nStartPos + 4);
            }
        }
        /// <summary>
        /// 始末楼层号
        /// </summary>
        public Int32 FloorNum1
        {
            get
            {
                // Offsets 8, 10, 12 and 14 hold 2-byte values, each widened to Int32, so a stored
                // −1 still reads as −1.
                return Helper.GetShortFromByteData(_data, _nStartPos + 8);
            }
        }
        /// <summary>
        /// 终末楼层号
        /// </summary>
        public Int32 FloorNum2
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 10);
            }
        }
        /// <summary>
        /// 楼层序列中的某稿层号（一般为柱底、梁顶到结构基准层的距离）
        /// </summary>
        public Int32 LayerNum
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 12);
            }
        }
        /// <summary>
        /// 单节点柱对应层号
        /// </summary>
        public Int32 U2
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 14);
            }
        }
        /// <summary>
        /// 楼层标准构件序列中的柱号 ，为-1时跳过此处不读
        /// </summary>
        public Int32 ColumnNum
        {
            get
            {
                // ColumnNum and ColumnId are 4-byte ints at offsets 16 and 20.
                return Helper.GetIntFromByteData(_data, _nStartPos + 16);
            }
        }
        /// <summary>
        /// 材料表中的构件属性编号
        /// </summary>
        public Int32 ColumnId
        {
            get
            {
                return Helper.GetIntFromByteData(_data, _nStartPos + 20);
            }
        }
        /// <summary>
        /// 构件切角状态标志
        /// </summary>
        public Int32 U5
        {
            get
            {
                // U5 to U9 are 2-byte values at offsets 24, 26, 28, 30 and 32.
                return Helper.GetShortFromByteData(_data, _nStartPos + 24);
            }
        }
        /// <summary>
        /// 写变量-多次编辑标志
        /// </summary>
        public Int32 U6
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 26);
            }
        }
        /// <summary>
        /// 构件高度类型
        /// </summary>
        public Int32 U7
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 28);
            }
        }
        /// <summary>
        /// 写变量-结构标志
        /// </summary>
        public Int32 U8
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 30);
            }
        }
        /// <summary>
        /// 写变量-双偏心特殊图形标志
        /// </summary>
        public Int32 U9
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 32);
            }
        }
        /// <summary>
        /// 写变量-双偏心大小端
        /// </summary>
        public Double U10
        {
            get
            {
                // No property reads bytes 34 and 35, so the doubles begin at 36.
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 36);
            }
        }
        /// <summary>
        /// 写变量-柱帽宽度1
        /// </summary>
        public Double U11
        {
            get
            {
                // Each 8-byte double follows the previous one: U11 at 44, U12 at 52 and so on up
                // to U23 at 140, which ends at byte 147.
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 44);
            }
        }
        /// <summary>
        /// 写变量-柱帽长度1
        /// </summary>
        public Double U12
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 52);
            }
        }
        /// <summary>
        /// 写变量-柱帽宽度2
        /// </summary>
        public Double U13
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 60);
            }
        }
        /// <summary>
        /// 写变量-柱帽长度2
        /// </summary>
        public Double U14
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 68);
            }
        }
        /// <summary>
        /// 写变量-柱帽高度
        /// </summary>
        public Double U15
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 76);
            }
        }
        /// <summary>
        /// 写变量-梁托宽度
        /// </summary>
        public Double U16
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 84);
            }
        }
        /// <summary>
        /// 写变量-梁托高度
        /// </summary>
        public Double U17
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 92);
            }
        }
        /// <summary>
        /// 写变量-柱帽水平偏心值
        /// </summary>
        public Double U18
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 100);
            }
        }
        /// <summary>
        /// 写变量-柱帽垂直偏心值
        /// </summary>
        public Double U19
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 108);
            }
        }
        /// <summary>
        /// 写变量-柱总高
        /// </summary>
        public Double U20
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 116);
            }
        }
        /// <summary>
        /// 柱实计算长度
        /// </summary>
        public Double U21
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 124);
            }
        }
        /// <summary>
        /// 单节点柱相对本槛层标高
        /// </summary>
        public Double U22
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 132);
            }
        }
        /// <summary>
        /// 单节点柱的累积相对标高
        /// </summary>
        public Double U23
        {
            get
            {
                return Helper.GetDoubleFromByteData(_data, _nStartPos + 140);
            }
        }
        public Int32 mCount
        {
            get
            {
                // Read as 2-byte values and widened, like the other short fields.
                return Helper.GetShortFromByteData(_data, _nStartPos + 148);
            }
        }
        public Int32 nCount
        {
            get
            {
                return Helper.GetShortFromByteData(_data, _nStartPos + 150);
            }
        }
        /// <summary>
        /// 构建构件布置信息
        /// </summary>
        public ColumnNumWrapper(byte[] data, int nStartPos, int nIndex) : base(data, nStartPos, nIndex) 
        {
            // Child data starts after ElementSize bytes of fixed fields.
            Int32 nPos = nStartPos + ElementSize;
            // Children start right after the fixed fields, e.g. a record at position 1000 has its
            // children at 1152.
            _columnChild1s = new ParaIntThreesWrapper(data, nPos);
            _columnChild2s = new ParaIntOnesWrapper(data, nPos);
        }
        
        /// <summary>
        /// 字符串形式
        /// </summary>
        public override string ToString()
        {
            // Every field is read from the buffer when this runs, so the text shows the bytes as
            // they are now; the doubles are formatted with the current culture.
            string columnNumWrapper = "柱布置号：开始版本号：" + version + ps + "开始版本次数：" + versionvalue + ps + "始末层号："
                + FloorNum1 + ps + "终末层号：" + FloorNum2 + ps + "层序列X楼层号：" + LayerNum + ps + "单节点柱对层号：" +
                U2 + ps + "楼层标准构件序列中柱号：" + ColumnNum + ps + "柱属性编号：" + ColumnId + ps + "柱切角状态标志："
                + U5 + ps + "写变量多次编辑标志：" + U6 + ps + "构件高度类型：" + U7 + ps + "写变量结构：" + U8 + ps
                + "写变量双偏心特殊图形：" + U9 + ps + "写变量双偏心大小端：" + U10 + ps + "写变量柱帽宽度1：" + U11 + ps
                + "写变量柱帽长度1：" + U12 + ps + "写变量柱帽宽度2：" + U13 + ps + "写变量柱帽长度2：" + U14 + ps
                + "写变量柱帽高度：" + U15 + ps + "写变量梁托宽度：" + U16 + ps + "写变量梁托高度" + U17 + ps +
                "写变量柱帽水平偏心值：" + U18 + ps + "写变量柱帽竖直偏心值：" + U19 + ps + "写变量柱总高：" + U20 + ps
                + "柱实际计算长度：" + U21 + ps + "单节点柱相对本层标高：" + U22 + ps + "单节点柱的累计相对标高" + U23
                + ps + "写变量M方向梁侧面纵筋根数" + mCount + ps + "写变量N方向梁侧面纵筋根数：" + nCount +
                ps;
            // The base class text comes first.
            return base.ToString()+columnNumWrapper;
        }
    }
}
