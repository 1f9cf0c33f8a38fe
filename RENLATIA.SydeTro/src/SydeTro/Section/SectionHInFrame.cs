/*
 * Describes a concrete-encased section with a rectangular outer body of Hheight by Wwidth and an
 * I-shaped steel core, where a single Tf and a single Bf serve both flanges. The properties are
 * plain auto-properties, and both protected overrides build fresh component objects from their
 * current values on each call.
 */
using Autodesk.Revit.DB;
using System;
using RENLATIA.SydeTro;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 工型框架构件
    /// </summary>
    [Serializable]
    [SectionType("工形劲")]
    public class SectionHInFrame : SectionSteelReinforcedConcrete
    {
        //总高度
        private double m_height;
        //工字型高
        private double m_Iheight;
        //总宽
        private double m_width;
        //工厚度
        private double m_Tf;
        //腹板
        private double m_tw;
        //宽度
        private double m_Bf;

        /// <summary>
        /// 高
        /// </summary>
        [SectionPropertyAttribute("高")]
        public double Hheight { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        [SectionPropertyAttribute("宽")]
        public double Wwidth { get; set; }

        /// <summary>
        /// 工字型高
        /// </summary>
        [SectionPropertyAttribute("工字高")]
        public double IHeight { get; set; }

        /// <summary>
        /// 工型厚
        /// </summary>
        [SectionPropertyAttribute("翼缘厚","上翼缘厚","下翼缘厚")]
        public double Tf { get; set; }

        /// <summary>
        /// 腹板
        /// </summary>
        [SectionPropertyAttribute("腹板")]
        public double Tw { get; set; }

        /// <summary>
        /// 宽宽
        /// </summary>
        [SectionPropertyAttribute("翼缘宽", "上翼缘宽", "下翼缘宽")]
        public double Bf { get; set; }

        /// <summary>
        /// Width reports the outer Wwidth, not the steel flange width Bf.
        /// </summary>
        public override double Width => Wwidth;

        public override XcSectionType SectionType => XcSectionType.HInFrame;

        public override string Specification => SectionTypeName;

        protected override SectionBase GetSteelSection()
        {
            // The steel part is another SectionHInFrame that carries every property of this one.
            // Its Width is therefore again Wwidth, and its own overrides behave as they do here.
            return new SectionHInFrame
            {
                SectionTypeName=SectionTypeName,
                Hheight=Hheight,
                Wwidth=Wwidth,
                IHeight=IHeight,
                Tf=Tf,
                Tw=Tw,
                Bf=Bf,
            };
        }

        protected override SectionBase GetConcreteSection()
        {
            // The concrete rectangle takes the outer sizes Hheight and Wwidth, while IHeight, Tf,
            // Tw and Bf go only to the steel part.
            return new SectionConcrete
            {
                SectionTypeName=SectionTypeName,
                Height=Hheight,
                Width=Wwidth,
            };
        }
    }
}
