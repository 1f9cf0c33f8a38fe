namespace RENLATIA.YJK
{
    /// <summary>
    /// Wraps one fixed-size 88-byte space-load record; fields are read on demand from the shared
    /// buffer, so the buffer must outlive this wrapper.
    /// </summary>
    internal class SpaceLoadWrapper : ElementWrapper
    {
        private StartPosWrapper _Start;

        public override int Size => 88;
        public int Num => _Start.Integer1;
        public int MessageStart => _Start.Integer2;
        public int Id => _Start.Integer3;
        public Type1 工况 => (Type1)_Start.Integer4;
        /// <summary>
        /// Reads the load value as a double at byte offset 16 of the record, alongside the integer
        /// fields; it fills the slots Integer5 and Integer6.
        /// </summary>
        public double 荷载值 => MainDataWrapper.BytesToDouble(_Start.Bytes, 16);
        public Type2 导荷方式 => (Type2)_Start.Integer7;

        public SpaceLoadWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version, null, null)
        {
            _Start = new StartPosWrapper(data, nStartPos, version);
        }

        public override string ToString()
        {
            return $"SpaceLoadWrapper.Num={Num}";
        }

        /// <summary>
        /// The cast from the raw integer is unchecked, so a value outside these members still
        /// yields a Type1 with no name.
        /// </summary>
        internal enum Type1
        {
            恒载,
            活载,
            正x风,
            负x风,
            正y风,
            负y风,
            自重,
        }

        internal enum Type2
        {
            投影面,
            法线
        }
    }
}
