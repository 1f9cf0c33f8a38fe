using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using RENLATIA.SydeTro;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("工形")]
    public class SectionIH : SectionBase
    {
        private double _tfTop;
        private double _tfBottom;
        private double _tw;
        private double _bfTop;
        private double _bfBottom;
        private double _Hheight;

        public override string Specification =>  SectionTypeName;

        /// <summary>
        /// 上翼缘厚度
        /// </summary>
        [SectionPropertyAttribute("上翼缘厚度","翼缘厚度", "t1")]
        public double TopTf { get; set; }

        /// <summary>
        /// 下翼缘厚度
        /// </summary>
        [SectionPropertyAttribute("下翼缘厚度", "翼缘厚度", "t2")]
        public double BottomTf { get; set; }

        /// <summary>
        /// 腹板的厚度
        /// </summary>
        [SectionPropertyAttribute("腹板", "腹板厚度", "tw","s")]
        public double Tw { get; set; }

        /// <summary>
        /// 上翼缘的宽度
        /// </summary>
        [SectionPropertyAttribute("上翼缘宽", "宽度", "b1")]
        public double TopBf { get; set; }

        /// <summary>
        /// 下翼缘的宽度
        /// </summary>
        [SectionPropertyAttribute("下翼缘宽", "宽度", "b2")]
        public double BottomBf { get; set; }

        /// <summary>
        /// 工字型高
        /// </summary>
        [SectionPropertyAttribute("高度", "H","h")]
        public double Hheight { get; set; }

        /// <summary>
        /// Width follows TopBf alone, whatever BottomBf holds.
        /// </summary>
        public override double Width => TopBf;
        public override double Height => Hheight;

        public override XcSectionType SectionType => XcSectionType.IH;

        public override IList<GePoint3d[]> GetBorder()
        {
            var result = new List<GePoint3d[]>();


            return result;
        }

        /// <summary>
        /// 获取面积
        /// </summary>
        /// <param name="bpt"></param>
        /// <returns></returns>
        public override double GetArea(int bpt = 0)
        {
            //面积=上下翼缘面积+腹板面积
            double result = 0.0;
            // The web height is Hheight minus both flange thicknesses, so no flange area is
            // counted twice. Example: Hheight 300, TopBf and BottomBf 150, TopTf and BottomTf 10,
            // Tw 6 gives 1500 + 280 × 6 + 1500 = 4680.
            result += TopBf * TopTf;
            result += (Hheight - TopTf - BottomTf) * Tw;
            result += BottomBf * BottomTf;
            return result;
        }
    }
}
