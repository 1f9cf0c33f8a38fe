namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// 点击类型的钢筋数据：由用户点选位置布置的钢筋
    /// </summary>
    public class RalvoZaDataForPlacement : RalvoZaDataForCurve
    {
    }
}
