using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public static class GlobalConstant
    {
        /// <summary>
        /// The bar chosen for the hoops of the whole model; a 10 mm bar unless changed.
        /// </summary>
        public static SelectedRebar SelectRebarluminance { get; set; } = new SelectedRebar(10);
    }

    /// <summary>
    /// A bar of the given diameter (mm).
    /// </summary>
    public sealed class SelectedRebar
    {
        public SelectedRebar(double diameter)
        {
            Diameter = diameter;
        }

        public double Diameter { get; private set; }

        /// <summary>
        /// Area of the bar's cross-section (mm²).
        /// </summary>
        public double CrossSectionArea
        {
            get { return Math.PI * Diameter * Diameter / 4.0; }
        }
    }
}
