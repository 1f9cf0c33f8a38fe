namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 墙钢筋服务
    /// </summary>
    public interface IXcWallService
    {
    }
}
