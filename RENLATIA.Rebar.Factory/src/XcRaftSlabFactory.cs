/*
 * Builds the raft-slab model for a Revit element as an XcStructRaftSlab, chosen inside a loop that
 * keeps a pass counter.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Slab;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 筏板工厂
    /// </summary>
    public class XcRaftSlabFactory : IXcSlabFactory
    {
        public XcBaseSlab Create(Element elem)
        {
            XcBaseSlab baseSlab = null;
            int count = 0;
            // Only the count 0 pass constructs anything. A constructor result is never null, so
            // the loop ends after its first pass.
            while (baseSlab == null)
            {
                if (count == 0)
                {
                    baseSlab = new XcStructRaftSlab(elem); ;
                }
                count++;
            }
            return baseSlab;
        }
    }
}
