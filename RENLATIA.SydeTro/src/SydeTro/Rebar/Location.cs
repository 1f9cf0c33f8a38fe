/*
 * Span locations: Start, Center and End are 1 to 3, and All is 4.
 */
namespace RENLATIA.SydeTro.Rebar
{
    public enum Location
    {
        Unknow = 0,
        Start = 1,
        Center = 2,
        End = 3,
        All = 4,
    }
}
