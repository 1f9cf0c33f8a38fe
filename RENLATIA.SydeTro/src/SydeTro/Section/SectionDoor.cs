/*
 * Describes a door opening by width and height: RWidth and RHeight set the two fields that Width,
 * Height, Specification and FullName read. Equals and GetHashCode compare only those two sizes, so
 * doors of exactly the same type and sizes count as equal.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("门")]
    [CategoryAt(Category.Door)]
    public class SectionDoor : SectionBase
    {
        private double _width;
        private double _height;

        public override double Width => _width;
        public override double Height => _height;
        /// <summary>
        /// 门宽
        /// </summary>
        [SectionProperty(1, "门宽", "宽", "w")]
        public double RWidth
        {
            get { return _width; }
            set { _width = value; }
        }
        /// <summary>
        /// 门高
        /// </summary>
        [SectionProperty(2, "门高", "高", "h")]
        public double RHeight
        {
            get { return _height; }
            set { _height = value; }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.Door; }
        }

        public override string ShortSpecification
        {
            get { return "C"; }
        }

        public override string Specification
        {
            get
            {
                return string.Format("{0}*{1}", this.RWidth.ToString(), this.RHeight.ToString());
            }
        }

        public override string FullName
        {
            get
            {
                return $"门-{this.RWidth}*{this.RHeight}";
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so an instance of a subclass never equals a plain
            // door.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((SectionDoor)obj);
        }

        protected bool Equals(SectionDoor other)
        {
            // double.Equals treats NaN as equal to NaN, unlike ==.
            return _width.Equals(other._width) && _height.Equals(other._height);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = _width.GetHashCode();
                // Overflow wraps inside unchecked; doors that are equal give the same hash because
                // both methods use only the two sizes.
                hashCode = (hashCode * 397) ^ _height.GetHashCode();
                return hashCode;
            }
        }
    }
}
