namespace RENLATIA.Rebar.Core.ColumnCapService
{
    /// <summary>
    /// 柱帽配筋服务
    /// </summary>
    public interface IXcColumnCapServiceFactory
    {
    }
}
