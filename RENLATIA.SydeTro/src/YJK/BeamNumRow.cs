namespace RENLATIA.YJK
{
    /// <summary>
    /// One row of the beam number table.
    /// </summary>
    class BeamNumRow
    {
        public BeamNumWrapper BeamNumWrapper { get; }

        public BeamNumRow(BeamNumWrapper wrapper)
        {
            BeamNumWrapper = wrapper;
        }
    }
}
