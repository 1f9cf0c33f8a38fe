/*
 * A one-level round pile cap described by a single diameter, which serves as both its height and
 * width.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 一级圆形承台
    /// </summary>
    [Serializable]
    [SectionType("一级圆形承台")]
    public class SectionCapCircle : CapSectionShape
    {
        private double _dDiameter;     // 承台直径

        [SectionProperty(2, "直径")]
        public double CDiameter
        {
            get { return _dDiameter; }
            set { _dDiameter = value; }
        }

        public override double Height => CDiameter;

        public override double Width => CDiameter;

        public override XcSectionType SectionType => XcSectionType.CircleCap;

        public override double GetArea(int bpt = 0)
        {
            // Circle area from the diameter, whatever bpt is; a diameter of 1000 gives π·500² ≈
            // 785398.
            return Math.PI * Math.Pow(CDiameter / 2.0, 2);
        }
    }
}
