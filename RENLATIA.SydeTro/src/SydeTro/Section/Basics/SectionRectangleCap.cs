/*
 * Rectangular column cap whose length and width are plain doubles, listed second and third in the
 * property order, with a fixed section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("", 99999)]
    [Serializable]
    public class SectionRectangleCap : CapSectionShape
    {
        /// <summary>
        /// Backs CapWidth even though it is declared above CapLength; each property reads and
        /// writes only its own field.
        /// </summary>
        private double _capWidth;
        [SectionProperty(2, "长")]
        public double CapLength
        {
            get { return _capLength; }
            set { _capLength = value; }
        }

        private double _capLength;
        [SectionProperty(3, "宽")]
        public double CapWidth
        {
            get { return _capWidth; }
            set { _capWidth = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.ColumnCapTRectangle;
            }
        }
    }
}
