/*
 * Marks a node record in the model bytes; it adds nothing to ElementWrapper.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    /// 220 结构模型和PM模型共用的节点数据: one node.
    /// </summary>
    class NodeWrapper : ElementWrapper
    {
        /// <summary>
        /// Passes all arguments unchanged to the base.
        /// </summary>
        public NodeWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
