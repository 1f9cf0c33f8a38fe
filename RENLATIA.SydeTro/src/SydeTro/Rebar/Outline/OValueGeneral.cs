namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 配筋的通用限值
    /// </summary>
    public static class OValueGeneral
    {
        /// <summary>
        /// 梁面筋的最小配筋率(GB 50010 受拉纵筋 0.2%)：低于此值时面筋取通长筋
        /// </summary>
        public const double BeamTopLevel = 0.002;
    }
}
