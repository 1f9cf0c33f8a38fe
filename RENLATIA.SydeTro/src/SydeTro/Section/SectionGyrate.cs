/*
 * A circle section that can be built straight from a diameter, which is stored in Diamter.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 回转体（圆形）截面，由直径建立
    /// </summary>
    [Serializable]
    [SectionType("圆")]
    public class SectionGyrate : SectionCircle
    {
        public SectionGyrate()
        {
        }

        public SectionGyrate(double diameter)
        {
            Diamter = diameter;
        }
    }
}
