/*
 * Three corner-beam reinforcement styles numbered 1 to 3; zero matches none.
 */
namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 角梁配筋加密类型
    /// </summary>
    public enum CornerBeamPJStyle
    {
        MajorMinorL=1,SingleSpanCornerL=2,BothOverhang=3
    }
}
