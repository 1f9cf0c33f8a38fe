/*
 * Clockwise or counterclockwise direction, with None as the first, default value.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    public enum XcClockDirection
    {
        None,

        Clockwise,

        Counterclockwise
    }
}
