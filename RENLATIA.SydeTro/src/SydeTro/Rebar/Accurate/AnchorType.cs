/*
 * Numbered from 1, so a default-initialised value of 0 matches no member.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    public enum AnchorType
    {
        Hook = 1,
        Direct = 2,
        Roof = 3,
    }
}
