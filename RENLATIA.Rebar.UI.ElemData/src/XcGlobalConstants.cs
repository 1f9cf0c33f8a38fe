namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 墙钢筋数据的类别名；每个类别的数据存在表 T_{类别名}Attribute 中（与 T_WallThicknessAttribute 同一命名）
    /// </summary>
    public static class XcGlobalConstants
    {
        /// <summary>
        /// 墙钢筋
        /// </summary>
        public const string StrReinforcedSteel = "ReinforcedSteel";

        /// <summary>
        /// 墙区域钢筋
        /// </summary>
        public const string StrRegionalReinforcement = "RegionalReinforcement";
    }
}
