/*
 * Decodes one variable-length wall record from a byte buffer and writes it as a WallRC1 XML
 * fragment. The constructor reads the record with BitConverter: fixed int32 header words, then one
 * count per layer in nSizes, then a double, then two per-layer tables. Sizes1 holds two-word
 * entries and Sizes2 holds four-word entries. Some entries are followed by extra int32 pairs that
 * push every later field back, and the running byte offset addlong tracks that shift. Size,
 * ToString and every later offset depend on LayerNum, Sizes1 and nMessStart as read here. ToString
 * turns per-layer flags into RealWall elements for adjacent node pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using System.Drawing;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    class WallNumWrapper : RefElementWrapper
    {

        #region 属性
        /// <summary>
        /// 系统设置中  对齐墙数据
        /// </summary>
        WallChildsWrapper _wallChilds;

        /// <summary>
        /// Adds 20 words, Count words, 2 words, the Sizes1 bytes, nMess words, one double and 3
        /// words. For example, Count 3, two Sizes1 entries (Size1 16) and nMessStart 4 (nMess 5)
        /// give 80 + 12 + 8 + 16 + 20 + 8 + 12 = 156 bytes.
        /// </summary>
        public override int Size
        {
            get
            {

                return sizeof(int) * 20 + Count * sizeof(int) + sizeof(int) * 2 + Size1 + nMess * sizeof(int) + sizeof(double) + sizeof(int) * 3;
            }
        }

        public int version { get; }

        public int versionvalue { get; }

        public int FloorNum1 { get; }

        public int FloorNum2 { get; }

        public int U1 { get; } //偏心距

        public int U2 { get; } //墙梁顶偏移值

        public int WallNum { get; }

        public int WallId { get; }

        public int U5 { get; }

        public int U6 { get; } //用户自定义高度
        /// <summary>
        /// 层数
        /// </summary>
        public int LayerNum { get; }

        public int Count { get; }

        public List<int> nSizes { get; set; }//层次定义

        public int U7 { get; }

        public int nMessStart { get; }

        /// <summary>
        /// 总信息数: nMessStart + 1.
        /// </summary>
        private int nMess => nMessStart + 1;

        /// <summary>
        /// Byte length of the first per-layer table: two int32 values an entry.
        /// </summary>
        private int Size1 => Sizes1 == null ? 0 : Sizes1.Count * 2 * sizeof(int);

        public int U8 { get; }

        public double U9 { get; } //墙长

        public int U10 { get; }

        public int Count1 { get; }

        public List<int[]> Sizes1 { get; set; }

        public int Count2 { get; }

        /// <summary>
        /// Each entry holds either the raw four words, or the positive second words of the pairs
        /// read for that entry.
        /// </summary>
        public List<int[]> Sizes2 { get; set; } //层6 底筋

        public int Size2Long { get; }


        public int MessStart1 { get; }

        public int U11 { get; }

        public int U12 { get; }

        public int U13 { get; }

        public int U14 { get; }

        public int U15 { get; }

        public int U16 { get; } //墙上下节点偏移量

        public int U17 { get; }

        public int U18 { get; }

        public int U19 { get; }

        public int U20 { get; }

        public int SumCount { get; }

        #endregion

        #region 创建
        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="nIndex"></param>
        /// <param name="nCount"></param>
        public WallNumWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
            : base(data, nStartPos, nIndex, nCount)
        {

            {


                version = BitConverter.ToInt32(data, nStartPos);
                versionvalue = BitConverter.ToInt32(data, nStartPos + 1 * sizeof(int));
                FloorNum1 = BitConverter.ToInt32(data, nStartPos + 2 * sizeof(int));
                FloorNum2 = BitConverter.ToInt32(data, nStartPos + 3 * sizeof(int));
                U1 = BitConverter.ToInt32(data, nStartPos + 4 * sizeof(int));
                U2 = BitConverter.ToInt32(data, nStartPos + 5 * sizeof(int));
                WallNum = BitConverter.ToInt32(data, nStartPos + 6 * sizeof(int));
                WallId = BitConverter.ToInt32(data, nStartPos + 7 * sizeof(int));
                U5 = BitConverter.ToInt32(data, nStartPos + 8 * sizeof(int));
                U6 = BitConverter.ToInt32(data, nStartPos + 9 * sizeof(int));

                LayerNum = BitConverter.ToInt32(data, nStartPos + 10 * sizeof(int));
                Count = BitConverter.ToInt32(data, nStartPos + 11 * sizeof(int));//构件数目句柄
                nSizes = new List<int>();
                // One int32 per layer follows the header from word 12. A LayerNum of zero or less
                // reads nothing and leaves nSizes empty.
                for (int i = 0; i < LayerNum; i++)
                {

                    this.nSizes.Add(BitConverter.ToInt32(data, nStartPos + 12 * sizeof(int) + i * sizeof(int)));//构件数目

                }
                U7 = BitConverter.ToInt32(data, nStartPos + (12 + LayerNum) * sizeof(int));
                nMessStart = BitConverter.ToInt32(data, nStartPos + (13 + LayerNum) * sizeof(int));//总信息数为nMessStart+1
                U8 = BitConverter.ToInt32(data, nStartPos + (14 + LayerNum) * sizeof(int));
                // U9 is an 8-byte double at word 15 + LayerNum, so U10 and every later offset add
                // sizeof(double) on top of their word count.
                U9 = BitConverter.ToDouble(data, nStartPos + (15 + LayerNum) * sizeof(int));
                U10 = BitConverter.ToInt32(data, nStartPos + (15 + LayerNum) * sizeof(int) + sizeof(double));


                Count1 = BitConverter.ToInt32(data, nStartPos + (16 + LayerNum) * sizeof(int) + sizeof(double));//层5信息记录
                Sizes1 = new List<int[]>();

                // Sizes1 gets one entry for each layer from 1 to LayerNum - 1, and none when
                // LayerNum is 1 or less.
                int count = LayerNum - 1;
                // addlong is the byte length of the extra pairs consumed so far. Every later
                // position adds it, so each read lands after those pairs.
                int addlong = 0;
                for (int i = 1; i <= count; i++)
                {
                    var array1 = new int[2];
                    // Each entry is two int32 words at 8-byte steps, starting at word 17 +
                    // LayerNum after the double.
                    array1[0] = BitConverter.ToInt32(data, nStartPos + (17 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (i - 1) * sizeof(int) + addlong);

                    array1[1] = BitConverter.ToInt32(data, nStartPos + (18 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (i - 1) * sizeof(int) + addlong);

                    if (array1[0] == 4)
                    {
                        Sizes1.Add((int[])(array1.Clone()));
                        continue;
                    }
                    else if(array1[0] > 4)
                    {
                        // A first word above 4 counts extra pairs. Because (16 + LayerNum) + 2 * i
                        // words equals (18 + LayerNum) + 2 * (i - 1), nPos points at this entry's
                        // second word, array1[1], and the copied pairs start there.
                        int nPos = nStartPos + (16 + LayerNum) * sizeof(int) + sizeof(double) + 2 * i * sizeof(int) + addlong;
                        int nByteCount = array1[0] * sizeof(int);
                        int countSum = MessStart1 - nPos;
                        int BeginPos = countSum % 4 == 0 ? nPos : nPos + countSum % 4;
                        // Reads array1[0] pairs of 8 bytes each; CopyPairs throws if they would
                        // run past the end of data.
                        var used = CopyPairs(data, BeginPos, array1[0]);

                        var nums = new int[array1[0]];
                        var vs = new int[array1[0]];
                        for (int j = 0; j < array1[0]; j++)
                        {
                            nums[j] = BitConverter.ToInt32(used, 2 * j * sizeof(int));
                            vs[j] = BitConverter.ToInt32(used, 2 * j * sizeof(int) + sizeof(int));

                        }
                        // Only positive second words are kept, so the stored array can be shorter
                        // than array1[0] or even empty. For example, pairs (1, 5), (2, 0), (3, 7)
                        // store [5, 7].
                        Sizes1.Add(vs.Where(p => p > 0).ToArray());
                        // Skips the extra pairs at 8 bytes each; for example, 6 pairs move every
                        // later read 48 bytes on.
                        addlong += array1[0] * 2 * 4;
                    }
                    else 
                    {
                        Sizes1.Add((int[])(array1.Clone()));
                        // A first word below 4 stores the pair and adds array1[0] * 8 bytes, so 0
                        // adds nothing and 2 adds 16.
                        addlong += array1[0] * 2 * 4;
                    }


                }

                //接着读取
                Count2 = BitConverter.ToInt32(data, nStartPos + (17 + LayerNum) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + addlong);
                Sizes2 = new List<int[]>();

                // Count2 sits after 2 * LayerNum words of the first table plus the extra pairs.
                // These 4 bytes shift every later read in the second table and beyond.
                addlong += 4;






                int count1 = LayerNum - 1;

                // Sizes2 also has LayerNum - 1 entries, each four int32 words and 16 bytes apart.
                for (int i = 1; i <= count1; i++)
                {
                    var array1 = new int[4];
                    array1[0] = BitConverter.ToInt32(data, nStartPos + (18 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (LayerNum) * sizeof(int) + (i - 1) * 4 * sizeof(int) + addlong);

                    array1[1] = BitConverter.ToInt32(data, nStartPos + (19 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (LayerNum) * sizeof(int) + (i - 1) * 4 * sizeof(int) + addlong);
                    array1[2] = BitConverter.ToInt32(data, nStartPos + (20 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (LayerNum) * sizeof(int) + (i - 1) * 4 * sizeof(int) + addlong);

                    array1[3] = BitConverter.ToInt32(data, nStartPos + (21 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (LayerNum) * sizeof(int) + (i - 1) * 4 * sizeof(int) + addlong);

                    // A second word of 3 stores all four words and adds no bytes, whatever the
                    // third word holds.
                    if (array1[1] == 3)
                    {
                        Sizes2.Add((int[])array1.Clone());
                        continue;
                    }
                    else if (array1[2] > 4)
                    {
                        // Here nPos is the entry's own first word, so the copied pairs begin with
                        // array1[0] and array1[1].
                        int nPos = nStartPos + (18 + LayerNum) * sizeof(int) + sizeof(double) + 2 * (LayerNum) * sizeof(int) + (i - 1) * 4 * sizeof(int) + addlong;
                        int nByteCount = array1[2] * sizeof(int);
                        int countSum = MessStart1 - nPos;
                        int BeginPos = countSum % 4 == 0 ? nPos : nPos + countSum % 4;
                        var used = CopyPairs(data, BeginPos, array1[2]);
                        var nums = new int[array1[2]];
                        var vs = new int[array1[2]];
                        for (int j = 0; j < array1[2]; j++)
                        {
                            nums[j] = BitConverter.ToInt32(used, 2 * j * sizeof(int));
                            vs[j] = BitConverter.ToInt32(used, 2 * j * sizeof(int) + sizeof(int));

                        }
                        Sizes2.Add(vs.Where(p => p > 0).ToArray());
                        // The skip is sized by array1[2], the number of pairs read.
                        addlong = addlong + array1[2] * 2 * 4;


                    }
                    else
                    {
                        Sizes2.Add((int[])array1.Clone());
                        // Other entries are stored whole, and later reads move on by array1[0] * 8
                        // bytes.
                        addlong = addlong + array1[0] * 2 * 4;
                    }


                }



        int tepCount =  LayerNum * 2 + 18;
                Size2Long = BitConverter.ToInt32(data, nStartPos + tepCount * sizeof(int) + sizeof(double) + Size1- 8 + addlong);

        int numbers = 0;
        // numbers counts the positive values among the first four words of each Sizes2 entry.
        // Entries shortened by the filter count only what they hold, so [1, 0, 3, 2] and [5] give
        // 4.
        foreach (var sizes in this.Sizes2)
        {
            for (int k = 0; k < 4 && k < sizes.Length; k++)
            {
                if (sizes[k] > 0) numbers++;
            }
        }
        tepCount = LayerNum * 2 + 22 + numbers;


        // MessStart1 lies 4 + numbers words beyond Size2Long, so it can only be read once Sizes2
        // is complete.
        MessStart1 = BitConverter.ToInt32(data, nStartPos + tepCount * sizeof(int) + sizeof(double) + Size1- 8 + addlong);//构件名称句柄位置
                // U11 to U20 are ten consecutive words. They start at word 21 + LayerNum + count,
                // plus 2 * LayerNum and 2 * count words (count is LayerNum - 1), then the double
                // and addlong.
                U11 = BitConverter.ToInt32(data, nStartPos + (21 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U12 = BitConverter.ToInt32(data, nStartPos + (22 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U13 = BitConverter.ToInt32(data, nStartPos + (23 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U14 = BitConverter.ToInt32(data, nStartPos + (24 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U15 = BitConverter.ToInt32(data, nStartPos + (25 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U16 = BitConverter.ToInt32(data, nStartPos + (26 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U17 = BitConverter.ToInt32(data, nStartPos + (27 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U18 = BitConverter.ToInt32(data, nStartPos + (28 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U19 = BitConverter.ToInt32(data, nStartPos + (29 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);
                U20 = BitConverter.ToInt32(data, nStartPos + (30 + LayerNum + count) * sizeof(int) + sizeof(double) + 2 * LayerNum * sizeof(int) + 2 * count * sizeof(int) + addlong);


                // SumCount's position includes Size1 and 8 * nMess bytes, so it depends on Sizes1
                // and nMessStart having been read first.
                SumCount = BitConverter.ToInt32(data, nStartPos + (4 + LayerNum + count) * sizeof(int) + sizeof(double) + Size1 + 4 * 2 * nMess + addlong);



                WallId = nMessStart+20;
            }



        }
        #endregion

        /// <summary>
        /// Copies pairCount int32 pairs, 8 bytes each, from beginPos into a new array. It throws
        /// ArgumentOutOfRangeException when beginPos is outside data, pairCount is negative, or
        /// more pairs are asked for than remain. With 100 bytes and beginPos 60, at most 40 / 8 = 5
        /// pairs fit, and a pairCount of 0 returns an empty array.
        /// </summary>
        private static byte[] CopyPairs(byte[] data, int beginPos, int pairCount)
        {
            if (beginPos < 0 || beginPos > data.Length || pairCount < 0 ||
                pairCount > (data.Length - beginPos) / (2 * sizeof(int)))
            {
                throw new ArgumentOutOfRangeException(nameof(pairCount));
            }
            var used = new byte[pairCount * 2 * sizeof(int)];
            System.Array.Copy(data, beginPos, used, 0, used.Length);
            return used;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine("		<WallRC1 Id=\"" + Count + "" + "\" FloorNum1=\"" + FloorNum1 + "" + "\" FloorNum2=\"" + FloorNum2 + "" + "\">");
            // The name block starts at word 19 + LayerNum plus the double, Size1, nMess word pairs
            // and three more words. It is read with this element's Index and Count.
            builder.AppendLine("			<Name>" + new WallNumNames(data, nStartPos + (19 + LayerNum) * sizeof(int) + sizeof(double) + Size1 + 8 * nMess + 3 * sizeof(int), Index, Count).Name + "" + "</Name>");
            builder.AppendLine("			<BackGrounSystemNum>" + 0 + "" + "</BackGrounSystemNum>");
            // There is one flag per node index up to the largest layer count. Max throws
            // InvalidOperationException when nSizes is empty, that is, when LayerNum is 0 or less.
            int nodeNumber = nSizes.Max() + 1;
            var array = new int[nodeNumber];
            var isCouple = new bool[LayerNum];


            // For each layer, node j becomes 1 when Sizes1[i][j] is non-zero and 0 otherwise, and
            // a later layer overwrites an earlier layer's flag. isCouple marks a layer holding any
            // value other than 0 and 4.
            for (int i = 0; i < LayerNum; i++)
            {
                var numbers = nSizes[i];
                for (int j = 0; j < numbers; j++)
                {
                    
                    // Treats a missing Sizes1[i][j] as zero, since Sizes1 holds only
                    // LayerNum - 1 entries.
                    if (i >= Sizes1.Count || j >= Sizes1[i].Length || Sizes1[i][j] == 0)
                    {
                        
                        array[j] = 0;
                    }
                    else
                    {
                        if (Sizes1[i][j] == 4)
                        {
                            array[j] = 1;
                        }
                        else
                        {
                            array[j] = 1;
                            isCouple[i] = true;
                        }
                    }
                }
            }

            // Walks adjacent node pairs (i, i + 1); a pair where both flags are 0 writes nothing.
            for (int i = 0; i < nodeNumber - 1; i++)
            {
                // number1 and number2 stay 0, so every WallSectionID written in this loop is 0.
                int number1 = 0;
                int number2 = 0;
                if (array[i] == 0 && array[i + 1] == 0)
                {
                    continue;
                }

                // A pair is also skipped when Sizes2 lacks an entry i + 1 with at least two values
                // (DisLeft reads Sizes2[i + 1][1]), or when either Sizes1 entry is empty.
                if (i + 1 >= Sizes2.Count || Sizes2[i + 1].Length < 2 || Sizes1[i].Length == 0 || Sizes1[i + 1].Length == 0)
                {
                    continue;
                }

                // When exactly one node is set, a section's layer is i * 2 + 2 if the chosen
                // Sizes1 entry starts with 0, and i * 2 + 1 otherwise. The first section checks
                // Sizes1[0] when i is 0 and Sizes1[i + 1] after that. For example, i = 2 with
                // Sizes1[3][0] = 0 puts both sections on layer 6.
                if (array[i] == 0 || array[i + 1] == 0)
                {
                    builder.AppendLine("			<RealWall Layer=\"" + (i + 1) + "" + "\" ID=\"" + i + "" + "\"      hb0=\"" + U9.ToString("F4") + "" + "\"   hb1=\"" + U9.ToString("F4") + "" + "\"    bLeft=\"" + 50 + "" + "\"     DisLeft=\"" + Sizes2[i + 1][1] + "" + "\"     Angle=\"0\"     LayerNum=\"2\">");
                    builder.AppendFormat("				<WallSection Layer=\"{0}\" WallSectionID=\"{1}\" />\r\n              <WallSection Layer=\"{2}\" WallSectionID=\"{3}\" />  </RealWall>", Sizes1[i + (i == 0 ? 0 : 1)][0] == 0 ? i * 2 + 2 : i * 2 + 1, Sizes1[i + (i == 0 ? 0 : 1)][0] == 0 ? number1 : number2,
                        Sizes1[i + 1][0] == 0 ? i * 2 + 2 : i * 2 + 1, Sizes1[i + 1][0] == 0 ? number2 : number1);
                    builder.AppendLine("");
                    continue;
                }
                // When both nodes are set, a first Sizes1 word above 1 gives two sections on
                // layers 2i + 1 and 2i + 2, for example layers 3 and 4 for i = 1.
                if (Sizes1[i][0] > 1)
                {
                    builder.AppendLine("			<RealWall Layer=\"" + (i + 1) + "" + "\" ID=\"" + i + "" + "\"      hb0=\"" + U9.ToString("F4") + "" + "\"   hb1=\"" + U9.ToString("F4") + "" + "\"    bLeft=\"" + 50 + "" + "\"     DisLeft=\"" + Sizes2[i + 1][1] + "" + "\"     Angle=\"0\"     LayerNum=\"2\">");

                    builder.AppendLine("				<WallSection Layer=\"" + ((i + 1) * 2 - 1) + "" + "\" WallSectionID=\"" + number1 + "" + "\" />");
                    builder.AppendLine("              <WallSection Layer=\"" + ((i + 1) * 2) + "" + "\" WallSectionID=\"" + number2 + "" + "\" />");


                    builder.AppendLine("			</RealWall> ");
                    continue;
                }
                if (array[i] != array[i + 1])
                {
                    builder.AppendLine("			<RealWall Layer=\"" + (i + 1) + "" + "\" ID=\"" + i + "" + "\"      hb0=\"" + U9.ToString("F4") + "" + "\"   hb1=\"" + U9.ToString("F4") + "" + "\"    bLeft=\"" + 50 + "" + "\"     DisLeft=\"" + Sizes2[i + 1][1] + "" + "\"     Angle=\"0\"     LayerNum=\"2\">");

                    builder.AppendLine("				<WallSection Layer=\"" + ((i + 1) * 2 - 1) + "" + "\" WallSectionID=\"" + number1 + "" + "\" />");
                    builder.AppendLine("              <WallSection Layer=\"" + ((i + 1) * 2) + "" + "\" WallSectionID=\"" + number2 + "" + "\" />");

                    builder.AppendLine("			</RealWall> ");
                    continue;
                }
                // A pair whose layer i + 1 has no couple flag also gets both sections. Otherwise
                // only the section on layer 2i + 1 is written.
                if (isCouple[i + 1] == false)
                {
                    builder.AppendLine("			<RealWall Layer=\"" + (i + 1) + "" + "\" ID=\"" + i + "" + "\"      hb0=\"" + U9.ToString("F4") + "" + "\"   hb1=\"" + U9.ToString("F4") + "" + "\"    bLeft=\"" + 50 + "" + "\"     DisLeft=\"" + Sizes2[i + 1][1] + "" + "\"     Angle=\"0\"     LayerNum=\"2\">");
                    builder.AppendLine("				<WallSection Layer=\"" + ((i + 1) * 2 - 1) + "" + "\" WallSectionID=\"" + number1 + "" + "\" />");
                    builder.AppendLine("              <WallSection Layer=\"" + ((i + 1) * 2) + "" + "\" WallSectionID=\"" + number2 + "" + "\" />");


                    builder.AppendLine("			</RealWall> ");
                    continue;
                }
                builder.AppendLine("			<RealWall Layer=\"" + (i + 1) + "" + "\" ID=\"" + i + "" + "\"      hb0=\"" + U9.ToString("F4") + "" + "\"   hb1=\"" + U9.ToString("F4") + "" + "\"    bLeft=\"" + 50 + "" + "\"     DisLeft=\"" + Sizes2[i + 1][1] + "" + "\"     Angle=\"0\"     LayerNum=\"2\">");
                builder.AppendLine("				<WallSection Layer=\"" + ((i + 1) * 2 - 1) + "" + "\" WallSectionID=\"" + number1 + "" + "\" />");

                builder.AppendLine("			</RealWall> ");


                builder.AppendLine("");
            }


            builder.AppendLine("		</WallRC1>");
            return builder.ToString();
        }





    }
}
