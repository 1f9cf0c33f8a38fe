namespace RENLATIA.YJK
{
    /// <summary>
    /// Where the fields of the file's blocks sit, as offsets from the start of their block.
    /// </summary>
    static class Datas
    {
        /// <summary>
        /// The main data block.
        /// </summary>
        public static class MainData
        {
            /// <summary>
            /// The standard floor counts: the Standard2 count, then the Standard3 count.
            /// </summary>
            public static readonly DataPos StdFloorPos = new DataPos(0);
        }
    }

    /// <summary>
    /// The offset of a field in its block.
    /// </summary>
    class DataPos
    {
        public int Offset { get; }

        public DataPos(int offset)
        {
            Offset = offset;
        }
    }
}
