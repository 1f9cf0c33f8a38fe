// Part of the replacement of the SqlSugar ORM (not served): maps an entity class to its SQLite
// table (named after the class, one column for each public property of a plain type, the
// property "Id" as key; a property marked SugarColumn IsJson as JSON text), makes the table on
// first use and reads, writes and deletes rows.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace SqlSugar
{
    /// <summary>
    /// Maps an entity class to a SQLite table for the provider classes: Open returns an open
    /// connection after creating the table if it is absent, ReadAll fills new objects by matching
    /// column names, and Execute runs one statement for each value set in a single transaction,
    /// converting values through ToDb.
    /// </summary>
    internal class EntityTable
    {
        public string Name { get; }
        public List<PropertyInfo> Columns { get; }
        public PropertyInfo Key { get; }
        private readonly string _connectionString;

        public EntityTable(Type type, string connectionString)
        {
            Name = type.Name;
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && (IsPlain(p.PropertyType) || IsJson(p)))
                .ToList();
            // The key is found by the property name Id alone, whereas SqlSugar takes it from a
            // SugarColumn IsPrimaryKey attribute.
            Key = Columns.FirstOrDefault(p => p.Name == "Id");
            _connectionString = connectionString;
        }

        private static bool IsPlain(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Guid)
                || t == typeof(decimal) || t == typeof(DateTime);
        }

        private static bool IsJson(PropertyInfo p) => p.GetCustomAttribute<SugarColumn>()?.IsJson == true;

        /// <summary>The value the column keeps for the row: the property's value, as JSON text for a JSON column.</summary>
        public object GetValue(PropertyInfo column, object row)
        {
            var value = column.GetValue(row);
            return IsJson(column) && value != null ? JsonConvert.SerializeObject(value) : value;
        }

        private static string SqlType(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(float) || t == typeof(double) || t == typeof(decimal)) return "REAL";
            if (t.IsPrimitive || t.IsEnum) return "INTEGER";
            return "TEXT";
        }

        /// <summary>Opens a connection, making the table first when this database lacks it.</summary>
        public SQLiteConnection Open()
        {
            var conn = new SQLiteConnection(_connectionString);
            conn.Open();
            var cols = Columns.Select(c => "[" + c.Name + "] " + SqlType(c.PropertyType) + (c == Key ? " PRIMARY KEY" : ""));
            // Every open creates a missing table, which SqlSugar does not do by itself; there,
            // tables must already exist or be made through CodeFirst.
            using (var cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS [" + Name + "] (" + string.Join(", ", cols) + ")", conn))
                cmd.ExecuteNonQuery();
            return conn;
        }

        public static object ToDb(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                case Guid g: return g.ToString();
                case bool b: return b ? 1 : 0;
                case DateTime d: return d.ToString("o", CultureInfo.InvariantCulture);
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                default: return value;
            }
        }

        public static object FromDb(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && t == type ? Activator.CreateInstance(type) : null;
            if (t == typeof(Guid)) return Guid.Parse(value.ToString());
            if (t == typeof(DateTime)) return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (t == typeof(bool)) return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        public List<T> ReadAll<T>() where T : new()
        {
            var rows = new List<T>();
            using (var conn = Open())
            using (var cmd = new SQLiteCommand("SELECT * FROM [" + Name + "]", conn))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var col = Columns.FirstOrDefault(c => c.Name == reader.GetName(i));
                        var value = reader.GetValue(i);
                        if (col != null && IsJson(col))
                            col.SetValue(row, value is DBNull ? null : JsonConvert.DeserializeObject(value.ToString(), col.PropertyType));
                        else
                            col?.SetValue(row, FromDb(value, col.PropertyType));
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>Runs one statement for each set of values, in one transaction; returns the rows changed.</summary>
        public int Execute(string sql, IEnumerable<object[]> valueSets)
        {
            int count = 0;
            using (var conn = Open())
            using (var tran = conn.BeginTransaction())
            {
                foreach (var values in valueSets)
                {
                    using (var cmd = new SQLiteCommand(sql, conn, tran))
                    {
                        foreach (var v in values)
                            cmd.Parameters.Add(new SQLiteParameter { Value = ToDb(v) });
                        count += cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
            return count;
        }

        public PropertyInfo RequireKey()
        {
            if (Key == null)
                throw new InvalidOperationException("The entity " + Name + " has no Id property to update or delete by.");
            return Key;
        }
    }
}
