using System;

namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// Finds, checks and splices byte sequences (feature codes) inside byte arrays.
    /// </summary>
    public static class ByteTool
    {
        /// <summary>
        /// How a byte of the data is compared with a byte of the sequence.
        /// </summary>
        public enum CheckMode
        {
            /// <summary>the bytes are equal</summary>
            Same
        }

        /// <summary>
        /// The part compared: Count bytes of the sequence from SequenceIndex against the data from
        /// DataIndex.
        /// </summary>
        public struct Range
        {
            public int DataIndex;
            public int SequenceIndex;
            public int Count;

            public Range(int dataIndex, int sequenceIndex, int count)
            {
                DataIndex = dataIndex;
                SequenceIndex = sequenceIndex;
                Count = count;
            }
        }

        /// <summary>
        /// True when the data holds the range of the sequence at the range's place. differs gets
        /// each byte of the sequence with the index of the data byte it is compared to, and tells
        /// whether they differ.
        /// </summary>
        public static bool get_IsHead(byte[] data, byte[] sequence, Func<byte, int, bool> differs, Range range)
        {
            if (data == null || data.Length < range.DataIndex + range.Count)
                return false;
            for (int i = 0; i < range.Count; i++)
            {
                if (differs(sequence[range.SequenceIndex + i], range.DataIndex + i))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The bytes that follow the first occurrence of filter in data at or after start; empty
        /// when filter does not occur.
        /// </summary>
        public static byte[] get_AfterFiltr(byte[] data, byte[] filter, int start, CheckMode mode)
        {
            for (int i = start; i + filter.Length <= data.Length; i++)
            {
                if (get_IsHead(data, filter, (b, index) => !Check(data[index], b, mode), new Range(i, 0, filter.Length)))
                {
                    byte[] after = new byte[data.Length - i - filter.Length];
                    Array.Copy(data, i + filter.Length, after, 0, after.Length);
                    return after;
                }
            }
            return new byte[0];
        }

        /// <summary>
        /// A copy of data with insert put in at index, in place of the removeCount bytes there.
        /// </summary>
        public static byte[] get_Inserted(byte[] insert, byte[] data, int index, int removeCount)
        {
            byte[] result = new byte[data.Length + insert.Length - removeCount];
            Array.Copy(data, 0, result, 0, index);
            Array.Copy(insert, 0, result, index, insert.Length);
            Array.Copy(data, index + removeCount, result, index + insert.Length, data.Length - index - removeCount);
            return result;
        }

        private static bool Check(byte value, byte expected, CheckMode mode)
        {
            return value == expected;
        }
    }
}
