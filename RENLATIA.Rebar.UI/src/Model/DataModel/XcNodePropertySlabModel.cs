namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 节点设置属性——板
    /// </summary>
    public class XcNodePropertySlabModel : XcNodeValueChange
    {
    }
}
