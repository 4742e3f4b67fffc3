// Stand-in for SQL Server: a connection that runs the SQL on a SQLite file (Mono.Data.Sqlite).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>Connection of the SQL Server stand-in. Connection string: <c>Data Source=&lt;path&gt;</c>,
    /// a relative path being relative to the application's base directory.</summary>
    public sealed class SqlServerConnection : DbConnection
    {
        private readonly SqliteConnection _inner = new SqliteConnection();
        private string _connectionString = string.Empty;

        public SqlServerConnection() { }

        /// <summary>The SQLite connection that does the work.</summary>
        public SqliteConnection Inner { get { return _inner; } }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? string.Empty;
                DbConnectionStringBuilder vBuilder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
                object vSource;
                if (vBuilder.TryGetValue("Data Source", out vSource))
                {
                    string vPath = Convert.ToString(vSource);
                    if (vPath != ":memory:" && !vPath.StartsWith("|") && !Path.IsPathRooted(vPath))
                        vBuilder["Data Source"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, vPath);
                }
                // Readers on other connections go on while one connection writes, as under SQL
                // Server's row locking (SQLite would otherwise reset the mode on every open).
                vBuilder["Journal Mode"] = "Wal";
                _inner.ConnectionString = vBuilder.ConnectionString;
            }
        }

        public override string Database { get { return _inner.Database; } }
        public override string DataSource { get { return _inner.DataSource; } }
        public override string ServerVersion { get { return _inner.ServerVersion; } }
        public override ConnectionState State { get { return _inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return SqlServerFactory.Instance; } }

        /// <summary>Opens the SQLite file, creating it (and its folder) when missing.</summary>
        public override void Open()
        {
            DbConnectionStringBuilder vBuilder = new DbConnectionStringBuilder { ConnectionString = _inner.ConnectionString };
            object vSource;
            if (vBuilder.TryGetValue("Data Source", out vSource) && Path.IsPathRooted(Convert.ToString(vSource)))
            {
                string vFolder = Path.GetDirectoryName(Convert.ToString(vSource));
                if (!string.IsNullOrEmpty(vFolder)) Directory.CreateDirectory(vFolder);
            }
            _inner.Open();
            // A writer waits for another writer instead of failing at once.
            using (SqliteCommand vPragma = _inner.CreateCommand())
            {
                vPragma.CommandText = "PRAGMA busy_timeout=10000;";
                vPragma.ExecuteNonQuery();
            }
        }

        public override void Close() { _inner.Close(); }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // SQLite knows only these two levels; any other level is served by the stricter one.
            return new SqlServerTransaction(this, _inner.BeginTransaction(
                isolationLevel == IsolationLevel.ReadCommitted ? IsolationLevel.ReadCommitted : IsolationLevel.Serializable));
        }

        protected override DbCommand CreateDbCommand() { return new SqlServerCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Transaction of the SQL Server stand-in: SQLite's transaction, reporting the wrapper connection.</summary>
    public sealed class SqlServerTransaction : DbTransaction
    {
        private readonly SqlServerConnection _connection;

        internal SqlServerTransaction(SqlServerConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public SqliteTransaction Inner { get; private set; }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return _connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
