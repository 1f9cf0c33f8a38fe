namespace RENLATIA.XcRevit
{
    /// <summary>
    /// Layout of the parameter report's lines.
    /// </summary>
    static class ParaManager
    {
        /// <summary>
        /// Position of each field in a line of the report, the fields being split at ','. C holds
        /// the parameter's numbered name, S2 its value, each as key=text.
        /// </summary>
        public enum SortingPara
        {
            C,
            S2
        }
    }
}
