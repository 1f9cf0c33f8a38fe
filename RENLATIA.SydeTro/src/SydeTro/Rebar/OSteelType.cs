namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// 由文字创建纵筋时的钢筋用途：Main 受力纵筋；WaistBar 腰筋(构造腰筋 G)
    /// </summary>
    public enum OSteelType
    {
        Main = 0,
        WaistBar = 1,
    }
}
