/*
 * Three ways a column stands: vertical, inclined by angle, or inclined by end.
 */
namespace RENLATIA.Rebar.Model.Column
{
    public enum XcColumnStyle
    {
        Vertical,
        InclineByAngle,
        InclineByEnd
    }
}
