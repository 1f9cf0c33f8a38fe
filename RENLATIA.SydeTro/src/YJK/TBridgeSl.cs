/*
 * These classes describe composite and built-up steel cross-sections, such as paired angles,
 * channels and I-sections, each with its plate and web dimensions. Their ToString methods build a
 * text label that starts with 单元编号 and joins dimensions, mostly with "x". 双工加盖形, 双槽 and 十工劲 fill
 * their dimensions in their constructors by calling the inherited ReadInt32 in sequence over the
 * byte array, and the read order depends on YJKVersion. Those three classes also override
 * SectionBase with a getter that throws ApplicationException.
 */
using System;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Microsoft.Win32;

namespace RENLATIA.YJK
{
    //双角钢与工字钢组合截面
    internal class 双角钢与工字钢SectionWrapper : 实腹组合SectionWrapper
    {
        /// <summary>
        /// The label joins 钢板宽, 截面高, 钢板厚 and 腹板厚 in that order; 腹板厚 is not declared here, so it
        /// comes from the base class.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 截面高 + "x" + 钢板厚 + "x" + 腹板厚;
        }

        /// <summary>
        /// This value is recomputed as the sum of the inherited ONE and TWO on every read, and
        /// SteelType2 below returns THREE. Neither is stored in this class.
        /// </summary>
        public int SteelType1
        {
            get
            {
                return ONE + TWO;
            }
        }

        public int SteelType2
        {
            get
            {
                return THREE;
            }
        }

        public int 钢板宽
        {
            get;
        }

        public int 截面高
        {
            get;
        }

        public int 钢板厚
        {
            get;
        }

