namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 计算设置属性——板
    /// </summary>
    public class XcCalPropertySlabModel : XcCalValueChange
    {
    }
}
