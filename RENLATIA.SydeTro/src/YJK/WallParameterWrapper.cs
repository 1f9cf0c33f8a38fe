namespace RENLATIA.YJK
{
    /// <summary>
    /// The parameter list of a wall placement record, of the given parameter table.
    /// </summary>
    class WallParameterWrapper : ParametersWrapper
    {
        /// <summary>
        /// The table the parameters belong to (YJKUtil.ConstBase).
        /// </summary>
        public int Table { get; }

        public WallParameterWrapper(byte[] data, int nStartPos, YJKVersion version, int nTable)
            : base(data, nStartPos, 0)
        {
            Version = version;
            Table = nTable;
        }
    }
}
