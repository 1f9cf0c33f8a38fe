namespace RENLATIA.YJK
{
    /// <summary>
    /// The queries of the YJK result database that the row classes read with Parse.
    /// </summary>
    static class YJK_DatabaseProvider
    {
        /// <summary>
        /// 墙肢: the columns WallLeg.Parse reads.
        /// </summary>
        public const string SelectWallLeg = "SELECT ID, SpanID, B, Len, X1, Y1, X2, Y2, Ecc FROM tblWallLeg";

        /// <summary>
        /// 墙梁构件名称: the columns WallReinFlr.Parse reads.
        /// </summary>
        public const string SelectWallDebandTemplate = "SELECT ID, Name, FloorID FROM tblWallDebandTemplate";
    }
}
