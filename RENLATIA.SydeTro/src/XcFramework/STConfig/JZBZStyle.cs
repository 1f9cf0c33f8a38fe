/*
 * Two annotation styles, numbered 1 and 2; zero matches no member.
 */
namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 角梁的标注样式
    /// </summary>
    public enum JZBZStyle
    {
        ThreeLines=1,FourLines=2
    }
}
