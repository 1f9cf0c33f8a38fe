namespace RENLATIA.YJK
{
    /// <summary>
    /// The reinforcement of a link (wall) beam: top and bottom steel areas and the stirrup area.
    /// </summary>
    class LinkBeamRebar
    {
        public double TopSteel { get; }
        public double BottomSteel { get; }
        public double Asv { get; }

        public LinkBeamRebar(double topSteel, double bottomSteel, double asv)
        {
            TopSteel = topSteel;
            BottomSteel = bottomSteel;
            Asv = asv;
        }
    }
}
