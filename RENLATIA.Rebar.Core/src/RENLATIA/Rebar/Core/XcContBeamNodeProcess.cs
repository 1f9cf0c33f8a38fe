/*
 * Node processor tied to one node name and two beams, with the Revit document kept by the base.
 * The class carries the Obsolete attribute, so the compiler warns at every use.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    [Obsolete("以前的,没有使用了")]
    public class XcContBeamNodeProcess : XcNodeProcess
    {
        private readonly string _nodeName;

        public XcContBeamNodeProcess()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// base(doc) stores the document before this constructor body runs.
        /// </summary>
        public XcContBeamNodeProcess(Document doc, string nodeName, XcBaseBeam xcBaseBeam1, XcBaseBeam xcBaseBeam2) 
            : base(doc)
        {
            throw new ApplicationException();
        }

        public override void Process()
        {
            throw new ApplicationException();
        }
    }
}
