/*
 * Describes query conditions as a tree of Expression, Group, SqlCondition or any other IQueryItem,
 * and QueryBuilder turns an entity path, column paths, order columns and such a tree into one
 * SELECT run through a DbCommandScope. ExecuteSelect first walks the entity path to find the table
 * and its item type. It then resolves the select columns, the condition and the order columns, in
 * that order. Each step shares the per-call fields _scope, _joins and _aliases, so a reference
 * path used in several places joins only once. Expression and SqlCondition values reach the SQL as
 * names returned by AddParameter, never as literal text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.Torridity.Query
{
    /// <summary>
    /// 查询条件。未知的实现按其 ToString() 作为原样的 SQL 条件。
    /// </summary>
    public interface IQueryItem
    {
    }

    public enum ConditionType
    {
        /// <summary>
        /// Rendered as "column = parameter", or as "column IS NULL" when the value is null.
        /// </summary>
        Equal,
        /// <summary>
        /// The value must be IEnumerable. Each item becomes its own parameter, and an empty list
        /// renders 1=0.
        /// </summary>
        In,
        /// <summary>
        /// Matches both NULL and the empty string; any value is ignored.
        /// </summary>
        IsNull
    }

    /// <summary>
    /// Group writes the member name itself between its children, so these names must stay valid SQL
    /// operators.
    /// </summary>
    public enum LogicOperateSymbol
    {
        AND,
        OR
    }

    [Serializable]
    public class Expression : IQueryItem
    {
        /// <summary>
        /// A column path resolved like the select columns, so "XxxId.Column" adds a left join to
        /// the Xxx table.
        /// </summary>
        private readonly string _property;
        private readonly ConditionType _type;
        private readonly object _value;

        public Expression(string property, ConditionType type, object value)
        {
            _property = property;
            _type = type;
            _value = value;
        }

        public string Property { get { return _property; } }
        public ConditionType Type { get { return _type; } }
        public object Value { get { return _value; } }
    }

    [Serializable]
    public class Group : IQueryItem
    {
        private readonly LogicOperateSymbol _symbol;
        /// <summary>
        /// Children may be any IQueryItem, including nested groups, and are rendered recursively in
        /// array order.
        /// </summary>
        private readonly IQueryItem[] _items;

        public Group(LogicOperateSymbol symbol, IQueryItem[] items)
        {
            _symbol = symbol;
            _items = items;
        }

        public LogicOperateSymbol Symbol { get { return _symbol; } }
        public IQueryItem[] Items { get { return _items; } }
    }

    /// <summary>
    /// 带参数的 SQL 条件：@名字 取同名参数的值；列表或数组的值展开为 IN 列表的各项。
    /// </summary>
    [Serializable]
    public class SqlCondition : IQueryItem
    {
        private readonly string _text;
        private readonly Parameter[] _parameters;

        public SqlCondition(string text, Parameter[] parameters)
        {
            _text = text;
            // A null array becomes an empty one, so Array.Find in Render never receives null.
            _parameters = parameters ?? new Parameter[0];
        }

        public string Text { get { return _text; } }
        public Parameter[] Parameters { get { return _parameters; } }
    }

    [Serializable]
    public class Parameter
    {
        private string _name;
        /// <summary>
        /// A non-string IEnumerable expands to a comma-separated list of parameters; anything else
        /// becomes one parameter.
        /// </summary>
        private object _value;

        public Parameter()
        {
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    public interface IQueryBuilder
    {
        DataTable ExecuteSelect(string entityPath, string[] columns, string[] orderColumns, IQueryItem where);
        string GetTableName(string typeKey);
    }

    /// <summary>
    /// 按实体路径查询：TypeKey 或 "TypeKey.集合.集合" 指定表；列可以是 "XxxId.列" 形式的引用路径，
    /// 此时以 Xxx 类型的表左连接。
    /// </summary>
    internal class QueryBuilder : IQueryBuilder
    {
        private readonly IDbSource _dbSource;
        private DbCommandScope _scope;
        private StringBuilder _joins;
        private Dictionary<string, string> _aliases;

        public QueryBuilder(IDbSource dbSource)
        {
            _dbSource = dbSource;
        }

        public string GetTableName(string typeKey)
        {
            return _dbSource.DataEntityTypes[typeKey].Name;
        }

        public DataTable ExecuteSelect(string entityPath, string[] columns, string[] orderColumns, IQueryItem where)
        {
            // Example: "Role.Accredits" first takes the table of the Role type, then appends "_"
            // and the collection's Name, and continues with the collection's item type.
            string[] segments = entityPath.Split('.');
            IDataEntityType type = _dbSource.DataEntityTypes[segments[0]];
            string table = type.Name;
            for (int i = 1; i < segments.Length; i++)
            {
                // The cast requires every segment after the first to be a collection property.
                ICollectionProperty collection = (ICollectionProperty)type.SafeGetProperty(segments[i]);
                table = table + "_" + collection.Name;
                type = collection.ItemDataEntityType;
            }

            // The scope is kept in a field so that Render can add parameters to the same command;
            // it is disposed when the using block ends.
            using (_scope = DbScope.CreateCommand(_dbSource.DbDriver))
            {
                // Reset on every call and shared by the columns, the condition and the order, so
                // join aliases stay unique within one statement.
                _joins = new StringBuilder();
                _aliases = new Dictionary<string, string>();
                List<string> select = new List<string>();
                foreach (string column in columns)
                {
                    // The result column keeps the path exactly as given, so "BusinessUnitId.Name"
                    // comes back under that name.
                    select.Add(ResolveColumn(type, table, column) + " AS [" + column + "]");
                }
                string condition = where == null ? null : Render(type, table, where);
                List<string> order = new List<string>();
                if (orderColumns != null)
                {
                    foreach (string column in orderColumns)
                    {
                        // "Name DESC" resolves Name and appends DESC. "Name  DESC", with two
                        // spaces, splits into three parts, and the last one is still DESC. A bare
                        // "Name" gets no direction.
                        string[] parts = column.Trim().Split(' ');
                        order.Add(ResolveColumn(type, table, parts[0]) + (parts.Length > 1 ? " " + parts[parts.Length - 1] : ""));
                    }
                }
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ").Append(string.Join(", ", select.ToArray()))
                    .Append(" FROM [").Append(table).Append("]").Append(_joins);
                if (condition != null)
                {
                    sql.Append(" WHERE ").Append(condition);
                }
                if (order.Count > 0)
                {
                    sql.Append(" ORDER BY ").Append(string.Join(", ", order.ToArray()));
                }
                return _scope.Select(sql.ToString());
            }
        }

        /// <summary>
        /// 解析列路径；引用路径的每一段（XxxId）左连接一次 Xxx 表。
        /// </summary>
        private string ResolveColumn(IDataEntityType type, string table, string path)
        {
            // Example: "BusinessUnitId.Name" on table T looks up the type key BusinessUnit, adds
            // LEFT JOIN of its table AS [J0] ON [J0].[its primary key alias] =
            // [T].[BusinessUnitId], and returns "[J0].[Name]". A one-part path returns
            // "[T].[Column]" with no join.
            string[] parts = path.Split('.');
            string alias = table;
            string prefix = "";
            for (int i = 0; i < parts.Length - 1; i++)
            {
                string name = parts[i];
                // Every segment except the last must end in "Id" and name a known type key once
                // "Id" is removed. Otherwise the whole path is reported in an
                // ArgumentOutOfRangeException.
                IDataEntityType refType = name.EndsWith("Id") ? _dbSource.DataEntityTypes.SafeGetValue(name.Substring(0, name.Length - 2)) : null;
                if (refType == null)
                {
                    throw new ArgumentOutOfRangeException("path", path);
                }
                // The key is the whole path up to this segment, so "AId.BId." and "BId." get
                // separate joins.
                prefix = prefix + name + ".";
                string refAlias;
                if (!_aliases.TryGetValue(prefix, out refAlias))
                {
                    // Aliases are numbered by the dictionary's count (J0, J1, ...). Entries are
                    // only ever added, so each alias is new.
                    refAlias = "J" + _aliases.Count;
                    _aliases[prefix] = refAlias;
                    // Joins the referenced table on the column named like the segment in the
                    // previous alias, so a chained path joins hop by hop.
                    _joins.AppendFormat(" LEFT JOIN [{0}] AS [{1}] ON [{1}].[{2}] = [{3}].[{4}]",
                        refType.Name, refAlias, refType.PrimaryKey.Alias, alias, name);
                }
                alias = refAlias;
                type = refType;
            }
            return "[" + alias + "].[" + parts[parts.Length - 1] + "]";
        }

        private string Render(IDataEntityType type, string table, IQueryItem item)
        {
            Expression expression = item as Expression;
            if (expression != null)
            {
                string column = ResolveColumn(type, table, expression.Property);
                switch (expression.Type)
                {
                    case ConditionType.IsNull:
                        // Treats the empty string like NULL.
                        return "(" + column + " IS NULL OR " + column + " = '')";
                    case ConditionType.In:
                        List<string> names = new List<string>();
                        foreach (object value in (IEnumerable)expression.Value)
                        {
                            names.Add(_scope.AddParameter(value));
                        }
                        // An empty list gives 1=0, so the condition matches no row instead of
                        // producing "IN ()".
                        return names.Count == 0 ? "1=0" : column + " IN (" + string.Join(", ", names.ToArray()) + ")";
                    default:
                        return expression.Value == null ? column + " IS NULL" : column + " = " + _scope.AddParameter(expression.Value);
                }
            }
            Group group = item as Group;
            if (group != null)
            {
                List<string> parts = new List<string>();
                foreach (IQueryItem child in group.Items)
                {
                    parts.Add(Render(type, table, child));
                }
                // Two children under AND become "(a AND b)". The parentheses keep the intended
                // precedence when groups nest.
                return "(" + string.Join(" " + group.Symbol + " ", parts.ToArray()) + ")";
            }
            SqlCondition sql = item as SqlCondition;
            if (sql != null)
            {
                // Example: "Id IN (@ids)" with ids = [1, 2] becomes "(Id IN (x, y))", where x and
                // y are the names AddParameter returned.
                return "(" + System.Text.RegularExpressions.Regex.Replace(sql.Text, @"@\w+", delegate(System.Text.RegularExpressions.Match m)
                {
                    Parameter p = Array.Find(sql.Parameters, delegate(Parameter x) { return string.Equals("@" + x.Name.TrimStart('@'), m.Value, StringComparison.OrdinalIgnoreCase); });
                    // An @word with no matching parameter is left in the text as written.
                    if (p == null) return m.Value;
                    // Strings are IEnumerable of chars, so they are excluded here to stay a single
                    // parameter.
                    if (!(p.Value is IEnumerable) || p.Value is string) return _scope.AddParameter(p.Value);
                    List<string> names = new List<string>();
                    foreach (object value in (IEnumerable)p.Value) names.Add(_scope.AddParameter(value));
                    // An empty list becomes NULL, so "IN (NULL)" matches no row.
                    return names.Count == 0 ? "NULL" : string.Join(", ", names.ToArray());
                }) + ")";
            }
            return "(" + item.ToString() + ")";
        }
    }
}
