namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The fields of the record, in the order the constructor reads them.
    /// </summary>
    internal partial class ColumnChildWrapper
    {
        /// <summary>
        /// Number of the entry, the first int field; -1 marks an empty slot.
        /// </summary>
        public int Id => _U1;

        private int _U1;
        private float _U2;
        private float _U3;
        private float _U4;
        private float _U5;
        private float _U6;
        private float _U7;
        private float _U8;
        private float _U9;
        private float _U10;
        private float _U11;
        private float _U12;
    }
}
