/*
 * Describes a rectangular embedded part as anchor plate width, length, thickness and weight plus
 * anchor bar length, diameter, count and weight, all as ordered section properties. Width and
 * Height report the plate width and length. The code string serves as both Type and Specification.
 * Equality and hashing are built over the backing fields.
 */
using System;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [CategoryAt(Category.Embe)]
    [SectionType("方形埋件")]
    public class SectionRectEmbe : SectionBase
    {
        private double _width, _height, _depth, _rebarLength, _rebarDiamter, _rebarNumber, _rebarWeigth, _fWeight;
        private string _code;
        public override double Width => RWidth;
        public override double Height => RHeight;
        /// <summary>
        /// 锚板宽
        /// </summary>
        [SectionPropertyAttribute(1, "锚板宽", "宽", "W")]
        public double RWidth { get => _width; set => _width = value; }
        /// <summary>
        /// 锚板长
        /// </summary>
        [SectionPropertyAttribute(2, "锚板长", "高", "H")]
        public double RHeight { get => _height; set => _height = value; }
        /// <summary>
        /// 锚板厚
        /// </summary>
        [SectionPropertyAttribute(3, "锚板厚", "深", "L")]
        public double RDepth { get => _depth; set => _depth = value; }
        /// <summary>
        /// 锚板重量
        /// </summary>
        [SectionPropertyAttribute(4, "锚板重量")]
        public double FWeight { get => _fWeight; set => _fWeight = value; }
        /// <summary>
        /// 锚筋长度
        /// </summary>
        [SectionPropertyAttribute(5, "锚筋长度")]
        public double RebarLength { get => _rebarLength; set => _rebarLength = value; }
        /// <summary>
        /// 锚筋直径
        /// </summary>
        [SectionPropertyAttribute(6, "锚筋直径")]
        public double RebarDiamter { get => _rebarDiamter; set => _rebarDiamter = value; }
        /// <summary>
        /// 锚筋根数
        /// </summary>
        [SectionPropertyAttribute(7, "锚筋根数")]
        public double RebarNumber { get => _rebarNumber; set => _rebarNumber = value; }
        /// <summary>
        /// 锚筋重量
        /// </summary>
        [SectionPropertyAttribute(8, "锚筋重量")]
        public double RebarWeigth { get => _rebarWeigth; set => _rebarWeigth = value; }
        /// <summary>
        /// 总重量
        /// </summary>
        public double TotalWeigth
        {
            // Adds the plate and bar weights, so 30 and 12.5 give 42.5.
            get { return RebarWeigth + FWeight; }
        }

        public string Code
        {
            get => _code;
            set
            {
                _code = value;
            }
        }
        public override XcSectionType SectionType => XcSectionType.RectEmbe;
        public string Type => _code;
        public override string ShortSpecification => "埋件";
        /// <summary>
        /// Specification is the code text itself, so an unset code gives null.
        /// </summary>
        public override string Specification => Type;

        /// <summary>
        /// Compares all eight numeric fields and the code. double.Equals treats two NaN values as
        /// equal.
        /// </summary>
        protected bool Equals(SectionRectEmbe other)
        {
            return _width.Equals(other._width) && _height.Equals(other._height) && _depth.Equals(other._depth) && _rebarLength.Equals(other._rebarLength) && _rebarDiamter.Equals(other._rebarDiamter) && _rebarNumber.Equals(other._rebarNumber) && _rebarWeigth.Equals(other._rebarWeigth) && _fWeight.Equals(other._fWeight) && string.Equals(_code, other._code);
        }

        /// <summary>
        /// Mixes the eight numeric fields by multiplying by 397 and XORing in the next hash, inside
        /// unchecked so overflow wraps. The code is left out, which still keeps hashes equal for
        /// sections that Equals matches.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = _width.GetHashCode();
                hashCode = (hashCode * 397) ^ _height.GetHashCode();
                hashCode = (hashCode * 397) ^ _depth.GetHashCode();
                hashCode = (hashCode * 397) ^ _rebarLength.GetHashCode();
                hashCode = (hashCode * 397) ^ _rebarDiamter.GetHashCode();
                hashCode = (hashCode * 397) ^ _rebarNumber.GetHashCode();
                hashCode = (hashCode * 397) ^ _rebarWeigth.GetHashCode();
                hashCode = (hashCode * 397) ^ _fWeight.GetHashCode();
                return hashCode;
            }
        }
    }
}
