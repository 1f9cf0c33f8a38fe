using System;

namespace RENLATIA.SydeTro.Beam.Rect
{
    /// <summary>
    /// The bars of the governing sections of a rectangular beam span: the support top bars at
    /// the first, last and centre sections, left and right, and the mid-span bottom and centre
    /// top bars.
    /// </summary>
    [Serializable]
    public class STBeamCRectMaxSection
    {
        public STBeamCRectSectionBar PMFirstL { get; set; } = new STBeamCRectSectionBar();
        public STBeamCRectSectionBar PMFirstR { get; set; } = new STBeamCRectSectionBar();
        public STBeamCRectSectionBar PMLastL { get; set; } = new STBeamCRectSectionBar();
        public STBeamCRectSectionBar PMLastR { get; set; } = new STBeamCRectSectionBar();
        public STBeamCRectSectionBar PMCenterL { get; set; }
        public STBeamCRectSectionBar PMCenterR { get; set; }
        public STBeamCRectSectionBar SMBottomL { get; set; } = new STBeamCRectSectionBar();
        public STBeamCRectSectionBar SMBottomR { get; set; } = new STBeamCRectSectionBar();
        public STBeamCRectSectionBar SMCenterTopW { get; set; }
    }

    /// <summary>
    /// One bar group of a section: count, diameter (mm) and the length it covers (mm).
    /// </summary>
    [Serializable]
    public class STBeamCRectSectionBar
    {
        public int Count { get; set; }
        public double Diameter { get; set; }
        public double Range { get; set; }
    }

    /// <summary>
    /// A snapshot of a bar group's count, diameter and range, taken before the group is
    /// overwritten.
    /// </summary>
    public sealed class Visibility_OL
    {
        public Visibility_OL(int count, double diameter, double range = 0)
        {
            Count = count;
            Diameter = diameter;
            Range = range;
        }

        public int Count { get; private set; }
        public double Diameter { get; private set; }
        public double Range { get; private set; }
    }
}
