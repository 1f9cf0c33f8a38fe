namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the y-side longitudinal reinforcement at the bottom, Asy (b); the
    /// report readers keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAsyb
    {
    }
}
