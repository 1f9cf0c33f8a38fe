namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    /// Classifies how a structural wall or column meets its neighbour; values are not numbered
    /// explicitly, so reordering changes stored or cast integers.
    /// </summary>
    public enum XcOSTWallJoinedType
    {
        /// <summary>
        /// 结构墙连接结构柱
        /// </summary>
        OSTWallColumn,

        /// <summary>
        /// 结构柱自连
        /// </summary>
        OSTColumn,

        /// <summary>
        /// 结构拐角柱
        /// </summary>
        OSTColumnCorner,

        /// <summary>
        /// 结构T型柱
        /// </summary>
        OSTColumnTShape,

        /// <summary>
        /// 地下室墙结构柱
        /// </summary>
        DZYQ,

        /// <summary>
        /// 结构墙连接结构墙
        /// </summary>
        OSTWall
    }
}
