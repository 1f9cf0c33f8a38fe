using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// T形截面数据
    /// </summary>
    class T形SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 腹板厚度
        /// </summary>
        public int 腹板厚度 { get; set; }

        /// <summary>
        /// 截面总高度
        /// </summary>
        public int 截面总高度 { get; set; }

        /// <summary>
        /// 翼缘宽度
        /// </summary>
        public int 翼缘宽度 { get; set; }

        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public int 翼缘厚度 { get; set; }
        /// <summary>
        /// A T-section is rebuilt as an I-section (SectionIhBase), so the shape handed on is that type and not
        /// a separate T type.
        /// </summary>
        protected override SectionBase SectionBase
        {
            get {
                // Arguments go in the order flange thickness, flange width, web thickness, total
                // height; swapping them gives a wrong section. A new object is built on every
                // read.
                return new SectionIhBase { Name = this.SectionName, Tf = 翼缘厚度, Bf = 翼缘宽度, Tw = 腹板厚度, H = 截面总高度 };
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="version"></param>
        public T形SectionWrapper(byte[] data, int nStartPos, YJKVersion version) { }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
