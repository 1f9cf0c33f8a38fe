using System;
using System.Text;

namespace RENLATIA.YJK
{
    partial class BinServer
    {
        /// <summary>
        /// Always reads exactly 4 bytes little-endian per BitConverter on Windows; len is ignored.
        /// </summary>
        public static int ToInt(byte[] data, int start, int len = 4)
        {
            // The range check always uses 4, not len, so a short len never narrows it.
            if (data.Length < start + 4)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            return BitConverter.ToInt32(data, start);
        }

        /// <summary>
        /// 将正值变为负数，
        /// </summary>
        /// <param name="data"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static int ToNInt(byte[] data, int start, int len = 4)
        {
            // Forces a non-positive result: 5 and -5 both give -5. int.MinValue makes Math.Abs
            // throw OverflowException.
            return -Math.Abs(ToInt(data, start, len));
        }

        /// <summary>
        /// 转为字节数组
        /// </summary>
        /// <param name="nValue"></param>
        public static byte[] ToByte(int nValue)
        {
            return BitConverter.GetBytes(nValue);
        }

        /// <summary>
        /// 转为字节数组
        /// </summary>
        /// <param name="value"></param>
        public static byte[] ToByte(float value)
        {
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// 写入值
        /// </summary>
        /// <param name="nValue"></param>
        /// <param name="data"></param>
        /// <param name="start"></param>
        public static void Write(int nValue, byte[] data, int start)
        {
            Array.Copy(ToByte(nValue), 0, data, start, 4);
        }

        /// <summary>
        /// 写入值
        /// </summary>
        /// <param name="fValue"></param>
        /// <param name="data"></param>
        /// <param name="start"></param>
        public static void Write(float fValue, byte[] data, int start)
        {
            Array.Copy(ToByte(fValue), 0, data, start, 4);
        }

        /// <summary>
        /// 写入值
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="data"></param>
        /// <param name="start"></param>
        public static void Write(double dValue, byte[] data, int start)
        {
            // Narrows to float so the slot stays 4 bytes; precision beyond about 7 digits is lost,
            // e.g. 0.1 is stored as 0.100000001.
            Array.Copy(ToByte((float)dValue), 0, data, start, 4);
        }

        /// <summary>
        /// 写入2位短整型的值
        /// </summary>
        /// <param name="nValue"></param>
        /// <param name="data"></param>
        /// <param name="start"></param>
        public static void Write(short nValue, byte[] data, int start)
        {
            // Writes 2 bytes, so the caller must advance by 2, not 4.
            Array.Copy(BitConverter.GetBytes(nValue), 0, data, start, 2);
        }

        /// <summary>
        /// 写入数组数据
        /// </summary>
        /// <param name="srcData"></param>
        /// <param name="data"></param>
        /// <param name="start"></param>
        public static void Write(byte[] srcData, byte[] data, int start)
        {
            // Copies the whole source; Array.Copy throws if it overruns the target.
            Array.Copy(srcData, 0, data, start, srcData.Length);
        }
    }
}
