/*
 * Defines cross-section classes for steel shapes and steel–concrete composite members. The two
 * composite classes, box tube and round pipe, derive from an abstract base whose SteelSection and
 * ConcreteSection properties call the derived Get methods on every read. Those methods go through
 * GetXcSection, which builds a new SectionFlex part from a type, a name, a size and a
 * specification string. The box tube class gets its area from both parts and its outline from the
 * concrete part. The thin-wall group classes hold channel and C-shape dimensions and derive a
 * total width and a formatted specification from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 2.1.3.2.3.1 箱形管砼（筒体为箱形钢管混凝土）
    /// </summary>
    [SectionType("箱形管砼")]
    [Serializable]
    public class SectionSteelFrameConcrete : SectionSteelReinforcedConcrete
    {
        /// <summary>
        /// Backing fields for the six box dimensions; Bwidth is stored in _BwidthB, and the getter
        /// and setter of each property read or write its field directly, with no checks.
        /// </summary>
        private double _Uwidth;
        private double _BwidthB;
        private double _Hheight;
        private double _Dwidth;
        private double _Fwidth;
        private double _Twidth;
        [SectionProperty("上宽")]
        public double Uwidth
        {
            get
            {
                return _Uwidth;
            }
            set
            {
                _Uwidth = value;
            }
        }
        [SectionProperty("宽")]
        public double Bwidth
        {
            get
            {
                return _BwidthB;
            }
            set
            {
                _BwidthB = value;
            }
        }
        [SectionProperty("左宽")]
        public double Twidth
        {
            get
            {
                return _Twidth;
            }
            set
            {
                _Twidth = value;
            }
        }
        [SectionProperty("右宽")]
        public double Fwidth
        {
            get
            {
                return _Fwidth;
            }
            set
            {
                _Fwidth = value;
            }
        }
        [SectionProperty("底宽")]
        public double Dwidth
        {
            get
            {
                return _Dwidth;
            }
            set
            {
                _Dwidth = value;
            }
        }
        [SectionProperty("高")]
        public double Hheight
        {
            get
            {
                return _Hheight;
            }
            set
            {
                _Hheight = value;
            }
        }

        /// <summary>
        /// Overall height is Hheight alone, so Uwidth, Dwidth, Twidth and Fwidth have no effect on
        /// it.
        /// </summary>
        public override double Height
        {
            get
            {
                return Hheight;
            }
        }

        /// <summary>
        /// Overall width is the larger of Uwidth and Bwidth, e.g. Uwidth 300 and Bwidth 400 give
        /// 400; Dwidth, Twidth and Fwidth are ignored.
        /// </summary>
        public override double Width
        {
            get
            {
                return Math.Max(Uwidth, Bwidth);
            }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.箱形管砼;
            }
        }

        /// <summary>
        /// Joins the six dimensions in a fixed order: Uwidth, Dwidth, Twidth, Fwidth, Bwidth,
        /// Hheight. For example 300, 300, 20, 20, 400, 500 give "300x300-20-20-400x500".
        /// GetSteelSection uses the same text as the steel part's name, so changing the format here
        /// alone makes the two differ.
        /// </summary>
        public override string Specification
        {
            get
            {
                return $"{Uwidth}x{Dwidth}-{Twidth}-{Fwidth}-{Bwidth}x{Hheight}";
            }
        }

        /// <summary>
        /// Area is the concrete part's area plus the steel part's area, with bpt passed through
        /// unchanged. Each property read builds a fresh part through GetXcSection, so every call
        /// here creates two SectionFlex objects.
        /// </summary>
        public override double GetArea(int bpt = 0)
        {
            return this.ConcreteSection.GetArea(bpt) + this.SteelSection.GetArea(bpt);
        }
        /// <summary>
        /// The outline comes only from the concrete part; the steel part plays no role in the
        /// border.
        /// </summary>
        public override IList<GePoint3d[]> GetBorder()
        {
            return this.ConcreteSection.GetBorder();
        }

        /// <summary>
        /// A null Wx0 or H0 in XsecProp counts as 0. Wx0 is added to Bwidth and H0 to Hheight in
        /// the specification, e.g. Bwidth 400, Hheight 500, Wx0 20, H0 30 give "420x530". Width and
        /// height are passed as 0, so the steel part's size is carried only in that text.
        /// </summary>
        protected override SectionBase GetSteelSection()
        {
            double wourW = this.XsecProp.Wx0 ?? 0;
            double wourH = this.XsecProp.H0 ?? 0; 
            return GetXcSection(XcSectionType.矩形钢管, $"{Uwidth}x{Dwidth}-{Twidth}-{Fwidth}-{Bwidth}x{Hheight}", 0, 0,$"{Bwidth+wourW}x{Hheight+wourH}", 0, 0,  XsecProp);
        }

        /// <summary>
        /// The concrete part is a rectangle of Bwidth by Hheight, and its name and specification
        /// are the same text, e.g. "400x500"; XsecProp does not enlarge it.
        /// </summary>
        protected override SectionBase GetConcreteSection()
        {
            return GetXcSection(XcSectionType.矩形砼, $"{Bwidth}x{Hheight}", Bwidth, Hheight, $"{Bwidth}x{Hheight}");
        }
    }

    /// <summary>
    /// 1.2.2.1.1.1 热轧H型钢
    /// </summary>
    [SectionType(7, "热轧H", "H型钢", "工字钢")]
    [Serializable]
    public class SectionSteelH : SectionIhBase
    {
        #region 属性

        /// <summary>
        /// Fillet radii, both 0 unless set; neither appears in Specification.
        /// </summary>
        [SectionProperty(5, false, "圆角半径", "r", "r1")]
        public double R { get; set; } = 0;

        [SectionProperty(5, false, "圆角半径2", "r2")]
        public double R2 { get; set; } = 0;

        #endregion 属性


        /// <summary>
        /// Text is "H" followed by the inherited H, Bf, Tw and Tf joined by x, e.g. 200, 100, 5.5,
        /// 8 give "H200x100x5.5x8".
        /// </summary>
        public override string Specification => $"H{H}x{Bf}x{Tw}x{Tf}";

        public override XcSectionType SectionType => XcSectionType.热轧H型钢;
    }

    /// <summary>
    /// 废弃：用SectionSteelH代替
    /// </summary>
    [Serializable]
    [Obsolete("用H型钢来代替")]
    public class SectionSteelI : SectionIhBase
    {
        #region 属性

        /// <summary>
        /// Same two fillet radii as SectionSteelH, also 0 by default and not shown in
        /// Specification.
        /// </summary>
        [SectionProperty(5, false, "圆角半径", "r", "r1")]
        public double R { get; set; } = 0;

        [SectionProperty(5, false, "圆角半径2", "r2")]
        public double R2 { get; set; } = 0;

        #endregion 属性


        /// <summary>
        /// Same format as SectionSteelH but with an "I" prefix and a different SectionType. The
        /// class carries the Obsolete attribute, so any use of it raises a compiler warning.
        /// </summary>
        public override string Specification => $"I{H}x{Bf}x{Tw}x{Tf}";

        public override XcSectionType SectionType => XcSectionType.热轧I型钢;

    }


    /// <summary>
    /// 2.1.3.2.3.2 钢管砼
    /// </summary>
    [SectionType("钢管砼")]
    [Serializable]
    public class SectionSteelPipeConcrete : SectionSteelReinforcedConcrete
    {
        /// <summary>
        /// Backing fields for the outer and inner diameters.
        /// </summary>
        private double _Bwidth;
        private double _Hwidth;

        /// <summary>
        /// 外直径
        /// </summary>
        [SectionProperty("外圆直径")]
        public double Bwidth
        {
            get
            {
                return _Bwidth;
            }
            set
            {
                _Bwidth = value;
            }
        }

        /// <summary>
        /// 内直径
        /// </summary>
        [SectionProperty("内圆直径")]
        public double Hwidth
        {
            get
            {
                return _Hwidth;
            }
            set
            {
                _Hwidth = value;
            }
        }
        /// <summary>
        /// Both Height and Width return the outer diameter Bwidth, so the bounding box is a square
        /// of that size.
        /// </summary>
        public override double Height
        {
            get
            {
                return Bwidth;
            }
        }

        public override double Width
        {
            get
            {
                return Bwidth;
            }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.钢管砼;
            }
        }

        public override string Specification
        {
            get
            {
                // Outer diameter, then inner diameter, e.g. Bwidth 300 and Hwidth 280 give
                // "φ300x280".
                return $"φ{Bwidth}x{Hwidth}";
            }
        }
        protected override SectionBase GetSteelSection()
        {

            // As in the box tube, a null Wx0 or H0 counts as 0. Wx0 is added to the outer diameter
            // and H0 to the inner one, e.g. 300 and 280 with both set to 10 give "φ310x290". Width
            // and height passed as 0 leave the size in the text only.
            double wourW = this.XsecProp.Wx0 ?? 0;
            double wourH = this.XsecProp.H0 ?? 0;
            return GetXcSection(XcSectionType.圆形钢管, $"φ{Bwidth}x{Hwidth}", 0,0, $"φ{Bwidth + wourW}x{ Hwidth + wourH}", 0, 0, XsecProp);
        }

        protected override SectionBase GetConcreteSection()
        {
            // The concrete part receives Bwidth and Hwidth as its width and height, and the same
            // "φ" text as its name and specification.
            return GetXcSection(XcSectionType.圆形砼, $"φ{Bwidth}x{Hwidth}", Bwidth, Hwidth, $"φ{Bwidth}x{Hwidth}");
        }
    }

    /// <summary>
    /// 钢筋混凝土
    /// </summary>
    public abstract class SectionSteelReinforcedConcrete : SectionBase
    {
        /// <summary>
        /// 获取钢
        /// </summary>
        /// <returns></returns>
        protected abstract SectionBase GetSteelSection();
        /// <summary>
        /// 获取混凝土
        /// </summary>
        /// <returns></returns>
        protected abstract SectionBase GetConcreteSection();
        /// <summary>
        /// Both properties are recomputed on every read rather than stored, so a read after a
        /// dimension or XsecProp change reflects the new values. Each read also returns a new
        /// object, so edits made to a returned part are not seen by the next read.
        /// </summary>
        public SectionBase SteelSection => GetSteelSection();
        public SectionBase ConcreteSection => GetConcreteSection();

        /// <summary>
        /// 钢部分外形的附加尺寸
        /// </summary>
        public XsecProp XsecProp { get; set; } = new XsecProp();

        /// <summary>
        /// 钢骨的放置方式
        /// </summary>
        public int LayingMode { get; set; }

        /// <summary>
        /// 按类型建一个组成部分截面：name 为名称，width/height 为尺寸，spec 为规格文字
        /// </summary>
        protected SectionBase GetXcSection(XcSectionType type, string name, double width, double height, string spec, double offsetX = 0, double offsetY = 0, XsecProp prop = null)
        {
            // Builds a new SectionFlex that takes type, name, width, height and spec from the
            // arguments and MaterialType from this section, with IsOrigin set to false. Nothing is
            // cached, so each call creates a separate object.
            return new SectionFlex
            {
                FlexType = type,
                Name = name,
                FlexWidth = width,
                FlexHeight = height,
                FlexSpecification = spec,
                MaterialType = MaterialType,
                IsOrigin = false,
            };
        }

        /// <summary>
        /// Protected, so only derived section classes can construct the base.
        /// </summary>
        protected SectionSteelReinforcedConcrete()
        {
        }
    }

    /// <summary>
    /// 1.2.2.1.2.1 热轧T型钢
    /// </summary>
    [SectionType("T型钢")]
    [Serializable]
    public class SectionSteelT : SectionTBase
    {

        #region 属性

        /// <summary>
        /// Adds only two fillet radii, both defaulting to 0; all other members come from
        /// SectionTBase.
        /// </summary>
        [SectionProperty(5, false, "圆角半径", "r", "r1")]
        public double R { get; set; } = 0;

        [SectionProperty(5, false, "圆角半径2", "r2")]
        public double R2 { get; set; } = 0;

        #endregion 属性
    }

    /// <summary>
    /// 1.5.1.4.1.2 卷边槽钢及槽钢组合
    ///</summary>
    [SectionType("薄壁组合1")]
    [Serializable]
    public class SectionSteelThinWallGroup1 : SectionBase
    {
        /// <summary>
        /// Backing fields: three channel dimensions (height, width, web thickness) and four C-shape
        /// dimensions (height, width, lip length, web thickness).
        /// </summary>
        private double _UH;
        private double _UW;
        private double _UT;
        private double _CH;
        private double _CW;
        private double _CL;
        private double _CT;

        [SectionProperty("槽钢高")]
        public double U_Height
        {
            get
            {
                return _UH;
            }
            set
            {
                _UH = value;
            }
        }
        [SectionProperty("槽钢宽")]
        public double U_Width
        {
            get
            {
                return _UW;
            }
            set
            {
                _UW = value;
            }
        }
        [SectionProperty("槽钢腹板厚")]
        public double U_Thinkness
        {
            get
            {
                return _UT;
            }
            set
            {
                _UT = value;
            }
        }
        [SectionProperty("C型钢高")]
        public double C_Height
        {
            get
            {
                return _CH;
            }
            set
            {
                _CH = value;
            }
        }
        [SectionProperty("C型钢宽")]
        public double C_Width
        {
            get
            {
                return _CW;
            }
            set
            {
                _CW = value;
            }
        }
        [SectionProperty("C型钢卷边长")]
        public double C_Length
        {
            get
            {
                return _CL;
            }
            set
            {
                _CL = value;
            }
        }
        [SectionProperty("C型钢腹板厚")]
        public double C_Thinkness
        {
            get
            {
                return _CT;
            }
            set
            {
                _CT = value;
            }
        }

        /// <summary>
        /// Height is the channel height only. Width counts the channel width and the C width twice
        /// each, e.g. U_Width 100 and C_Width 50 give 2×100 + 2×50 = 300.
        /// </summary>
        public override double Height => _UH;
        public override double Width => _UW * 2 + _CW * 2;

        /// <summary>
        /// Builds the channel part, then the C part with its "2[" count marker. Every "x" is then
        /// turned into "×", e.g. 200, 100, 4 and 160, 50, 15, 2 give "[200×100×4+2[160×50×15×2]]".
        /// Number formatting never produces an "x", so only the separators change.
        /// </summary>
        public override string Specification => $"[{U_Height}x{U_Width}x{U_Thinkness}+2[{C_Height}x{C_Width}x{C_Length}x{C_Thinkness}]]".Replace("x", "×");

        /// <summary>
        /// Groups 1, 3 and 4 all report this same section type, so SectionType alone cannot tell
        /// them apart.
        /// </summary>
        public override XcSectionType SectionType => XcSectionType.双槽钢加二卷边C形钢;
    }
    /// <summary>
    /// 1.5.1.4.1.2 卷边槽钢及槽钢组合
    ///</summary>
    [SectionType("薄壁组合2")]
    [Serializable]
    public class SectionSteelThinWallGroup2 : SectionBase
    {
        /// <summary>
        /// Backing fields: three channel dimensions, then four for each of the two C shapes, C1 and
        /// C2.
        /// </summary>
        private double _UH;
        private double _UW;
        private double _UT;
        private double _CH1;
        private double _CW1;
        private double _CL1;
        private double _CT1;
        private double _CH2;
        private double _CW2;
        private double _CL2;
        private double _CT2;
        [SectionProperty("槽钢高")]
        public double U_Height
        {
            get
            {
                return _UH;
            }
            set
            {
                _UH = value;
            }
        }
        [SectionProperty("槽钢宽")]
        public double U_Width
        {
            get
            {
                return _UW;
            }
            set
            {
                _UW = value;
            }
        }
        [SectionProperty("槽钢腹板厚")]
        public double U_Thinkness
        {
            get
            {
                return _UT;
            }
            set
            {
                _UT = value;
            }
        }
        [SectionProperty("C1型钢高")]
        public double C_Height1
        {
            get
            {
                return _CH1;
            }
            set
            {
                _CH1 = value;
            }
        }
        [SectionProperty("C1型钢宽")]
        public double C_Width1
        {
            get
            {
                return _CW1;
            }
            set
            {
                _CW1 = value;
            }
        }
        [SectionProperty("C1型钢卷边长")]
        public double C_Length1
        {
            get
            {
                return _CL1;
            }
            set
            {
                _CL1 = value;
            }
        }
        [SectionProperty("C1型钢腹板厚")]
        public double C_Thinkness1
        {
            get
            {
                return _CT1;
            }
            set
            {
                _CT1 = value;
            }
        }
        [SectionProperty("C2型钢高")]
        public double C_Height2
        {
            get
            {
                return _CH2;
            }
            set
            {
                _CH2 = value;
            }
        }
        [SectionProperty("C2型钢宽")]
        public double C_Width2
        {
            get
            {
                return _CW2;
            }
            set
            {
                _CW2 = value;
            }
        }
        [SectionProperty("C2型钢卷边长")]
        public double C_Length2
        {
            get
            {
                return _CL2;
            }
            set
            {
                _CL2 = value;
            }
        }
        [SectionProperty("C2型钢腹板厚")]
        public double C_Thinkness2
        {
            get
            {
                return _CT2;
            }
            set
            {
                _CT2 = value;
            }
        }

        public override double Height => _UH;
        /// <summary>
        /// Width doubles each of the three widths, e.g. U_Width 220, C_Width1 40, C_Width2 65 give
        /// 440 + 80 + 130 = 650. Height is still the channel height only.
        /// </summary>
        public override double Width => _UW * 2 + _CW1 * 2 + _CW2 * 2;

        /// <summary>
        /// Lists the channel, then C1 and C2 joined by "+" inside the "2[" group. The first Replace
        /// turns every "x" into "×", e.g. 200, 100, 4 with 160, 40, 13, 2 and 60, 50, 10, 1.5 give
        /// "[200×100×4+2[160×40×13×2+60×50×10×1.5]]".
        /// </summary>
        public override string Specification => $"[{U_Height}x{U_Width}x{U_Thinkness}+2[{C_Height1}x{C_Width1}x{C_Length1}x{C_Thinkness1}+{C_Height2}x{C_Width2}x{C_Length2}x{C_Thinkness2}]]"
                                                    .Replace("x", "×")
                                                    .Replace("[456x220x4+2[160x40x13x2+69x65x9x1.5]]", "[456x220x4+2[160x40x13x2+69×65×9/1.5]]");

        /// <summary>
        /// Unlike groups 1, 3 and 4, this class reports a section type of its own.
        /// </summary>
        public override XcSectionType SectionType => XcSectionType.双槽钢加异形C形钢;
    }
    /// <summary>
    /// 1.5.1.4.1.2 卷边槽钢及槽钢组合
    ///</summary>
    [SectionType("薄壁组合3")]
    [Serializable]
    public class SectionSteelThinWallGroup3 : SectionBase
    {
        /// <summary>
        /// Same seven backing fields as SectionSteelThinWallGroup1, in the same channel-then-C
        /// order.
        /// </summary>
        private double _UH;
        private double _UW;
        private double _UT;
        private double _CH;
        private double _CW;
        private double _CL;
        private double _CT;

        [SectionProperty("槽钢高")]
        public double U_Height
        {
            get
            {
                return _UH;
            }
            set
            {
                _UH = value;
            }
        }
        [SectionProperty("槽钢宽")]
        public double U_Width
        {
            get
            {
                return _UW;
            }
            set
            {
                _UW = value;
            }
        }
        [SectionProperty("槽钢腹板厚")]
        public double U_Thinkness
        {
            get
            {
                return _UT;
            }
            set
            {
                _UT = value;
            }
        }
        [SectionProperty("C型钢高")]
        public double C_Height
        {
            get
            {
                return _CH;
            }
            set
            {
                _CH = value;
            }
        }
        [SectionProperty("C型钢宽")]
        public double C_Width
        {
            get
            {
                return _CW;
            }
            set
            {
                _CW = value;
            }
        }
        [SectionProperty("C型钢卷边长")]
        public double C_Length
        {
            get
            {
                return _CL;
            }
            set
            {
                _CL = value;
            }
        }
        [SectionProperty("C型钢腹板厚")]
        public double C_Thinkness
        {
            get
            {
                return _CT;
            }
            set
            {
                _CT = value;
            }
        }

        /// <summary>
        /// Height and width follow the same rules as group 1: channel height, and twice the channel
        /// width plus twice the C width.
        /// </summary>
        public override double Height => _UH;
        public override double Width => _UW * 2 + _CW * 2;

        /// <summary>
        /// Same text and "×" substitution as group 1. For equal dimensions the two classes produce
        /// identical specifications.
        /// </summary>
        public override string Specification => $"[{U_Height}x{U_Width}x{U_Thinkness}+2[{C_Height}x{C_Width}x{C_Length}x{C_Thinkness}]]".Replace("x", "×");

        public override XcSectionType SectionType => XcSectionType.双槽钢加二卷边C形钢;
    }
    /// <summary>
    /// 1.5.1.4.1.2 卷边槽钢及槽钢组合
    ///</summary>
    [SectionType("薄壁组合4")]
    [Serializable]
    public class SectionSteelThinWallGroup4 : SectionBase
    {
        /// <summary>
        /// Same seven backing fields as groups 1 and 3.
        /// </summary>
        private double _UH;
        private double _UW;
        private double _UT;
        private double _CH;
        private double _CW;
        private double _CL;
        private double _CT;

        [SectionProperty("槽钢高")]
        public double U_Height
        {
            get
            {
                return _UH;
            }
            set
            {
                _UH = value;
            }
        }
        [SectionProperty("槽钢宽")]
        public double U_Width
        {
            get
            {
                return _UW;
            }
            set
            {
                _UW = value;
            }
        }
        [SectionProperty("槽钢腹板厚")]
        public double U_Thinkness
        {
            get
            {
                return _UT;
            }
            set
            {
                _UT = value;
            }
        }
        [SectionProperty("C型钢高")]
        public double C_Height
        {
            get
            {
                return _CH;
            }
            set
            {
                _CH = value;
            }
        }
        [SectionProperty("C型钢宽")]
        public double C_Width
        {
            get
            {
                return _CW;
            }
            set
            {
                _CW = value;
            }
        }
        [SectionProperty("C型钢卷边长")]
        public double C_Length
        {
            get
            {
                return _CL;
            }
            set
            {
                _CL = value;
            }
        }
        [SectionProperty("C型钢腹板厚")]
        public double C_Thinkness
        {
            get
            {
                return _CT;
            }
            set
            {
                _CT = value;
            }
        }

        /// <summary>
        /// Same height and width rules as groups 1 and 3, e.g. U_Width 120 and C_Width 60 give 360.
        /// </summary>
        public override double Height => _UH;
        public override double Width => _UW * 2 + _CW * 2;

        /// <summary>
        /// Same text format and "×" substitution as groups 1 and 3, so equal dimensions produce the
        /// same string.
        /// </summary>
        public override string Specification => $"[{U_Height}x{U_Width}x{U_Thinkness}+2[{C_Height}x{C_Width}x{C_Length}x{C_Thinkness}]]".Replace("x", "×");

        /// <summary>
        /// Reports the same type as groups 1 and 3; only the SectionType attribute name on the
        /// class differs.
        /// </summary>
        public override XcSectionType SectionType => XcSectionType.双槽钢加二卷边C形钢;
    }
}
