/*
 * Wall node rule derived from XcWallNodeBase that overrides the single shape data Execute and
 * keeps two string fields.
 */
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Wall;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Utilitys;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Core;

namespace RENLATIA.Rebar.Core.Wall
{
    public class XcJLQYKJZQPYC_Node3 : XcWallNodeBase
    {
        private string _wt;

        private string _wla;

        /// <summary>
        /// Passes nodeInfo and at unchanged to the base constructor, with no setup of its own.
        /// </summary>
        public XcJLQYKJZQPYC_Node3(XcNodeInfo nodeInfo, int at) : base(nodeInfo, at)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            throw new System.ApplicationException();
        }

    }
}
