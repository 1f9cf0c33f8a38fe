namespace RENLATIA.YJK
{
    /// <summary>
    /// 格构式组合截面数据: the lattice shapes whose limbs are joined by batten plates; the plate
    /// sizes follow MessageStart as int32 fields.
    /// </summary>
    class 格构式组合SectionWrapper : SectionWrapper
    {
        public int 缀件_钢板宽 => _Start.GetInt32(4 * MessageStart);
        public int 缀件_钢板厚 => _Start.GetInt32(4 * MessageStart + 4);
        public int 腹板厚 => _Start.GetInt32(4 * MessageStart + 8);
        public int 翼缘厚 => _Start.GetInt32(4 * MessageStart + 12);
        /// <summary>
        /// The number of web members (腹杆数0), and the lattice case that gives it when none is
        /// stored.
        /// </summary>
        public int 腹杆数0 => _Start.GetInt32(4 * MessageStart + 16);
        public int nLatticeCase => _Start.GetInt32(4 * MessageStart + 20);
        /// <summary>
        /// The left and right limbs.
        /// </summary>
        public SteelPart Steel左 => new SteelPart(_Start._DataList, _Start.Start + 4 * MessageStart + 24);
        public SteelPart Steel右 => new SteelPart(_Start._DataList, _Start.Start + 4 * MessageStart + 24 + SteelPart.Size);

        public 格构式组合SectionWrapper()
        {
        }

        public 格构式组合SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        public 格构式组合SectionWrapper(StartPosWrapper start, YJKVersion version) : base(start, version)
        {
        }

        /// <summary>
        /// The section of the limb at nPos, read as this lattice kind.
        /// </summary>
        public 格构式组合SectionWrapper CreateTSection(byte[] data, int nPos, YJKVersion version)
        {
            return new 格构式组合SectionWrapper(data, nPos, version);
        }
    }
}
