namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 纵筋的用途：Normal 普通纵筋(计入配筋面积)；EndT 端部附加筋(按左端伸出长度排在前面)
    /// </summary>
    public enum BarType
    {
        Normal = 0,
        EndT = 1,
    }
}
