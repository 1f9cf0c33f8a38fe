/*
 * Defines three enum members numbered 0 to 2.
 */
namespace RENLATIA.Rebar.UI.ElemData.Model.HorseSettings
{
    public enum HorseRebarType
    {
        I = 0,
        II = 1,
        III = 2
    }
}
