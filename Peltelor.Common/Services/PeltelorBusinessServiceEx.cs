/*
 * Generic business-service base for entity type DT that adds query-project reading, report lookup,
 * owner-based permission checks and metadata repair on top of BusinessServiceEx<DT>. Each full
 * ReadClientQueryProject variant runs the same sequence. It raises GettingQueryProject so handlers
 * can choose IsUseClone, gets IBrowseService from Factory and loads the ClientQueryProject through
 * ReadDataTable, then raises ReadClientQueryProjectBefore. It then runs the query (schema only,
 * top-N, ordered or paged), stores the DataTable and entity type on the args, raises
 * ReadClientQueryProjectAfter and returns the project. One ReadClientQueryProjectArgs instance
 * carries state between those steps, so a Before handler can set AccreditQueryItem for the
 * execution that follows. Report and permission calls go to add-ins looked up by key in
 * Components; when the add-in is absent they return false, the unchanged SQL or an empty id array,
 * or throw NotSupportedException.
 */
using System;
using System.Data;
using Peltelor.Common.Torridity;

using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.Core;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.DataEntities;

using Peltelor.Common.Persistence;
using Peltelor.Common.Permission;
using System.Runtime.Remoting;
using Peltelor.Common.Torridity.DataSource.OleDb;
using Peltelor.Common.Torridity.DataSource.SQLServer;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// PELTELOR 实体业务服务基类
    /// </summary>
    public class PeltelorBusinessServiceEx<DT> : BusinessServiceEx<DT>, 
        IQueryProjectAccreditService, IReportSvrService, IOwnerService,IGetReferenceService
        where DT : IDataEntity
    {
        #region 事件定义
		/// <summary>
		/// 在此类中获取QueryProject之前
		/// </summary>
		public event EventHandler<ReadClientQueryProjectArgs> ReadClientQueryProjectBefore;
		/// <summary>
		/// 在此类中获取QueryProject之后
		/// </summary>
        public event EventHandler<ReadClientQueryProjectArgs> ReadClientQueryProjectAfter;
		/// <summary>
		/// 在此类中执行QueryProject之前
		/// </summary>
        public event EventHandler<ExcuteQueryProjectArgs> ExcuteQueryProjectBefore;
		/// <summary>
		/// 在此类中执行QueryProject之后
		/// </summary>
        public event EventHandler<ExcuteQueryProjectArgs> ExcuteQueryProjectAfter;
        /// <summary>
        /// 获取QueryProject时(可重载以定制获取QueryProject时的一些业务)
        /// </summary>
        public event EventHandler<GettingQueryProjectArgs> GettingQueryProject;

        /// <summary>
        /// 触发ReadClientQueryProjectBefore事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnReadClientQueryProjectBefore(ReadClientQueryProjectArgs e)
        {
            // Raises the event only when at least one handler is attached; virtual so a derived
            // service can add behaviour around it.
            if (this.ReadClientQueryProjectBefore != null)
            {
                this.ReadClientQueryProjectBefore(this, e);
            }
        }

        /// <summary>
        /// 触发ReadClientQueryProjectAfter事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnReadClientQueryProjectAfter(ReadClientQueryProjectArgs e)
        {
            // Handlers see the filled ClientQueryProject, including its DataTable and EntityType,
            // because those are assigned before this is called.
            if (this.ReadClientQueryProjectAfter != null)
            {
                this.ReadClientQueryProjectAfter(this, e);
            }
        }

        /// <summary>
        /// 触发GettingQueryProject事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnGettingQueryProject(GettingQueryProjectArgs e)
        {
            // Handlers receive a fresh GettingQueryProjectArgs and may set IsUseClone; every
            // caller reads that flag back right after this returns.
            if (this.GettingQueryProject != null)
            {
                this.GettingQueryProject(this, e);
            }
        }

        /// <summary>
        /// 触发ExcuteQueryProjectBefore事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnExecuteQueryProjectBefore(ExcuteQueryProjectArgs e)
        {
            // Handlers may set AccreditQueryItem on the args; ExecuteQueryProject reads it back
            // immediately after this call.
            if (this.ExcuteQueryProjectBefore != null)
            {
                this.ExcuteQueryProjectBefore(this, e);
            }
        }

        /// <summary>
        /// 触发ExcuteQueryProjectAfter事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnExecuteQueryProjectAfter(ExcuteQueryProjectArgs e)
        {
            // Raised after the query ran; the resulting DataTable is not stored on these args, so
            // handlers see only the inputs.
            if (this.ExcuteQueryProjectAfter != null)
            {
                this.ExcuteQueryProjectAfter(this, e);
            }
        }

		#endregion

        #region 属性、构造函数
        public PeltelorBusinessServiceEx()
            : base()
        {

        }
        #endregion

        #region IQueryProjectAccreditService 成员

        #region ExecuteQueryProject
        /// <summary>
        /// Passes straight through to IBrowseService by project id; unlike the overload below, it
        /// raises no events and supplies no accredit item.
        /// </summary>
        public DataTable ExecuteQueryProject(string projectId, Parameter[] parameters, IClientQueryObject[] pClientQueryObjects)
        {
            // The browse service is fetched from Factory on every call rather than kept in a
            // field.
            IBrowseService browseService = Factory.GetService<IBrowseService>();
            return browseService.ExecuteQueryProject(projectId, parameters, pClientQueryObjects);
        }

        public DataTable ExecuteQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IClientQueryObject[] pClientQueryObjects)
        {
            IBrowseService browseService = Factory.GetService<IBrowseService>();

            // AccreditQueryItem starts unset on a new args object, so it is non-null only if a
            // Before handler assigns it.
            ExcuteQueryProjectArgs args = new ExcuteQueryProjectArgs(project, view, parameters, pClientQueryObjects);
            this.OnExecuteQueryProjectBefore(args);
            // Only AccreditQueryItem is read back from args; project, view, parameters and client
            // objects come from this method's own arguments, so a handler's changes to those args
            // properties do not reach this call.
            DataTable dt = browseService.ExecuteAccreditQueryProject(project, view, parameters, args.AccreditQueryItem, pClientQueryObjects);
            this.OnExecuteQueryProjectAfter(args);
            return dt;
        }
        #endregion

        #region ReadClientQueryProject
        public ClientQueryProject ReadClientQueryProject(
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects)
        {
            // Chooses the data path rather than the schema-only path.
            return ReadClientQueryProject(queryPrjName, typeKey, parameters, pClientQueryObjects, false);
        }

        public ClientQueryProject ReadClientQueryProject(
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            bool pIsJustSchema)
        {
            // A new GettingQueryProjectArgs has IsUseClone false, so without handlers the browse
            // service is told false.
            GettingQueryProjectArgs queryProjectArgs = new GettingQueryProjectArgs();
            this.OnGettingQueryProject(queryProjectArgs);
            ReadClientQueryProjectArgs args = new ReadClientQueryProjectArgs(queryPrjName, typeKey, parameters, pClientQueryObjects);
            IBrowseService bs = Factory.GetService<IBrowseService>();
            // Set before ReadDataTable so the flag is in effect while the query project is loaded.
            bs.IsUseClone = queryProjectArgs.IsUseClone;
            // args.AccreditQueryItem is still null here because no handler has seen args yet; only
            // the execution below can use a value set by Before handlers.
            args.ClientQueryProject = bs.ReadDataTable(
                typeKey,
                queryPrjName, parameters, args.AccreditQueryItem, pClientQueryObjects);

            // Fired after the project and view are loaded, so handlers can inspect
            // ClientQueryProject and set AccreditQueryItem before the query runs.
            this.OnReadClientQueryProjectBefore(args);

            DataTable dt;
            if (pIsJustSchema)
            {
                // This schema-only path calls GetDataTableSchemaByDB, whereas the overload that
                // takes pOrders calls GetDataTableSchema.
                dt = bs.GetDataTableSchemaByDB(
                           args.ClientQueryProject.QueryProject,
                           args.ClientQueryProject.QueryView);
            }
            else
            {
                dt = bs.ExecuteAccreditQueryProject(
                            args.ClientQueryProject.QueryProject,
                            args.ClientQueryProject.QueryView, parameters, args.AccreditQueryItem, pClientQueryObjects);
            }
            // The table is stored on the project and EntityType is set from DataEntityType before
            // After fires, so handlers can read both.
            args.ClientQueryProject.DataTable = dt;
            args.EntityType = this.DataEntityType;
            this.OnReadClientQueryProjectAfter(args);

            // Returns the same ClientQueryProject object the handlers saw, including any changes
            // they made to it.
            return args.ClientQueryProject;
        }

        /// <summary>
        /// 加载TOP记录内容
        /// </summary>
        /// <param name="pTop">记录数</param>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            int pTop,
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects)
        {
            // An empty order array sends the target overload into its unordered branch; secInfo
            // ends up null.
            return ReadClientQueryProject(pTop, queryPrjName, typeKey, parameters, pClientQueryObjects, new OrderByDict[0]);
        }

        /// <summary>
        /// 加载排序内容
        /// </summary>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <param name="pOrders"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            OrderByDict[] pOrders)
        {
            // Passes -1 for pTop instead of a row count and leaves secInfo null.
            return ReadClientQueryProject(-1, queryPrjName, typeKey, parameters, pClientQueryObjects, pOrders);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <param name="pIsJustSchema">是否只加载数据结构</param>
        /// <param name="pOrders"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            string queryPrjName, string typeKey, Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects, bool pIsJustSchema,
            OrderByDict[] pOrders)
        {
            GettingQueryProjectArgs queryProjectArgs = new GettingQueryProjectArgs();
            this.OnGettingQueryProject(queryProjectArgs);
            IBrowseService bs = Factory.GetService<IBrowseService>();
            // Here the flag is set before args are built; neither step reads the other, so the
            // order differs from the overload above without changing the result.
            bs.IsUseClone = queryProjectArgs.IsUseClone;
            ReadClientQueryProjectArgs args = new ReadClientQueryProjectArgs(queryPrjName, typeKey, parameters, pClientQueryObjects);
            args.ClientQueryProject = bs.ReadDataTable(
                typeKey,
                queryPrjName, parameters, args.AccreditQueryItem, pClientQueryObjects);

            this.OnReadClientQueryProjectBefore(args);

            DataTable dt;
            if (pIsJustSchema)
            {
                // When pIsJustSchema is true, pOrders is ignored and only the schema is requested.
                dt = bs.GetDataTableSchema(
                           args.ClientQueryProject.QueryProject,
                           args.ClientQueryProject.QueryView);
            }
            else
            {
                // Null and empty pOrders both select the ExecuteAccreditQueryProject overload
                // without orders.
                if (pOrders != null && pOrders.Length > 0)
                {
                    dt = bs.ExecuteAccreditQueryProject(
                                args.ClientQueryProject.QueryProject,
                                args.ClientQueryProject.QueryView, parameters, args.AccreditQueryItem, pClientQueryObjects, pOrders);
                }
                else
                {
                    dt = bs.ExecuteAccreditQueryProject(
                                args.ClientQueryProject.QueryProject,
                                args.ClientQueryProject.QueryView, parameters, args.AccreditQueryItem, pClientQueryObjects);
                }
            }
            args.ClientQueryProject.DataTable = dt;
            args.EntityType = this.DataEntityType;
            // After handlers run once the DataTable and EntityType are in place, matching the
            // other overloads.
            this.OnReadClientQueryProjectAfter(args);

            return args.ClientQueryProject;
        }

        public ClientQueryProject ReadClientQueryProject(
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            OrderByDict[] pOrders,
            SecurityInfo secInfo)
        {
            // Forwards with pTop -1 and keeps the given secInfo.
            return ReadClientQueryProject(-1, queryPrjName, typeKey, parameters, pClientQueryObjects, pOrders, secInfo);
        }

        /// <summary>
        /// 带TOP记录的高级加载
        /// </summary>
        /// <param name="pTop">记录数</param>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <param name="pOrders"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            int pTop,
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            OrderByDict[] pOrders)
        {
            // secInfo is null, so the args carry no SecurityInfo.
            return this.ReadClientQueryProject(pTop, queryPrjName, typeKey, parameters, pClientQueryObjects, pOrders, null);
        }

        /// <summary>
        /// 带TOP记录的高级加载
        /// </summary>
        /// <param name="pTop">记录数</param>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <param name="pOrders"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            int pTop,
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            OrderByDict[] pOrders, SecurityInfo secInfo)
        {
            GettingQueryProjectArgs queryProjectArgs = new GettingQueryProjectArgs();
            this.OnGettingQueryProject(queryProjectArgs);
            // secInfo is only stored on the args for the event handlers; it is not passed to the
            // browse service.
            ReadClientQueryProjectArgs args = new ReadClientQueryProjectArgs(queryPrjName, typeKey, parameters, pClientQueryObjects, secInfo);
            IBrowseService browseService = Factory.GetService<IBrowseService>();
            browseService.IsUseClone = queryProjectArgs.IsUseClone;
            args.ClientQueryProject = browseService.ReadDataTable(
                typeKey,
                queryPrjName, parameters, args.AccreditQueryItem, pClientQueryObjects);
            OnReadClientQueryProjectBefore(args);
            DataTable dt = null;

            // Both branches pass pTop through; the ordered branch also passes pOrders.
            if (pOrders != null && pOrders.Length > 0)
            {
                dt = browseService.ExecuteAccreditQueryProject(
                            pTop, args.ClientQueryProject.QueryProject,
                            args.ClientQueryProject.QueryView,
                            parameters,
                            args.AccreditQueryItem,
                            pClientQueryObjects, pOrders);
            }
            else
            {
                dt = browseService.ExecuteAccreditQueryProject(
                            pTop, args.ClientQueryProject.QueryProject,
                            args.ClientQueryProject.QueryView,
                            parameters,
                            args.AccreditQueryItem,
                            pClientQueryObjects);
            }

            // dt is always assigned by one of the two branches before it is stored.
            args.ClientQueryProject.DataTable = dt;
            args.EntityType = this.DataEntityType;
            OnReadClientQueryProjectAfter(args);

            return args.ClientQueryProject;
        }

        /// <summary>
        /// 支持分页查询
        /// </summary>
        /// <param name="pagingData"></param>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <param name="pOrders"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            PagingData pagingData,
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            OrderByDict[] pOrders)
        {
            // Same as the secInfo overload, with SecurityInfo left null.
            return this.ReadClientQueryProject(pagingData, queryPrjName, typeKey, parameters, pClientQueryObjects, pOrders,null);
        }

        /// <summary>
        /// 支持分页查询
        /// </summary>
        /// <param name="pagingData"></param>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <param name="pOrders"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            PagingData pagingData,
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects,
            OrderByDict[] pOrders,SecurityInfo secInfo)
        {
            GettingQueryProjectArgs queryProjectArgs = new GettingQueryProjectArgs();
            this.OnGettingQueryProject(queryProjectArgs);
            // secInfo is kept on the args so Before and After handlers can read it.
            ReadClientQueryProjectArgs args = new ReadClientQueryProjectArgs(queryPrjName, typeKey, parameters, pClientQueryObjects,secInfo);
            IBrowseService browseService = Factory.GetService<IBrowseService>();
            browseService.IsUseClone = queryProjectArgs.IsUseClone;
            args.ClientQueryProject = browseService.ReadDataTable(
                typeKey,
                queryPrjName, parameters, args.AccreditQueryItem, pClientQueryObjects);
            OnReadClientQueryProjectBefore(args);
            // pd is a new object built below and returned on ClientQueryProject.PagingData; the
            // caller's pagingData is only read, never modified.
            PagingData pd;

            //高级分页数据集
            if (pagingData is AdvancePagingData)
            {
                // Only RecordCountPerPage and PageIndex are copied; RecordCount and PageCount stay
                // at their defaults on this path because no count query is run.
                pd = new Common.DataEntities.AdvancePagingData();
                pd.RecordCountPerPage = pagingData.RecordCountPerPage;
                pd.PageIndex = pagingData.PageIndex;
                // The page index and page size go to the browse service, and pOrders is passed as
                // given, with no null or empty check, unlike the ordinary branch.
                DataTable table = browseService.ExecuteAccreditQueryProject(
                                    args.ClientQueryProject.QueryProject,
                                    args.ClientQueryProject.QueryView,
                                    parameters,
                                    args.AccreditQueryItem,
                                    pClientQueryObjects,
                                    pOrders,
                                    pagingData.PageIndex,
                                    pagingData.RecordCountPerPage);
                //如果比每页的纪录数要多出来的话,把多出来的部分移除,并设置多出下一页的数据
                if (table.Rows.Count > pagingData.RecordCountPerPage)
                {
                    ((AdvancePagingData)pd).HasNextPage = true;
                    // With RecordCountPerPage 20 and 21 returned rows, HasNextPage becomes true
                    // and the last row is dropped, leaving 20; exactly one row is removed,
                    // whatever the excess.
                    table.Rows.RemoveAt(table.Rows.Count - 1);
                }
                args.ClientQueryProject.DataTable = table;
            }
            else//一般数据集
            {
                // Ordinary paging needs the total first, so a separate count query runs with the
                // same parameters, accredit item and client objects.
                pd = new Common.DataEntities.PagingData();
                pd.RecordCountPerPage = pagingData.RecordCountPerPage;
                // The count is built from the QueryProject alone; the view is not passed.
                pd.RecordCount = browseService.GetRecordCount(
                   args.ClientQueryProject.QueryProject,
                    parameters, args.AccreditQueryItem, pClientQueryObjects);
                // Zero records still report one page, so the page index can be clamped to 1 below.
                if (pd.RecordCount > 0)
                {
                    // Example: 45 records at 10 per page gives DivWithRount(45, 10) = 5 pages.
                    pd.PageCount = DivWithRount(pd.RecordCount, pd.RecordCountPerPage);
                }
                else
                {
                    pd.PageCount = 1;
                }
                // A requested page past the end is clamped to the last page, e.g. page 7 of 5
                // becomes 5; a PageIndex of 0 or below is not clamped and is copied as is.
                if (pd.PageCount < pagingData.PageIndex)
                {
                    pd.PageIndex = pd.PageCount;
                }
                else
                {
                    pd.PageIndex = pagingData.PageIndex;
                }

                int startIndex, endIndex;

                // startIndex is the 1-based number of the page's first row: page 5 at 10 per page
                // gives 41, while a PageIndex of 0 would give -9.
                startIndex = (pd.PageIndex - 1) * pd.RecordCountPerPage + 1;
                if (pd.RecordCount == 0)
                {
                    // With no records the window is 1 to 1, since PageIndex is clamped to 1 for
                    // any requested page of 1 or more.
                    endIndex = 1;
                }
                else
                {
                    // The last page is cut to the record count: page 5 gives lastIndex 50, and
                    // endIndex becomes min(50, 45) = 45.
                    int lastIndex = pd.PageIndex * pd.RecordCountPerPage;
                    endIndex = lastIndex < pd.RecordCount ? lastIndex : pd.RecordCount;
                }

                // Both branches below use the startIndex/endIndex overloads, so only the computed
                // window is requested.
                DataTable dt = null;

                //使用自定排序
                if (pOrders != null && pOrders.Length > 0)
                {
                    dt = browseService.ExecuteAccreditQueryProject(startIndex, endIndex,
                                args.ClientQueryProject.QueryProject,
                                args.ClientQueryProject.QueryView,
                                parameters,
                                args.AccreditQueryItem,
                                pClientQueryObjects, pOrders);
                }
                else
                {
                    dt = browseService.ExecuteAccreditQueryProject(startIndex, endIndex,
                                args.ClientQueryProject.QueryProject,
                                args.ClientQueryProject.QueryView,
                                parameters,
                                args.AccreditQueryItem,
                                pClientQueryObjects);
                }
                args.ClientQueryProject.DataTable = dt;
            }            

            args.EntityType = this.DataEntityType;
            // PagingData is attached before After fires, so handlers see the final page numbers.
            args.ClientQueryProject.PagingData = pd;
            OnReadClientQueryProjectAfter(args);

            return args.ClientQueryProject;
        }

        /// <summary>
        /// 支持分页查询,返回的Data内容不排序
        /// </summary>
        /// <param name="pagingData"></param>
        /// <param name="queryPrjName"></param>
        /// <param name="typeKey"></param>
        /// <param name="parameters"></param>
        /// <param name="pClientQueryObjects"></param>
        /// <returns></returns>
        public ClientQueryProject ReadClientQueryProject(
            PagingData pagingData,
            string queryPrjName,
            string typeKey,
            Parameter[] parameters,
            IClientQueryObject[] pClientQueryObjects)
        {
            // The empty order array makes the ordinary path take its unordered branch; the
            // advanced path passes this empty array on.
            return ReadClientQueryProject(pagingData, queryPrjName, typeKey, parameters, pClientQueryObjects, new OrderByDict[0]);
        }
        #endregion

        /// <summary>
        /// Integer division rounded up: 45/10 gives quotient 4 and remainder 5, so 5; 40/10 gives
        /// remainder 0, so 4. Only a positive remainder rounds up, so a negative dividend keeps
        /// Math.DivRem's truncated quotient. A zero divisor makes Math.DivRem throw
        /// DivideByZeroException.
        /// </summary>
        static int DivWithRount(int dividend, int divisor)
        {
            int remainder;
            int quotient = Math.DivRem(dividend, divisor, out remainder);
            if (remainder > 0)
            {
                return quotient + 1;
            }
            else
            {
                return quotient;
            }
        }

        /// <summary>
        /// 返回指定综合查询可获取的记录行数
        /// </summary>
        /// <param name="pTypeKey"></param>
        /// <param name="pQueryName"></param>
        /// <param name="pParameter"></param>
        /// <param name="pQueryObjects"></param>
        /// <returns></returns>
        public int GetRecordCount(string pTypeKey,
                    string pQueryName, Parameter[] pParameter,
                     IClientQueryObject[] pQueryObjects)
        {
            // Follows the same loading sequence as ReadClientQueryProject, including the Before
            // event so handlers can set AccreditQueryItem, but runs only the count query and
            // raises no After event.
            int recordCount = 0;
            GettingQueryProjectArgs queryProjectArgs = new GettingQueryProjectArgs();
            this.OnGettingQueryProject(queryProjectArgs);
            ReadClientQueryProjectArgs args =
                new ReadClientQueryProjectArgs(pQueryName, pTypeKey,
                 pParameter, pQueryObjects);

            IBrowseService browseService = Factory.GetService<IBrowseService>();
            browseService.IsUseClone = queryProjectArgs.IsUseClone; 
            args.ClientQueryProject = browseService.ReadDataTable(
                pTypeKey, pQueryName,
                 pParameter, args.AccreditQueryItem, pQueryObjects);
            // The count query below uses whatever AccreditQueryItem the Before handlers assigned.
            OnReadClientQueryProjectBefore(args);

            recordCount = browseService.GetRecordCount(
                args.ClientQueryProject.QueryProject,
                pParameter, args.AccreditQueryItem, pQueryObjects);
            return recordCount;
        }
        #endregion

        #region 业务对象事件定义
        /// <summary>
        /// 在ReadClientQueryProject之前发生的业务
        /// </summary>
        public class ReadClientQueryProjectArgs : EventArgs
        {
            /// <summary>
            /// The constructors set the name, parameters, type key and client objects.
            /// AccreditQueryItem, ClientQueryProject and EntityType are filled in during
            /// ReadClientQueryProject, and SecurityInfo comes only from the five-argument
            /// constructor or its setter.
            /// </summary>
            private string _queryProjectName;
            private Parameter[] _parameters;
            private IQueryItem _accreditQueryItem;
            private ClientQueryProject _clientQueryProject;
            private IClientQueryObject[] _clientQueryObjects;
            private string _typeKeyFullName;
            private IDataEntityType _entityType;
            private SecurityInfo _securityInfo;

            /// <summary>
            /// 查询的名称
            /// </summary>
            public string QueryProjectName
            {
                get { return this._queryProjectName; }
            }
            /// <summary>
            /// 查询参数
            /// </summary>
            public Parameter[] Parameters
            {
                get { return this._parameters; }
            }
            /// <summary>
            /// 授权查询条件
            /// </summary>
            public IQueryItem AccreditQueryItem
            {
                get { return this._accreditQueryItem; }
                set { this._accreditQueryItem = value; }
            }
            /// <summary>
            /// 客户端查询包
            /// </summary>
            public ClientQueryProject ClientQueryProject
            {
                // Assigned from IBrowseService.ReadDataTable before the Before event; its
                // DataTable and, for paged reads, PagingData are filled in before the After event.
                get { return this._clientQueryProject; }
                set { this._clientQueryProject = value; }
            }

            /// <summary>
            /// Leaves SecurityInfo null.
            /// </summary>
            public ReadClientQueryProjectArgs(string queryPrjName, string typeKey, Parameter[] parameters, IClientQueryObject[] pClientQueryObjects)
            {
                this._queryProjectName = queryPrjName;
                this._parameters = parameters;
                this._typeKeyFullName = typeKey;
                this._clientQueryObjects = pClientQueryObjects;
            }

            public ReadClientQueryProjectArgs(string queryPrjName, string typeKey, Parameter[] parameters, IClientQueryObject[] pClientQueryObjects,SecurityInfo secInfo)
            {
                this._queryProjectName = queryPrjName;
                this._parameters = parameters;
                this._typeKeyFullName = typeKey;
                this._clientQueryObjects = pClientQueryObjects;
                this._securityInfo = secInfo;
            }

            public IClientQueryObject[] ClientQueryObjects
            {
                get { return this._clientQueryObjects; }
                set { this._clientQueryObjects = value; }
            }

            public string TypeKeyFullName
            {
                get { return this._typeKeyFullName; }
                set { this._typeKeyFullName = value; }
            }

            /// <summary>
            /// Set from DataEntityType just before ReadClientQueryProjectAfter fires, and null
            /// before that.
            /// </summary>
            public IDataEntityType EntityType
            {
                get { return this._entityType; }
                set { this._entityType = value; }
            }

            public SecurityInfo SecurityInfo
            {
                get
                {
                    return this._securityInfo;
                }
                set
                {
                    if (_securityInfo != value)
                    {
                        this._securityInfo = value;
                    }
                }
            }
        }

        /// <summary>
        /// 在ExecuteAccreditQueryProject之前发生的业务
        /// </summary>
        public class ExcuteQueryProjectArgs : EventArgs
        {
            /// <summary>
            /// The constructor sets project, view, parameters and client objects; AccreditQueryItem
            /// stays null until a handler sets it.
            /// </summary>
            private IClientQueryObject[] _clientQueryObjects;
            private Common.DataEntities.QueryProject _project;
            private Common.DataEntities.QueryView _view;
            private Parameter[] _paras;
            private IQueryItem _accreditQueryItem;

            public ExcuteQueryProjectArgs(QueryProject pProject, QueryView pView, Parameter[] pParameter, IClientQueryObject[] pClientQueryObjects)
            {
                this._project = pProject;
                this._view = pView;
                this._paras = pParameter;
                this._clientQueryObjects = pClientQueryObjects;
            }

            public IClientQueryObject[] ClientQueryObjects
            {
                get { return this._clientQueryObjects; }
                set { this._clientQueryObjects = value; }
            }

            public Common.DataEntities.QueryProject Project
            {
                get { return this._project; }
                set { this._project = value; }
            }

            public Common.DataEntities.QueryView View
            {
                get { return this._view; }
                set { this._view = value; }
            }

            public Parameter[] Parameters
            {
                get { return this._paras; }
                set { this._paras = value; }
            }
            /// <summary>
            /// 安全查询项
            /// </summary>
            public IQueryItem AccreditQueryItem
            {
                get { return this._accreditQueryItem; }
                set { this._accreditQueryItem = value; }
            }
        }

        /// <summary>
        /// 获取QueryProject
        /// </summary>
        public sealed class GettingQueryProjectArgs : EventArgs
        {
            /// <summary>
            /// Defaults to false, so the browse service is told not to use a clone unless a
            /// GettingQueryProject handler sets this.
            /// </summary>
            bool _isUseClone;
            public GettingQueryProjectArgs()
            { }

            /// <summary>
            /// 是否使用查询的拷贝
            /// </summary>
            public bool IsUseClone
            {
                get { return _isUseClone; }
                set { _isUseClone = value; }
            }
        }
        #endregion

        #region IReportSvrService 成员

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pReportId"></param>
        /// <param name="pExportType"></param>
        /// <param name="pParameters"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException">没有加载报表服务端模块</exception>
        public object GetReport(string pReportId,
            string pExportType, Parameter[] pParameters)
        {
            // The add-in is looked up by key in Components; if it is missing or does not implement
            // IReportSvrService, the as-cast yields null and NotSupportedException is thrown.
            IReportSvrService svr = Components.Components["CrystalReportSvrAddin"] as IReportSvrService;
            if (svr != null)
            {
                return svr.GetReport(pReportId, pExportType, pParameters);
            }
            throw new NotSupportedException();
        }
        #endregion

        #region IDataService 成员
        /// <summary>
        /// 修复元数据
        /// </summary>
        /// <returns>返回修复报告</returns>
        public override string RepairMetadata()
        {
            // The data source is resolved first because both the business-object fix-up and the
            // driver flags below use it.
            IDataSourceEntry dsEntry = (IDataSourceEntry)Factory.GetService(typeof(IDataSourceEntry));
            IDbSource dbSource = dsEntry.GetCurrentDbSource();
            //修复BusinessService对应的业务对象的Name为TypeKey名称
            if (this.BusinessObject != null && !string.IsNullOrEmpty(this.BusinessObject.Name))
            {
                // Reads the stored BusinessObject rows whose TypeKey matches this service's
                // BusinessObject, selecting only id and name.
                IQueryBuilder builder = CreateQueryBuilder();
                IQueryItem item = new Expression("TypeKey", ConditionType.Equal, this.BusinessObject.TypeKey);
                DataTable storedObjects = builder.ExecuteSelect("BusinessObject", new string[] { "BusinessObjectId", "Name" },
                    null, item);
                // More than one stored row for the same TypeKey stops the repair with a
                // BusinessRuleException before anything is saved.
                if (storedObjects.Rows.Count > 1)
                {
                    throw new Peltelor.Common.BusinessRuleException(string.Format(Peltelor.Common.Business.Properties.Resources.DataBase_RepairErrorText,this.BusinessObject.TypeKey,""));
                }
                IDocumentService<BusinessObject> boManager =
                        OrmEntry.CreateManager<BusinessObject>(dbSource, "BusinessObject");
                // With no stored row, the in-memory BusinessObject is saved as is. With one row,
                // it is re-read and renamed only when its Name differs, so an unchanged name
                // causes no write.
                if (storedObjects.Rows.Count == 0)
                {
                    boManager.Save(this.BusinessObject);
                }
                else if (storedObjects.Rows.Count == 1)
                {
                    string name = storedObjects.Rows[0]["Name"].ToString();
                    if (name != this.BusinessObject.Name)
                    {
                        BusinessObject storedObject = boManager.Read(storedObjects.Rows[0]["BusinessObjectId"].ToString());
                        storedObject.Name = this.BusinessObject.Name;
                        boManager.Save(storedObject);
                    }
                }
            }

            // BuildDatabaseRelation is turned off on OLE DB and SQL Server drivers before
            // base.RepairMetadata runs; other driver types are left as they are, and the flag
            // remains false after return.
            OleDbDriver oleDbDriver = dbSource.DbDriver as OleDbDriver;
            if (oleDbDriver != null)
            {
                oleDbDriver.BuildDatabaseRelation = false;
            }
            SqlServerDriver sqlServerDriver = dbSource.DbDriver as SqlServerDriver;
            if (sqlServerDriver != null)
            {
                sqlServerDriver.BuildDatabaseRelation = false;
            }

            return base.RepairMetadata();
        }

        /// <summary>
        /// Runs after any entity is created; the owner is set only when the entity implements
        /// IOwnerObject, and base handling then continues.
        /// </summary>
        protected override void OnCreateAfter(BusinessServiceBase<DT>.CreateAfterArgs e)
        {
            // A new record with an owner, made or converted, belongs to the signed-in employee.
            if (e.DataEntity is IOwnerObject)
            {
                // OwnerId is written by name through the entity type's SimpleProperties, so the
                // type must define a simple property called OwnerId; the value is the current
                // user's UserId from ILoginService.
                DataEntityType.SimpleProperties["OwnerId"].SetValue(e.DataEntity, Factory.GetService<Peltelor.Common.Core.Security.ILoginService>().CurrentUser.UserId);
            }
            base.OnCreateAfter(e);
        }
        #endregion

        #region IOwnerService 成员

        /// <summary>
        /// The shorter overloads pass null as extendCode.
        /// </summary>
        public virtual bool ActionEnabled(object[] pIds, string pActionName)
        {
            return this.ActionEnabled(pIds, pActionName, null);
        }

        public virtual bool ActionEnabled(object[] pIds, string pActionName, string extendCode)
        {
            // Permission checks go to the add-in registered under this key; without it, every
            // action is reported as not enabled.
            IOwnerService svr =
                            Components.Components["AccreditAddin"] as IOwnerService;
            if (svr != null)
            {
                return svr.ActionEnabled(pIds, pActionName, extendCode);
            }
            return false;
        }

        public virtual bool[] ActionsEnabled(object[] pIds, string[] pActionNames)
        {
            return ActionsEnabled(pIds, pActionNames, null);
        }

        public virtual bool[] ActionsEnabled(object[] pIds, string[] pActionNames, string extendCode)
        {
            // Makes one ActionEnabled call per action name and keeps results in the same order,
            // e.g. names {a, b} give {ActionEnabled(a), ActionEnabled(b)}. An empty array returns
            // an empty result; a null array throws NullReferenceException at Length.
            bool[] results = new bool[pActionNames.Length];
            int i = 0;
            foreach (string action in pActionNames)
            {
                results[i] = ActionEnabled(pIds, action, extendCode);
                i++;
            }
            return results;
        }

        public virtual string ReplaceWhereSql(string pSql, string pAction)
        {
            return ReplaceWhereSql(pSql, pAction, null);
        }

        public virtual string ReplaceWhereSql(string pSql, string pAction, string extendCode)
        {
            // Without the add-in, the SQL is returned unchanged.
            IOwnerService svr =
                Components.Components["AccreditAddin"] as IOwnerService;
            if (svr != null)
            {
                return svr.ReplaceWhereSql(pSql, pAction, extendCode);
            }
            return pSql;
        }

        public object[] FilterIds(object[] pIds, string pAction)
        {
            return FilterIds(pIds, pAction, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pIds"></param>
        /// <param name="pAction"></param>
        /// <returns>过滤后的</returns>
        public virtual object[] FilterIds(object[] pIds, string pAction, string extendCode)
        {
            // Without the add-in, an empty array is returned, so no id passes, in line with
            // ActionEnabled returning false.
            IOwnerService svr =
                Components.Components["AccreditAddin"] as IOwnerService;
            if (svr != null)
            {
                return svr.FilterIds(pIds, pAction,extendCode);
            }
            return new object[0];
        }

        /// <summary>
        /// Copies one column of every row into a VT array whose length equals the row count; null
        /// or empty tables give an empty array. DBNull cells leave default(VT) at that index, so
        /// positions still match rows. Other cells are cast directly, which throws
        /// InvalidCastException for a value type when the boxed type is not exactly VT.
        /// </summary>
        protected VT[] GetValuesFromTable<VT>(DataTable pTable, int pColumnIndex)
        {
            if (pTable == null || pTable.Rows.Count == 0)
            {
                return new VT[0];
            }

            VT[] ids = new VT[pTable.Rows.Count];
            int i = 0;
            object id;
            foreach (DataRow row in pTable.Rows)
            {
                // pColumnIndex is a zero-based column position, as used by DataRow's int indexer.
                id = row[pColumnIndex];
                if (id != DBNull.Value)
                {
                    ids[i] = (VT)id;
                }
                i++;
            }
            return ids;
        }        
        #endregion

        #region IDataEntityReferenceService 成员

        /// <summary>
        /// 检查引用
        /// </summary>
        /// <param name="e"></param>
        private void CheckReference(BusinessServiceBase<DT>.DeleteBeforeArgs e)
        {
            // Looks up references to the entity by TypeKey and the text of its Oid; if any items
            // come back, a ReferenceException is thrown carrying those items, the type key and the
            // Oid.
            IDataEntityReferenceService myRefService = GetReferenceService();
            ReferenceItem[] myRefs = myRefService.GetDetailRefItemsOnce(e.DataEntity.TypeKey, e.DataEntity.Oid.ToString(), 20);
            if (myRefs != null && myRefs.Length > 0)
            {
                throw new ReferenceException(myRefs, e.DataEntity.TypeKey, e.DataEntity.Oid);
            }
        }

        /// <summary>
        /// 获取实体引用接口
        /// </summary>
        /// <returns></returns>
        public virtual IDataEntityReferenceService GetReferenceService()
        {
            // Virtual so a derived service can supply a different reference service;
            // CheckReference obtains it through this method.
            return Factory.GetService<IDataEntityReferenceService>();
        }
        #endregion

        /// <summary>
        /// The base returns null; a derived service may override this to supply default entities.
        /// </summary>
        protected virtual DataEntity[] GetDefaultDataArray()
        {
            return null;
        }
    }
}
