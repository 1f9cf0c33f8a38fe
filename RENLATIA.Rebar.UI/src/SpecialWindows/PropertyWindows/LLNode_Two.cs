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
        /// right_LAE goes to base Right_LAE2; jzDiagonalRebar is stored in JZDiagonalRebar and in
        /// base JZDiagonalRebar2.
        /// </summary>
        public LLNode_Two(string nodeName, string right_LAE, string jzDiagonalRebar)
        {
            this.NodeName = nodeName;
            this.Right_LAE2 = right_LAE;
            this.JZDiagonalRebar = jzDiagonalRebar;
            this.JZDiagonalRebar2 = jzDiagonalRebar;
        }
    }
}