        public int 腹板厚
        {
            get;
        }
    }


    //双工字钢SectionWrapper
    internal class 双工字钢SectionWrapper : 实腹组合SectionWrapper
    {
        /// <summary>
        /// There is no ToString override here, so this type's label comes from 实腹组合SectionWrapper.
        /// </summary>
        public int SteelType
        {
            get;
        }

        public int High
        {
            get;
        }

        public int Thickness
        {
            get;
        }
    }


    //工字钢与工字钢组合
    internal class 双工字钢组合SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// The label has only three parts: 钢板宽, 组合截面高 and 钢板厚. SteelType1 and SteelType2 do not
        /// appear in it.
        /// </summary>
        public override string ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 组合截面高 + "x" + 钢板厚;
        }

        public int SteelType1 { get; }
        public int SteelType2 { get; }

        /// <summary>
        /// 顶板宽
        /// </summary>
        public int 钢板宽 { get; }

        /// <summary>
        /// 截面高度
        /// </summary>
        public int 组合截面高 { get; }

        /// <summary>
        /// 顶板厚
        /// </summary>
        public int 钢板厚 { get; }
    }


    //普通工字钢和工字钢SectionWrapper
    internal class 双普通工字钢中间全高夹钢板SectionWrapper : 实腹组合SectionWrapper
    {
        /// <summary>
        /// The label uses only B1, H1, T1 and Tw. B2, H2, H3 and T2 to T4 are held but never shown.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + B1 + "x" + H1 + "x" + T1 + "x" + Tw;
        }

        /// <summary>
        /// 工字钢上下翼缘宽
        /// </summary>
        public int B1
        {
            get;
        }

        public int B2
        {
            get;
        }
        /// <summary>
        /// 工字钢截面高
        /// </summary>
        public int H1
        {
            get;
        }

        public int H2
        {
            get;
        }

        public int H3
        {
            get;
        }

        /// <summary>
        /// 工字钢翼缘厚
        /// </summary>
        public int T1
        {
            get;
        }

        public int T2
        {
            get;
        }

        public int T3
        {
            get;
        }

        public int T4
        {
            get;
        }

        /// <summary>
        /// 工字钢腹板厚
        /// </summary>
        public int Tw
        {
            get;
        }
    }


    //双工加盖形
    internal class 双工加盖形SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// nStartPos is a by-value copy, so the ReadInt32 calls below move only this local position
        /// and never the caller's.
        /// </summary>
        public 双工加盖形SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
            if (version == YJKVersion.V1900)
            {

            }
            else
            {
                // Each ReadInt32 call takes the next value at nStartPos by ref. The six fields
                // must therefore be read in exactly this order: 翼缘宽, 翼缘高, 腹板厚度, 翼缘厚度, 翼缘伸出长, 盖板厚度.
                this.翼缘宽 = ReadInt32(data, ref nStartPos);
                this.翼缘高 = ReadInt32(data, ref nStartPos);
                this.腹板厚度 = ReadInt32(data, ref nStartPos);

                翼缘厚度 = ReadInt32(data, ref nStartPos);

                this.翼缘伸出长 = ReadInt32(data, ref nStartPos);

                盖板厚度 = ReadInt32(data, ref nStartPos);

            }
        }

        /// <summary>
        /// The B term is twice (翼缘宽 + 翼缘伸出长 - 腹板厚度). For example, 200 + 50 - 10 gives 240, so the
        /// label shows B480. 盖板厚度 is not part of the label.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + "B" + (翼缘宽 + 翼缘伸出长 - 腹板厚度)*2 + "所成型截"+ "x" + "H" + 翼缘高 + 翼缘厚度;
        }

        /// <summary>
        /// 翼缘宽
        /// </summary>
        public int 翼缘宽 { get; set; }

        /// <summary>
        /// 翼缘高
        /// </summary>
        public int 翼缘高 { get; set; }

        /// <summary>
        /// 翼缘伸出长
        /// </summary>
        public int 翼缘伸出长 { get; set; }

        /// <summary>
        /// 腹板厚度
        /// </summary>
        public int 腹板厚度 { get; set; }

        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public int 翼缘厚度 { get; set; }

        /// <summary>
        /// 盖板厚度
        /// </summary>
        public int 盖板厚度 { get; set; }

        /// <summary>
        /// Reading this property always throws, so no SectionBase can be obtained from this
        /// wrapper.
        /// </summary>
        protected override RENLATIA.SydeTro.Section.SectionBase SectionBase
        {
            get { throw new ApplicationException(); }
        }
    }


    //箱型SectionWrapper
    internal class 双箱1SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// The part after "_" uses 腹板厚 and 翼缘厚, which are not declared in this class, rather than
        /// the double properties 箱形腹板厚 and 箱形翼缘厚. 翼缘伸长度 and 腹杆数 do not appear in the label.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 组合截面高 + "x" + 钢板厚 + "_" + 箱形截面宽 + "x" + 箱形截面高 + "x" + 腹板厚 + "x" + 翼缘厚;
        }

        /// <summary>
        /// 箱形宽
        /// </summary>
        public int 箱形截面宽
        {
            get;
        }

        /// <summary>
        /// 箱形翼缘延伸长度
        /// </summary>
        public int 翼缘伸长度
        {
            get;
        }

        public int 箱形截面高
        {
            get;
        }

        /// <summary>
        /// 上顶板宽
        /// </summary>
        public int 钢板宽
        {
            get;
        }

        public int 组合截面高
        {
            get;
        }

        /// <summary>
        /// 上顶板厚
        /// </summary>
        public int 钢板厚
        {
            get;
        }

        public int 腹杆数
        {
            get;
        }

        /// <summary>
        /// 箱形腹板厚
        /// </summary>
        public double 箱形腹板厚
        {
            get;
        }

        /// <summary>
        /// 箱形翼缘厚
        /// </summary>
        public double 箱形翼缘厚
        {
            get;
        }
    }
    /// <summary>
    /// This class declares the same members and builds the same label as 双箱1SectionWrapper, on the
    /// same base class; the two differ only by type.
    /// </summary>
    internal class 双箱2SectionWrapper : 格构式组合SectionWrapper
    {
        public override String ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 组合截面高 + "x" + 钢板厚 + "_" + 箱形截面宽 + "x" + 箱形截面高 + "x" + 腹板厚 + "x" + 翼缘厚;
        }

        /// <summary>
        /// 箱形宽
        /// </summary>
        public int 箱形截面宽
        {
            get;
        }

        /// <summary>
        /// 箱形翼缘延伸长度
        /// </summary>
        public int 翼缘伸长度
        {
            get;
        }

        public int 箱形截面高
        {
            get;
        }

        /// <summary>
        /// 上顶板宽
        /// </summary>
        public int 钢板宽
        {
            get;
        }

        public int 组合截面高
        {
            get;
        }

        /// <summary>
        /// 上顶板厚
        /// </summary>
        public int 钢板厚
        {
            get;
        }

        public int 腹杆数
        {
            get;
        }

        /// <summary>
        /// 箱形腹板厚
        /// </summary>
        public double 箱形腹板厚
        {
            get;
        }

        /// <summary>
        /// 箱形翼缘厚
        /// </summary>
        public double 箱形翼缘厚
        {
            get;
        }
    }

    //双槽
    internal class 双槽SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// The six dimensions are the same in both branches, but the version decides their order in
        /// the byte stream. nStartPos is a local copy advanced by each ReadInt32 call.
        /// </summary>
        public 双槽SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
            if (version == YJKVersion.V1900)
            {
                // V1900 order: total height, upper flange width, lower flange width, minimum gap
                // between legs, flange thickness, then web thickness.
                截面总高度 = ReadInt32(data, ref nStartPos);
                上翼缘宽度 = ReadInt32(data, ref nStartPos);
                下翼缘宽度 = ReadInt32(data, ref nStartPos);
                肢间最小间距 = ReadInt32(data, ref nStartPos);

                翼缘厚度 = ReadInt32(data, ref nStartPos);
                腹板厚度 = ReadInt32(data, ref nStartPos);
            }
            else
            {
                // Every other version stores web thickness first and total height last, so
                // swapping any two lines would assign values to the wrong fields.
                腹板厚度 = ReadInt32(data, ref nStartPos);
                肢间最小间距 = ReadInt32(data, ref nStartPos);
                上翼缘宽度 = ReadInt32(data, ref nStartPos);
                下翼缘宽度 = ReadInt32(data, ref nStartPos);

                翼缘厚度 = ReadInt32(data, ref nStartPos);

                截面总高度 = ReadInt32(data, ref nStartPos);

            }
        }

        /// <summary>
        /// For 截面总高度 200, 上翼缘宽度 75, 翼缘厚度 9 and 腹板厚度 7, the text after 单元编号 is C200x75x9x7. 下翼缘宽度
        /// and 肢间最小间距 are left out.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + "C" + 截面总高度 + "x" + 上翼缘宽度 + "x" + 翼缘厚度 + "x" + 腹板厚度;
        }

        /// <summary>
        /// 腹板厚度
        /// </summary>
        public int 腹板厚度 { get; set; }

        /// <summary>
        /// 截面总高度
        /// </summary>
        public int 截面总高度 { get; set; }

        /// <summary>
        /// 上翼缘宽度
        /// </summary>
        public int 上翼缘宽度 { get; set; }

        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public int 翼缘厚度 { get; set; }

        /// <summary>
        /// 下翼缘宽度
        /// </summary>
        public int 下翼缘宽度 { get; set; }

        /// <summary>
        /// 肢间最小间距
        /// </summary>
        public int 肢间最小间距 { get; set; }

        /// <summary>
        /// Reading this property always throws ApplicationException.
        /// </summary>
        protected override RENLATIA.SydeTro.Section.SectionBase SectionBase
        {
            get { throw new ApplicationException(); }
        }

    }


    //双槽钢SectionWrapper
    internal class 双槽钢SectionWrapper : 实腹组合SectionWrapper
    {
        /// <summary>
        /// The label takes High and Thickness, with a fixed middle term between them; SteelType is
        /// not used.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + High + "x" + 49 + "x" + Thickness;
        }

        public int SteelType
        {
            get;
        }

        public int High
        {
            get;
        }

        public int Thickness
        {
            get;
        }
    }


    //双槽钢Ssectionwrapper
    internal class 双槽钢SSectionWrapper : SL形SectionWrapper
    {
    }


    //双槽钢与工字钢组合
    internal class 双槽钢与工字钢SectionWrapper : 实腹组合SectionWrapper
    {
        /// <summary>
        /// This label begins with the computed SteelType1 sum. 钢板宽, 腹板厚 and 钢板厚 are not declared
        /// here and come from 实腹组合SectionWrapper.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + SteelType1 + "x" + 钢板宽 + "x" + 腹板厚 + "x" + 钢板厚;
        }

        /// <summary>
        /// This value is recomputed as ONE + TWO on each read, as in 双角钢与工字钢SectionWrapper.
        /// SteelType2 returns THREE.
        /// </summary>
        public int SteelType1
        {
            get
            {
                return ONE + TWO;
            }
        }

        public int SteelType2
        {
            get
            {
                return THREE;
            }
        }
    }


    //双槽钢的组合截面
    internal class 双槽钢组合SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// The label joins 钢板宽, 组合截面高 and 钢板厚; the two steel type values are not included.
        /// </summary>
        public override String ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 组合截面高 + "x" + 钢板厚;
        }

        public int SteelType1 { get; }
        public int SteelType2 { get; }

        /// <summary>
        /// 顶板宽
        /// </summary>
        public int 钢板宽 { get; }

        /// <summary>
        /// 截面高度
        /// </summary>
        public int 组合截面高 { get; }

        /// <summary>
        /// 顶板厚
        /// </summary>
        public int 钢板厚 { get; }
    }


    //双角钢SsectionWrapper
    internal class 双角钢SSectionWrapper : SL形SectionWrapper
    {
    }


    //双角钢和工字钢SectionWrapper
    internal class 双角和工字SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// 角钢型号
        /// </summary>
        public int SteelType1 { get; }

        /// <summary>
        /// 工字钢型号
        /// </summary>
        public int SteelType2 { get; }

        /// <summary>
        /// 钢板宽度
        /// </summary>
        public int 钢板宽 { get; }

        /// <summary>
        /// 组合截面高度
        /// </summary>
        public int 组合截面高 { get; }

        /// <summary>
        /// 钢板厚度
        /// </summary>
        public int 钢板厚 { get; }

        /// <summary>
        /// The label has the same format as 双工字钢组合SectionWrapper: plate width, combined height and
        /// plate thickness after 单元编号.
        /// </summary>
        public override string ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 组合截面高 + "x" + 钢板厚;
        }
    }


    //双角钢与组合工SectionWrapper
    internal class 双角钢与组合工SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// This label uses the same three dimensions as 双角和工字SectionWrapper.
        /// </summary>
        public override string ToString()
        {
            return 单元编号 + 钢板宽 + "x" + 组合截面高 + "x" + 钢板厚;
        }
        public int SteelType1 { get; }
        public int SteelType2 { get; }

        /// <summary>
        /// 顶板宽
        /// </summary>
        public int 钢板宽 { get; }

        /// <summary>
        /// 截面高度
        /// </summary>
        public int 组合截面高 { get; }

        /// <summary>
        /// 顶板厚
        /// </summary>
        public int 钢板厚 { get; }
    }


    /// <summary>
    /// This wrapper reads a crossed I-section together with its overall height and width from the
    /// byte data.
    /// </summary>
    internal class 十工劲SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// The label is the same fixed text for every instance and ignores all of the dimensions
        /// read.
        /// </summary>
        public override String ToString()
        {
            return "卐字";
        }

        /// <summary>
        /// nStartPos advances only locally. Each ReadInt32 call consumes the next value in the
        /// order of the assignments below.
        /// </summary>
        public 十工劲SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
            if (version == YJKVersion.V1900)
            {

            }
            else
            {
                // Stream order for versions other than V1900: flange width, flange thickness,
                // I-section height, web thickness, then overall height and overall width.
                this.交叉工形翼缘宽度 = ReadInt32(data, ref nStartPos);
                this.交叉工形翼缘厚度 = ReadInt32(data, ref nStartPos);
                this.交叉工形截面总高 = ReadInt32(data, ref nStartPos);
                this.交叉工形腹板厚度 = ReadInt32(data, ref nStartPos);

                截面总高度 = ReadInt32(data, ref nStartPos);
                截面总宽度 = ReadInt32(data, ref nStartPos);
            }
        }

        /// <summary>
        /// 截面总宽度
        /// </summary>
        public int 截面总宽度 { get; set; }

        /// <summary>
        /// 截面总高度
        /// </summary>
        public int 截面总高度 { get; set; }

        /// <summary>
        /// 交叉工形腹板厚度
        /// </summary>
        public int 交叉工形腹板厚度 { get; set; }

        /// <summary>
        /// 交叉工形翼缘厚度
        /// </summary>
        public int 交叉工形翼缘厚度 { get; set; }

        /// <summary>
        /// 交叉工形截面总高
        /// </summary>
        public int 交叉工形截面总高 { get; set; }

        /// <summary>
        /// 交叉工形翼缘宽度
        /// </summary>
        public int 交叉工形翼缘宽度 { get; set; }

        /// <summary>
        /// Any access throws ApplicationException, so callers cannot obtain a SectionBase for this
        /// section.
        /// </summary>
        protected override RENLATIA.SydeTro.Section.SectionBase SectionBase
        {
            get { throw new ApplicationException(); }
        }
    }


    //双组合工形SectionWrapper
    internal class 双组合工形SectionWrapper : 实腹组合SectionWrapper
    {
        public int Height
        {
            get;
        }

        public int 组合腹板厚
        {
            get;
        }

        public int 组合截面高
        {
            get;
        }

        public int Width1
        {
            get;
        }

        public int Width2
        {
            get;
        }

        public int 翼缘厚度1
        {
            get;
        }

        public int 翼缘厚度2
        {
            get;
        }

        public int 腹板厚度1
        {
            get;
        }

        public int 腹板厚度2
        {
            get;
        }

        /// <summary>
        /// Unlike the other labels, this one separates its parts with an uppercase "X". It shows
        /// only Width1, Width2, 组合腹板厚 and 组合截面高.
        /// </summary>
        public override string ToString()
        {
            return 单元编号 + Width1 + "X" + Width2 + "X" + 组合腹板厚 + "X" + 组合截面高;
        }
    }
}
