/*
 * Converts property values between metres and the internal unit by a factor of 100, through one
 * shared instance. ConvertToRENLATIA multiplies Meter values and ConvertFromRENLATIA divides them.
 * Values in any other unit are returned unchanged.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Factory
{
    public class DefaultDataConvertInterface : IDataConvertInterface
    {
        /// <summary>
        /// 单例调用
        /// </summary>
        public static readonly IDataConvertInterface Instance = new DefaultDataConvertInterface();

        public object ConvertToRENLATIA(object obj, PropertyUnit unit)
        {
            if (unit == PropertyUnit.Meter)
            {
                // A Meter value must be a boxed double, or the cast throws. For example, 2.5
                // becomes 250.
                var tmp = (double)obj;
                return tmp * 100;
            }
            return obj;
        }

        public object ConvertFromRENLATIA(object obj, PropertyUnit unit)
        {
            if (unit == PropertyUnit.Meter)
            {
                // This is the inverse of ConvertToRENLATIA: 250 becomes 2.5.
                var tmp = (double)obj;
                return tmp / 100;
            }
            return obj;
        }
    }
}
