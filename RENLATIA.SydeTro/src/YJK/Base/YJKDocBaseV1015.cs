namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// A YJK foundation model file of the 1.0.15 layout: the column records its factories add.
    /// </summary>
    class YJKDocBaseV1015 : YJKDocBase
    {
        public ColumnPositionWrapper ColumnPosition { get; set; }
        public ColumnSectionWrapper ColumnSections { get; set; }
        public ColumnNodeSignWrapper ColumnNodeSigns { get; set; }
        public ColumnPierDefineWrapper ColumnPierDefine { get; set; }

        public YJKDocBaseV1015(string strFile) : base(strFile)
        {
        }

        public YJKDocBaseV1015(byte[] data) : base(data)
        {
        }
    }
}
