namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 计算设置属性——梁
    /// </summary>
    public class XcCalPropertyBeamModel : XcCalValueChange
    {
    }
}
