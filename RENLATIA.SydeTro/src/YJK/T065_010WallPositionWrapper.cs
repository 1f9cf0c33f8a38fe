namespace RENLATIA.YJK
{
    /// <summary>
    /// The layout of a wall placement record (065/010).
    /// </summary>
    static class T065_010WallPositionWrapper
    {
        /// <summary>
        /// Offsets of its fields from the record's start.
        /// </summary>
        public static class StaticWallPosition
        {
            /// <summary>
            /// 墙体名称: the wall's name follows the 34 fixed int32 fields.
            /// </summary>
            public const int 墙体名称 = 34 * sizeof(int);
        }
    }
}
