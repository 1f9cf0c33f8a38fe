namespace RENLATIA.YJK
{
    /// <summary>
    /// The numbers of a brace's start node (I) and end node (J).
    /// </summary>
    class BraceNodes
    {
        public int NodeI { get; set; }
        public int NodeJ { get; set; }
    }
}
