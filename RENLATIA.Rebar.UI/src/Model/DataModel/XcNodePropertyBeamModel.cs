namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 节点设置属性——梁
    /// </summary>
    public class XcNodePropertyBeamModel : XcNodeValueChange
    {
    }
}
