namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// 方柱或者一字柱表格信息
    /// </summary>
    public class XcColumnTableInfo: XcBaseRebarTableInfo
    {
        public XcColumnTableInfo()
        {
        }

        /// <summary>
        /// 由配筋表的一行（列见 XcExcelHelper.ColumnNames）创建
        /// </summary>
        public XcColumnTableInfo(System.Data.DataRow row)
        {
            Name = row[0] as string;
            Level = row[1] as string;
            BAndH = row[2] as string;
            All = row[3] as string;
            Horns = row[4] as string;
            BSide = row[5] as string;
            HSide = row[6] as string;
            StirrupsType = row[8] as string;
            Stirrups = row[9] as string;
        }

        /// <summary>
        /// 角筋
        /// </summary>
        public string Horns { get; set; }

        /// <summary>
        /// Like every field in this class, this is raw table text. Nothing here parses or checks
        /// it.
        /// </summary>
        public string BSide { get; set; }

        public string HSide { get; set; }

        /// <summary>
        /// 全部的
        /// </summary>
        public string All { get; set; }

        /// <summary>
        /// 均布箍筋
        /// </summary>
        public string Stirrups { get; set; }

        /// <summary>
        /// 箍筋类型
        /// </summary>
        public string StirrupsType { get; set; }

        /// <summary>
        /// BxH
        /// </summary>
        public string BAndH { get; set; }

        /// <summary>
        /// B1
        /// </summary>
        public string B1 { get; set; }

        /// <summary>
        /// B2
        /// </summary>
        public string B2 { get; set; }

        /// <summary>
        /// H1
        /// </summary>
        public string H1 { get; set; }

        /// <summary>
        /// H2
        /// </summary>
        public string H2 { get; set; }
    }

}
