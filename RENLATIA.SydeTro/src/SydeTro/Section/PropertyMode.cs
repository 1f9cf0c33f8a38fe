namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面属性的取值类型
    /// </summary>
    public enum PropertyMode
    {
        Double = 0,
    }
}
