namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The fields of the record, in the order the constructor reads them.
    /// </summary>
    internal partial class ColumnNodeSignWrapper
    {
        private int _StartPos;
        private YJKBaseVersion _Version;
        private int _Num;
        private int _nCount;
    }
}
