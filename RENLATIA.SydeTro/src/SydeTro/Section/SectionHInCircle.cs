using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 圆形柱内工字型钢
    /// </summary>
    [Serializable]
    [SectionType("圆形柱内工字型钢")]
    public class SectionHInCircle : SectionSteelReinforcedConcrete
    {
        //直径
        private double _diameter;
        //翼缘厚度
        private double m_topTf;
        //腹板厚度
        private double m_tw;
        //翼缘宽度
        private double m_TopBf;
        //工字型高
        private double _height;

        /// <summary>
        /// 圆形直径
        /// </summary>
        [SectionPropertyAttribute("圆形的直径")]
        public virtual double Diamter
        {
            get => _diameter;
            set => _diameter = value;
        }

        /// <summary>
        /// 翼缘厚度
        /// </summary>
        [SectionPropertyAttribute("翼缘厚度")]
        public double TopTf
        {
            get => m_topTf;
            set => m_topTf = value;
        }

        /// <summary>
        /// 腹板厚度
        /// </summary>
        [SectionPropertyAttribute("腹板厚度")]
        public double Tw
        {
            get => m_tw;
            set => m_tw = value;
        }

        /// <summary>
        /// 翼缘宽度
        /// </summary>
        [SectionPropertyAttribute("翼缘宽度")]
        public double TopBf
        {
            get => m_TopBf;
            set => m_TopBf = value;
        }

        public override XcSectionType SectionType => XcSectionType.HInCircle;

        /// <summary>
        /// 工字型高
        /// </summary>
        [SectionPropertyAttribute("高度")]
        public virtual double HHeight
        {
            get => _height;
            set => _height = value;
        }

        /// <summary>
        /// Both outer sizes report Diamter, so the section's bounding box is a square whose side is
        /// the circle's diameter.
        /// </summary>
        public override double Height => Diamter;

        public override double Width => Diamter;

        public override string Specification => SectionTypeName;

        protected override SectionBase GetSteelSection()
        {
            // Only top-flange values are held, so each is copied to both flanges, and the IH built
            // here always has TopTf equal to BottomTf and TopBf equal to BottomBf.
            return new SectionIH
            {
                SectionTypeName = SectionTypeName,
                TopTf = TopTf,
                BottomTf = TopTf,
                Tw = Tw,
                TopBf = TopBf,
                BottomBf = TopBf,
                Hheight = HHeight,
            };
        }

        protected override SectionBase GetConcreteSection()
        {
            // The concrete part gets Diamter as both Height and Width. Only these two sizes are
            // passed, not a round outline.
            return new SectionConcrete
            {
                SectionTypeName = SectionTypeName,
                Height = Diamter,
                Width = Diamter,
            };
        }
    }
}
