namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the all top longitudinal reinforcement, Asz (t); the report
    /// readers keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAszt
    {
    }
}
