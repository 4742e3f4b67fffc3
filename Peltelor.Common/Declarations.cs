/*
 * Declares the service contracts that business code programs against, together with the
 * serializable carriers they exchange. The contracts cover code numbering, serial-rule checks,
 * tree navigation, per-user option settings, saved-query browsing with permission conditions, and
 * reference lookup. ClientQueryProject pairs a query project and view with a result table and
 * paging state, which callers fill in after running the query. PagingData and AdvancePagingData
 * only hold numbers, and nothing here derives one of them from another. AccreditLevels and
 * AccreditInitInfo carry the permission level and the context for one check. The empty namespaces
 * only make their names available to using directives.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Query;

namespace Peltelor.Common.Services
{
    public interface ICodeFlowService
    {
        string GetNewCodeFlow(string typeKey);
        /// <summary>
        /// The code is passed by reference, so an implementation may replace the caller's variable
        /// while saving it.
        /// </summary>
        void SaveCode(string typeKey, ref string code);
    }

    public interface ISerialService
    {
        bool IsMatchSerialRule(string typeKey, string code);
    }

    /// <summary>
    /// Constrained to types that are both entities and tree objects, so every node handled here is
    /// persistable and can be navigated as a tree.
    /// </summary>
    public interface ITreeService<DT>
        where DT : IDataEntity, ITreeObject
    {
        object[] GetChildNodeIds(object id, bool recursion);
        DT[] GetChildNodes(object id, bool recursion);
        DT GetRootNode(DT node);
    }

    public interface IOptionSettingService
    {
        object Read();
        object Read(Employee user);
        void Save(object entity);
        object Reset();
    }

    /// <summary>
    /// Each new member hides its untyped counterpart with a DT-typed one, so an implementing class
    /// must supply both the object-returning and the DT-returning forms, one of them explicitly.
    /// </summary>
    public interface IOptionSettingService<DT> : IOptionSettingService
        where DT : IDataEntity
    {
        new DT Read();
        new DT Read(Employee user);
        void Save(DT entity);
        new DT Reset();
    }

    /// <summary>
    /// 执行保存的查询方案；accredit 是附加的权限条件（可为 null）。
    /// </summary>
    public interface IBrowseService
    {
        bool IsUseClone { get; set; }
        QueryProject[] GetQueryProjects(string typeKey, string collectName);
        DataTable ExecuteQueryProject(string projectId, Parameter[] parameters, IClientQueryObject[] clientQueryObjects);
        /// <summary>
        /// The overloads differ only in how rows are limited: not at all, by a leading top count,
        /// by a startRow/endRow range, or by a page index with page size. Each can also take sort
        /// orders.
        /// </summary>
        DataTable ExecuteAccreditQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects);
        DataTable ExecuteAccreditQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders);
        DataTable ExecuteAccreditQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders, int pageIndex, int recordCountPerPage);
        DataTable ExecuteAccreditQueryProject(int top, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects);
        DataTable ExecuteAccreditQueryProject(int top, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders);
        DataTable ExecuteAccreditQueryProject(int startRow, int endRow, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects);
        DataTable ExecuteAccreditQueryProject(int startRow, int endRow, QueryProject project, QueryView view, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects, OrderByDict[] orders);
        /// <summary>
        /// Unlike the Execute overloads, this returns a ClientQueryProject, which carries the table
        /// together with its project, view and paging data.
        /// </summary>
        ClientQueryProject ReadDataTable(string typeKey, string queryPrjName, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects);
        DataTable GetDataTableSchema(QueryProject project, QueryView view);
        DataTable GetDataTableSchemaByDB(QueryProject project, QueryView view);
        int GetRecordCount(QueryProject project, Parameter[] parameters, IQueryItem accredit, IClientQueryObject[] clientQueryObjects);
    }

    /// <summary>
    /// 业务服务执行其类型的查询方案：附加组件（AccreditAddin）加上读者的权限条件。
    /// </summary>
    public interface IQueryProjectAccreditService
    {
        /// <summary>
        /// There is no accredit parameter here, in contrast to
        /// IBrowseService.ExecuteAccreditQueryProject, so callers cannot pass their own condition.
        /// </summary>
        DataTable ExecuteQueryProject(string projectId, Parameter[] parameters, IClientQueryObject[] clientQueryObjects);
        DataTable ExecuteQueryProject(QueryProject project, QueryView view, Parameter[] parameters, IClientQueryObject[] clientQueryObjects);
        ClientQueryProject ReadClientQueryProject(string queryPrjName, string typeKey, Parameter[] parameters, IClientQueryObject[] clientQueryObjects);
    }

    /// <summary>
    /// 保存的查询方案及其结果。
    /// </summary>
    [Serializable]
    public class ClientQueryProject
    {
        private QueryProject _queryProject;
        private QueryView _queryView;
        private DataTable _dataTable;
        private PagingData _pagingData;

        /// <summary>
        /// Project and view are fixed here and are read-only afterwards; DataTable and PagingData
        /// stay null until a caller sets them.
        /// </summary>
        public ClientQueryProject(QueryProject queryProject, QueryView queryView)
        {
            _queryProject = queryProject;
            _queryView = queryView;
        }

        public QueryProject QueryProject { get { return _queryProject; } }
        public QueryView QueryView { get { return _queryView; } }

        public DataTable DataTable
        {
            get { return _dataTable; }
            set { _dataTable = value; }
        }

        public PagingData PagingData
        {
            get { return _pagingData; }
            set { _pagingData = value; }
        }
    }

    /// <summary>
    /// Marker interface with no members; its implementations travel in the clientQueryObjects
    /// arrays of the query methods.
    /// </summary>
    public interface IClientQueryObject
    {
    }

    [Serializable]
    public class OrderByDict
    {
    }

    /// <summary>
    /// Indirection that hands out an IDataEntityReferenceService rather than implementing one
    /// itself.
    /// </summary>
    public interface IGetReferenceService
    {
        IDataEntityReferenceService GetReferenceService();
    }

    public interface IDataEntityReferenceService
    {
        ReferenceItem[] GetDetailRefItemsOnce(string typeKey, string oid, int max);
    }

    [Serializable]
    public class ReferenceItem
    {
    }

    [Serializable]
    public class ReferenceException : Exception
    {
        /// <summary>
        /// The message is the type key and oid joined by a space, so type key Order with oid 42
        /// gives "Order 42".
        /// </summary>
        public ReferenceException(ReferenceItem[] refs, string typeKey, object oid)
            : base(typeKey + " " + oid)
        {
        }

        /// <summary>
        /// Serialization constructor needed for a [Serializable] exception to be rebuilt when it is
        /// deserialized.
        /// </summary>
        protected ReferenceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

namespace Peltelor.Common.DataEntities
{
    [Serializable]
    public class PagingData
    {
        private int _recordCountPerPage;
        private int _pageIndex;
        private int _recordCount;
        private int _pageCount;

        /// <summary>
        /// These are plain settable values, and nothing keeps PageCount consistent with RecordCount
        /// and RecordCountPerPage. Whoever fills the object must compute it: 45 records at 20 per
        /// page gives 3 pages.
        /// </summary>
        public int RecordCountPerPage { get { return _recordCountPerPage; } set { _recordCountPerPage = value; } }
        public int PageIndex { get { return _pageIndex; } set { _pageIndex = value; } }
        public int RecordCount { get { return _recordCount; } set { _recordCount = value; } }
        public int PageCount { get { return _pageCount; } set { _pageCount = value; } }
    }

    /// <summary>
    /// Adds a HasNextPage flag on top of the page numbers; like them, it is only set by whoever
    /// fills the object.
    /// </summary>
    [Serializable]
    public class AdvancePagingData : PagingData
    {
        private bool _hasNextPage;

        public bool HasNextPage { get { return _hasNextPage; } set { _hasNextPage = value; } }
    }
}

namespace Peltelor.Common.Permission
{
    [Serializable]
    public class SecurityInfo
    {
    }
}

namespace Peltelor.Common.Business
{
    /// <summary>
    /// 权限级别（Role_Accredits.Level 的 0..4）。拒绝即无权限，设计者（管理员）即全局。
    /// </summary>
    public enum AccreditLevels
    {
        /// <summary>
        /// Reject and Designer are aliases that share the values of NoAccredit and Global. The enum
        /// therefore has five distinct values, 0 to 4, and each alias pair compares equal.
        /// </summary>
        NoAccredit = 0,
        Reject = NoAccredit,
        Owner = 1,
        My_BU = 2,
        My_BU_And_UnderBU = 3,
        Global = 4,
        Designer = Global
    }

    /// <summary>
    /// 每次权限判断的上下文。
    /// </summary>
    public class AccreditInitInfo
    {
        /// <summary>
        /// Public mutable fields with no defaults: the strings start null, IsAdministrator starts
        /// false and Level starts NoAccredit (0) until the caller fills them in.
        /// </summary>
        public string BusinessObjectName;
        public string PrimaryField;
        public string MasterTableName;
        public string BusinessUnitCode;
        public string LoginUserId;
        public string TypeKey;
        public string TypeKeyDetail;
        public string PrimaryEntityTypeKey;
        public bool IsAdministrator;
        public AccreditLevels Level;
    }
}

namespace Peltelor.Common.Business.Model { }
namespace Peltelor.Common.Persistence { }
namespace Peltelor.Common.ConnAdp { }
namespace Peltelor.Common.Torridity.Persistence { }
namespace Peltelor.Common.Torridity.Fetching { }
namespace Peltelor.Common.Torridity.Dao { }
namespace Peltelor.Common.Torridity.Process { }
