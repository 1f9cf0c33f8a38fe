namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the all bottom longitudinal reinforcement, Asz (b); the report
    /// readers keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAszb
    {
    }
}
