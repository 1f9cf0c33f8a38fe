// Stand-in of SqlSugar's SqlSugarClient (the SqlSugar ORM is not served): queries, inserts,
// updates and deletes of entity rows in a SQLite database, each table made on first use.
using System.Collections.Generic;

namespace SqlSugar
{
    public class SqlSugarClient
    {
        public ConnectionConfig CurrentConnectionConfig { get; }

        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
        }

        private EntityTable Table<T>() => new EntityTable(typeof(T), CurrentConnectionConfig.ConnectionString);

        public QueryableProvider<T> Queryable<T>() where T : class, new() => new QueryableProvider<T>(Table<T>());

        public InsertableProvider<T> Insertable<T>(T entity) where T : class, new() => new InsertableProvider<T>(Table<T>(), new List<T> { entity });

        public InsertableProvider<T> Insertable<T>(List<T> entities) where T : class, new() => new InsertableProvider<T>(Table<T>(), entities);

        public UpdateableProvider<T> Updateable<T>() where T : class, new() => new UpdateableProvider<T>(Table<T>(), null);

        public UpdateableProvider<T> Updateable<T>(T entity) where T : class, new() => new UpdateableProvider<T>(Table<T>(), new List<T> { entity });

        public UpdateableProvider<T> Updateable<T>(List<T> entities) where T : class, new() => new UpdateableProvider<T>(Table<T>(), entities);

        public DeleteableProvider<T> Deleteable<T>() where T : class, new() => new DeleteableProvider<T>(Table<T>(), null);

        public DeleteableProvider<T> Deleteable<T>(T entity) where T : class, new() => new DeleteableProvider<T>(Table<T>(), new List<T> { entity });
    }
}
