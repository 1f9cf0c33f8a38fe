/*
 * Builds the text of INSERT, UPDATE and SELECT statements from a table name and parameters,
 * without running them. Column names come from the parameter names, and the parameters carry the
 * values when the statement is executed elsewhere; a shared helper adds the WHERE clause.
 */
using System.Data;
using System.Linq;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// SQL语句生成：列名取自参数名（去掉@），值以参数传入
    /// </summary>
    public static class SQL
    {
        /// <summary>
        /// INSERT INTO table (A,B) VALUES (@A,@B)；无参数时返回空串
        /// </summary>
        public static string GenerateBpFiller(string tableName, IDataParameter[] parameters)
        {
            if (parameters == null || parameters.Length == 0)
            {
                return string.Empty;
            }
            // Example: parameters @Name and @Age give INSERT INTO T (Name,Age) VALUES
            // (@Name,@Age).
            string columns = string.Join(",", parameters.Select(p => ColumnName(p)));
            string values = string.Join(",", parameters.Select(p => p.ParameterName));
            return $"INSERT INTO {tableName} ({columns}) VALUES ({values})";
        }

        /// <summary>
        /// UPDATE table SET A=@A,B=@B WHERE ...；withWhere 为 false 时不加条件
        /// </summary>
        public static string GenerateUpdateBpFiller(string tableName, IDataParameter[] parameters, string where, bool withWhere)
        {
            if (parameters == null || parameters.Length == 0)
            {
                return string.Empty;
            }
            // Each parameter becomes Column=@Column, joined by commas; when withWhere is false any
            // where text is dropped and the statement applies to every row.
            string sets = string.Join(",", parameters.Select(p => ColumnName(p) + "=" + p.ParameterName));
            string sql = $"UPDATE {tableName} SET {sets}";
            return withWhere ? sql + Where(where) : sql;
        }

        /// <summary>
        /// SELECT 列 FROM table WHERE ... ORDER BY ...；列为空时取全部列
        /// </summary>
        public static string GenerateBpImpl(string tableName, string[] columns, string[] orderBy, string where)
        {
            // Null or empty columns select all columns, and orderBy entries are joined as given,
            // so each entry may carry ASC or DESC.
            string select = columns == null || columns.Length == 0 ? "*" : string.Join(",", columns);
            string sql = $"SELECT {select} FROM {tableName}" + Where(where);
            if (orderBy != null && orderBy.Length > 0)
            {
                sql += " ORDER BY " + string.Join(",", orderBy);
            }
            return sql;
        }

        private static string ColumnName(IDataParameter parameter)
        {
            // Only leading prefix characters are removed, so "@Id" and ":Id" both map to the
            // column Id.
            return parameter.ParameterName.TrimStart('@', ':', '$');
        }

        private static string Where(string where)
        {
            if (string.IsNullOrWhiteSpace(where))
            {
                return string.Empty;
            }
            where = where.Trim();
            // Text that already starts with "where " is kept as it is, so "Id=1" and "WHERE Id=1"
            // both end as a single WHERE clause with a leading space; blank text adds nothing.
            return where.StartsWith("where ", System.StringComparison.OrdinalIgnoreCase) ? " " + where : " WHERE " + where;
        }
    }
}
