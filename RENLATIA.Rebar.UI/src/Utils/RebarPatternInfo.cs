namespace RENLATIA.Rebar.Utils
{
    /// <summary>
    /// What a bar text holds, read as one kind of bar.
    /// </summary>
    public class RebarPatternInfo
    {
        /// <summary>
        /// 分布筋
        /// </summary>
        public string DistributionBar { get; set; }
    }
}
