/*
 * Represents a rectangular hole of a given width and height, with value-based equality and hashing
 * so that holes of equal size compare and hash alike. The derived type and specification strings
 * are included in both.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("方孔")]
    public class SectionRectHole : SectionHole
    {
        private double _Width, _Height;
        public override double Width => _Width;
        public override double Height => _Height;
        [SectionPropertyAttribute(1, "宽", "W")]
        public double RWidth { get => _Width; set => _Width = value; }
        [SectionPropertyAttribute(2, "高", "H")]
        public double RHeight { get => _Height; set => _Height = value; }
        public override XcSectionType SectionType => XcSectionType.RectHole;
        public override string ShortSpecification => "矩形";
        /// <summary>
        /// Width 1000 and height 2100 give "1000x2100".
        /// </summary>
        public override string Specification => RWidth + "x" + RHeight;

        #region ==============[override bool Equals(object obj)]===== 方形门洞 比较

        /// <summary>
        /// <para>名称：Equals(object obj)</para>
        /// <para>功能：Equals(object obj)</para>
        /// </summary>
        /// <param name="obj">object 目标类对象</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //如果是引用同一个实例，肯定相等  
            if (object.ReferenceEquals(this, obj))
                return true;
            //如果为null，肯定不相等  
            if (obj == null)
                return false;
            //如果不是同一个类型，则不相等  
            return obj is SectionRectHole other && this.Equals(other);
        }

        /// <summary>
        /// Compares the size fields, the same values again through their properties, then the
        /// section type and both specification strings. For two plain SectionRectHole instances
        /// those strings follow from the size, so equal sizes match.
        /// </summary>
        protected bool Equals(SectionRectHole other)
        {
            return _Width.Equals(other._Width) && _Height.Equals(other._Height) && RWidth.Equals(other.RWidth) && RHeight.Equals(other.RHeight) && SectionType == other.SectionType && string.Equals(ShortSpecification, other.ShortSpecification) && string.Equals(Specification, other.Specification);
        }

        /// <summary>
        /// Combines the same members as Equals, in the same order, by multiplying by 397 and XORing
        /// inside unchecked. A null string contributes 0, and equal holes therefore share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = _Width.GetHashCode();
                hashCode = (hashCode * 397) ^ _Height.GetHashCode();
                hashCode = (hashCode * 397) ^ RWidth.GetHashCode();
                hashCode = (hashCode * 397) ^ RHeight.GetHashCode();
                hashCode = (hashCode * 397) ^ SectionType.GetHashCode();
                hashCode = (hashCode * 397) ^ (ShortSpecification != null ? ShortSpecification.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Specification != null ? Specification.GetHashCode() : 0);
                return hashCode;
            }
        }

        #endregion

    }
}
