using System;
using System.Collections;
using System.Linq;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Text of raw values for the records' descriptions.
    /// </summary>
    static class DataUtility
    {
        /// <summary>
        /// nLength bytes from nStart on as hex pairs.
        /// </summary>
        public static string ByteArrayToString(byte[] data, int nStart, int nLength)
        {
            return BitConverter.ToString(data, nStart, nLength);
        }

        /// <summary>
        /// The values, comma separated.
        /// </summary>
        public static string ArrayToString(IEnumerable values)
        {
            return string.Join(",", values.Cast<object>());
        }
    }
}
