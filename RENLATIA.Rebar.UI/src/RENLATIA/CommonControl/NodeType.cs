namespace RENLATIA.CommonControl
{
    /// <summary>
    /// Kind of a node of the element property tree. It has no values yet.
    /// </summary>
    public enum NodeType
    {
    }
}
