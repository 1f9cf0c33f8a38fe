namespace RENLATIA.YJK
{
    /// <summary>
    /// Where the results of one YJK calculation lie: Num is the folder that holds its T.db.
    /// </summary>
    class NodeMap
    {
        public string Num { get; set; }
    }
}
