/*
 * Models a tube by outer diameter and wall thickness. Height and width both report the diameter,
 * and the area is the outer disc minus an inner disc whose diameter is the outer one less twice
 * the thickness.
 */
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("圆管")]
    public class SectionRing : SectionBase
    {
        private double _Bwidth;
        private double _Tf;

        [SectionProperty(1, "外圆直径", "d", "D")]
        public double Bwidth
        {
            get => _Bwidth;
            set => _Bwidth = value;
        }


        [SectionProperty(2, "壁厚", "t")]
        public double Tf 
        {
            get => _Tf;
            set => _Tf = value;
        }

        public override XcSectionType SectionType => XcSectionType.圆管;
        public override double Height => Bwidth;
        public override double Width => Bwidth;
        public override string Specification => $"{Bwidth}x{Tf}";

        public override double GetArea(int bpt = 0)
        {
            // D 100, t 10: 3.1415926*(10000-6400)/4 ≈ 2827.4. The bpt argument is ignored.
            return 3.1415926 * (Bwidth * Bwidth - (Bwidth - 2 * Tf) * (Bwidth - 2 * Tf)) / 4;
        }
    }
}
