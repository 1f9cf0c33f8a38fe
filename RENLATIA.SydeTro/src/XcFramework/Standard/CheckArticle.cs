/*
 * Check items grouped by hundreds: 100s for beams, 200s for floors.
 */
namespace RENLATIA.XcFramework.Standard
{
    public enum CheckArticle
    {
        None=0,
        Beam_Crack=100,
        Beam_Deflection=101,

        Floor_Crack=200,
        Floor_Deflection=201,
    }
}
