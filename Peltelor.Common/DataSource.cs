/*
 * Describes the database layer: table metadata per entity type, drivers that open ADO.NET
 * connections and name column types, a per-thread ambient transaction, and a command wrapper that
 * numbers its parameters. DbScope.Enter and Leave must be paired on the same thread. While a scope
 * is open, DbScope.CreateCommand hands out commands on its connection and transaction. Otherwise
 * each command gets a fresh connection, which DbCommandScope closes when disposed. DbSource ties
 * one driver to the default entity type list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.Torridity.DataSource
{
    public interface IDbTableMetadata
    {
        string Name { get; }
        DbColumnMetadata PrimaryKey { get; }
    }

    public class DbColumnMetadata
    {
        private readonly string _name;

        public DbColumnMetadata(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }
    }

    public class DbTableMetadata : IDbTableMetadata
    {
        private readonly string _name;
        private readonly DbColumnMetadata _primaryKey;

        public DbTableMetadata(string name, string primaryKey)
        {
            _name = name;
            // A null key name leaves PrimaryKey null rather than creating a column with no name.
            _primaryKey = primaryKey == null ? null : new DbColumnMetadata(primaryKey);
        }

        public string Name { get { return _name; } }
        public DbColumnMetadata PrimaryKey { get { return _primaryKey; } }
    }

    public class DbSetMetadata
    {
        private readonly IDbTableMetadata _rootTable;

        public DbSetMetadata(IDbTableMetadata rootTable)
        {
            _rootTable = rootTable;
        }

        public IDbTableMetadata RootTable { get { return _rootTable; } }
    }

    /// <summary>
    /// 每个 TypeKey 的表结构：根表就是以 TypeKey 命名的表。
    /// </summary>
    public class DbSetMetadatas
    {
        private readonly IDataEntityTypeList _types;

        public DbSetMetadatas(IDataEntityTypeList types)
        {
            _types = types;
        }

        public DbSetMetadata this[string typeKey]
        {
            // Builds a new wrapper on every access around the table metadata stored in the type's
            // extended properties; that stored object must implement IDbTableMetadata or the cast
            // throws.
            get { return new DbSetMetadata((IDbTableMetadata)_types[typeKey].ExtendedProperties[Peltelor.Common.Services.Constant.DB_TABLE_KEY]); }
        }
    }

    public interface IDbSource
    {
        DbDriver DbDriver { get; }
        IDataEntityTypeList DataEntityTypes { get; }
        DbSetMetadatas DbSetMetadatas { get; }
    }

    /// <summary>
    /// 数据库驱动：通过连接字符串所指定的 ADO.NET 提供程序打开连接，并给出建表所用的类型名。
    /// </summary>
    public abstract class DbDriver
    {
        private readonly DbProviderFactory _providerFactory;
        private readonly string _connectionString;
        private bool _buildDatabaseRelation = true;

        protected DbDriver(string providerName, string connectionString)
        {
            _providerFactory = GetProviderFactory(providerName);
            _connectionString = connectionString;
        }

        /// <summary>
        /// 提供程序可以是注册过的名字，也可以是 DbProviderFactory 类的程序集限定名。
        /// </summary>
        private static DbProviderFactory GetProviderFactory(string providerName)
        {
            // With throwOnError false, a name that is not a loadable type returns null instead of
            // throwing, and is then looked up as a registered invariant name.
            Type type = Type.GetType(providerName, false);
            if (type != null)
            {
                // The factory class must expose a public static Instance field, as the standard
                // ADO.NET provider factories do.
                return (DbProviderFactory)type.GetField("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            }
            return DbProviderFactories.GetFactory(providerName);
        }

        public bool BuildDatabaseRelation
        {
            get { return _buildDatabaseRelation; }
            set { _buildDatabaseRelation = value; }
        }

        public DbConnection OpenConnection()
        {
            // The connection is returned already open, and the caller must close it.
            DbConnection connection = _providerFactory.CreateConnection();
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }

        public abstract string GetColumnType(GeneralDbType dbType);
    }

    /// <summary>
    /// 环境事务：同一线程上嵌套的事务范围共用一个连接和事务。
    /// </summary>
    public sealed class DbScope
    {
        /// <summary>
        /// ThreadStatic gives each thread its own ambient scope, so work on another thread never
        /// joins this transaction.
        /// </summary>
        [ThreadStatic]
        private static DbScope _current;

        private readonly DbConnection _connection;
        private readonly DbTransaction _transaction;
        private int _depth;
        private bool _doomed;

        /// <summary>
        /// 最外层范围提交之后引发；回滚时不引发。
        /// </summary>
        public event EventHandler Committed;

        /// <summary>
        /// Opens the connection and starts the transaction at once, so only the outermost Enter
        /// pays for them.
        /// </summary>
        private DbScope(DbDriver driver)
        {
            _connection = driver.OpenConnection();
            _transaction = _connection.BeginTransaction();
        }

        public static DbScope Current
        {
            get { return _current; }
        }

        public static DbScope Enter(DbDriver driver)
        {
            if (_current == null)
            {
                // Only the first Enter on a thread creates the scope; nested calls ignore the
                // driver they pass.
                _current = new DbScope(driver);
            }
            // Depth counts the open levels, and each Enter needs exactly one Leave.
            _current._depth++;
            return _current;
        }

        /// <summary>
        /// 离开一层范围；未完成的一层使整个事务回滚。最外层离开时提交或回滚。
        /// </summary>
        public void Leave(bool completed)
        {
            if (!completed)
            {
                // Once set, the flag is never cleared: Enter, Enter, Leave(false), Leave(true)
                // still rolls back at the outer Leave.
                _doomed = true;
            }
            if (--_depth > 0)
            {
                return;
            }
            // Cleared before the commit, so a failing commit, or a Committed handler that calls
            // Enter, starts a new scope instead of reusing this finished one.
            _current = null;
            try
            {
                if (_doomed) _transaction.Rollback();
                else _transaction.Commit();
            }
            finally
            {
                // The connection closes whether the commit or rollback succeeds or throws; if
                // either throws, Committed is not raised.
                _connection.Close();
            }
            if (!_doomed && Committed != null)
            {
                Committed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 在环境事务中（若有）或在新连接上创建命令；命令释放时关闭它自己打开的连接。
        /// </summary>
        public static DbCommandScope CreateCommand(DbDriver driver)
        {
            if (_current != null)
            {
                DbCommand command = _current._connection.CreateCommand();
                command.Transaction = _current._transaction;
                // No owned connection is passed, so disposing the command leaves the shared
                // connection open for the rest of the scope.
                return new DbCommandScope(command, null);
            }
            DbConnection connection = driver.OpenConnection();
            // Outside a scope the command runs without a transaction and owns its connection.
            return new DbCommandScope(connection.CreateCommand(), connection);
        }
    }

    public sealed class DbCommandScope : IDisposable
    {
        private readonly DbCommand _command;
        private readonly DbConnection _ownConnection;
        private int _parameterIndex;

        internal DbCommandScope(DbCommand command, DbConnection ownConnection)
        {
            _command = command;
            _ownConnection = ownConnection;
        }

        public DbCommand Command { get { return _command; } }

        /// <summary>
        /// 添加一个参数，返回其名字（@p0, @p1, ...）。
        /// </summary>
        public string AddParameter(object value)
        {
            DbParameter p = _command.CreateParameter();
            // Names run @p0, @p1 and so on within each command scope; parameters stay on the
            // command across Execute and Select calls, so later statements keep counting upward.
            p.ParameterName = "@p" + _parameterIndex++;
            // Null becomes DBNull.Value, and an enum value is sent as its int value.
            p.Value = value == null ? DBNull.Value : (value is Enum ? Convert.ToInt32(value) : value);
            _command.Parameters.Add(p);
            return p.ParameterName;
        }

        public int Execute(string sql)
        {
            _command.CommandText = sql;
            return _command.ExecuteNonQuery();
        }

        public DataTable Select(string sql)
        {
            _command.CommandText = sql;
            DataTable table = new DataTable();
            using (IDataReader reader = _command.ExecuteReader())
            {
                // Load reads every row before the reader is disposed, so the table stays usable
                // after the command is gone.
                table.Load(reader);
            }
            return table;
        }

        public void Dispose()
        {
            _command.Dispose();
            if (_ownConnection != null)
            {
                _ownConnection.Close();
            }
        }
    }

    public class DbSource : IDbSource
    {
        private readonly DbDriver _driver;
        /// <summary>
        /// Metadata and entity types always come from DataEntityTypeList.Default, whatever driver
        /// is supplied.
        /// </summary>
        private readonly DbSetMetadatas _dbSetMetadatas = new DbSetMetadatas(DataEntityTypeList.Default);

        public DbSource(DbDriver driver)
        {
            _driver = driver;
        }

        public DbDriver DbDriver { get { return _driver; } }
        public IDataEntityTypeList DataEntityTypes { get { return DataEntityTypeList.Default; } }
        public DbSetMetadatas DbSetMetadatas { get { return _dbSetMetadatas; } }
    }
}

namespace Peltelor.Common.Torridity.DataSource.SQLServer
{
    public class SqlServerDriver : DbDriver
    {
        public SqlServerDriver(string providerName, string connectionString)
            : base(providerName, connectionString)
        {
        }

        public override string GetColumnType(GeneralDbType dbType)
        {
            switch (dbType)
            {
                case GeneralDbType.Int32: return "int";
                case GeneralDbType.Int64: return "bigint";
                case GeneralDbType.Decimal: return "decimal(18,4)";
                case GeneralDbType.Double: return "float";
                case GeneralDbType.Boolean: return "bit";
                case GeneralDbType.DateTime: return "datetime";
                case GeneralDbType.Binary: return "image";
                case GeneralDbType.Char: return "nchar(1)";
                // Every value not listed above maps to ntext.
                default: return "ntext";
            }
        }
    }
}

namespace Peltelor.Common.Torridity.DataSource.OleDb
{
    public class OleDbDriver : DbDriver
    {
        public OleDbDriver(string providerName, string connectionString)
            : base(providerName, connectionString)
        {
        }

        public override string GetColumnType(GeneralDbType dbType)
        {
            switch (dbType)
            {
                case GeneralDbType.Int32: return "integer";
                case GeneralDbType.Int64: return "decimal(19,0)";
                case GeneralDbType.Decimal: return "currency";
                case GeneralDbType.Double: return "double";
                case GeneralDbType.Boolean: return "bit";
                case GeneralDbType.DateTime: return "datetime";
                case GeneralDbType.Binary: return "longbinary";
                case GeneralDbType.Char: return "char(1)";
                // Int64 is stored as decimal(19,0), and every value not listed above maps to memo.
                default: return "memo";
            }
        }
    }
}
