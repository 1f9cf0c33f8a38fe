using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 梁配筋服务基类
    /// </summary>
    public class XcBeamBaseService
    {
        /// <summary>
        /// 箍筋；基类无梁信息，不生成钢筋
        /// </summary>
        public virtual List<RalvoZaDataForShape> GetStirrupBars()
        {
            return new List<RalvoZaDataForShape>();
        }

        /// <summary>
        /// 构造或抗扭钢筋；基类无梁信息，不生成钢筋
        /// </summary>
        public virtual List<RalvoZaDataForShape> GetStructureOrTorsionRebar()
        {
            return new List<RalvoZaDataForShape>();
        }
    }
}
