using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// Square box tube with one side length, RHeight, and one wall thickness, T. Width returns
    /// RHeight unless a subclass overrides it.
    /// </summary>
    [SectionType("正方管", 0)]
    [Serializable]
    public class SectionBoxSquare:SectionBase
    {
        private double _height;
        private double _Tw;
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.BoxSquare;
            }
        }
        /// <summary>
        /// 高度
        /// </summary>
        [SectionProperty(1, "高度", "h")]
        public double RHeight
        {
            get { return _height; }
            set { _height = value; }
        }
        /// <summary>
        /// 厚度
        /// </summary>
        [SectionProperty(2, "厚度", "tw", "t")]
        public double T
        {
            get { return _Tw; }
            set { _Tw = value; }
        }
        public override double Height
        {
            get { return RHeight; }
        }
        public override double Width
        {
            get { return RHeight; }
        }
        /// <summary>
        /// The side length appears twice in the label. For example h=150, t=6 gives "BOX150*150*6".
        /// </summary>
        public override string Specification
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("BOX{0}*{0}*{1}", RHeight, T);
                return sb.ToString();
            }
        }
        public override string ShortSpecification
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("BOX{0}*{0}*{1}", RHeight, T);
                return sb.ToString();
            }
        }
        /// <summary>
        /// Returns 0 when Height is not positive. The result is T times the full Height and the
        /// inner Width, each side counted twice. Width minus twice T is clamped at 0, so a
        /// wall thicker than half the width adds nothing.
        /// </summary>
        public override double GetArea(int bpt = 0)
        {
            if (Height > 0)
            {
                return T * (Height*2 + Math.Max(0, Width - 2 * T)*2) ;
            }
            return 0.0;
        }
        /// <summary>
        /// The outer rectangle comes first and the inner one, inset by T on each side, second.
        /// Callers that read the hole as the second loop depend on this order.
        /// </summary>
        public override IList<GePoint3d[]> GetBorder()
        {
            var pts1 = GetRectanglePoints(Width, Height);
            var pts2 = GetRectanglePoints(Width - 2 * T, Height - 2 * T);
            return new[] { pts1, pts2 };
        }
    }
}
