namespace RENLATIA.YJK
{
    /// <summary>
    /// The column check entry for the all bottom longitudinal reinforcement, Asz (b); the report
    /// readers keep it whole, reading no field of it.
    /// </summary>
    class ColumnInfoAszb
    {
    }
}
