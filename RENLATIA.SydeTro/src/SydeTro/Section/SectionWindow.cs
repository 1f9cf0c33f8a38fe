/*
 * Window opening section in the Window category. RWidth and RHeight hold the editable size, which
 * feeds the Width and Height overrides and the specification text. DbId, Typeno, PiShare and
 * PiArea carry record and apportionment data. Equality and hashing go by DbId alone, so two
 * windows with the same id compare equal whatever their sizes.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("窗")]
    [CategoryAt(Category.Window)]
    public class SectionWindow : SectionBase
    {
        double _width;
        /// <summary>
        /// 窗宽
        /// </summary>
        public override double Width
        {
            get
            {
                // Width has no setter of its own. The size changes through RWidth, which writes
                // the same backing field.
                return RWidth;
            }
        }
        double _height;
        /// <summary>
        /// 窗高
        /// </summary>
        public override double Height
        {
            get
            {
                return RHeight;
            }
        }

        /// <summary>
        /// 窗宽
        /// </summary>
        [SectionProperty(1, "窗宽", "宽", "w")]
        public double RWidth
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// 窗高
        /// </summary>
        [SectionProperty(2, "窗高", "高", "h")]
        public double RHeight
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// 数据库标识
        /// </summary>
        public string DbId { get; set; }

        /// <summary>
        /// 类型编号
        /// </summary>
        public int Typeno { get; set; }

        /// <summary>
        /// 分摊名称
        /// </summary>
        public string PiShare { get; set; }

        /// <summary>
        /// 分摊面积
        /// </summary>
        public double PiArea { get; set; }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionWindow; }
        }

        public override string ShortSpecification
        {
            get
            {
                // Height comes first, so RHeight 1.5 and RWidth 1.2 give the section type followed
                // by "1.5*1.2". Specification produces the same text.
                return $"{SectionType}{RHeight}*{RWidth}";
            }
        }

        public override string Specification
        {
            get
            {
                return $"{SectionType}{RHeight}*{RWidth}";
            }
        }

        public override string FullName
        {
            get
            {
                // Appends a space and then PiShare=PiArea. A null PiShare leaves only "=" and the
                // area.
                return $"{Specification} {PiShare}={PiArea}";
            }
        }


        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            if (ReferenceEquals(null, obj)) return false;
            if (obj.GetType() != this.GetType()) return false;

            // The cast makes this call the protected overload rather than recurse into itself.
            return Equals((SectionWindow)obj);
        }
        protected bool Equals(SectionWindow other)
        {
            // The static object.Equals treats two null ids as equal and compares strings by value.
            return Equals(DbId, other.DbId);
        }
        public override int GetHashCode()
        {
            // The hash uses DbId, matching Equals, so dictionaries and sets keep working.
            return new { DbId }.GetHashCode();
        }
    }
}
