namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 板钢筋输入值：附加筋间距与上下筋X、Y向配筋号
    /// </summary>
    public class RebarMessage
    {
        public int TwoRebarSpace { get; set; }

        public int UpRebarX { get; set; }

        public int UpRebarY { get; set; }

        public int DownRebarX { get; set; }

        public int DownRebarY { get; set; }
    }
}
