/*
 * Adds rebar settings to the partial XcBaseSlab class: per-bar data, calculation and node
 * settings, lap settings, and a flag for modifying rebar.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Model.DataModel;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Model.Slab
{
    public partial class XcBaseSlab : XcBaseElem
    {
        /// <summary>
        /// Starts as an empty list, unlike LapSettings, which stays null until set.
        /// </summary>
        public List<XcBaseSlabRebarData> SingleRebarDatas { get; set; } = new List<XcBaseSlabRebarData>();
        public XcCalPropertySlabModel CalSettings { get; set; }

        public XcNodePropertySlabModel NodeSettings { get; set; }

        public List<XcLapSetting> LapSettings { get; set; }

        public bool BlnModifyRebar { get; set; }
    }
}
