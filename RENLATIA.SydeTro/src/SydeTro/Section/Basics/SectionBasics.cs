/*
 * Declares the section shapes for pile caps and piers: one-level and two-level caps with
 * rectangular, circular and regular-polygon plans, and pier sections. Each concrete shape carries
 * a SectionType label, and each size parameter carries a SectionProperty number and label. The
 * regular-polygon caps compute their outline in one place, SectionCapRegularPolygon.GetBorder,
 * which takes the side length and asks the subclass for the side count through GetNumber. The cone
 * variants declare no size parameters of their own and reuse those of the stepped shape they
 * extend, and the two-level shapes add upper-step sizes plus X and Y offsets on top of their
 * one-level base.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 一级矩形承台
    /// </summary>
    [Serializable]
    [SectionType("一级矩形承台")]
    public class SectionCapRectangle : CapSectionShape
    {
        private double _capWidth;      // 承台宽度
        private double _capLength;     // 承台长度

        /// <summary>
        /// CapLength and CapWidth are numbered 2 and 3, and the two-level rectangle that extends
        /// this class continues at 4, so its upper-step sizes follow these in numbering.
        /// </summary>
        [SectionProperty(2, "长")]
        public double CapLength { get; set; }
        [SectionProperty(3, "宽")]
        public double CapWidth { get; set; }
        public override double Height { get; }
        public override double Width { get; }
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 一阶正六边形承台
    /// </summary>
    [Serializable]
    [SectionType("一级正六边形承台")]
    public class SectionCapRegularHexagon : SectionCapRegularPolygon
    {
        /// <summary>
        /// The count 6 reaches GetBorder, which then calls GeUtils.Polygon(DLength, 6);
        /// SectionCapTRegularHexagon sets the same count separately because it extends a different
        /// polygon base.
        /// </summary>
        protected override int GetNumber() => 6;
    }
    /// <summary>
    /// 一阶正八边形承台
    /// </summary>
    [Serializable]
    [SectionType("一级正八边形承台")]
    public class SectionCapRegularOctagon : SectionCapRegularPolygon
    {
        /// <summary>
        /// Side count 8 for the octagon outline built in GetBorder.
        /// </summary>
        protected override int GetNumber() => 8;
    }
    /// <summary>
    /// 一阶正五边形承台
    /// </summary>
    [Serializable]
    [SectionType("一级正五边形承台")]
    public class SectionCapRegularPentagon : SectionCapRegularPolygon
    {
        /// <summary>
        /// Side count 5 for the pentagon outline built in GetBorder.
        /// </summary>
        protected override int GetNumber() => 5;
    }
    /// <summary>
    /// 一阶正多边形截面
    /// </summary>
    public class SectionCapRegularPolygon : CapSectionShape
    {
        private double _DLength;        // 正多边形边长



        /// <summary>
        /// Side length is the only plan size here; together with the subclass's side count it fixes
        /// the whole outline.
        /// </summary>
        [SectionProperty(2, "边长")]
        public double DLength { get; set; }
        public override XcSectionType SectionType { get; }

        /// <summary>
        /// The outline comes from two values only, DLength and the count returned by GetNumber, so
        /// a subclass changes the polygon just by overriding GetNumber; with the base count of 0,
        /// GeUtils.Polygon is called with zero sides.
        /// </summary>
        public override IList<GePoint3d[]> GetBorder()
        {
            return GeUtils.Polygon(DLength, GetNumber());
        }

        /// <summary>
        /// 边数；未指定边数的多边形为 0，没有轮廓
        /// </summary>
        protected virtual int GetNumber() => 0;

    }
    /// <summary>
    /// 一阶等边三角承台
    /// </summary>
    [Serializable]
    [SectionType("一阶等边三桩承台")]
    public class SectionCapRegularTriangle : SectionBase
    {
        /// <summary>
        /// Extends SectionBase directly rather than CapSectionShape or the polygon base, so it gets
        /// no outline from GetNumber.
        /// </summary>
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 二阶上锥形下圆柱形承台
    /// </summary>
    [Serializable]
    [SectionType("二级锥形圆形承台")]
    public class SectionCapTCircleCone : SectionCapTCircleOrder
    {
    }
    /// <summary>
    /// 二阶阶形圆形承台
    /// </summary>
    [Serializable]
    [SectionType("二级阶形圆形承台")]
    public class SectionCapTCircleOrder : SectionCapCircle
    {
        private double _dDiameter2;    // 实壁圆柱墩上段直径
        private double _capHeight2;    // 实壁圆柱墩上段高度
        private double _xOffset;
        private double _yOffset;

        /// <summary>
        /// Numbers 3 to 6 follow the parameters inherited from SectionCapCircle; the cone subclass
        /// declares nothing, so it exposes exactly these four plus the inherited ones.
        /// </summary>
        [SectionProperty(3, "直径2")]
        public double CDiameter2 { get; set; }
        [SectionProperty(4, "高2")]
        public double CapHeight2 { get; set; }
        [SectionProperty(5, "X偏移")]
        public double XOffset { get; set; }
        [SectionProperty(6, "Y偏移")]
        public double YOffset { get; set; }

        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 二阶阶形多边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级阶形多边形承台")]
    public class SectionCapTPile : SectionPileCap
    {
        private double _dThinkness2;   // 实壁墩上段底部壁厚
        private List<LongBase> _longList2;
        private double _xOffset;
        private double _yOffset;

        /// <summary>
        /// The getter returns the stored list itself, so changes a caller makes to it change this
        /// section's second-step parameters.
        /// </summary>
        public List<LongBase> LongList2   // 物理参数
        {
            get
            {
                return _longList2;
            }
            set
            {
                // The base list is passed back through its own setter before the new value is
                // stored, so whatever that setter does runs again on every assignment to
                // LongList2; the incoming list is then kept by reference.
                LongList = _longList;   // 先是为了刷新物理参数的TabelName
                _longList2 = value;
            }
        }

        [SectionProperty(2, "厚度")]
        public double Thinkness2 { get; set; }
        public override XcSectionType SectionType { get; }
        [SectionProperty(3, "X偏移")]
        public double XOffset { get; set; }
        [SectionProperty(4, "Y偏移")]
        public double YOffset { get; set; }
    }
    /// <summary>
    /// 二阶锥形多边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级锥形多边形承台")]
    public class SectionCapTPileCone : SectionCapTPile
    {
        /// <summary>
        /// Adds no parameters to the stepped polygon cap, only its own label and SectionType.
        /// </summary>
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 二阶阶形矩形承台
    /// </summary>
    [Serializable]
    [SectionType("二级阶形矩形承台")]
    public class SectionCapTRectangle : SectionCapRectangle
    {
        private double _capWidth2;     // 第二部分承台宽度
        private double _capLength2;    // 第二部分承台长度
        private double _capHeight2;    // 第二部分承台高度
        private double _xOffset;
        private double _yOffset;

        /// <summary>
        /// Upper-step sizes and offsets are numbered 4 to 8, after the one-level rectangle's 2 and
        /// 3.
        /// </summary>
        [SectionProperty(4, "长2")]
        public double CapLength2 { get; set; }
        [SectionProperty(5, "宽2")]
        public double CapWidth2
        {
            get;
            set;
        }
        [SectionProperty(6, "高2")]
        public double CapHeight2
        {
            get;
            set;
        }
        [SectionProperty(7, "X偏移")]
        public double XOffset { get; set; }
        [SectionProperty(8, "Y偏移")]
        public double YOffset { get; set; }
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 二阶锥形矩形承台
    /// </summary>
    [Serializable]
    [SectionType("二级锥形矩形承台")]
    public class SectionCapTRectangleCone : SectionCapTRectangle
    {
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 二阶阶形正六边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级阶形正六边形承台")]
    public class SectionCapTRegularHexagon : SectionCapTRegularPolygon
    {
        /// <summary>
        /// Same count as the one-level hexagon, declared again because this class extends the
        /// two-level polygon base; the hexagon cone inherits it unchanged.
        /// </summary>
        protected override int GetNumber() => 6;
    }
    /// <summary>
    /// 二阶锥形正六边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级锥形正六边形承台")]
    public class SectionCapTRegularHexagonCone : SectionCapTRegularHexagon
    {
    }
    /// <summary>
    /// 二阶阶形正八边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级阶形正八边形承台")]
    public class SectionCapTRegularOctagon : SectionCapTRegularPolygon
    {
        protected override int GetNumber() => 8;
    }
    /// <summary>
    /// 二阶锥形正八边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级锥形正八边形承台")]
    public class SectionCapTRegularOctagonCone : SectionCapTRegularOctagon
    {
    }
    /// <summary>
    /// 二阶阶形正五边形承台
    /// </summary>
    [Serializable]
    [SectionType("二级阶形正五边形承台")]
    public class SectionCapTRegularPentagon : SectionCapTRegularPolygon
    {
        protected override int GetNumber() => 5;
    }
    /// <summary>
    /// 二阶上锥形下正五边形截面承台
    /// </summary>
    [Serializable]
    [SectionType("二级锥形正五边形承台")]
    public class SectionCapTRegularPentagonCone : SectionCapTRegularPentagon
    {
    }
    /// <summary>
    /// 二阶正多边形承台
    /// </summary>
    public class SectionCapTRegularPolygon : SectionCapRegularPolygon
    {
        private double _DLength2;      // 正多边形上截面边长
        private double _CapHeight2;    // 正多边形上截面高度
        private double _XOffset;
        private double _YOffset;

        /// <summary>
        /// Upper-step side length is kept apart from DLength; the inherited GetBorder reads only
        /// DLength and the side count.
        /// </summary>
        [SectionProperty(4, "边长2")]
        public double DLength2 { get; set; }   // 正多边形上截面边长
        [SectionProperty(6, "高2")]
        public double CapHeight2 { get; set; }
        [SectionProperty(7, "X偏移")]
        public double XOffset { get; set; }
        [SectionProperty(8, "Y偏移")]
        public double YOffset { get; set; }

        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 两级阶高基类
    /// </summary>
    
    [CategoryAt(Category.Base)]
    public abstract class SectionCapTwoBase : SectionBase
    {
        private double _DownCapHeight;                    // 下柱阶高 
        private double _UpCapHeight;                      // 上柱阶高 

        /// <summary>
        /// The lower and upper step heights are stored as two separate values rather than one
        /// total.
        /// </summary>
        [SectionProperty(1, "下阶高")]
        public double DownCapHeight { get; set; }     // 下柱阶高 
        [SectionProperty(1, "上阶高")]
        public double UpCapHeight { get; set; }        // 上柱阶高
    }
    /// <summary>
    /// 实壁圆柱墩
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionCirclPile : SectionPile
    {
        private double _pDiameter;     // 截面直径


        /// <summary>
        /// The diameter is the only size parameter this pier section declares itself.
        /// </summary>
        [SectionProperty(2, "直径")]
        public double PDiameter { get; set; }
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 柱墩基类
    /// </summary>
    [CategoryAt(Category.Base)]
    public abstract class SectionColumnPier : SectionBase
    {
        private double _PierLength;     // 下柱墩 长度
        private double _PierWidth;      // 下柱墩 宽度
        private double _PierHeight;     // 下柱墩 总高度

        /// <summary>
        /// Length, width and total height are numbered 1 to 3, and both concrete pier sections
        /// number their own additions from 4 or 5 onward.
        /// </summary>
        [SectionProperty(1, "长")]
        public double PierLength { get; set; }     // 柱墩 长度
        [SectionProperty(2, "宽")]
        public double PierWidth { get; set; }      // 柱墩 宽度
        [SectionProperty(3, "总高")]
        public double PierHeight { get; set; }     // 柱墩 总高度
        public override double Height { get; }
    }
    /// <summary>
    /// 柱墩基类
    /// </summary>
    [CategoryAt(Category.Base)]
    public abstract class SectionColumnPierBase : SectionBase
    {
        private double _PierLength;     // 下柱墩 长度
        private double _PierWidth;      // 下柱墩 宽度
        private double _PierHeight;     // 下柱墩 总高度

        [SectionProperty(1, "长")]
        public double PierLength { get; set; }     // 柱墩 长度
        [SectionProperty(2, "宽")]
        public double PierWidth { get; set; }      // 柱墩 宽度
        [SectionProperty(3, "总高")]
        public double PierHeight { get; set; }     // 柱墩 总高度
        public override double Height { get; }
    }
    /// <summary>
    /// 下柱墩截面
    /// </summary>
    [Serializable]
    [SectionType("下柱墩")]
    public class SectionColumnPierBottom : SectionColumnPierBase
    {
        /// <summary>
        /// The lower pier's second-level plan sizes are numbered 5 and 6.
        /// </summary>
        private double _TopLength;      // 下柱墩 第二级长度
        private double _TopWidth;       // 下柱墩 第二级宽度


        [SectionProperty(5, "上长")]
        public double TopLength { get; set; }      // 第二级长度 
        [SectionProperty(6, "上宽")]
        public double TopWidth { get; set; }       // 第二级宽度 
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 上柱墩截面
    /// </summary>
    [Serializable]
    [SectionType("上柱墩")]
    public class SectionColumnPierTop : SectionColumnPierBase
    {
        /// <summary>
        /// The upper pier adds an end height at 4 in front of the same second-level length and
        /// width used by the lower pier.
        /// </summary>
        private double _sideHeight;     // 上柱墩端高度
        private double _TopLength;      // 上柱墩 第二级长度
        private double _TopWidth;       // 上柱墩 第二级宽度

        [SectionProperty(4, "端高")]
        public double SideHeight { get; set; }     // 上柱墩端高度
        [SectionProperty(5, "上长")]
        public double TopLength { get; set; }      // 上柱墩第二级长度
        [SectionProperty(6, "上宽")]
        public double TopWidth { get; set; }       // 上柱墩第二级宽度
        public override XcSectionType SectionType { get; }
    }
    /// <summary>
    /// 锥形基类
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionConeBasic : SectionLadderBasic
    {
        /// <summary>
        /// Extends SectionLadderBasic and overrides only SectionType, adding no parameters.
        /// </summary>
        public override XcSectionType SectionType { get; }
    }
}
