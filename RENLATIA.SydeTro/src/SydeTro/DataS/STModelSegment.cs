namespace RENLATIA.SydeTro.DataS
{
    /// <summary>
    /// A range of storeys of one part of the building, from the elevation Bottom up to Top.
    /// </summary>
    public sealed class STModelSegment
    {
        internal STModelSegment(STModelPart parentModel, double bottom, double top)
        {
            ParentModel = parentModel;
            Bottom = bottom;
            Top = top;
        }

        public STModelPart ParentModel { get; private set; }

        public double Bottom { get; private set; }

        public double Top { get; private set; }

        /// <summary>
        /// True when the level lies in the range: at or above Bottom and below Top (within
        /// STParam.Tol).
        /// </summary>
        public bool Contains(STLevel level)
        {
            return level.Elevation >= Bottom - STParam.Tol && level.Elevation < Top - STParam.Tol;
        }
    }
}
