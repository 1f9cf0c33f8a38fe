/*
 * Welded channel section defined by a total height H, a total width B and a single plate thickness
 * T, each tagged with aliases for property lookup. Its specification string joins the type with
 * the three dimensions. Its area treats the section as three plates of thickness T.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 焊接槽形
    /// </summary>
    [Serializable]
    [SectionType("焊接槽形")]
    public class SectionWeldU : SectionBase
    {

        double _h;
        /// <summary>
        /// 总高度
        /// </summary>
        [SectionProperty("总高度", "高度", "h")]
        public double H
        {
            get { return _h; }
            set { _h = value; }
        }

        double _b;
        /// <summary>
        /// 总宽度
        /// </summary>
        [SectionProperty("总宽度", "宽度", "b")]
        public double B
        {
            get { return _b; }
            set { _b = value; }
        }

        double _t;
        /// <summary>
        /// 厚度
        /// </summary>
        [SectionProperty("厚度", "t")]
        public double T
        {
            get { return _t; }
            set { _t = value; }
        }

        public override string Specification
        {
            get
            {
                return $"{SectionType}{_h}*{_b}* {_t}";
            }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionWeldU; }
        }

        public override double GetArea(int bpt = 0)
        {
            // Two webs of height H plus one flange of width B, all T thick, with the corner
            // overlaps not deducted. For example, H=10, B=5, T=1 gives 25.
            return T * (H * 2 + B);
        }
    }
}
