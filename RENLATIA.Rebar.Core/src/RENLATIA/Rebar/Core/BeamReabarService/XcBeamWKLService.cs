/*
 * Produces the rebar list for a roof frame beam by reusing the general beam service instead of
 * computing a layout of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    public class XcBeamWKLService : XcBeamBaseService
    {
        private readonly XcBeamWML _xcBeamWML;

        /// <summary>
        /// 为给出的屋面框架梁配筋（_xcBeamWML 为它的屋面梁模型，其他模型时为 null）
        /// </summary>
        public XcBeamWKLService(XcBaseBeam beam) : base(beam)
        {
            _xcBeamWML = beam as XcBeamWML;
        }

        /// <summary>
        /// 屋面框架梁的钢筋：与框架梁相同的上部、下部纵筋，腰筋与箍筋
        /// </summary>
        public List<XcBaseRebarData> ProcessebarRules()
        {
            // Delegates to XcBeamXLService on the same beam, then Cast retypes each result element
            // as XcBaseRebarData.
            return new XcBeamXLService(_beam).ProcessebarRules().Cast<XcBaseRebarData>().ToList();
        }
    }
}
