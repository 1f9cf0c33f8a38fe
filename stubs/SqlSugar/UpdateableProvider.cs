// Stand-in of SqlSugar's updateable (the SqlSugar ORM is not served): writes whole rows back by
// their Id, or sets the columns that SetColumns names on the rows that Where holds for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar
{
    public class UpdateableProvider<T> where T : class, new()
    {
        private readonly EntityTable _table;
        private readonly List<T> _rows;
        private readonly List<KeyValuePair<string, object>> _sets = new List<KeyValuePair<string, object>>();
        private readonly List<Func<T, bool>> _conditions = new List<Func<T, bool>>();

        internal UpdateableProvider(EntityTable table, List<T> rows)
        {
            _table = table;
            _rows = rows;
        }

        /// <summary>Columns to set, written as it => it.Name == value (joined with &amp;&amp; for several).</summary>
        public UpdateableProvider<T> SetColumns(Expression<Func<T, bool>> columns)
        {
            AddSets(columns.Body);
            return this;
        }

        private void AddSets(Expression body)
        {
            var bin = body as BinaryExpression;
            if (bin != null && bin.NodeType == ExpressionType.AndAlso)
            {
                AddSets(bin.Left);
                AddSets(bin.Right);
                return;
            }
            var left = bin?.Left is UnaryExpression u ? u.Operand : bin?.Left;
            if (bin == null || bin.NodeType != ExpressionType.Equal || !(left is MemberExpression member) || !(member.Member is PropertyInfo))
                throw new NotSupportedException("SetColumns takes it => it.Column == value: " + body);
            // The right side is evaluated once here, with no row bound, so it must not use the
            // row; SqlSugar turns it into SQL instead, so it => it.Num == it.Num + 1 works there
            // but fails in this stub.
            object value = Expression.Lambda(Expression.Convert(bin.Right, typeof(object))).Compile().DynamicInvoke();
            _sets.Add(new KeyValuePair<string, object>(member.Member.Name, value));
        }

        public UpdateableProvider<T> Where(Expression<Func<T, bool>> condition)
        {
            // The condition only filters rows in memory. For whole rows it picks which of the
            // given entities are written, each still by its Id, whereas SqlSugar puts the
            // condition into the UPDATE's WHERE clause.
            _conditions.Add(condition.Compile());
            return this;
        }

        /// <summary>Updates the rows; returns how many were changed.</summary>
        public int ExecuteCommand()
        {
            var key = _table.RequireKey();
            if (_sets.Count == 0)
            {
                var cols = _table.Columns.Where(c => c != key).ToList();
                string sql = "UPDATE [" + _table.Name + "] SET " + string.Join(", ", cols.Select(c => "[" + c.Name + "] = ?")) + " WHERE [Id] = ?";
                var rows = (_rows ?? new List<T>()).Where(r => _conditions.All(c => c(r)));
                return _table.Execute(sql, rows.Select(r => cols.Select(c => _table.GetValue(c, r)).Concat(new[] { key.GetValue(r) }).ToArray()));
            }
            var ids = _table.ReadAll<T>().Where(r => _conditions.All(c => c(r))).Select(r => key.GetValue(r)).ToList();
            string setSql = "UPDATE [" + _table.Name + "] SET " + string.Join(", ", _sets.Select(s => "[" + s.Key + "] = ?")) + " WHERE [Id] = ?";
            return _table.Execute(setSql, ids.Select(id => _sets.Select(s => s.Value).Concat(new[] { id }).ToArray()));
        }
    }
}
