namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// 方柱或者一字柱表格信息
    /// </summary>
    public class XcColumnTableInfo: XcBaseRebarTableInfo
    {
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
