namespace RENLATIA.YJK
{
    /// <summary>
    /// The coordinates of a brace's start (i) and end (j) points.
    /// </summary>
    class BracePosition
    {
        public double xi { get; set; }
        public double yi { get; set; }
        public double zi { get; set; }
        public double xj { get; set; }
        public double yj { get; set; }
        public double zj { get; set; }
    }
}
