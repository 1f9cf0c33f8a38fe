namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 钢筋类别：D1 一级(HPB)，D2 二级(HRB335)，D3 三级(HRB400)，D4 四级(HRB500)
    /// </summary>
    public enum RCSType
    {
        D1 = 1,
        D2 = 2,
        D3 = 3,
        D4 = 4,
    }
}
