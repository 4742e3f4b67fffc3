// Stand-in for SQL Server: an ADO.NET provider that runs the application's T-SQL on SQLite (Mono.Data.Sqlite).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>Provider factory of the SQL Server stand-in.</summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        private SqlServerFactory() { }

        public override DbConnection CreateConnection() { return new SqlServerConnection(); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }
}
