
/*
 * Passes the buffer unchanged to the 格构式组合SectionWrapper base and adds five int values, which
 * ToString writes ahead of the base description.
 */
namespace RENLATIA.YJK
{
    class 对称双组合工SectionWrapper : 格构式组合SectionWrapper
    {
        public 对称双组合工SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        public int SteelType1
        {
            get;
        }

        public int SteelType2
        {
            get;
        }

        public int 钢板宽
        {
            get;
        }

        public int 组合截面高
        {
            get;
        }

        public int 钢板厚
        {
            get;
        }
        /// <summary>
        /// Marked new, so it hides the base CreateTSection instead of overriding it: only calls
        /// made through this class's own type build a 对称双组合工SectionWrapper.
        /// </summary>
        public new 格构式组合SectionWrapper CreateTSection(byte[] data, int nPos, YJKVersion version)
        {
            return new 对称双组合工SectionWrapper(data, nPos, version);
        }

        public override string ToString()
        {
            string str = base.ToString();

            return $"SteelType1{SteelType1};SteelType2 {SteelType2};钢板宽 {钢板宽};组合截面高 {组合截面高};钢板厚 {钢板厚};" + str;
        }
    }
}
