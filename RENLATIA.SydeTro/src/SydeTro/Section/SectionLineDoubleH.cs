/*
 * Describes a double-I section through its Hheight, flange Tf and Bf, web Tw and cantilever width,
 * and computes its outer sizes and area from them. R is stored but enters neither the sizes nor
 * the area.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("双工形")]
    public class SectionLineDoubleH : SectionBase
    {
        private double _tf;
        private double _tw;
        private double _bf;
        private double _Hheight;
        private double _Cantilever;
        private double _r;

        /// <summary>
        /// 型材翼缘厚度
        /// </summary>
        [SectionPropertyAttribute(3,"tf","翼缘厚度","翼缘高度", "t")]

        public double Tf { get; set; }

        /// <summary>
        /// 型材腹板厚度
        /// </summary>
        [SectionPropertyAttribute(2,"tw","腹板厚度", "s")]
        public double Tw { get; set; }

        /// <summary>
        /// 翼缘宽度
        /// </summary>
        [SectionPropertyAttribute(4, "翼缘宽度","bf","b")]
        public double Bf { get; set; }

        /// <summary>
        /// 工字型高
        /// </summary>
        [SectionPropertyAttribute(1,"高度","H", "h")]
        public double Hheight { get; set; }     

        /// <summary>
        /// 悬臂宽度
        /// </summary>
        [SectionPropertyAttribute(5,"悬臂","c")]
        public double Cantilever { get; set; }

        /// <summary>
        /// 翼缘圆弧半径
        /// </summary>
        [SectionPropertyAttribute(6,false,"圆角半径", "R", "r")]
        public double R { get; set; }

        public override double Height => Hheight;
        /// <summary>
        /// Width spans two cantilevers plus one web thickness, so Cantilever 100 and Tw 8 give 208.
        /// Bf plays no part in it.
        /// </summary>
        public override double Width => Cantilever * 2 + Tw;

        public override XcSectionType SectionType => XcSectionType.DoubleH;

        public override string Specification => SectionTypeName;

        /// <summary>
        /// 获取截面积
        /// </summary>
        /// <param name="bpt"></param>
        /// <returns></returns>
        public override double GetArea(int bpt = 0)
        {
            //面积=上下翼缘面积+腹板面积
            double result = 0.0;
            // The flange area is counted twice, and the web area (Hheight less two Tf, times Tw)
            // is doubled too. Example: Hheight 400, Tf 12, Tw 8, Bf 200 gives 4800 + 2 × 376 × 8 =
            // 10816.
            result += Bf * Tf *2;
            result += ((Hheight - 2 * Tf) * Tw)*2;
            return result;
        }
    }
}
