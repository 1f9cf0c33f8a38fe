namespace RENLATIA.YJK
{
    /// <summary>
    /// SL形截面数据: the shapes built of a main and a secondary limb (冷弯槽钢, 游离S and the
    /// S-shaped wrappers); the limb sizes follow MessageStart as int32 fields.
    /// </summary>
    class SL形SectionWrapper : SectionWrapper
    {
        public int 主肢高 => _Start.GetInt32(4 * MessageStart);
        public int 主肢宽 => _Start.GetInt32(4 * MessageStart + 4);
        public int 次肢高 => _Start.GetInt32(4 * MessageStart + 8);
        public int 次肢宽 => _Start.GetInt32(4 * MessageStart + 12);
        public int 厚1 => _Start.GetInt32(4 * MessageStart + 16);
        public int 厚2 => _Start.GetInt32(4 * MessageStart + 20);
        public int 宽厚比 => _Start.GetInt32(4 * MessageStart + 24);

        public SL形SectionWrapper()
        {
        }

        public SL形SectionWrapper(StartPosWrapper start, YJKVersion version) : base(start, version)
        {
        }
    }
}
