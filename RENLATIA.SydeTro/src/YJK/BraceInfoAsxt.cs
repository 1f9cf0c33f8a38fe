namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the x-side longitudinal reinforcement at the top, Asx (t); the
    /// report readers keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAsxt
    {
    }
}
