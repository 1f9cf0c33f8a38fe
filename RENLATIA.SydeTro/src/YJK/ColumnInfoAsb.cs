namespace RENLATIA.YJK
{
    /// <summary>
    /// The column check entry for the bottom longitudinal reinforcement area As (b); the report
    /// readers keep it whole, reading no field of it.
    /// </summary>
    class ColumnInfoAsb
    {
    }
}
