namespace RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows
{
    /// <summary>
    /// 框架梁一级节点
    /// </summary>
    public class LLNode_One : LLBaseNode
    {
        /// <summary>
        /// 上（下）弯钩长度
        /// </summary>
        public string Left_LAE { get; set; }

        /// <summary>
        /// 折断筋
        /// </summary>
        public string BrokenLineReabr { get; set; }

        /// <summary>
        /// 上（下）斜筋
        /// </summary>
        public string DiagonalRebar { get; set; }


        /// <summary>
        /// right_LAE goes to base Right_LAE1; the other three fill this class's own unsuffixed
        /// properties.
        /// </summary>
        public LLNode_One(string nodeName, string left_LAE, string right_LAE, string brokenLineRebar, string diagonalRebar)
        {
            this.NodeName = nodeName;
            this.Left_LAE = left_LAE;
            this.Right_LAE1 = right_LAE;
            this.BrokenLineReabr = brokenLineRebar;
            this.DiagonalRebar = diagonalRebar;
        }
    }
}
