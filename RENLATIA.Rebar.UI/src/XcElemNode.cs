namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// An element offered in the element tree of the selection windows, which the user can tick.
    /// </summary>
    public class XcElemNode
    {
        /// <summary>
        /// 构件ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool? IsChecked { get; set; }
    }
}
