namespace RENLATIA.YJK
{
    /// <summary>
    /// The reinforcement result of a wall beam (coupling beam) in the result database.
    /// </summary>
    public class RcWallBeam
    {
    }
}
