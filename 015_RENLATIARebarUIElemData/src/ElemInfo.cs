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
    }
}
