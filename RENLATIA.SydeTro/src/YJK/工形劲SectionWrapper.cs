/*
 * Reads six consecutive int32 sizes after the section header into settable properties and builds a
 * SectionIH from some of them; ToString prints all six unscaled before the base text.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 工形劲SectionWrapper : SectionWrapper
    {
        public int 总宽度
        {
            get;
            set;
        }

        public int 总高度
        {
            get;
            set;
        }

        public int 工形腹板厚度
        {
            get;
            set;
        }

        public int 工字钢总高度
        {
            get;
            set;
        }

        public int 工形翼缘宽度
        {
            get;
            set;
        }

        public int 工形翼缘厚度
        {
            get;
            set;
        }

        protected override SectionBase SectionBase
        {
            get
            {
                // Builds a symmetric SectionIH: both flanges take width 总宽度 and thickness 工形翼缘厚度,
                // with overall height 总高度 and web 工形腹板厚度, as a new object on every access.
                return new SectionIH { Hheight = 总高度, Tw = 工形腹板厚度, TopBf = 总宽度, TopTf = 工形翼缘厚度, BottomBf = 总宽度, BottomTf = 工形翼缘厚度 };
            }
        }

        public 工形劲SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            // The field order is fixed: 总宽度 sits at headerLength and each later size is 4 bytes
            // further on, ending with 工形翼缘厚度 at headerLength+20.
            int nPos = nStartPos + SectionWrapper.headerLength;
            总宽度 = Kit.ToInt(data, nPos);
            nPos += 4;
            总高度 = Kit.ToInt(data, nPos);
            nPos += 4;

            工形腹板厚度 = Kit.ToInt(data, nPos);
            nPos += 4;

            工字钢总高度 = Kit.ToInt(data, nPos);
            nPos += 4;

            工形翼缘宽度 = Kit.ToInt(data, nPos);
            nPos += 4;

            工形翼缘厚度 = Kit.ToInt(data, nPos);
            nPos += 4;
        }

        public override string ToString()
        {
            string str = base.ToString();

            return $"总宽度{总宽度};总高度{总高度};工形腹板厚度{工形腹板厚度};工字钢总高度{工字钢总高度};工形翼缘宽度{工形翼缘宽度};工形翼缘厚度{工形翼缘厚度};\n" + str;
        }
    }
}
