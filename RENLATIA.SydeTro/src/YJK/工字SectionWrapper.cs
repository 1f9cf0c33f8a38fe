/*
 * Reads a section record from a byte buffer into six settable int sizes and turns them on demand
 * into a SectionIH with separate top and bottom flanges; ToString shows the sizes scaled down by
 * ten.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 工字SectionWrapper : SectionWrapper
    {
        public int Tw { get; set; }
        public int Height { get; set; }
        public int 上翼缘宽 { get; set; }
        public int 上翼缘厚 { get; set; }
        public int 下翼缘宽 { get; set; }
        public int 下翼缘厚 { get; set; }
        protected override SectionBase SectionBase
        {
            get
            {
                // A new SectionIH is built on every access from the current property values, so
                // setting a size afterwards changes the next result.
                return new SectionIH { Hheight = Height, Tw = Tw, TopBf = 上翼缘宽, TopTf = 上翼缘厚, BottomBf = 下翼缘宽, BottomTf = 下翼缘厚 };
            }
        }

        public 工字SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            int nPos = nStartPos + SectionWrapper.headerLength;
            int x = Kit.ToInt(data, nPos);
            nPos += 4;
            // Height is the second int32 after the header, at headerLength+4; the five later sizes
            // follow in 4-byte steps.
            Height = Kit.ToInt(data, nPos);
            nPos += 4;
            Tw = Kit.ToInt(data, nPos);
            nPos += 4;
            上翼缘宽 = Kit.ToInt(data, nPos);
            nPos += 4;
            上翼缘厚 = Kit.ToInt(data, nPos);
            nPos += 4;
            下翼缘宽 = Kit.ToInt(data, nPos);
            nPos += 4;
            下翼缘厚 = Kit.ToInt(data, nPos);
            nPos += 4;
        }

        public override string ToString()
        {
            string str = base.ToString();

            // Each size is multiplied by 0.1 and printed with format #.#: 125 prints as 12.5, 120
            // as 12, and 0 as an empty string.
            return $"\nTw {Tw * 0.1:#.#};Height {Height * 0.1:#.#};上翼缘宽 {上翼缘宽 * 0.1:#.#};上翼缘厚 {上翼缘厚 * 0.1:#.#};下翼缘宽 {下翼缘宽 * 0.1:#.#};下翼缘厚 {下翼缘厚 * 0.1:#.#}\n" + str;
        }
    }
}
