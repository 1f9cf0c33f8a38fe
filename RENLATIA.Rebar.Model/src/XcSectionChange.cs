/*
 * Nine section-change kinds, including InningCenter, three Aligning variants, AligningCorner,
 * Circle, Strange and None.
 */
namespace RENLATIA.Rebar.Model
{
    public enum XcSectionChange
    {
        InningCenter,
        InningNoCenter,
        Aligning1,
        Aligning2,
        Aligning3,
        AligningCorner,
        Circle,
        Strange,
        None
    }
}
