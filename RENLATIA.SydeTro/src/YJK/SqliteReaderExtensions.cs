using System;
using System.Data.SQLite;

namespace RENLATIA.Common.SqliteHelper
{
    /// <summary>
    /// Reads of the result database's columns by name, with a default for an empty (NULL) value.
    /// </summary>
    static class SqliteReaderExtensions
    {
        /// <summary>
        /// The int of the named column, or defaultValue where the column holds no value.
        /// </summary>
        public static int GetInt(this SQLiteDataReader reader, string column, int defaultValue = 0)
        {
            object value = reader[column];
            return value == null || value is DBNull ? defaultValue : Convert.ToInt32(value);
        }

        /// <summary>
        /// The value of the named column as T, or T's default where the column holds no value.
        /// </summary>
        public static T Get<T>(this SQLiteDataReader reader, string column)
        {
            object value = reader[column];
            return value == null || value is DBNull ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
