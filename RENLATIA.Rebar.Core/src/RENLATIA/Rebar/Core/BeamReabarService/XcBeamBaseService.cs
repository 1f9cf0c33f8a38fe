/*
 * Base for beam bar services: it keeps the beam it was built for, and its stirrup and structural
 * bar lists stay empty until a derived service overrides them.
 */
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 梁配筋服务基类
    /// </summary>
    public class XcBeamBaseService
    {
        /// <summary>
        /// 配筋的梁；无参构造时为 null
        /// </summary>
        protected readonly XcBaseBeam _beam;

        /// <summary>
        /// Leaves _beam null; being readonly, it can only be set in a constructor.
        /// </summary>
        public XcBeamBaseService()
        {
        }

        /// <summary>
        /// 为给出的梁配筋
        /// </summary>
        public XcBeamBaseService(XcBaseBeam beam)
        {
            _beam = beam;
        }

        /// <summary>
        /// 箍筋；基类不生成钢筋
        /// </summary>
        public virtual List<RalvoZaDataForShape> GetStirrupBars()
        {
            // A fresh list on each call, so a caller may add to it freely.
            return new List<RalvoZaDataForShape>();
        }

        /// <summary>
        /// 构造或抗扭钢筋；基类不生成钢筋
        /// </summary>
        public virtual List<RalvoZaDataForShape> GetStructureOrTorsionRebar()
        {
            return new List<RalvoZaDataForShape>();
        }
    }
}
