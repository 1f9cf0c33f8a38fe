/*
 * Describes a welded box section with two flanges that may differ in width and thickness, joined
 * by webs of thickness Tw. Dimensions are kept as plain fields behind attributed properties.
 * Height comes from Hheight and Width from the first flange only. Specification and GetArea
 * combine the stored sizes on every read, so nothing is cached and a change shows up at once.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 焊接盒式非对称
    /// </summary>
    [Serializable]
    [SectionType("焊接盒式非对称")]
    public class SectionBoxAsymmetricWeld : SectionBase
    {
        private double _tf1;
        private double _bf1;
        private double _tf2;
        private double _bf2;
        private double _tw;
        private double _Hheight;
        private double _Cantilever;
        private double _r;
        /// <summary>
        /// 翼缘高度1
        /// </summary>
        [SectionPropertyAttribute("翼缘高度1", "tf1", "t1")]
        public double Tf1 { get => _tf1; set => _tf1 = value; }
        /// <summary>
        /// 翼缘宽度1
        /// </summary>
        [SectionPropertyAttribute("翼缘宽度1", "bf1", "b1")]
        public double Bf1 { get => _bf1; set => _bf1 = value; }
        /// <summary>
        /// 翼缘高度2
        /// </summary>
        [SectionPropertyAttribute("翼缘高度2", "tf2", "t2")]
        public double Tf2 { get => _tf2; set => _tf2 = value; }
        /// <summary>
        /// 翼缘宽度2
        /// </summary>
        [SectionPropertyAttribute("翼缘宽度2", "bf2", "b2")]
        public double Bf2 { get => _bf2; set => _bf2 = value; }
        /// <summary>
        /// 腹板厚度
        /// </summary>
        [SectionPropertyAttribute("腹板厚度", "tw", "s")]
        public double Tw { get => _tw; set => _tw = value; }
        /// <summary>
        /// 高度
        /// </summary>
        [SectionPropertyAttribute("高度", "H", "h")]
        public double Hheight { get => _Hheight; set => _Hheight = value; }
        /// <summary>
        /// 悬臂
        /// </summary>
        [SectionPropertyAttribute("悬臂", "c")]
        public double Cantilever { get => _Cantilever; set => _Cantilever = value; }
        /// <summary>
        /// 圆角半径
        /// </summary>
        [SectionPropertyAttribute("圆角半径", "R")]
        public double R { get => _r; set => _r = value; }

        public override double Height => Hheight;

        /// <summary>
        /// Bf2 never affects Width, so the inherited IsValid checks only Hheight and Bf1.
        /// </summary>
        public override double Width => Bf1;

        public override XcSectionType SectionType => XcSectionType.SteelProfile;

        /// <summary>
        /// Example: Hheight 400, Bf1 200, Bf2 150, Tf1 12, Tf2 10 and Tw 8 give
        /// "BW-400*200/150*12/10*8".
        /// </summary>
        public override string Specification => "BW-" + Hheight + "*" + Bf1 + "/" + Bf2 + "*" + Tf1 + "/" + Tf2 + "*" + Tw;

        /// <param name="bpt">轮廓线弧度误差数: 对无轮廓线的厚板或空心板有效</param>
        /// <returns></returns>
        public override double GetArea(int bpt = 0)
        {
            // Adds two flange plates and two webs that span the clear height between the flanges;
            // with the example above, 2400 + 1500 + 2·378·8 = 9948.
            return Bf1 * Tf1 + Bf2 * Tf2 + 2 * (Hheight - Tf1 - Tf2) * Tw;
        }

        public SectionBoxAsymmetricWeld() { }
    }
}
