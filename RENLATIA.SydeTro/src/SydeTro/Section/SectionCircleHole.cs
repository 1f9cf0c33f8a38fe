/*
 * Describes a round hole whose width and height both equal Diameter, with a W suffix marking a
 * weak hole. Two holes compare equal when their runtime types match exactly and their short texts
 * agree.
 */
namespace RENLATIA.SydeTro.Section
{
    [SectionType("圆孔")]
    public class SectionCircleHole : SectionHole
    {
        private double _Width;

        public override double Width
        {
            get { return Diameter; }
        }

        public override double Height
        {
            get { return Diameter; }
        }

        [SectionProperty(2, "直径", "D")]
        public double Diameter { get; set; }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.Hole; }
        }

        public override string ShortSpecification
        {
            // Diameter 22 on a weak hole gives C22W, otherwise C22, and Specification yields the
            // same text.
            get { return "C" + Diameter + (IsWeakHole ? "W" : ""); }
        }

        public override string Specification
        {
            get { return "C" + Diameter + (IsWeakHole ? "W" : ""); }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requiring the exact runtime type keeps any subclass instance from ever equalling a
            // plain circle hole.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SectionCircleHole)obj);
        }

        protected bool Equals(SectionCircleHole other)
        {
            return ShortSpecification == other.ShortSpecification;
        }

        public override int GetHashCode()
        {
            // Hashing the same text that Equals compares keeps equal holes in the same hash
            // bucket.
            return (ShortSpecification != null ? ShortSpecification.GetHashCode() : 0);
        }
    }
}
