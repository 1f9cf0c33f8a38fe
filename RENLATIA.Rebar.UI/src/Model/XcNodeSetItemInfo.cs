namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The saved choices of one node: its setting numbers and the drawing chosen for it.
    /// </summary>
    public class XcNodeSetItemInfo
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 连接、单头单节点、变截面、最内层截面、端头与箍筋的设置编号
        /// </summary>
        public int JoinNumber { get; set; }

        public int SingleNumber { get; set; }

        public int XsectionNumber { get; set; }

        public int InnerNumber { get; set; }

        public int HeadNumber { get; set; }

        public int StirrupNum { get; set; }

        /// <summary>
        /// 节点图片的资源路径
        /// </summary>
        public string NodeImageSource { get; set; }
    }
}
