/*
 * Holds two settable strings, one for storey and one for rebar storey.
 */
namespace RENLATIA.SydeTro.Rebar
{
    public interface ICombinCache
    {
        string CombinToInStorey { get; set; }
        string CombinToInRebarStorey { get; set; }
    }
}
