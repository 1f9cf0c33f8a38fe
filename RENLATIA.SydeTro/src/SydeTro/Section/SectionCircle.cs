/*
 * Describes a solid round section by one diameter that serves as both height and width, with its
 * area from the circle formula.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("圆形", 2)]
    [Serializable]
    public class SectionCircle : SectionBase
    {
        private double _diameter;

        [SectionProperty(1, "直径", "d", "D")]
        public virtual double Diamter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Circle;
            }
        }

        public override double Height
        {
            get { return Diamter; }
        }

        public override double Width
        {
            get { return Diamter; }
        }

        public override string Specification
        {
            get
            {
                if (IsValid)
                {
                    // The diameter is rounded to a whole number, so 325.4 prints as C325; a
                    // section IsValid rejects prints as an empty string, and ShortSpecification
                    // returns this same text.
                    return "C" + Diamter.ToString("F0");
                }
                else
                {
                    return "";
                }
            }
        }

        public override string ShortSpecification
        {
            get
            {
                return Specification;
            }
        }

        public override double GetArea(int bpt = 0)
        {
            // A diameter of 400 gives about 125663.7.
            return Math.PI * Math.Pow(Diamter / 2.0, 2);
        }
    }
}
