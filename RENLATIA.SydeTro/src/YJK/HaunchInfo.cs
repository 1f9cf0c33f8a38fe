namespace RENLATIA.YJK
{
    /// <summary>
    /// The fields of a haunch and section name record.
    /// </summary>
    class HaunchInfo
    {
        public int Size;
        public int nHaunch;
        public int nNameCount;
        public int nHmdc;
        public string strName;
        public int nu1;
        public int nMesscount;
    }
}
