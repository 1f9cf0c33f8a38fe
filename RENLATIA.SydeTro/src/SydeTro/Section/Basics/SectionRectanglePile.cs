/*
 * Rectangular pile section that adds a side length and a width as plain doubles at property orders
 * 2 and 3. There is no range check, so zero or negative values are stored as given.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("", 99999)]
    [Serializable]
    public class SectionRectanglePile : SectionPile
    {
        private double _pLength;
        [SectionProperty(2, "桩边长")]
        public double PLength
        {
            get { return _pLength; }
            set { _pLength = value; }
        }

        private double _pWidth;
        [SectionProperty(3, "桩宽")]
        public double PWidth
        {
            get { return _pWidth; }
            set { _pWidth = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Type019;
            }
        }
    }
}
