namespace RENLATIA.Rebar.ViewModel.DrawCommon
{
    /// <summary>
    /// 画布上点击的作用
    /// </summary>
    public enum DrawState
    {
        /// <summary>
        /// 选择面：点到的面画纵筋线
        /// </summary>
        DrawRebar,

        /// <summary>
        /// 单根纵筋
        /// </summary>
        SingleRebar,

        /// <summary>
        /// 选择拉筋两端的纵筋
        /// </summary>
        SelectHookBar,

        /// <summary>
        /// 依次选择箍筋经过的纵筋
        /// </summary>
        ColumSupport,

        /// <summary>
        /// 环形箍筋
        /// </summary>
        Lacing
    }
}
