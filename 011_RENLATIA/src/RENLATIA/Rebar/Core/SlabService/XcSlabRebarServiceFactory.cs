namespace RENLATIA.Rebar.Core.SlabService
{
    /// <summary>
    /// Declares no members, so instances hold no state and expose only what object provides.
    /// </summary>
    public class XcSlabRebarServiceFactory
    {
    }
}
