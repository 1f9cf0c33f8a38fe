/*
 * Defines six enum members numbered 0 to 5.
 */
namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// The explicit values fix each member's integer, so stored or cast numbers stay the same even
    /// if members are reordered.
    /// </summary>
    public enum EnumBasementWallType
    {
        A = 0,
        B = 1,
        C = 2,
        D = 3,
        E = 4,
        F = 5
    }
}
