/*
 * Describes a section by width, height and thickness. Width and height drive the overridden Width,
 * Height and area, and all three values appear in both specification strings. GetBorder returns
 * null, so a caller asking this section for outline points gets no list at all.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("悬挑")]
    public class SectionSlab : SectionBase
    {
        /// <summary>
        /// 上部宽度
        /// </summary>
        private double _width;

        /// <summary>
        /// 长度
        /// </summary>
        private double _height;

        /// <summary>
        /// 厚度
        /// </summary>
        private double _thickness;

        public override XcSectionType SectionType => XcSectionType.悬挑;

        [SectionProperty(0, "宽")]
        public double RWidth
        {
            get => _width;
            set => _width = value;
        }

        [SectionProperty(1, "高")]
        public double RHeight
        {
            get => _height;
            set => _height = value;
        }

        [SectionProperty(2, "厚")]
        public double Thickness
        {
            get => _thickness;
            set => _thickness = value;
        }

        public override double Height => this.RHeight;
        public override double Width => this.RWidth;
        /// <summary>
        /// Reads the fields directly: 1000, 200 and 100 give "1000x200x100" for both the full and
        /// the short form.
        /// </summary>
        public override string Specification => $"{_width}x{_height}x{_thickness}";
        public override string ShortSpecification => $"{_width}x{_height}x{_thickness}";
        public override double GetArea(int bpt = 0)
        {
            // The area of the section's own width by height; the thickness takes no part: 1000 x
            // 200 x 100 gives 200000.
            return _width * _height;
        }
        public override IList<GePoint3d[]> GetBorder()
        {
            // Returns null, not an empty list, so a caller must check before iterating.
            return null;
        }
        public SectionSlab() { }

    }
}
