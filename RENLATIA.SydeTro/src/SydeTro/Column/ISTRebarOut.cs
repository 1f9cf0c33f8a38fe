using System.Collections.Generic;

namespace RENLATIA.SydeTro.Column
{
    /// <summary>
    /// A column's rebar output together with the bar entities drawn from it.
    /// </summary>
    public interface ISTRebarOut
    {
        /// <summary>
        /// How the entities are taken: worked out anew, or kept as the baseline.
        /// </summary>
        EntityMode EntityMode { get; set; }

        /// <summary>
        /// The bar entities drawn from the output.
        /// </summary>
        IList<object> EntityCollection { get; }

        /// <summary>
        /// Whether the output is frozen as the baseline of later calculations.
        /// </summary>
        bool IsBaseline { get; set; }
    }

    /// <summary>
    /// How a column's bar entities are taken.
    /// </summary>
    public enum EntityMode
    {
        /// <summary>worked out from the output</summary>
        Normal,
        /// <summary>kept as they were when the column was locked</summary>
        Baseline,
    }
}
