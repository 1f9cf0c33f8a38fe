/*
 * Describes a plain rectangular section given by a width and a height, with short names w/b and h
 * for its two properties. It can be built empty, from a "width@height" string or through
 * CreateInstanceNs. Area and border come unchanged from SectionBase, the full specification is
 * empty, and the short one names the shape.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("矩形", 0)]
    public class SectionRectangle : SectionBase
    {
        private double _width, _height;

        public SectionRectangle()
        {
        }

        /// <summary>
        /// 由 "宽@高" 文字建立，例如 "300@600"
        /// </summary>
        public SectionRectangle(string size)
        {
            // The text is split on '@' and parsed with the invariant culture, so the decimal point
            // is '.'. "300@600@50" keeps 300 and 600 and ignores the rest, while text without '@'
            // throws when the second part is read.
            var vs = size.Split('@');
            RWidth = double.Parse(vs[0], System.Globalization.CultureInfo.InvariantCulture);
            RHeight = double.Parse(vs[1], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 建立一个不登记到文档的矩形截面
        /// </summary>
        public static SectionRectangle CreateInstanceNs(double width, double height)
        {
            // Only sets the two sizes through an object initializer; no other setup happens here.
            return new SectionRectangle { RWidth = width, RHeight = height };
        }
        public override XcSectionType SectionType => XcSectionType.Rectangle;
        /// <summary>
        /// 参数化宽
        /// </summary>
        [SectionPropertyAttribute(0, "宽", "w", "b")]
        public double RWidth { get; set; }
        /// <summary>
        /// 参数化高
        /// </summary>
        [SectionPropertyAttribute(1, "高", "h")]
        public double RHeight { get; set; }
        public override double Height => RHeight;
        public override double Width => RWidth;
        public override string Specification => "";

        public override string ShortSpecification => "矩形";
        public override double GetArea(int bpt = 0)
        {
            return base.GetArea(bpt);
        }
        public override IList<GePoint3d[]> GetBorder()
        {
            return base.GetBorder();
        }
    }
}
