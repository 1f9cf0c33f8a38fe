namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 拉筋设置值类型（设置比较时按类型识别，不比较内容）
    /// </summary>
    public class LaTicSetValType
    {
    }
}
