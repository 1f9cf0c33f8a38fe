/*
 * Turns the square box tube into a rectangular one by adding a separate width, RWidth, while
 * height and wall thickness stay inherited from SectionBoxSquare. Because Width is overridden
 * here, the inherited area and border code read RWidth instead of the height.
 */
using System;
using System.Text;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("方管", 0)]
    [Serializable]
    public class SectionBoxRectangle : SectionBoxSquare
    {
        private double _width;
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.BoxRectangle;
            }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        [SectionProperty(0, "宽度", "b")]
        public double RWidth
        {
            get { return _width; }
            set { _width = value; }
        }
        public override double Width
        {
            get { return RWidth; }
        }
        public override string Specification
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // With RHeight 200, RWidth 100 and T 6 this gives BOX200*100*6, and
                // ShortSpecification below builds the same text.
                sb.AppendFormat("BOX{0}*{1}*{2}", RHeight, RWidth, T);
                return sb.ToString();
            }
        }
        public override string ShortSpecification
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("BOX{0}*{1}*{2}", RHeight, RWidth, T);
                return sb.ToString();
            }
        }
    }
}
