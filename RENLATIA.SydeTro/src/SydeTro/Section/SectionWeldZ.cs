/*
 * Welded Z section defined by a height, a width and one thickness Tw. It reports Width as the
 * width plus two thicknesses and Height as the plain height. It builds its specification from the
 * three values and computes area as plates of thickness Tw.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 焊接Z形
    /// </summary>
    [Serializable]
    [SectionType("焊接Z形")]
    public class SectionWeldZ : SectionBase
    {
        double _Hheight;
        /// <summary>
        /// 高
        /// </summary>
        [SectionProperty("高", "h")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }

        double _Hwidth;
        /// <summary>
        /// 宽
        /// </summary>
        [SectionProperty("宽", "b")]
        public double Hwidth
        {
            get { return _Hwidth; }
            set { _Hwidth = value; }
        }

        double tw;
        /// <summary>
        /// 腹板厚度
        /// </summary>
        [SectionProperty("厚度", "t")]
        public double Tw
        {
            get { return tw; }
            set { tw = value; }
        }

        public override Double Width
        {
            get
            {
                // Example: Hwidth 10 and Tw 1 give a Width of 12.
                return _Hwidth + Tw * 2;
            }
        }

        public override Double Height
        {
            get
            {
                return _Hheight;
            }
        }

        public override string Specification
        {
            get
            {
                return $"{SectionType}{_Hheight}*{_Hwidth}*{Tw}";
            }
        }
        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionWeldZ; }
        }


        public override double GetArea(int bpt = 0)
        {
            // Two flanges of width Hwidth plus a web of height Hheight, all Tw thick. For example,
            // Hheight 20, Hwidth 10, Tw 1 gives 40.
            return Tw * (_Hwidth * 2 + _Hheight);
        }
    }
}
