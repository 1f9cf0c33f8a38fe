/*
 * Numbered from 1, so a default value of 0 names no member.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    public enum LapType
    {
        Connect = 1,
        Weld = 2,
        Binding = 3,
        Sleeve = 4,
    }
}
