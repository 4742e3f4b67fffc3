/*
 * Saves browse queries as entities and runs them. A QueryProject names the entity type to list, an
 * optional SQL condition and a sort order, and owns views whose columns choose the fields to show.
 * BrowseService loads projects through the private ProjectStore and joins three filters into one
 * AND group: the project condition, an optional permission item and the client query objects. It
 * selects the primary key plus the view's columns, sets captions, swaps reference keys for display
 * values, and then keeps only the requested 1-based row range. Every public execute overload ends
 * in the same private Execute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Peltelor.Common.Core;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;

namespace Peltelor.Common.DataEntities
{
    /// <summary>
    /// 保存的查询方案：列出 RefToTypeKey 类型的记录，Condition 是可带 @参数 的 SQL 条件，
    /// OrderBy 是排序列；属于 CollectName 集合（浏览窗口的各页），按 OrderNumber 排列。
    /// </summary>
    [Serializable]
    public class QueryProject : DataEntity
    {
        private string _queryProjectId;
        private string _name;
        private string _caption;
        private string _refToTypeKey;
        private string _collectName;
        private int _orderNumber;
        private string _condition;
        private string _orderBy;
        /// <summary>
        /// Created once in the constructor and never replaced, so views are added to this list;
        /// BrowseService only ever uses the first view.
        /// </summary>
        private readonly DataEntityList<QueryView> _views;

        public QueryProject()
        {
            _views = new DataEntityList<QueryView>();
        }

        [SimpleProperty]
        public string QueryProjectId { get { return _queryProjectId; } set { _queryProjectId = value; OnPropertyChanged("QueryProjectId"); } }

        [SimpleProperty]
        public string Name { get { return _name; } set { _name = value; OnPropertyChanged("Name"); } }

        [SimpleProperty]
        public string Caption { get { return _caption; } set { _caption = value; OnPropertyChanged("Caption"); } }

        [SimpleProperty]
        public string RefToTypeKey { get { return _refToTypeKey; } set { _refToTypeKey = value; OnPropertyChanged("RefToTypeKey"); } }

        [SimpleProperty]
        public string CollectName { get { return _collectName; } set { _collectName = value; OnPropertyChanged("CollectName"); } }

        [SimpleProperty]
        public int OrderNumber { get { return _orderNumber; } set { _orderNumber = value; OnPropertyChanged("OrderNumber"); } }

        /// <summary>
        /// BrowseService.Where wraps this as a SqlCondition together with the caller's parameters;
        /// null or empty means the project adds no condition.
        /// </summary>
        [SimpleProperty]
        public string Condition { get { return _condition; } set { _condition = value; OnPropertyChanged("Condition"); } }

        /// <summary>
        /// BrowseService splits this on commas and passes each piece unchanged as a sort entry, so
        /// "Code,Name" becomes two entries; null or empty means no sort.
        /// </summary>
        [SimpleProperty]
        public string OrderBy { get { return _orderBy; } set { _orderBy = value; OnPropertyChanged("OrderBy"); } }

        [CollectionProperty(typeof(QueryView))]
        public DataEntityList<QueryView> Views { get { return _views; } }
    }

    /// <summary>
    /// 查询方案的视图：表格显示的列及其标题。
    /// </summary>
    [Serializable]
    public class QueryView : DataEntity
    {
        private string _queryViewId;
        private readonly DataEntityList<QueryViewColumn> _columns;

        public QueryView()
        {
            // Created once and never replaced; Execute selects the columns in the order this list
            // holds them.
            _columns = new DataEntityList<QueryViewColumn>();
        }

        [SimpleProperty]
        public string QueryViewId { get { return _queryViewId; } set { _queryViewId = value; OnPropertyChanged("QueryViewId"); } }

        [CollectionProperty(typeof(QueryViewColumn))]
        public DataEntityList<QueryViewColumn> Columns { get { return _columns; } }
    }

    [Serializable]
    public class QueryViewColumn : DataEntity
    {
        private string _queryViewColumnId;
        private string _fieldName;
        private string _caption;
        private bool _visible = true;
        private string _refTo;
        private string _refToTypeKey;

        [SimpleProperty]
        public string QueryViewColumnId { get { return _queryViewColumnId; } set { _queryViewColumnId = value; OnPropertyChanged("QueryViewColumnId"); } }

        /// <summary>
        /// 列路径，如 Code 或 EmployeeStateId.EmployeeStateTypeId。
        /// </summary>
        [SimpleProperty]
        public string FieldName { get { return _fieldName; } set { _fieldName = value; OnPropertyChanged("FieldName"); } }

        [SimpleProperty]
        public string Caption { get { return _caption; } set { _caption = value; OnPropertyChanged("Caption"); } }

        [SimpleProperty]
        public bool Visible { get { return _visible; } set { _visible = value; OnPropertyChanged("Visible"); } }

        /// <summary>
        /// 有 RefToTypeKey 时，列中的主键显示为该类型记录的 RefTo 列（如 CodeInfo 的 ScName）。
        /// </summary>
        [SimpleProperty]
        public string RefTo { get { return _refTo; } set { _refTo = value; OnPropertyChanged("RefTo"); } }

        /// <summary>
        /// When set, Execute loads every row of this type with its primary key and RefTo column,
        /// then replaces matching keys in this column with the RefTo value; a key with no match
        /// keeps its original value.
        /// </summary>
        [SimpleProperty]
        public string RefToTypeKey { get { return _refToTypeKey; } set { _refToTypeKey = value; OnPropertyChanged("RefToTypeKey"); } }
    }
}

namespace Peltelor.Common.Services
{
    /// <summary>
    /// 执行保存的查询方案：结果的第一列是所列类型的主键，其余是视图的列（标题取自视图）。
    /// </summary>
    public class BrowseService : IBrowseService
    {
        private bool _isUseClone;

        public bool IsUseClone
        {
            get { return _isUseClone; }
            set { _isUseClone = value; }
        }

        /// <summary>
        /// Each access builds a new ProjectStore, which resolves the current database source at
        /// that moment; Execute keeps one instance in a local so the whole call uses a single
        /// source.
        /// </summary>
        private static ProjectStore Db
        {
            get { return new ProjectStore(); }
        }

        /// <summary>
        /// 某类型某集合的查询方案，按 OrderNumber 排列。
        /// </summary>
        public QueryProject[] GetQueryProjects(string typeKey, string collectName)
        {
            // Filters on both the type key and the collection name; ReadProjects collects the ids
            // in OrderNumber order.
            return Db.ReadProjects(new Group(LogicOperateSymbol.AND, new IQueryItem[] {
                new Expression("RefToTypeKey", ConditionType.Equal, typeKey),
                new Expression("CollectName", ConditionType.Equal, collectName) }));
        }

        public ClientQueryProject ReadDataTable(string typeKey, string queryPrjName, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects)
        {
            QueryProject[] projects = Db.ReadProjects(new Group(LogicOperateSymbol.AND, new IQueryItem[] {
                new Expression("RefToTypeKey", ConditionType.Equal, typeKey),
                new Expression("Name", ConditionType.Equal, queryPrjName) }));
            // When several projects share the name, only the first is used; when none match, a
            // design error is raised whose message is typeKey/queryPrjName, for example
            // Employee/All.
            if (projects.Length == 0)
            {
                throw new DesignException(typeKey + "/" + queryPrjName);
            }
            // A project with no views gets an empty view, so the result holds only the primary key
            // column.
            ClientQueryProject result = new ClientQueryProject(projects[0], projects[0].Views.Count == 0 ? new QueryView() : projects[0].Views[0]);
            result.DataTable = ExecuteAccreditQueryProject(result.QueryProject, result.QueryView, parameters, accredit, clientQueryObjects);
            return result;
        }

        public DataTable ExecuteQueryProject(string projectId, Parameter[] parameters, IClientQueryObject[] clientQueryObjects)
        {
            QueryProject project = Db.ReadProjects(new Expression("QueryProjectId", ConditionType.Equal, projectId))[0];
            // Uses the first view, or an empty view that yields just the primary key, and passes
            // no permission item.
            return ExecuteAccreditQueryProject(project, project.Views.Count == 0 ? new QueryView() : project.Views[0], parameters, null, clientQueryObjects);
        }

        public DataTable ExecuteAccreditQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects)
        {
            return ExecuteAccreditQueryProject(project, view, parameters, accredit, clientQueryObjects, null);
        }

        public DataTable ExecuteAccreditQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders)
        {
            // Rows 1 to int.MaxValue, so every row the query returns is kept.
            return Execute(project, view, Where(project, parameters, accredit, clientQueryObjects), 1, int.MaxValue);
        }

        public DataTable ExecuteAccreditQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders, int pageIndex, int recordCountPerPage)
        {
            // 高级分页多取一行，调用者据此判断是否还有下一页。
            int start = (pageIndex - 1) * recordCountPerPage + 1;
            // pageIndex 2 with 10 per page gives start 11 and end 21, so rows 11 to 21 inclusive
            // come back: ten for the page plus the first row of page 3. pageIndex 1 gives rows 1
            // to 11.
            return Execute(project, view, Where(project, parameters, accredit, clientQueryObjects), start, start + recordCountPerPage);
        }

        public DataTable ExecuteAccreditQueryProject(int top, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects)
        {
            return ExecuteAccreditQueryProject(top, project, view, parameters, accredit, clientQueryObjects, null);
        }

        public DataTable ExecuteAccreditQueryProject(int top, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders)
        {
            // A negative top means no limit; top 5 keeps rows 1 to 5, and top 0 keeps none.
            return Execute(project, view, Where(project, parameters, accredit, clientQueryObjects), 1, top < 0 ? int.MaxValue : top);
        }

        public DataTable ExecuteAccreditQueryProject(int startRow, int endRow, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects)
        {
            return ExecuteAccreditQueryProject(startRow, endRow, project, view, parameters, accredit, clientQueryObjects, null);
        }

        public DataTable ExecuteAccreditQueryProject(int startRow, int endRow, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders)
        {
            // startRow and endRow are 1-based and inclusive, exactly as Execute applies them.
            return Execute(project, view, Where(project, parameters, accredit, clientQueryObjects), startRow, endRow);
        }

        public DataTable GetDataTableSchema(QueryProject project, QueryView view)
        {
            // The 0=1 condition matches nothing, and endRow 0 would drop any row anyway, so the
            // table carries only the selected columns with their captions; lookups for reference
            // columns still run.
            return Execute(project, view, new SqlCondition("0=1", null), 1, 0);
        }

        public DataTable GetDataTableSchemaByDB(QueryProject project, QueryView view)
        {
            return GetDataTableSchema(project, view);
        }

        public int GetRecordCount(QueryProject project, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects)
        {
            // Counts with an empty view, so only the primary key column is selected; the count is
            // the number of rows read back with no row limit.
            return Execute(project, new QueryView(), Where(project, parameters, accredit, clientQueryObjects), 1, int.MaxValue).Rows.Count;
        }

        /// <summary>
        /// 方案的条件、权限条件和客户端的条件（都是 AND）。
        /// </summary>
        private static IQueryItem Where(QueryProject project, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects)
        {
            // Items are added in a fixed order: project condition, then permission item, then
            // client items.
            List<IQueryItem> items = new List<IQueryItem>();
            if (!string.IsNullOrEmpty(project.Condition))
            {
                items.Add(new SqlCondition(project.Condition, parameters));
            }
            if (accredit != null)
            {
                items.Add(accredit);
            }
            // A null array counts as empty; client objects that are not IQueryItem are skipped and
            // so never narrow the result.
            foreach (IClientQueryObject o in clientQueryObjects ?? new IClientQueryObject[0])
            {
                if (o is IQueryItem) items.Add((IQueryItem)o);
            }
            // Returns null instead of an empty group when there is nothing to filter, and that
            // null is passed straight to ExecuteSelect as the where argument.
            return items.Count == 0 ? null : new Group(LogicOperateSymbol.AND, items.ToArray());
        }

        /// <summary>
        /// 执行方案，返回第 startRow 到 endRow 行（从 1 起，含两端）。
        /// </summary>
        private static DataTable Execute(QueryProject project, QueryView view, IQueryItem where, int startRow, int endRow)
        {
            ProjectStore db = Db;
            // Looks up the entity type for the project's type key; its primary key is always the
            // first selected column.
            IDataEntityType type = db.Source.DataEntityTypes[project.RefToTypeKey];
            List<string> columns = new List<string>();
            columns.Add(type.PrimaryKey.Name);
            foreach (QueryViewColumn column in view.Columns)
            {
                // A view column that names the primary key, or that repeats earlier in the view,
                // is selected only once, so the column order is the key followed by each field's
                // first appearance.
                if (!columns.Contains(column.FieldName)) columns.Add(column.FieldName);
            }
            string[] orders = string.IsNullOrEmpty(project.OrderBy) ? null : project.OrderBy.Split(',');
            // Reads every matching row; the row range is applied only after the captions and
            // lookups below.
            DataTable table = OrmEntry.CreateQuery(db.Source).ExecuteSelect(project.RefToTypeKey, columns.ToArray(), orders, where);
            foreach (QueryViewColumn column in view.Columns)
            {
                // When the view leaves a caption null, the field path is used instead.
                table.Columns[column.FieldName].Caption = column.Caption ?? column.FieldName;
                if (!string.IsNullOrEmpty(column.RefToTypeKey))
                {
                    // Loads the whole referenced type once per reference column, with only its key
                    // and the RefTo column; the key becomes the lookup table's primary key so that
                    // Rows.Find can search it.
                    DataTable names = OrmEntry.CreateQuery(db.Source).ExecuteSelect(column.RefToTypeKey, new string[] { db.Source.DataEntityTypes[column.RefToTypeKey].PrimaryKey.Name, column.RefTo }, null, null);
                    names.PrimaryKey = new DataColumn[] { names.Columns[0] };
                    foreach (DataRow row in table.Rows)
                    {
                        // Null cells are left as they are; a key found in the lookup is replaced
                        // by name[1], the RefTo value from the second selected column.
                        DataRow name = row.IsNull(column.FieldName) ? null : names.Rows.Find(row[column.FieldName]);
                        if (name != null) row[column.FieldName] = name[1];
                    }
                }
            }
            // Walks backwards so that RemoveAt does not shift rows not yet checked; index i is row
            // number i + 1, so with startRow 3 and endRow 4 only indexes 2 and 3 remain.
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if (i + 1 < startRow || i + 1 > endRow) table.Rows.RemoveAt(i);
            }
            // Marks the replaced values as unchanged, so the returned table has no pending edits.
            table.AcceptChanges();
            return table;
        }

        private class ProjectStore
        {
            /// <summary>
            /// Resolved once, when the store is created, from the current data source service.
            /// </summary>
            public readonly Torridity.DataSource.IDbSource Source = Factory.GetService<IDataSourceEntry>().GetCurrentDbSource();

            public QueryProject[] ReadProjects(IQueryItem where)
            {
                // Works in two steps: it selects only QueryProjectId, filtered and ordered by
                // OrderNumber, and then loads the full QueryProject entities by those keys through
                // the manager.
                DataTable ids = OrmEntry.CreateQuery(Source).ExecuteSelect("QueryProject", new string[] { "QueryProjectId" }, new string[] { "OrderNumber" }, where);
                List<object> keys = new List<object>();
                foreach (DataRow row in ids.Rows) keys.Add(row[0]);
                return OrmEntry.CreateManager<QueryProject>(Source, "QueryProject").Read(keys.ToArray(), false);
            }
        }
    }
}
