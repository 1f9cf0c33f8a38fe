/*
 * Five node kinds with implicit values 0 to 4, with 未知 last.
 */
namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public enum STTiziNodeType
    {
        梁,
        柱,
        板,
        墙,
        未知
    }
}
