using Autodesk.Revit.DB;
using System;
using RENLATIA.SydeTro;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("卷边角钢")]
    public class SectionLippedAngle : SectionBase
    {
        private double _tw;
        private double _bf;
        private double _Dwidth;
        private double _tf;
        private double _Cwidth;

        /// <summary>
        /// 边宽
        /// </summary>
        [SectionPropertyAttribute("侧宽", "边厚度")]
        public double Bwidth { get; set;  }
        /// <summary>
        /// 腹板厚度
        /// </summary>
        public double Tw { get=>_tw; }
        /// <summary>
        ///  长边宽度
        /// </summary>
        [SectionPropertyAttribute("侧高", "边宽度", "长边宽度")]
        public double Hwidth { get; set; }
        /// <summary>
        /// 翼缘厚度（用于隔板时）
        /// </summary>
        public double Bf { get => _bf; }
        /// <summary>
        /// 宽度
        /// </summary>
        [SectionPropertyAttribute("底宽", "B")]
        public double Dwidth { get; set;  }
        /// <summary>
        /// 宽度
        /// </summary>
        public double D { get=>_Dwidth; }
        /// <summary>
        /// 厚度
        /// </summary>
        [SectionPropertyAttribute("底高", "边厚度")]
        public double Fwidth { get; set; }
        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public double Tf { get => _tf; }
        /// <summary>
        /// 卷边长
        /// </summary>
        [SectionPropertyAttribute("卷边长", "C")]
        public double Cwidth { get; set;  }
        /// <summary>
        /// 卷边长
        /// </summary>
        public double C { get => _Cwidth; }

        /// <summary>
        /// Width and Height are half-sums of the two side sizes. Example: Bwidth 40 and Hwidth 100
        /// give 70.
        /// </summary>
        public override double Width => Bwidth / 2 + Hwidth / 2;
        public override double Height => Dwidth / 2 + Fwidth / 2;

        public override string Specification => SectionTypeName;

        public override string ShortSpecification => SectionTypeName;

        public override XcSectionType SectionType => XcSectionType.LippedAngle;

        /// <summary>
        /// 获取截面积
        /// </summary>
        /// <param name="bpt"></param>
        /// <returns></returns>
        public override double GetArea(int bpt = 0)
        {
            //面积=Hwidth*Bwidth+Dwidth*Fwidth+Cwidth*(Bwidth+Fwidth)
            double result = Hwidth * Bwidth + Dwidth * Fwidth + Cwidth * (Bwidth + Fwidth);
            // Each leg is its length by its thickness (Bwidth for the side leg, Fwidth for the
            // bottom one), and each lip takes its leg's thickness. Example: Hwidth 100, Dwidth 80,
            // Bwidth and Fwidth both 3, Cwidth 20 gives 300 + 240 + 120 = 660.
            return result;
        }
    }
}
