/*
 * Declares a public class with no members and no base type.
 */
namespace RENLATIA.Rebar.Core.Slab.板马凳筋布置方式
{
    public class XcSlabStoolRebarNode
    {
    }
}
