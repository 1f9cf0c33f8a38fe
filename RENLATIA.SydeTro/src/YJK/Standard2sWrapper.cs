/*
 * Builds the list of 116-byte Standard2Wrapper records from the shared byte array, taking their
 * count from the main data block.
 */
namespace RENLATIA.YJK
{
    internal class Standard2sWrapper : ElementsWrapper<Standard2Wrapper>
    {
        public override int Size => 116;
        /// <summary>
        /// The count sits at StdFloorPos.Offset; Standard3sWrapper reads its own count from the
        /// next four bytes.
        /// </summary>
        public override int Count => MainDataWrapper.ReadInt(_Data, _nStartPos + Datas.MainData.StdFloorPos.Offset);

        protected override void CreateElements(int nPos, int nCount)
        {
            for (int i = 0; i < nCount; i++)
            {
                // The position advances before each record is created, so the first record starts
                // one Size past nPos. From nPos 1000, records land at 1116, then 1232. A count of
                // zero adds nothing.
                nPos += Size;
                Elements.Add(Create(_Data, nPos, i, nCount));
            }
        }

        protected override Standard2Wrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new Standard2Wrapper(data, nStartPos, nIndex, nCount);
        }
    }

    internal class Standard2Wrapper : RefElementWrapper
    {
        public StringWrapper _str1;
        private new StartPosWrapper _Start;
        public override int Size => 116;
        public int Num => _Start.Integer1;
        public double U1 => _Start.Float1;
        public double U2 => _Start.Float2;
        public double U3 => _Start.Float3;
        public double U4 => _Start.Float4;
        public double U5 => _Start.Float5;
        public double U6 => _Start.Float6;
        public double U7 => _Start.Float7;
        public int U8 => _Start.Integer9;
        public int U9 => _Start.Integer10;
        public double U10 => _Start.Float6;
        public int U11 => _Start.Integer12;
        public int U12 => _Start.Integer13;

        public Standard2Wrapper(byte[] data, int nStartPos, int nIndex, int nCount) : base(data, nStartPos, nIndex, nCount)
        {
            // The start block begins four bytes into the record and is always read with the
            // YJK2021 layout, whatever the document's version. This field hides the base class's
            // _Start.
            _Start = new StartPosWrapper(data, nStartPos + 4, YJKVersion.YJK2021);
            // A 16-byte string at offset 88, ending at byte 104 of the 116-byte record.
            _str1 = new StringWrapper(data, nStartPos + 88, 16);
        }

        public override string ToString()
        {
            return $"Standard2Wrapper.Num={Num}";
        }
    }
}
