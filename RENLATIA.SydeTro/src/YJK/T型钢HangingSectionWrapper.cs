namespace RENLATIA.YJK
{
    /// <summary>
    /// Lattice combined hanging section with T-steel chords; it adds the batten-plate width and
    /// height to the base section data.
    /// </summary>
    class T型钢HangingSectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// 缀件钢板宽
        /// </summary>
        public int 缀件钢板宽 { get; }

        /// <summary>
        /// 缀件钢板高
        /// </summary>
        public int 缀件钢板高 { get; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
