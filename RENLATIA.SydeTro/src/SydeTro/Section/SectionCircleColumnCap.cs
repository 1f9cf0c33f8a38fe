/*
 * Extends the circular plate section with a second diameter, Diamter2, ordered at property index
 * 3, and reports itself as a column cap.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("圆锥柱帽")]
    [Serializable]
    public class SectionCircleColumnCap : SectionCirclePlate
    {
        private double _dDiamter2;

        [SectionProperty(3, "直径2")]
        public double Diamter2
        {
            get { return _dDiamter2; }
            set { _dDiamter2 = value; }
        }

   
        public override XcSectionType SectionType
        {
            get { return XcSectionType.ColumnCap; }
        }
    }
}
