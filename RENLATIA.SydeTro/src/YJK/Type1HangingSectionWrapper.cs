namespace RENLATIA.YJK
{
    /// <summary>
    /// Lattice combined hanging section, type 1; it adds only a builder for the level section.
    /// </summary>
    class Type1HangingSectionWrapper : 格构式组合SectionWrapper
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
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
