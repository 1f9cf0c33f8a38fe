namespace RENLATIA.YJK
{
    /// <summary>
    /// The column check entry for the y-side longitudinal reinforcement at the top, Asy (t); the
    /// report readers keep it whole, reading no field of it.
    /// </summary>
    class ColumnInfoAsyt
    {
    }
}
