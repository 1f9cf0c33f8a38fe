namespace RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows
{
    /// <summary>
    /// 框架梁非框架梁下端与柱（梁）平面相交
    /// </summary>
    public class LLNode_Three : LLBaseNode
    {
        //上部竖向筋
        public string DiagonalACVerRebar
        {
            get;
            set;
        }
        //箍筋
        public string DiagonalACStirrupRebar
        {
            get;
            set;
        }

        //侧边构造纵筋
        public string DiagonalACDragRebar
        {
            get;
            set;
        }

        public string SizeL
        {
            get;
            set;
        }
        public string SizeR
        {
            get;
            set;
        }

        /// <summary>
        /// right_LAE goes to base Right_LAE3 and sizeR also to base SizeR3; the others fill this
        /// class's own unsuffixed properties.
        /// </summary>
        public LLNode_Three(string nodeName, string right_LAE, string diagonalACVerRebar,
                                string diagonalACStirrupRebar, string diagonalACDragRebar, string sizeL, string sizeR)
        {
            this.NodeName = nodeName;
            this.Right_LAE3 = right_LAE;
            this.DiagonalACVerRebar = diagonalACVerRebar;
            this.DiagonalACStirrupRebar = diagonalACStirrupRebar;
            this.DiagonalACDragRebar = diagonalACDragRebar;
            this.SizeL = sizeL;
            this.SizeR = sizeR;
            this.SizeR3 = sizeR;
        }
    }
}
