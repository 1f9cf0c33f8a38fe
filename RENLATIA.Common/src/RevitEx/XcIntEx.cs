/*
 * Integer overloads of the millimetre/foot conversions, so callers can write whole-number literals
 * such as 1.MmToFeet(), as XcDetailProfile does.
 */
using Autodesk.Revit.DB;
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// Int 类扩展
    /// </summary>
    public static class XcIntEx
    {
        /// <summary>
        /// 英尺转换为毫米
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FeetToMm(this int value)
        {
            // The int is widened to double before conversion. For example, 2 ft gives 609.6 mm,
            // rounded to 610.
            var ret = UnitUtils.ConvertFromInternalUnits(value, DisplayUnitType.DUT_MILLIMETERS);
            return (int)Math.Round(ret);
        }

        /// <summary>
        /// 毫米转换为英尺
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double MmToFeet(this int value)
        {
            // For example, 1 mm gives about 0.00328 ft.
            return UnitUtils.ConvertToInternalUnits(value, DisplayUnitType.DUT_MILLIMETERS);
        }
    }
}
