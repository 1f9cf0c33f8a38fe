namespace RENLATIA.Rebar.Core.StairService
{
    /// <summary>
    /// 楼梯配筋服务基类
    /// </summary>
    public abstract class XcBaseStairService
    {
    }
}
