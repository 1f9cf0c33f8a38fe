/*
 * Reads one record from a byte array into two ints (Num, U1) and eighteen doubles (U2 to U19), and
 * formats them all as one line of text. The constructor walks a running offset, and ToString only
 * formats what it stored.
 */
using System;

namespace RENLATIA.YJK
{
    class SettingWrapper : RefElementWrapper

    {
        /// <summary>
        /// 返回元素的字节数
        /// </summary>
        public override int Size
        {
            get
            {
                // Size is a constant and does not depend on any value read in the constructor.
                return 332;
            }
        }
        public int Num { get; set; }    
        public int U1 { get; set; }    
        public double U2 { get; set; }    
        public double U3 { get; set; }    
        public double U4 { get; set; }    
        public double U5 { get; set; }    
        public double U6 { get; set; }    
        public double U7 { get; set; }    
        public double U8 { get; set; }    
        public double U9 { get; set; }    
        public double U10 { get; set; }    
        public double U11 { get; set; }    
        public double U12 { get; set; }    
        public double U13 { get; set; }    
        public double U14 { get; set; }    
        public double U15 { get; set; }    
        public double U16 { get; set; }    
        public double U17 { get; set; }    
        public double U18 { get; set; }    
        public double U19 { get; set; }

        /// <summary>
        /// 构造函数，以一个字节数组构造
        /// </summary>
        /// <param name="data">包含元素数据的字节数组</param>
        /// <param name="nStartPos">本元素在字节数组中所处的起始位置</param>
        public SettingWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            // Index and Count come from the caller's arguments, not from the bytes.
            Index = nIndex;
            Count = nCount;
            // The first 4 bytes of the record are skipped, so Num is at offset 4, U1 at 8 and the
            // doubles start at 12.
            int nPos = nStartPos + 4;
            Num = BitConverter.ToInt32(data, nPos); nPos += 4;

            U1 = BitConverter.ToInt32(data, nPos); nPos += 4;
            // Each double takes 8 bytes through the base-class ReadDouble: U2 is at offset 12 and
            // U19 at 12 + 17 * 8 = 148, so bytes up to offset 155 are read.
            U2 = ReadDouble(data, nPos); nPos += 8;
            U3 = ReadDouble(data, nPos); nPos += 8;
            U4 = ReadDouble(data, nPos); nPos += 8;
            U5 = ReadDouble(data, nPos); nPos += 8;
            U6 = ReadDouble(data, nPos); nPos += 8;
            U7 = ReadDouble(data, nPos); nPos += 8;
            U8 = ReadDouble(data, nPos); nPos += 8;
            U9 = ReadDouble(data, nPos); nPos += 8;
            U10 = ReadDouble(data, nPos); nPos += 8;
            U11 = ReadDouble(data, nPos); nPos += 8;
            U12 = ReadDouble(data, nPos); nPos += 8;
            U13 = ReadDouble(data, nPos); nPos += 8;
            U14 = ReadDouble(data, nPos); nPos += 8;
            U15 = ReadDouble(data, nPos); nPos += 8;
            U16 = ReadDouble(data, nPos); nPos += 8;
            U17 = ReadDouble(data, nPos); nPos += 8;
            U18 = ReadDouble(data, nPos); nPos += 8;
            // The offset is not advanced after U19 because nothing further is read.
            U19 = ReadDouble(data, nPos); 

        }
        /// <summary>
        /// 元素内容的信息，基本上是该结构体中数据的理解性输出，供测试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("Item {0}: Num={1} U1={2} U2={3} U3={4} U4={5} U5={6} U6={7} U7={8} U8={9},U9={10} U10={11} U11={12} U12={13} U13={14} U14={15} U15={16} U16={17} U17={18} U18={19} U19={20}", Index, Num, U1, U2, U3, U4, U5, U6, U7, U8,U9, U10, U11,U12,U13,U14,U15,U16,U17,U18,U19);
        }
    }
}
