using System;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    public class XcBeamWKLService : XcBeamBaseService
    {
        private readonly XcBeamWML _xcBeamWML;

        /// <summary>
        /// Always throws ApplicationException, so no bar data comes back for this beam.
        /// </summary>
        public List<XcBaseRebarData> ProcessebarRules()
        {
            throw new System.ApplicationException();
        }
    }
}
