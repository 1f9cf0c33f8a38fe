namespace RENLATIA.YJK
{
    /// <summary>
    /// The reinforcement result of a wall body in the result database.
    /// </summary>
    public class RcWallBody
    {
    }
}
