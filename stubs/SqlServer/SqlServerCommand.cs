// Stand-in for SQL Server: a command that rewrites the T-SQL it is given and runs it on SQLite (Mono.Data.Sqlite).
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>Command of the SQL Server stand-in. Parameters are SQLite's, named <c>@Name</c>.</summary>
    public sealed class SqlServerCommand : DbCommand
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex TopRegex = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s+", Options);
        private static readonly Regex LeftRegex = new Regex(@"\bLEFT\s*\(\s*([^(),]+?)\s*,\s*(\d+)\s*\)", Options);
        private static readonly Regex DboRegex = new Regex(@"\bdbo\.(?=[\[\w])", Options);
        private static readonly Regex InRegex = new Regex(@"\bIN\s*\(\s*\(\s*SELECT\b", Options);

        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlServerConnection _connection;
        private SqlServerTransaction _transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (SqlServerConnection)value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction ?? (DbTransaction)_inner.Transaction; }
            set
            {
                _transaction = value as SqlServerTransaction;
                _inner.Transaction = _transaction != null ? _transaction.Inner : value as SqliteTransaction;
            }
        }

        public override void Cancel() { _inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlCommand prepares the statement on the
        /// server.
        /// </summary>
        public override void Prepare() { }
        /// <summary>
        /// Parameters made here are SqliteParameter objects, not SqlParameter, so settings such as
        /// SqlDbType are not available on them.
        /// </summary>
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        public override int ExecuteNonQuery()
        {
            _inner.CommandText = Rewrite(CommandText);
            return _inner.ExecuteNonQuery();
        }

        /// <summary>Runs the query; an integer that fits is handed back as Int32, as SQL Server would.</summary>
        public override object ExecuteScalar()
        {
            _inner.CommandText = Rewrite(CommandText);
            object vValue = _inner.ExecuteScalar();
            // In this stub any integer result within Int32 range comes back as an int, even one
            // from a bigint column, for which SqlCommand would return a long.
            if (vValue is long && (long)vValue >= int.MinValue && (long)vValue <= int.MaxValue)
                return (int)(long)vValue;
            return vValue;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            _inner.CommandText = Rewrite(CommandText);
            return _inner.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Rewrites the T-SQL forms the application uses into SQLite's:
        /// <c>SELECT [DISTINCT] TOP n</c> (outermost statement) to <c>LIMIT n</c>, <c>LEFT(x, n)</c> to
        /// <c>substr(x, 1, n)</c>, drops the <c>dbo.</c> prefix, and <c>IN((SELECT ...))</c> to <c>IN(SELECT ...)</c>.</summary>
        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            string vSql = DboRegex.Replace(sql, string.Empty);
            vSql = LeftRegex.Replace(vSql, "substr($1, 1, $2)");
            vSql = UnwrapInSubqueries(vSql);
            Match vTop = TopRegex.Match(vSql);
            if (vTop.Success)
            {
                string vCount = vTop.Groups[2].Success ? vTop.Groups[2].Value : vTop.Groups[3].Value;
                string vRest = vSql.Substring(vTop.Length).TrimEnd();
                bool vSemicolon = vRest.EndsWith(";");
                if (vSemicolon) vRest = vRest.Substring(0, vRest.Length - 1).TrimEnd();
                vSql = vTop.Groups[1].Value + vRest + " LIMIT " + vCount + (vSemicolon ? ";" : string.Empty);
            }
            return vSql;
        }

        // Turns IN((SELECT ...)) into IN(SELECT ...) when the inner parentheses hold the whole list.
        private static string UnwrapInSubqueries(string sql)
        {
            StringBuilder vResult = new StringBuilder(sql);
            int vStart = 0;
            Match vMatch;
            while ((vMatch = InRegex.Match(vResult.ToString(), vStart)).Success)
            {
                string vText = vResult.ToString();
                int vOuter = vText.IndexOf('(', vMatch.Index);
                int vInner = vText.IndexOf('(', vOuter + 1);
                int vInnerClose = FindClose(vText, vInner);
                int vOuterClose = vInnerClose < 0 ? -1 : FindClose(vText, vOuter);
                vStart = vMatch.Index + 2;
                if (vOuterClose < 0 || vText.Substring(vInnerClose + 1, vOuterClose - vInnerClose - 1).Trim().Length != 0)
                    continue;
                vResult.Remove(vInnerClose, 1);
                vResult.Remove(vInner, 1);
            }
            return vResult.ToString();
        }

        // Index of the parenthesis closing the one at 'open', skipping quoted text; -1 when unbalanced.
        private static int FindClose(string text, int open)
        {
            int vDepth = 0;
            char vQuote = '\0';
            for (int i = open; i < text.Length; i++)
            {
                char c = text[i];
                if (vQuote != '\0') { if (c == vQuote) vQuote = '\0'; continue; }
                if (c == '\'' || c == '"') vQuote = c;
                else if (c == '[') vQuote = ']';
                else if (c == '(') vDepth++;
                else if (c == ')' && --vDepth == 0) return i;
            }
            return -1;
        }
    }
}
