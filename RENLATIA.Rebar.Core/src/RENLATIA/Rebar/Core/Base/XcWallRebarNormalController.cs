namespace RENLATIA.Rebar.Core.Base
{
    /// <summary>
    /// 墙钢筋系统控制方式
    /// </summary>
    public class XcWallRebarNormalController
    {
    }
}
