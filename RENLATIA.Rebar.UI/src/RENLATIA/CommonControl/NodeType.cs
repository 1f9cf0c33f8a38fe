namespace RENLATIA.CommonControl
{
    /// <summary>
    /// Kind of a node of the element property tree. The first commit names the type but none of its
    /// values.
    /// </summary>
    public enum NodeType
    {
    }
}
