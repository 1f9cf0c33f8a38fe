namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// One section of a top-bar order row: its place along the beam and its order there.
    /// </summary>
    public class UpSortCutingSetting
    {
        /// <summary>
        /// The section's place along the beam, from 1.
        /// </summary>
        public int SectionPosition { get; set; }
        /// <summary>
        /// The bar's order in this section.
        /// </summary>
        public int SectionOrder { get; set; }
    }
}
