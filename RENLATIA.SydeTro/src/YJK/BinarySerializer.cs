using System;
using System.Collections.Generic;
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Reads and writes the little-endian fields of a model file's bytes at absolute offsets.
    /// </summary>
    class BinarySerializer
    {
        public byte[] Data { get; }

        public BinarySerializer(byte[] data)
        {
            Data = data;
        }

        public int ReadInt32(int nPos)
        {
            return BitConverter.ToInt32(Data, nPos);
        }

        public void SetInt32(int nPos, int value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, Data, nPos, sizeof(int));
        }

        public double ReadDouble(int nPos)
        {
            return BitConverter.ToDouble(Data, nPos);
        }

        public void SetDouble(int nPos, double value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, Data, nPos, sizeof(double));
        }

        /// <summary>
        /// The doubles of the nLength bytes at nPos, each as a list entry of one value.
        /// </summary>
        public List<double[]> ReadList1(int nPos, int nLength)
        {
            List<double[]> list = new List<double[]>();
            for (int i = 0; i + sizeof(double) <= nLength; i += sizeof(double))
                list.Add(new[] { ReadDouble(nPos + i) });
            return list;
        }

        /// <summary>
        /// Writes the values of the entries one after another from nPos on.
        /// </summary>
        public void SetList1(int nPos, List<double[]> list)
        {
            foreach (double[] values in list)
            {
                foreach (double value in values)
                {
                    SetDouble(nPos, value);
                    nPos += sizeof(double);
                }
            }
        }

        /// <summary>
        /// The nLength bytes at nPos as text in the system code page, without trailing zeros.
        /// </summary>
        public string ReadString(int nPos, int nLength)
        {
            return Encoding.Default.GetString(Data, nPos, nLength).TrimEnd('\0');
        }

        /// <summary>
        /// Writes value at nPos in the system code page.
        /// </summary>
        public void SetString(int nPos, string value)
        {
            byte[] bytes = Encoding.Default.GetBytes(value ?? string.Empty);
            Array.Copy(bytes, 0, Data, nPos, bytes.Length);
        }
    }
}
