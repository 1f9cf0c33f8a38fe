/*
 * Describes steel-reinforced concrete circular columns as a concrete circle of diameter Bwidth
 * around a steel pipe given by its outer and inner diameters. The two overrides build these parts
 * as standalone sections, each unit-adjusted and marked as not original, for
 * SectionSteelReinforcedConcrete to combine. The hollow variant changes only the section type and
 * the specification text.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("圆形圆柱钢骨")]
    public class SectionPipeInCircle : SectionSteelReinforcedConcrete
    {
        private double _Bwidth, _Hwidth, _Uwidth;
        /// <summary>
        /// 外圆直径
        /// </summary>
        [SectionPropertyAttribute("外圆直径")]
        public double Bwidth { get; set; }
        /// <summary>
        /// 钢管外径
        /// </summary>
        [SectionPropertyAttribute("钢管外径")]
        public double Hwidth { get; set; }
        /// <summary>
        /// 钢管内径
        /// </summary>
        [SectionPropertyAttribute("钢管内径")]
        public double Uwidth { get; set; }
        public override XcSectionType SectionType => XcSectionType.CircleGangGen;
        /// <summary>
        /// Diameters 800, 400 and 360 give "Φ800-400-360", and the hollow form gives
        /// "Φ800空心-400-360".
        /// </summary>
        public override string Specification => "Φ" + Bwidth + "-" + Hwidth + "-" + Uwidth;
        /// <summary>
        /// The ring's wall thickness is half the difference of the two diameters. Hwidth 400 and
        /// Uwidth 360 give Tf 20.
        /// </summary>
        protected override SectionBase GetSteelSection()
        {
            var steel = new SectionRing
            {
                Bwidth = Hwidth,
                Tf = (Hwidth - Uwidth) / 2
            };
            steel.ModifySizeUnit();
            steel.IsOrigin = false;
            return steel;
        }
        protected override SectionBase GetConcreteSection()
        {
            var concrete = new SectionCircle
            {
                Diamter = Bwidth
            };
            concrete.ModifySizeUnit();
            concrete.IsOrigin = false;
            return concrete;
        }
    }
    [Serializable]
    [SectionType("圆形圆柱钢骨空心")]
    public class SectionPipeInCircleHollow : SectionPipeInCircle
    {
        public override string Specification => "Φ" + Bwidth + "空心-" + Hwidth + "-" + Uwidth;
        public override XcSectionType SectionType => XcSectionType.CircleGangGenHollow;
    }

}
