/*
 * Describes a grouped lipped-angle section by four dimensions. It derives the overall size and the
 * spec strings from those dimensions through SectionBase overrides. The type and each dimension
 * carry SectionType and SectionProperty labels, and the class is serializable. Every override
 * reads only the public properties.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.SydeTro.Section;
using Autodesk.Revit.UI;
using RENLATIA;
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 卷边角钢组合
    /// </summary>
    [Serializable]
    [SectionType("卷边角钢组合")]
    public class SectionLippedAngleGroup : SectionBase
    {
        /// <summary>
        /// 边长
        /// </summary>
        [SectionProperty("边长")]
        public double Bwidth { get; set; }
        /// <summary>
        /// 腹板厚
        /// </summary>
        [SectionProperty("腹板厚")]
        public double Hwidth { get; set; }
        /// <summary>
        /// 卷边长
        /// </summary>
        [SectionProperty("卷边长")]
        public double Fwidth { get; set; }
        /// <summary>
        /// 间距
        /// </summary>
        [SectionProperty("间距")]
        public double Distance { get; set; }

        private double _tw;
        private double _bf;
        private double _Distance;
        private double _Fwidth;

        #region SectionBase虚拟属性
        public override double Width
        {
            get
            {
                // Two legs side by side: a Bwidth of 50 gives a width of 100.
                return  2 * Bwidth;
            }
            
        }

        public override double Height
        {
            get
            {
                // Both legs plus the gap: a Bwidth of 50 and a Distance of 8 give 108.
                return Distance + 2 * Bwidth;
            }
        }

        public override string Specification
        {
            // All four dimensions appear unformatted: Bwidth 50, Hwidth 5, Fwidth 10 and Distance
            // 8 give "U50*5*10*8".
            get { return string.Format("U{0}*{1}*{2}*{3}", Bwidth,Hwidth,Fwidth,Distance); }
        }

        public override string ShortSpecification
        {
            // Only the leg length and thickness appear, e.g. "2L50*5"; the lip and the spacing are
            // left out.
            get { return string.Format("2L{0}*{1}", Bwidth, Hwidth); }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionLippedAngleGroup; }
        }
        #endregion
    }
}
