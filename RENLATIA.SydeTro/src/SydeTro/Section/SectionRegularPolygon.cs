/*
 * Base for regular-polygon sections: it holds a width and a side count, both as doubles, and
 * builds the specification text from them, while the pentagon, hexagon and octagon subclasses
 * change only the reported section type.
 */
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;
using System.Windows.Forms;
namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("多边形")]
    public class SectionRegularPolygon : SectionBase
    {
        /// <summary>
        /// 腹板宽度
        /// </summary>
        private double _Bwidth;

        /// <summary>
        /// 多边形的边数
        /// </summary>
        private double _Hnum;

        public override XcSectionType SectionType => XcSectionType.正多边形;

        [SectionProperty(new string[] { "宽" })]
        public double Bwidth
        {
            get => _Bwidth;
            set => _Bwidth = value;
        }

        /// <summary>
        /// Carries no SectionProperty attribute, unlike Bwidth.
        /// </summary>
        public double Hnum
        {
            get => _Hnum;
            set => _Hnum = value;
        }

        public override string Specification
        {
            get
            {
                // Width 200 and 6 sides give "200x6".
                return $"{Bwidth}x{Hnum}";
            }
        }

        public override string ToString()
        {
            return "";
        }

    }
}
