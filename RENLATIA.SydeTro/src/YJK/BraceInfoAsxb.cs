namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the x-side longitudinal reinforcement at the bottom, Asx (b); the
    /// report readers keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAsxb
    {
    }
}
