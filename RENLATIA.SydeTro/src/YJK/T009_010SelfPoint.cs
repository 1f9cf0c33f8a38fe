namespace RENLATIA.YJK
{
    /// <summary>
    /// The reference point of a wall section (record 009/010), as its start block reads it.
    /// </summary>
    class T009_010SelfPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
