/*
 * Decodes one wall-section record from a byte buffer and writes it as an RcWallNum XML fragment.
 * The parsing constructor reads int32 fields at fixed word offsets, then reads the name text after
 * the 36-word header. It also copies a block of Thickness bytes plus a version-dependent range
 * into a new array for the start-position wrapper. ToString writes type, thickness and material,
 * then builds the custom and section names by taking one character of that text for each
 * qualifying set bit in CustomBlackCout and SectionBlackCout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    class WallSectionWrapper : ElementWrapper
    {
        #region 属性
        public int Num { get; set; }
        /// <summary>
        /// 墙ID号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 墙身名称句柄
        /// </summary>
        public int Name1 { get; set; }

        /// <summary>
        /// 墙身名称句柄
        /// </summary>
        public int Name2 { get; set; }
        /// <summary>
        /// 墙身用户自定义名称
        /// </summary>
        public int CustomNameCout { get; set; }

        /// <summary>
        /// 自定义名称标记 1么有，？有
        /// </summary>
        public int CustomBlackCout { get; set; }
        /// <summary>
        /// 填写该墙身的名称
        /// </summary>
        public string CustomName { get; set; }
        /// <summary>
        /// 墙身名称数目
        /// </summary>
        public int SectionNameCout { get; set; }
        /// <summary>
        /// 墙身名称控制标志
        /// </summary>
        public int SectionBlackCout { get; set; }

        /// <summary>
        /// 系统自动的墙身名称，备查用
        /// </summary>
        public string SectionName { get; set; }
        /// <summary>
        /// 墙信息起始句柄
        /// </summary>
        public int MessageStart { get; }
        /// <summary>
        /// 墙的类型
        /// </summary>
        public int SectionType { get; set; }

        /// <summary>
        /// 墙身厚度  
        /// </summary>
        public int Thickness { get; set; }

        /// <summary>
        /// 材料 
        /// </summary>
        public int Material { get; set; }

        public int 钢板厚度 { get; set; }

        public RENLATIA.SydeTro.Section.SectionBase Section { get; }

        public virtual RENLATIA.SydeTro.Material.MaterialType MaterialType { get; set; }

        public StartPosWrapper _Start;
        /// <summary>
        /// The name text of the record, which the name flags pick characters from.
        /// </summary>
        private string Txt => CustomName ?? string.Empty;
        /// <summary>
        /// The fixed size is 36 words plus two doubles, 160 bytes, whatever name or start-position
        /// data the record holds.
        /// </summary>
        public override int Size
        {
            get
            {
                return 36 * sizeof(int) + 2 * sizeof(double);
            }
        }


        #endregion
        #region 构建
        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        public WallSectionWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            Id = BitConverter.ToInt32(data, nStartPos);
            Num = BitConverter.ToInt32(data, nStartPos + sizeof(int));
            Name1 = BitConverter.ToInt32(data, nStartPos + 3 * sizeof(int));
            Name2 = BitConverter.ToInt32(data, nStartPos + 4 * sizeof(int));
            CustomNameCout = BitConverter.ToInt32(data, nStartPos + 7 * sizeof(int));
            CustomBlackCout = BitConverter.ToInt32(data, nStartPos + 8 * sizeof(int));

            // CustomName and SectionName are read with identical arguments, from the byte after
            // the 36-word header.
            CustomName = new WallNames(data, nStartPos + 36 * sizeof(int), data.Length - 36 * sizeof(int), 0).Name;
            SectionNameCout = BitConverter.ToInt32(data, nStartPos + 13 * sizeof(int));
            SectionBlackCout = BitConverter.ToInt32(data, nStartPos + 14 * sizeof(int));

             SectionName = new WallNames(data, nStartPos + 36 * sizeof(int), data.Length - 36 * sizeof(int), 0).Name;
            MessageStart = BitConverter.ToInt32(data, nStartPos + 15 * sizeof(int));
            SectionType = BitConverter.ToInt32(data, nStartPos + 16 * sizeof(int));
            Thickness = BitConverter.ToInt32(data, nStartPos + 26 * sizeof(int));

            // Thickness serves as a byte length here: the copied block is Thickness plus the range
            // for the given version, starting after the header. For example, Thickness 200 and a
            // range of 40 copy 240 bytes from nStartPos + 144.
            var length = Thickness;
            var ranges = (int)YJKVersionFactory.Instance.GetCurrentVersionRange(version);

            var position = (int)(nStartPos + 36 * sizeof(int));
            var index = (int)(position + length);
            var length1 = index - position + ranges;
            // Throws ArgumentOutOfRangeException when the block would start before the buffer, run
            // past its end, or have a negative length.
            if (length1 < 0 || position < 0 || length1 > data.Length - position)
            {
                throw new ArgumentOutOfRangeException(nameof(data));
            }
            var datas1 = new byte[length1];
            System.Array.ConstrainedCopy(data, position, datas1, 0, length1);

            var point = new T009_010SelfPoint();

            // The start-position wrapper reads from offset 0 of the copy, not of the original
            // buffer.
            _Start = new WallSectionStartPosWrapper(datas1, 0, point, version);

        }
        /// <summary>
        /// 构造是墙厚
        /// </summary>
        /// <param name="start"></param>
        public WallSectionWrapper(StartPosWrapper start, YJKVersion version)
        {
            // Only the start wrapper is kept; every other field, Thickness included, stays 0.
            _Start = start;
        }
        #endregion

        #region OverRideMethod
        /// <summary>
        /// Override ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var length = Thickness;
            var builder = new StringBuilder();
            builder.AppendLine("		<RcWallNum Id=\"" + Id + "\">");
            builder.AppendLine("			<Type>" + SectionType + "</Type>");
            builder.AppendLine("			<Thickness>" + Thickness + "</Thickness>");
            builder.AppendLine("			<Material>" + Material + "</Material>");
            string type = "";
            // Materials 1, 2 and 3 select a type text. Any other value, including 0 when Material
            // was never set, shows a message box while the XML is being built.
            if (Material == 1)
            {
                type = "钢筋混凝土";
            }
            else if (Material == 2)
            {
                type = "型网剪力墙";
            }
            else if (Material == 3)
            {
                type = "钢板混凝土剪力墙";
            }
            else
            {
                MessageBox.Show("没有对应的材料类型");
            }
            var list = new List<string>();
            var godSet = new List<Int32>();

            // Steps through CustomBlackCout four bits at a time while i stays below the flag value
            // itself, so a flag of 3 looks only at i = 0.
            for (var i = 0; i < CustomBlackCout; i += 4)
            {
                var stringBuilder = new StringBuilder();
                // Shifting right, padding to 32 digits and reversing means plag[0] to plag[3] are
                // the bits at i to i + 3.
                var plag = new string(Convert.ToString(CustomBlackCout >> i, 2).PadLeft(32, '0').Reverse().ToArray());
                // Within a group, characters are taken from the lowest bit up only while bits are
                // set; the first clear bit ends the group. Each position must also satisfy i + j +
                // 1 < Thickness.
                for (var j = 0; j < 4; ++j)
                {
                    // 下段为自定义命名偏移量，需要忽略
                    if (i + j >= length)
                    {
                        break;
                    }

                    if (j + i + 1 > length)
                    {
                        break;
                    }

                    if (plag[j] == '1')
                    {
                        if (j + i + 1 >= length)
                        {
                            break;
                        }

                        // Once a group has produced the character ├, the remaining set bits of
                        // that group are skipped.
                        if (godSet.Contains(i))
                        {
                            continue;
                        }

                        // The taken character is Txt[i + j]; Substring throws when the text is
                        // shorter than i + j + 1.
                        var c = stringBuilder.Append(Txt.Substring(i + j, 1)).ToString();
                        if (c.Contains("├"))
                        {
                            if (!godSet.Contains(i))
                            {
                                godSet.Add(i);
                            }
                        }

                        stringBuilder.Clear();
                        list.Add(c);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Characters are joined with ';', every '|' is removed and the ends are trimmed. For
            // example, flag 3 with text "AB" and Thickness 200 writes A;B.
            builder.AppendLine("			<CustomName>" + string.Join(";", list.ToArray()).Replace("|", "").Trim() + "</CustomName>");
           /// 墙身名称数目
            list = new List<string>();
            // Uses the same bit rule but only the groups at i = 0 and i = 4, so at most the lowest
            // eight bits of SectionBlackCout count, and the ├ rule does not apply.
            for (var i = 0; i < SectionBlackCout; i += 4)
            {
                if (i >= 8)
                {
                    break;
                }

                var stringBuilder = new StringBuilder();
                var plag = new string(Convert.ToString(SectionBlackCout >> i, 2).PadLeft(32, '0').Reverse().ToArray());
                for (var j = 0; j < 4; ++j)
                {
                    if (plag[j] == '1')
                    {
                        if (j + i + 1 >= length)
                        {
                            break;
                        }
                        list.Add(stringBuilder.Append(Txt.Substring(i + j, 1)).ToString());
                        stringBuilder.Clear();
                    }
                    else
                    {
                        break;
                    }
                }
            }

            builder.AppendLine("			<SectionName>" + string.Join(";", list.ToArray()).Replace("|", "").Trim() + "</SectionName>");                                     
            builder.AppendLine("		</RcWallNum>");
            return builder.ToString();
        }
        #endregion
    }
}
