/*
 * Circular cap that adds a second diameter, a second height and X and Y offsets at property orders
 * 3 to 6, each a plain double stored as given, and reports a fixed section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("", 99999)]
    [Serializable]
    public class SectionTCircleOrderCap : SectionCapCircle
    {
        private double _dDiameter2;
        [SectionProperty(3, "直径2")]
        public double CDiameter2
        {
            get { return _dDiameter2; }
            set { _dDiameter2 = value; }
        }


        private double _capHeight2;
        [SectionProperty(4, "高2")]
        public double CapHeight2
        {
            get { return _capHeight2; }
            set { _capHeight2 = value; }
        }

        private double _xOffset;
        [SectionProperty(5, "X偏移")]
        public double XOffset
        {
            get { return _xOffset; }
            set { _xOffset = value; }
        }

        private double _yOffset;
        [SectionProperty(6, "Y偏移")]
        public double YOffset
        {
            get { return _yOffset; }
            set { _yOffset = value; }
        }

        /// <summary>
        /// SectionTCircleConeCap does not override this, so the cone variant reports this same
        /// type.
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return XcSectionType.ColumnCapTCircleOrder; }
        }
    }
}
