// Stand-in of SqlSugar's queryable (the SqlSugar ORM is not served): reads the table's rows and
// keeps those that every Where condition holds for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class QueryableProvider<T> where T : class, new()
    {
        private readonly EntityTable _table;
        private readonly List<Func<T, bool>> _conditions = new List<Func<T, bool>>();

        internal QueryableProvider(EntityTable table)
        {
            _table = table;
        }

        public QueryableProvider<T> Where(Expression<Func<T, bool>> condition)
        {
            _conditions.Add(condition.Compile());
            return this;
        }

        public List<T> ToList() => _table.ReadAll<T>().Where(r => _conditions.All(c => c(r))).ToList();

        /// <summary>The first row, or null when none holds the conditions.</summary>
        public T First() => ToList().FirstOrDefault();

        public bool Any() => ToList().Any();

        public bool Any(Expression<Func<T, bool>> condition) => Where(condition).Any();
    }
}
