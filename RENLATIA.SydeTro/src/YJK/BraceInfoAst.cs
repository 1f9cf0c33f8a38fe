namespace RENLATIA.YJK
{
    /// <summary>
    /// The brace check entry for the top longitudinal reinforcement area As (t); the report readers
    /// keep it whole, reading no field of it.
    /// </summary>
    class BraceInfoAst
    {
    }
}
