namespace RENLATIA.SydeTro
{
    /// <summary>
    /// An object placed at an elevation, by which the document finds the storeys that list it.
    /// </summary>
    public interface IElevation
    {
        /// <summary>
        /// 标高
        /// </summary>
        double Elevation { get; }

        /// <summary>
        /// Whether the elevation has been set; an object without one is matched to no storey.
        /// </summary>
        bool ElevationSetted { get; }
    }
}
