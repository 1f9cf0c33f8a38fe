// Stand-in of SqlSugar's deleteable (the SqlSugar ORM is not served): deletes the given rows by
// their Id, or the rows that Where holds for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class DeleteableProvider<T> where T : class, new()
    {
        private readonly EntityTable _table;
        private readonly List<T> _rows;
        private readonly List<Func<T, bool>> _conditions = new List<Func<T, bool>>();

        internal DeleteableProvider(EntityTable table, List<T> rows)
        {
            _table = table;
            _rows = rows;
        }

        public DeleteableProvider<T> Where(Expression<Func<T, bool>> condition)
        {
            _conditions.Add(condition.Compile());
            return this;
        }

        /// <summary>Deletes the rows; returns how many were removed.</summary>
        public int ExecuteCommand()
        {
            var key = _table.RequireKey();
            var rows = (_rows ?? _table.ReadAll<T>()).Where(r => _conditions.All(c => c(r)));
            return _table.Execute("DELETE FROM [" + _table.Name + "] WHERE [Id] = ?", rows.Select(r => new[] { key.GetValue(r) }).ToArray());
        }
    }
}
