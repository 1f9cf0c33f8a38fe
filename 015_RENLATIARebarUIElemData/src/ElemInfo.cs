namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// A simple record holding an element's id, number name, category and cover.
    /// </summary>
    public class ElemInfo
    {
        public int ElemId { get; set; }

        public string NumberName { get; set; }

        public string Category { get; set; }

        public int Cover { get; set; }

        /// <summary>
        /// 工程量汇总：构件数量与构件类型
        /// </summary>
        public string ElemNumber { get; set; }

        public string Name { get; set; }
    }
}
