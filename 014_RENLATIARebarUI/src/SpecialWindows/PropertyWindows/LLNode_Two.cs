namespace RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows
{
    /// <summary>
    /// 框架梁中间支座节点类
    /// </summary>
    public class LLNode_Two : LLBaseNode
    {
        public string JZDiagonalRebar
        {
            get;
            set;
        }
        /// <summary>
        /// Only jzDiagonalRebar is kept, stored in base JZDiagonalRebar2.
        /// </summary>
        public LLNode_Two(string nodeName, string right_LAE, string jzDiagonalRebar)
        {
            this.JZDiagonalRebar2 = jzDiagonalRebar;
        }
    }
}
