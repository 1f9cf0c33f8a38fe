/*
 * Base class for beam node data. The subclasses LLNode_One, LLNode_Two and LLNode_Three keep their
 * own unsuffixed properties, and the SetNode…Value methods copy those into this class's suffixed
 * properties (…1, …2, …3). After the copy, code that holds only an LLBaseNode can read the values
 * of any node type.
 */
namespace RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows
{
    /// <summary>
    /// 节点基类
    /// </summary>
    public class LLBaseNode
    {

        /// <summary>
        /// Set by the string constructor and by each subclass constructor.
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 箍筋
        /// </summary>
        public string Left_LAE1 { get; set; }
        /// <summary>
        /// 侧面构造纵筋
        /// </summary>
        public string Right_LAE1 { get; set; }

        /// <summary>
        /// 折断筋
        /// </summary>
        public string BrokenLineReabr1 { get; set; }

        /// <summary>
        /// 上（下）斜筋
        /// </summary>
        public string DiagonalRebar1 { get; set; }

        /// <summary>
        /// 侧面构造纵筋
        /// </summary>
        public string Right_LAE2 { get; set; }

        //两组
        /// <summary>
        /// 上（下）斜筋
        /// </summary>
        public string JZDiagonalRebar2 { get; set; }

        /// <summary>
        /// 侧面构造纵筋
        /// </summary>
        public string Right_LAE3 { get; set; }

        //其他非框架结构时
        /// <summary>
        /// 上部竖向筋
        /// </summary>
        public string DiagonalACVerRebar3 { get; set; }
        /// <summary>
        /// 箍筋
        /// </summary>
        public string DiagonalACStirrupRebar3 { get; set; }
        /// <summary>
        /// 侧边构造纵筋
        /// </summary>
        public string DiagonalACDragRebar3 { get; set; }
        /// <summary>
        /// Filled from the LLNode_Three properties SizeL and SizeR by SetNodeThreeValue.
        /// </summary>
        public string SizeL3 { get; set; }
        public string SizeR3 { get; set; }


        public LLBaseNode()
        {

        }

        public LLBaseNode(string nodeName)
        {


            this.NodeName = nodeName;
        }
        /// <summary>
        /// 给第一种类型的类字段赋值
        /// </summary>
        public void SetNodeOneValue()
        {
            // Call this only on an LLNode_One; on any other type the as-cast gives null and the
            // next line throws a NullReferenceException.
            LLNode_One model = this as LLNode_One;
            model.Left_LAE1 = model.Left_LAE;
            model.Right_LAE1 = this.Right_LAE1;
            model.BrokenLineReabr1 = model.BrokenLineReabr;
            model.DiagonalRebar1 = model.DiagonalRebar;
   
        }
        public void SetNodeTwoValue()
        {
            // Call this only on an LLNode_Two; on any other type the as-cast gives null and the
            // next line throws.
            LLNode_Two model = this as LLNode_Two;
            model.Right_LAE2 = this.Right_LAE2;
            model.JZDiagonalRebar2 = model.JZDiagonalRebar;
        }

        public void SetNodeThreeValue()
        {
            // Call this only on an LLNode_Three; on any other type the as-cast gives null and the
            // next line throws.
            LLNode_Three model = this as LLNode_Three;
            model.Right_LAE3 = this.Right_LAE3;
            model.DiagonalACVerRebar3 = model.DiagonalACVerRebar;
            model.DiagonalACStirrupRebar3 = model.DiagonalACStirrupRebar;
            model.DiagonalACDragRebar3 = model.DiagonalACDragRebar;
            model.SizeL3 = model.SizeL;
            // SizeR3 is already set by the LLNode_Three constructor, so this writes the same value
            // again unless SizeR has changed since.
            model.SizeR3 = model.SizeR;
        }
    }
}
