/*
 * Creates slab rebar services: Instance wraps the given slab in a normal service.
 */
using RENLATIA.Rebar.Model.Slab;

namespace RENLATIA.Rebar.Core.SlabService
{
    /// <summary>
    /// 板钢筋服务的工厂
    /// </summary>
    public class XcSlabRebarServiceFactory
    {
        /// <summary>
        /// 板的钢筋服务：按板的上部、下部双向钢筋文字布筋
        /// </summary>
        public static XcSlabRebarNormalService Instance(XcBaseSlab slab)
        {
            // A new service is built on every call and never reused.
            return new XcSlabRebarNormalService(slab);
        }
    }
}
