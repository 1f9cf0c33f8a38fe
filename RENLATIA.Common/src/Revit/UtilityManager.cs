/*
 * Gives the millimetre-to-foot conversion as a plain static call.
 */
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 单位换算
    /// </summary>
    public static class UtilityManager
    {
        public static double MMToFeet(double value)
        {
            // Delegates to MmToFeet, so both give the same result.
            return value.MmToFeet();
        }
    }
}
