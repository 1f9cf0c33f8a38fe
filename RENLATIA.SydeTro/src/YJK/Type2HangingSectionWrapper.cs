namespace RENLATIA.YJK
{
    /// <summary>
    /// Type2HangingSectionWrapper
    /// </summary>
    class Type2HangingSectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// 标高截面
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nPos"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public 格构式组合SectionWrapper CreateLevelSection(byte[] data, int nPos, YJKVersion version) { return null; }

        /// <summary>
        /// 斜腹杆截面
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nPos"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public 格构式组合SectionWrapper CreateSkewSection(byte[] data, int nPos, YJKVersion version) { return null; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
