namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// Fields shared by table rows. The beam and column table infos derive from it.
    /// </summary>
    public class XcBaseRebarTableInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 标高
        /// </summary>
        public string Level { get; set; }
    }
}
