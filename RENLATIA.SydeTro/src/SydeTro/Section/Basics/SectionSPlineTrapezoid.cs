/*
 * Trapezoid strip foundation: adds step width, step height and step top width at orders 7 to 9,
 * after the six base strip parameters. The class is not sealed; SectionSPlineBlend derives from
 * it, keeps these three step values and replaces the section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("梯形条基")]
    [Serializable]
    public class SectionSPlineTrapezoid : SectionSPlineBase
    {
        private double _stepsWidth;
        /// <summary>
        /// 台阶宽。
        /// </summary>
        [SectionProperty(7, "台阶宽")]
        public double StepsWidth
        {
            get { return _stepsWidth; }
            set { _stepsWidth = value; }
        }
        private double _stepsHeight;
        /// <summary>
        /// 台阶高
        /// </summary>
        [SectionProperty(8, "台阶高")]
        public double StepsHeight
        {
            get { return _stepsHeight; }
            set { _stepsHeight = value; }
        }
        private double _stepsTopWidth;
        /// <summary>
        /// 台阶顶部宽
        /// </summary>
        [SectionProperty(9, "台阶顶部宽")]
        public double StepsTopWidth
        {
            get { return _stepsTopWidth; }
            set { _stepsTopWidth = value; }
        }

        /// <summary>
        /// SectionSPlineBlend overrides this again, so only plain trapezoid instances report this
        /// value.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.WallFoundationStripTrapezoid;
            }
        }
    }
}
