/*
 * Reads one slab section record: a 2-byte id, two 16-bit name parts, and two strings whose lengths
 * are counted in 8-byte units. Then comes a block located through MessageStart that holds Num and,
 * further on, the section type and three dimensions. Those four values go to FactorySectionCAD to
 * build Section. Size and MessageStart both depend on the string counts, so those counts must be
 * read before either is used.
 */
using System;
using RENLATIA.SydeTro.Section;
using RENLATIA.XcGeometry;

using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    class SlabSectionWrapper : ElementWrapper
    {

        //嵌套元素定位
        public StartPosWrapper _Start;
        /// <summary>
        /// 返回元素的字节数
        /// </summary>
        public override int Size
        {
            get
            {
                // Counts only the custom-name units: custom counts 2 and 1 give 252 + 24 = 276.
                return 240 +12 + 8 * CustomNameCout + 8 * CustomBlackCout;
            }
        }

        #region 属性

        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }

        public int Num
        {
            get; set;
        }

        public int Id { get; set; }

        public int Name1 { get; set; }

        public int Name2 { get; set; }

        public int CustomNameCout { get; set; }

        public int CustomBlackCout { get; set; }

        public string CustomName { get; set; }

        public int SectionNameCout { get; set; }

        public int SectionBlackCout { get; set; }

        public string SectionName { get; set; }

        public int MessageStart
        {
            get
            {
                // Custom counts 2 and 1 with section counts 2 and 1 give 96 + 4 + 12 + 16 + 8 + 4
                // + 16 + 8 = 164.
                return 96 + 4 + 12 + 8 * CustomNameCout + 8 * CustomBlackCout + 4 + 8 * SectionNameCout + 8 * SectionBlackCout;
            }

        }

        public int SectionType { get; set; }
     
        public int Width { get; set; }

        public int Long { get; set; }

        public int Thickness { get; set; }

        public SectionBase Section { get; }

        #endregion

        /// <summary>
        /// 构造函数，以一个字节数组构造
        /// </summary>
        /// <param name="data">包含元素数据的字节数组</param>
        /// <param name="nStartPos">本元素在字节数组中所处的起始位置</param>
        public SlabSectionWrapper(byte[] data, int nStartPos,YJKVersion version)
        {
            int nPos;
            _Start = new StartPosWrapper(data, nStartPos, 1, 1);


            // The id field starts 8 bytes in for YJK1903 and 12 bytes in otherwise.
            nPos = nStartPos + (version == YJKVersion.YJK1903 ? 8:12);

            byte[] idbytes = new byte[4];
            // Only 2 bytes go into a zeroed 4-byte buffer, so on little-endian machines Id is at
            // most 65535.
            Buffer.BlockCopy(data, nPos, idbytes, 0, 2); nPos += 2;
            byte[] namebytes = new byte[4];
            Buffer.BlockCopy(data, nPos, namebytes, 0, 2); nPos += 2;
            Buffer.BlockCopy(data, nPos, namebytes, 2, 2); nPos += 2;
            Name1 = BitConverter.ToInt16(namebytes, 0);
            Name2 = BitConverter.ToInt16(namebytes, 2);
            Id = BitConverter.ToInt32(idbytes, 0);

            CustomNameCout= BitConverter.ToInt32(data, nPos); nPos += 4;
            CustomBlackCout = BitConverter.ToInt32(data, nPos); nPos += 4;
            // The string is one unit shorter than its count, so a count of 3 reads 16 bytes.
            CustomName = ReadString(data, nPos, 8 * (int)(CustomNameCout) - 8);
            // The section counts are located from a fixed base of 16 plus the custom blocks:
            // custom counts 2 and 1 put them at offset 40.
            nPos = nStartPos + 4 + 12 + 8 * CustomNameCout + 8 * CustomBlackCout;
            SectionNameCout = BitConverter.ToInt32(data, nPos); nPos += 4;
            SectionBlackCout = BitConverter.ToInt32(data, nPos); nPos += 4;
            SectionName = ReadString(data, nPos, 8 * (int)(SectionNameCout) - 8);
            
            // With the MessageStart example of 164, Num is read at offset 168.
            nPos = nStartPos + MessageStart+4;
            // The type field is 180 bytes past Num's start, or 192 bytes for YJK1903; Width, Long
            // and Thickness follow as consecutive 4-byte ints.
            Num = BitConverter.ToInt32(data, nPos); nPos += 180;
            if(version == YJKVersion.YJK1903)
            {
                nPos += 12;
            }
           

            SectionType = BitConverter.ToInt32(data, nPos); nPos += 4;
            Width = BitConverter.ToInt32(data, nPos); nPos += 4;
            Long = BitConverter.ToInt32(data, nPos); nPos += 4;
            Thickness = BitConverter.ToInt32(data, nPos);
            
            Section = RENLATIA.YJK.FactorySectionCAD.CreateSectionCAD(SectionType,Width,Long, Thickness,10);
        }

        /// <summary>
        /// Only Num and _Start are set, so Section stays null and the name and size fields stay
        /// zero.
        /// </summary>
        public SlabSectionWrapper(StartPosWrapper start,YJKVersion version)
        {
            Num = start.Num;
            _Start = start;
        }

        /// <summary>
        /// 元素内容的信息，基本上是该结构体中数据的理解性输出，供测试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string ret = string.Format("Item {0}: Num={1} ", Index, Num);

            return ret;
        }
    }


}
