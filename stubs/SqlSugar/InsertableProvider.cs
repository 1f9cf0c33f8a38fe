// Stand-in of SqlSugar's insertable (the SqlSugar ORM is not served): writes new rows; a Guid
// key left empty gets a new Guid first, as SqlSugar gives it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class InsertableProvider<T> where T : class, new()
    {
        private readonly EntityTable _table;
        private readonly List<T> _rows;

        internal InsertableProvider(EntityTable table, List<T> rows)
        {
            _table = table;
            _rows = rows;
        }

        /// <summary>Inserts the rows; returns how many were written.</summary>
        public int ExecuteCommand()
        {
            if (_table.Key?.PropertyType == typeof(Guid))
                foreach (var row in _rows.Where(r => (Guid)_table.Key.GetValue(r) == Guid.Empty))
                    _table.Key.SetValue(row, Guid.NewGuid());
            string sql = "INSERT INTO [" + _table.Name + "] (" + string.Join(", ", _table.Columns.Select(c => "[" + c.Name + "]"))
                + ") VALUES (" + string.Join(", ", _table.Columns.Select(c => "?")) + ")";
            return _table.Execute(sql, _rows.Select(r => _table.Columns.Select(c => _table.GetValue(c, r)).ToArray()));
        }
    }
}
