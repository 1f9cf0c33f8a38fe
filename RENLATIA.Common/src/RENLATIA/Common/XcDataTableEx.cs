/*
 * Tests query results for emptiness and maps rows onto objects by matching column names to
 * property names, with a few small string helpers. ToModel and ToList on a table both go through
 * the row version of ToModel, so one row and many rows follow the same conversion rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RENLATIA.Common
{
    /// <summary>
    /// 查询结果的判断与转换
    /// </summary>
    public static class XcDataTableEx
    {
        /// <summary>
        /// 没有表或表中没有行
        /// </summary>
        public static bool IsEmptyTable(this DataTable table)
        {
            return table == null || table.Rows.Count == 0;
        }

        public static bool IsEmpty(this DataTable table)
        {
            return table.IsEmptyTable();
        }

        /// <summary>
        /// 第一行按列名写入模型的同名属性
        /// </summary>
        public static T ToModel<T>(this DataTable table) where T : new()
        {
            // Only the first row is mapped; an empty or missing table gives default(T), which is
            // null for classes.
            return table.IsEmptyTable() ? default(T) : table.Rows[0].ToModel<T>();
        }

        /// <summary>
        /// 每行一个模型
        /// </summary>
        public static List<T> ToList<T>(this DataTable table) where T : new()
        {
            // An empty or missing table gives an empty list, never null.
            return table.IsEmptyTable() ? new List<T>() : table.Rows.Cast<DataRow>().Select(row => row.ToModel<T>()).ToList();
        }

        public static T ToModel<T>(this DataRow row) where T : new()
        {
            T model = new T();
            foreach (DataColumn column in row.Table.Columns)
            {
                var property = typeof(T).GetProperty(column.ColumnName);
                object value = row[column];
                // Columns without a writable property of the same name, and NULL values, are
                // skipped, so those properties keep what new T() gave them.
                if (property == null || !property.CanWrite || value is DBNull)
                {
                    continue;
                }
                // A Nullable property such as int? is filled through its underlying type int.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // A value that is neither already of the property type nor convertible to it is
                // left out instead of failing.
                if (!type.IsInstanceOfType(value) && !typeof(IConvertible).IsAssignableFrom(type))
                {
                    continue;
                }
                // Enums are parsed from the value's text, so both 2 and the member name work;
                // other types are set as they are or through Convert.ChangeType, e.g. a long 5
                // from SQLite into an int property, and text that cannot be converted throws.
                property.SetValue(model, type.IsEnum ? System.Enum.Parse(type, value + "") : (type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type)), null);
            }
            return model;
        }

        /// <summary>
        /// 以分隔符连接
        /// </summary>
        public static string ToStrings(this IEnumerable<string> values, string separator)
        {
            return string.Join(separator, values);
        }

        /// <summary>
        /// 空值为空字符串
        /// </summary>
        public static string ToString1(this object value)
        {
            return value.ToStr();
        }

        public static bool IsNullOrWhiteSpace(this string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}
