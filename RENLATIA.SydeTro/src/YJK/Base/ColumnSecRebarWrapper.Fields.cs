namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The fields of the record, in the order the constructor reads them.
    /// </summary>
    internal partial class ColumnSecRebarWrapper
    {
        /// <summary>
        /// Number of the entry, the first int field; -1 marks an empty slot.
        /// </summary>
        public int Id => _U1;

        private float _M;
        private int _Comb;
        private int _U1;
        private int _U2;
        private float _b0;
        private float _h0;
        private float _As;
    }
}
