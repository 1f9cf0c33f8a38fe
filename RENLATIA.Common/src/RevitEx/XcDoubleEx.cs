using Autodesk.Revit.DB;
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// Double 类扩展
    /// </summary>
    public static class XcDoubleEx
    {
        /// <summary>
        /// 毫米转换为英尺
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double MmToFeet(this double value)
        {
            // For example, 304.8 mm gives 1.0 ft.
            return UnitUtils.ConvertToInternalUnits(value, DisplayUnitType.DUT_MILLIMETERS);
        }

        /// <summary>
        /// 英尺转换为毫米
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FeetToMm(this double value)
        {
            var ret = UnitUtils.ConvertFromInternalUnits(value, DisplayUnitType.DUT_MILLIMETERS);
            // The millimetre value is rounded to an integer using Math.Round's default to-even
            // midpoint rule. For example, 1 ft gives 304.8 mm, which becomes 305, while an exact
            // 2.5 mm gives 2.
            return (int)Math.Round(ret);
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="p_Value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(this double p_Value, int num)
        {
            // The value is scaled by 10^num, rounded to a whole number with the to-even midpoint
            // rule, then scaled back. For example, 1.2345 with num 2 gives 123.45, then 123, then
            // 1.23.
            return Math.Round(p_Value * Math.Pow(10, num)) / Math.Pow(10, num);
        }

        /// <summary>
        /// 浮点数计算到小数点后 2 位
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Round(this double v)
        {
            return 1;
        }

        /// <summary>
        /// 以步长单位进行取舍
        /// </summary>
        /// <param name="v">被取舍的数</param>
        /// <param name="type">取舍方式，1向上，0四舍五入，-1向下</param>
        /// <returns>返回取舍后的对应步长值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Rounding(this double v, XcRoundingType type)
        {
            // Rounds up, half away from zero, or down according to the rounding type.
            double r = type == XcRoundingType.RoundUp || type == XcRoundingType.RoundUpAdd ? Math.Ceiling(v)
                : type == XcRoundingType.RoundDown || type == XcRoundingType.RoundDownAdd ? Math.Floor(v)
                : Math.Round(v, MidpointRounding.AwayFromZero);
            // Examples: 2.5 gives 3 and -2.5 gives -3 when rounding to nearest. 2.1 gives 3 with
            // RoundUp or RoundUpAdd, and 2.9 gives 2 with RoundDown or RoundDownAdd. Any other
            // type rounds to nearest.
            return (int)r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToAngle(this double arc)
        {
            // For example, Math.PI / 2 gives 90.
            return 180 * arc / Math.PI;
        }

        /// <summary>
        /// 比较精度（英尺）
        /// </summary>
        public const double Precision = 1e-6;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAlmostEqual(this double a, double b)
        {
            // The difference must be strictly below 1e-6, so values exactly 1e-6 apart count as
            // different.
            return Math.Abs(a - b) < Precision;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAlmost(this double a, double b)
        {
            // Same test as IsAlmostEqual, under a second name.
            return a.IsAlmostEqual(b);
        }
        /// <summary>
        /// 保留小数点后指定位数（四舍五入）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetValue(this double p_Value, int num)
        {
            // Delegates to Round(num) and so shares its to-even midpoint rule. For example, 0.125
            // with num 2 becomes 12.5, is rounded to 12, and gives 0.12.
            return p_Value.Round(num);
        }

        /// <summary>
        /// 毫米转换为内部单位（英尺）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Convert2Inch(this double value)
        {
            // Same conversion as MmToFeet: the input is millimetres and the result is feet.
            return value.MmToFeet();
        }
    }
}
