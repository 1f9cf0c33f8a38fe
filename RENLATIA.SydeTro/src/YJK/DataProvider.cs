namespace RENLATIA.YJK
{
    /// <summary>
    /// The fields of the record read last, which the wrappers that read through it show, and
    /// the text that heads a list's description.
    /// </summary>
    static class DataProvider
    {
        public static string StringInfo { get; set; } = string.Empty;

        public static HaunchInfo HaunchInfo { get; } = new HaunchInfo();

        public static HoistInfo HoistInfo { get; } = new HoistInfo();

        public static HoistPositionInfo HoistPositionInfo { get; } = new HoistPositionInfo();

        public static FloorSlabInfo FloorSlabInfo { get; } = new FloorSlabInfo();

        public static VertexPointInfo VertexPointInfo { get; } = new VertexPointInfo();

        public static SectionHBGInfo SectionHBGInfo { get; } = new SectionHBGInfo();
    }
}
