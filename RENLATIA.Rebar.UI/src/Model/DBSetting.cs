using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Lookup keys and sample values of the settings window, cached from the settings database
    /// (the window re-reads them when a grade changes).
    /// </summary>
    public static class DBSetting
    {
        /// <summary>
        /// Keys of the calculation (hook and anchorage), node and lap tables, built from the
        /// grades ("bar-concrete-seismic", or with commas for the lap table).
        /// </summary>
        public static Dictionary<string, string> calDBSetting_HandS = new Dictionary<string, string>();

        public static Dictionary<string, string> calDBSetting_HS = new Dictionary<string, string>();

        public static Dictionary<string, string> calDBSetting_Lap = new Dictionary<string, string>();

        /// <summary>
        /// The choices of each lap-setting cell, by cell name ("HAN1", "SVS3", ...).
        /// </summary>
        public static Dictionary<string, List<XcLapAnalysis>> dg_lap_Source = new Dictionary<string, List<XcLapAnalysis>>();

        /// <summary>
        /// Sample values by setting name, read from index 1: horizontal and vertical anchorages
        /// and splices.
        /// </summary>
        public static Dictionary<string, string[]> SourceHorizontalAnchors = new Dictionary<string, string[]>();

        public static Dictionary<string, string[]> SourceHAnchor = new Dictionary<string, string[]>();

        public static Dictionary<string, string[]> SourceHSS = new Dictionary<string, string[]>();

        public static Dictionary<string, string[]> SourceVerticalAnchors = new Dictionary<string, string[]>();

        public static Dictionary<string, string[]> SourceVAN = new Dictionary<string, string[]>();

        public static Dictionary<string, string[]> SourceVSS = new Dictionary<string, string[]>();
    }
}
