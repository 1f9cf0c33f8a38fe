/*
 * Start side for laying out bars; Left is the default zero.
 */
namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 纵筋排布的起始方向
    /// </summary>
    public enum Direction
    {
        Left = 0,
        Right = 1,
    }
}
