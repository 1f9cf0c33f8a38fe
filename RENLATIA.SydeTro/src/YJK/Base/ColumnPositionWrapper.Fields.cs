namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The fields of the record, in the order the constructor reads them.
    /// </summary>
    internal partial class ColumnPositionWrapper
    {
        private int _Num;
        private int _MessageStart;
        private int _U1;
        private int _U2;
        private int _U3;
        private int _SectionNum;
        private int _SectionId;
        private int _U4;
        private int _ColumnPierNum;
        private int _ColumnPierId;
        private int _U5;
        private int _NodeNext;
        private int _NodeLast;
        private float _PierOffsetX;
        private float _PierOffsetY;
        private double _U6;
    }
}
