namespace RENLATIA.YJK
{
    /// <summary>
    /// The sizes of the tapered H section read last (H型变截面): flange widths nB6 (top) and nB7
    /// (bottom), end heights nH6 (top) and nH7 (bottom), thicknesses nT2 (top flange), nT3
    /// (bottom flange) and nT4 (web).
    /// </summary>
    class SectionHBGInfo
    {
        public int nB6 { get; set; }
        public int nB7 { get; set; }
        public int nH6 { get; set; }
        public int nH7 { get; set; }
        public int nT2 { get; set; }
        public int nT3 { get; set; }
        public int nT4 { get; set; }
    }
}
