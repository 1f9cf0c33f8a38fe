namespace RENLATIA.YJK
{
    /// <summary>
    /// The storey a wall record of the result database lies on.
    /// </summary>
    public class WallFloor
    {
    }
}
