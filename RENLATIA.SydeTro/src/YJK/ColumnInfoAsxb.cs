namespace RENLATIA.YJK
{
    /// <summary>
    /// The column check entry for the x-side longitudinal reinforcement at the bottom, Asx (b); the
    /// report readers keep it whole, reading no field of it.
    /// </summary>
    class ColumnInfoAsxb
    {
    }
}
