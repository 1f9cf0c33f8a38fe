namespace RENLATIA.YJK
{
    /// <summary>
    /// A wall column result of the rebar report, placed by the plan points of its wall's two ends.
    /// </summary>
    class WallColumnRebarInfo
    {
        public double IX { get; set; }
        public double IY { get; set; }
        public double JX { get; set; }
        public double JY { get; set; }
    }
}
