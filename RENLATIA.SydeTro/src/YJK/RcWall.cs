namespace RENLATIA.YJK
{
    /// <summary>
    /// A wall of the YJK model, matched as a beam is.
    /// </summary>
    public class RcWall : RcBeam
    {
    }
}
