namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// One row of the slab-bar spread grid: the anchorage and the spread at each end.
    /// </summary>
    public class SlabSperadRebarProperty
    {
        public string Left_Lae { get; set; }

        public string Left_Spread { get; set; }

        public string Right_Lae { get; set; }

        public string Right_Spread { get; set; }
    }
}
