namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the bottom longitudinal reinforcement area As (b); the report
    /// readers keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAsb
    {
    }
}
