namespace RENLATIA.YJK
{
    /// <summary>
    /// The reinforcement result of a continuous beam in the result database.
    /// </summary>
    public class RcCB
    {
    }
}
