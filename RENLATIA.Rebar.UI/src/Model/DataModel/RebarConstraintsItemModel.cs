namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// A bar setting's drawing and the formula it gives.
    /// </summary>
    public class RebarConstraintsItemModel
    {
        /// <summary>
        /// The path of the setting's drawing.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// The bar formula, which the setting's text box shows.
        /// </summary>
        public string ReinforceFormula { get; set; }
    }
}
