/*
 * Reads a SQLite row's column by index and turns NULL into a default: 0, null or an empty string.
 * Each value goes through Convert rather than a cast, so a long or text column is converted, and
 * text that is not a number throws.
 */
using System;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Reads of the result database's columns that take an empty (NULL) value as the default.
    /// </summary>
    static class SQLiteDataReaderExtensions
    {
        public static int GetSafeInt32(this SQLiteDataReader reader, int nIndex)
        {
            return reader.IsDBNull(nIndex) ? 0 : Convert.ToInt32(reader.GetValue(nIndex));
        }

        public static int? GetNullableInt32(this SQLiteDataReader reader, int nIndex)
        {
            // Unlike GetSafeInt32, this keeps NULL apart from a stored 0.
            return reader.IsDBNull(nIndex) ? (int?)null : Convert.ToInt32(reader.GetValue(nIndex));
        }

        public static double GetSafeDouble(this SQLiteDataReader reader, int nIndex)
        {
            return reader.IsDBNull(nIndex) ? 0 : Convert.ToDouble(reader.GetValue(nIndex));
        }

        public static string GetSafeString(this SQLiteDataReader reader, int nIndex)
        {
            return reader.IsDBNull(nIndex) ? string.Empty : Convert.ToString(reader.GetValue(nIndex));
        }
    }
}
