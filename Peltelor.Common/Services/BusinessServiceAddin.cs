/*
 * Lets a component hook into a business service: assigning a site captures the nested container's
 * owner and calls InitializeComponent, while clearing the site or disposing calls
 * CeasingComponent. AccreditAddin uses this to subscribe to the owner's before-create, read, save,
 * delete and query events and refuse what the logged-in user may not do. Each check builds an
 * AccreditInitInfo from login, session-cached business unit and administrator data, and metadata,
 * then a where clause via AccreditHelper. State passes between calls through _fullNameTypeKey, set
 * by query handlers and consumed once, and _info, refreshed per lookup and read by FilterIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Peltelor.Common.Business;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Core.Security;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// 业务服务组件，所有增加附加功能的组件的基类，组件需要依附于一个
    /// <see cref="Peltelor.Common.Services.BusinessServiceBase&lt;DT&gt;"/>对象使用
    /// BusinessServiceAddin类定义了基本的增加附加功能的方式，属性Owner在组件初始化的时候被赋值
    /// 子类可以覆盖方法<see cref="Peltelor.Common.Services.BusinessServiceAddin&lt;DT,OW&gt;.InitializeComponent"/>和<see cref="Peltelor.Common.Services.BusinessServiceAddin&lt;DT,OW&gt;.CeasingComponent"/> 实现组件的初始化和终止需要
    /// 进行的操作
    /// </summary>
    /// <typeparam name="DT">要操作的数据实体的类型</typeparam>
    /// <typeparam name="OW">表明该Addin是属于哪个BusinessServiceBase类的，用于再Addin中访问其属主方法。</typeparam>
    [DesignerCategory("code")]
    public class BusinessServiceAddin<DT, OW>: Component
        where DT : Peltelor.Common.Torridity.IDataEntityBase
        where OW : BusinessServiceBase<DT>
    {
        /// <summary>
        /// Set from the nested container's Owner when a site is assigned and cleared in Dispose, so
        /// it is null before siting and after disposal.
        /// </summary>
        OW _owner;
        /// <summary>
        /// 设置Component所在Container，设置时完成组件的初始化，清空时完成组件的终止化
        /// </summary>
        public override System.ComponentModel.ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                // A non-null site means the add-in is being placed in its owner's nested
                // container; a null one means it is being removed.
                if (value != null)
                {
                    // The base site must be set first, because GetService below resolves services
                    // through that site.
                    base.Site = value;
                    // The owner of the nested container is the business service this add-in
                    // extends; the cast to OW throws InvalidCastException if the owner is some
                    // other type.
                    System.ComponentModel.INestedContainer nestedContainer = (System.ComponentModel.INestedContainer)GetService(typeof(System.ComponentModel.INestedContainer));
                    _owner = (OW)nestedContainer.Owner;

                    //完成组件的初始化
                    InitializeComponent();
                }
                else
                {
                    //完成组件的终止化
                    // A disposed add-in, or one that never had an owner, has no handlers to detach.
                    if (_owner != null)
                    {
                        CeasingComponent();
                    }

                    // The site is cleared only after CeasingComponent has run, so handlers being
                    // detached can still resolve services through it.
                    base.Site = value;
                }
            }
        }
        /// <summary>
        /// 获取服务的辅助方法
        /// </summary>
        protected T GetService<T>()
        {
            // Component.GetService returns null when there is no site, so for a reference type T a
            // missing service comes back as null rather than an exception.
            return (T)base.GetService(typeof(T));
        }

        /// <summary>
        /// 派生类添加初始化事件监听的地方
        /// </summary>
        protected virtual void InitializeComponent() {
        }
        /// <summary>
        /// 派生类监听事件终止的地方，一般要注销在InitializeComponent中监听的事件
        /// </summary>
        protected virtual void CeasingComponent() {
        }

        /// <summary>
        /// 组件属主
        /// </summary>
        protected OW Owner {
            get { return _owner; }
        }

        /// <summary>
        /// 组件释放
        /// </summary>
        /// <param name="disposing">如果通过直接调用释放组件为true</param>
        protected override void Dispose(bool disposing) {
            // Handlers are detached here as well, so the owner no longer calls into a disposed
            // add-in. The owner is cleared first, so the removal from the container in the base
            // dispose does not detach them again.
            if (disposing && _owner != null) {
                //对与自己创建和管理的组件进行释放
                CeasingComponent();
                _owner = null;
            }
            //进行组件释放
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 权限扩展类
    /// </summary>
    /// <typeparam name="DT"></typeparam>
    /// <typeparam name="OW"></typeparam>
    public class AccreditAddin<DT, OW>
        : BusinessServiceAddin<DT, OW>,IOwnerService
        where DT : Peltelor.Common.Torridity.IDataEntity
        where OW : Peltelor.Common.Services.PeltelorBusinessServiceEx<DT>
    {
        /// <summary>
        /// 组件名称
        /// </summary>
        public const string NAME = "AccreditAddin";

        /// <summary>
        /// 初始化组件
        /// </summary>
        protected override void InitializeComponent() {
            base.InitializeComponent();
            Owner.CreateBefore += new EventHandler(Owner_CreateBefore);
            Owner.ReadBefore += new EventHandler<BusinessServiceBase<DT>.ReadBeforeArgs>(Owner_ReadBefore);
            Owner.SaveBefore += new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
            Owner.DeleteBefore += new EventHandler<BusinessServiceBase<DT>.DeleteBeforeArgs>(Owner_DeleteBefore);
            Owner.ReadClientQueryProjectBefore += new EventHandler<PeltelorBusinessServiceEx<DT>.ReadClientQueryProjectArgs>(Owner_ReadClientQueryProjectBefore);
            Owner.ExcuteQueryProjectBefore += new EventHandler<PeltelorBusinessServiceEx<DT>.ExcuteQueryProjectArgs>(Owner_ExcuteQueryProjectBefore);
        }

        /// <summary>
        /// 查询数据前执行查询表达式的授权处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Owner_ExcuteQueryProjectBefore(object sender, PeltelorBusinessServiceEx<DT>.ExcuteQueryProjectArgs e)
        {
            // Only a present project gets a filter; its RefToTypeKey is stored so the following
            // GetWhereSql resolves the referenced type and fills TypeKeyDetail.
            if (e.Project != null)
            {
                _fullNameTypeKey = e.Project.RefToTypeKey;
                //从方法参数中获取
                Peltelor.Common.Torridity.Query.IQueryItem accreditQueryItem = new Business.AccreditExpression(this.GetWhereSql(Constant.ROLE_ACTION_READ));
                // Any accredit item already on the arguments is overwritten here, unlike the
                // client-query handler, which keeps an existing one.
                e.AccreditQueryItem = accreditQueryItem;
            }

        }

        /// <summary>
        /// 客户端构造查询前授权的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Owner_ReadClientQueryProjectBefore(object sender, PeltelorBusinessServiceEx<DT>.ReadClientQueryProjectArgs e)
        {           
            // When an item is already supplied on the arguments it is left in place and no where
            // clause is built.
            if (e.AccreditQueryItem == null)
            {
                // The full name is a dotted path: its first segment names an entity type in the
                // current data source and the rest name properties, walked by
                // GetRefToDataEntityType.
                _fullNameTypeKey = e.TypeKeyFullName;
                Peltelor.Common.Torridity.Query.IQueryItem accreditQueryItem = new Business.AccreditExpression(this.GetWhereSql(Constant.ROLE_ACTION_READ));
                e.AccreditQueryItem = accreditQueryItem;
            }
        }



        void Owner_DeleteBefore(object sender, BusinessServiceBase<DT>.DeleteBeforeArgs e) {
            // When the arguments carry no Oid the entity's own Oid is checked; if that is null
            // too, Assert rejects the single null id with ArgumentNullException.
            Assert(new object[] { e.Oid ?? e.DataEntity.Oid }, Constant.ROLE_ACTION_DELETE, false);
        }

        void Owner_SaveBefore(object sender, BusinessServiceBase<DT>.SaveBeforeArgs e) {
            string action = null;
            // New entities are checked against create and existing ones against write; for create,
            // Assert looks only at the user's level and ignores the Oid.
            if (e.IsNewEntity) {
                action = Constant.ROLE_ACTION_CREATE;
            }
            else {
                action = Constant.ROLE_ACTION_WRITE;
            }
            Assert(new object[] { e.DataEntity.Oid }, action, false);

            //针对IOwnerObject对象授权
            if (e.DataEntity is Peltelor.Common.DataEntities.IOwnerObject) {
                DT currentDataEntity = e.DataEntity;
                // The entity's ShadowCopy extended property is compared with the current values;
                // when it is missing or not an IOwnerObject the assign check is skipped.
                Peltelor.Common.DataEntities.IOwnerObject oldOwnerObject = currentDataEntity.ExtendedProperties["ShadowCopy"] as Peltelor.Common.DataEntities.IOwnerObject;
                Peltelor.Common.DataEntities.IOwnerObject ownerObject = e.DataEntity as Peltelor.Common.DataEntities.IOwnerObject;
                // Changing either OwnerId or AssignReason also requires the assign-to permission,
                // on top of the create or write check above.
                if(oldOwnerObject!=null)
                    if (ownerObject.OwnerId != oldOwnerObject.OwnerId ||
                    ownerObject.AssignReason != oldOwnerObject.AssignReason) {
                    Assert(new object[] { e.DataEntity.Oid }, Constant.ROLE_ACTION_ASSIGN_TO, false);
                }
            }
        }

        void Owner_ReadBefore(object sender, BusinessServiceBase<DT>.ReadBeforeArgs e) {
            // Read needs a non-empty string Oid; a null or empty one raises ArgumentNullException
            // inside Assert.
            Assert(new object[] { e.Oid }, Constant.ROLE_ACTION_READ, false);
        }

        void Owner_CreateBefore(object sender, EventArgs e) {
            // No ids exist yet at creation, so only the user's level for the create action is
            // checked.
            Assert(null, Constant.ROLE_ACTION_CREATE, false);
        }

        /// <summary>
        /// 注销组件
        /// </summary>
        protected override void CeasingComponent() {
            // Each removal builds a new delegate for the same method and instance, which matches
            // and removes the handler added in InitializeComponent.
            Owner.CreateBefore -= new EventHandler(Owner_CreateBefore);
            Owner.ReadBefore -= new EventHandler<BusinessServiceBase<DT>.ReadBeforeArgs>(Owner_ReadBefore);
            Owner.SaveBefore -= new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
            Owner.DeleteBefore -= new EventHandler<BusinessServiceBase<DT>.DeleteBeforeArgs>(Owner_DeleteBefore);
            Owner.ReadClientQueryProjectBefore -= new EventHandler<PeltelorBusinessServiceEx<DT>.ReadClientQueryProjectArgs>(Owner_ReadClientQueryProjectBefore);
            Owner.ExcuteQueryProjectBefore -= new EventHandler<PeltelorBusinessServiceEx<DT>.ExcuteQueryProjectArgs>(Owner_ExcuteQueryProjectBefore);

            //父类添加的钩子，一般都是父类Component的引用，无法判断属性所有权
            base.CeasingComponent();
        }

        /// <summary>
        /// Create is judged by level alone: Reject throws SecurityException unless pIgnoreException
        /// is true. Every other action needs a non-empty array of non-empty string ids and is
        /// refused when FilterIds returns fewer ids than were passed.
        /// </summary>
        protected void Assert(object[] pIds, string pAction, bool pIgnoreException) {
            if (pAction == Constant.ROLE_ACTION_CREATE) {
                AccreditLevels level = this.GetAccreditLevel(pAction);
                //拒绝
                if (level == AccreditLevels.Reject) {
                    if (!pIgnoreException) {
                        throw new System.Security.SecurityException(string.Format(Peltelor.Common.Business.Properties.Resources.SecurityExceptionMessage,
                            Owner.TypeKey, pAction));
                    }
                }
            }
            else {
                //检查数据项
                if (pIds == null || pIds.Length == 0) {
                    // Thrown even when pIgnoreException is true; only the authorization outcome
                    // can be suppressed, not invalid input.
                    throw new ArgumentNullException("pIds", Peltelor.Common.Business.Properties.Resources.Accredit_InvaildOid);
                }
                for (int i = 0; i < pIds.Length; ++i) {
                    // Each id must be a string; any other type throws InvalidCastException at this
                    // cast.
                    string id = (string)pIds[i];
                    if (id == null || id.Length == 0) {
                        throw new ArgumentNullException("pIds", Peltelor.Common.Business.Properties.Resources.Accredit_InvalidOidByIndex);
                    }
                }

                //授权判断
                object[] enabledIds = this.FilterIds(pIds, pAction);
                //拒绝
                if (enabledIds.Length != pIds.Length) {
                    //如果Read 或者Deleted 判断OID是否存在，无法区分主表（Peltelor.Member.Data.dll中的组织数据）
                    //根据单据的TypeKey来判断是否在系统中存在
                    if (pAction == Constant.ROLE_ACTION_READ || pAction == Constant.ROLE_ACTION_DELETE) {
                        // For read and delete a shortfall may mean missing rows rather than
                        // missing rights: with an undotted type key and none of the ids found in
                        // the table, BusinessRuleException reports missing data instead of a
                        // security error.
                        bool isExist = IsExist(pIds, Owner.TypeKey);
                        if(!Owner.TypeKey.Contains(".") && !isExist && !pIgnoreException)
                            throw new Peltelor.Common.BusinessRuleException(Peltelor.Common.Business.Properties.Resources.Data_Not_Exist);
                    }

                    if (!pIgnoreException) {
                        // A single id with an undotted type key gets a message carrying the
                        // document description; every other case falls through to the generic
                        // message naming type key and action.
                        if (pIds.Length == 1) {
                            if (!Owner.TypeKey.Contains(".")) {
                                string docDesc = Owner.GetDocumentDescription(null, pIds[0]);
                                throw new System.Security.SecurityException(string.Format(Peltelor.Common.Business.Properties.Resources.SecurityExceptionMessage2, docDesc,
                                   Owner.TypeKey, pAction));
                            }
                        }

                        throw new System.Security.SecurityException(string.Format(Peltelor.Common.Business.Properties.Resources.SecurityExceptionMessage,
                            Owner.TypeKey, pAction));
                    }
                }
            }
        }


        /// <summary>
        /// Also replaces the shared _info as a side effect of the lookup.
        /// </summary>
        private AccreditLevels GetAccreditLevel(string pAction) {
            _info = this.GetAccreditInitInfo(pAction);

            return _info.Level;
        }

        /// <summary>
        /// Keeps the ids that both exist and pass the user's where clause for pAction, by ANDing a
        /// primary-key IN condition with the accredit expression. _info.MasterTableName is read
        /// after GetWhereSql refreshed it, so it matches pAction. Example: three ids with one
        /// outside the user's scope yield two, which Assert and ActionEnabled treat as refusal.
        /// </summary>
        public  object[] FilterIds(object[] pIds, string pAction) {
            Peltelor.Common.Torridity.Query.IQueryBuilder queryBuilder = CreateQueryBuilder();
            //检查对象是否存在
            Peltelor.Common.Torridity.Query.IQueryItem existQueryItem = new Peltelor.Common.Torridity.Query.Expression(Owner.DataEntityType.PrimaryKey.Name, Peltelor.Common.Torridity.Query.ConditionType.In, pIds);
            //创建查询的对象
            Peltelor.Common.Torridity.Query.IQueryItem accreditWhereItem = new Business.AccreditExpression(this.GetWhereSql(pAction));

            //组合两个查询
            Peltelor.Common.Torridity.Query.IQueryItem queryItem = new Peltelor.Common.Torridity.Query.Group(Torridity.Query.LogicOperateSymbol.AND,
               new Peltelor.Common.Torridity.Query.IQueryItem[] { existQueryItem, accreditWhereItem });
            
            //执行查询
            System.Data.DataTable dt = queryBuilder.ExecuteSelect(_info.MasterTableName, new string[] { Owner.DataEntityType.PrimaryKey.Name }, null,queryItem);

            //处理得到ID集合
            object[] enabledOids = new object[dt.Rows.Count];

            // The result holds each row's primary-key value in row order, not the objects passed
            // in pIds.
            int index = 0;
            foreach (System.Data.DataRow dr in dt.Rows) {
                enabledOids[index] = dr[0];
                index++;
            }
            return enabledOids;
        }

        private Peltelor.Common.Torridity.Query.IQueryBuilder CreateQueryBuilder() {
            return GetService<Peltelor.Common.Torridity.Query.IQueryBuilder>();
        }

        /// <summary>
        /// Every literal 1=1 in pSql is replaced by the where clause for pAction; a query lacking
        /// that text comes back unchanged and unfiltered, and a null or empty one throws.
        /// </summary>
        public virtual string ReplaceWhereSql(string pSql, string pAction) {
            if (string.IsNullOrEmpty(pSql)) {
                throw new ArgumentNullException("pSql");
            }
            return pSql.Replace("1=1", GetWhereSql(pAction));
        }

        /// <summary>
        /// 获取前后的授权信息（主要是为了减少对数据访问次数）
        /// </summary>
        /// <returns></returns>
        private Peltelor.Common.Business.AccreditInitInfo GetAccreditInitInfo(string pAction) {
            //获取当前用户的ID
            Peltelor.Common.Core.Security.ILoginService loginService = this.GetService<ILoginService>();
            // Fails with DesignException when nobody is logged in, before any session or metadata
            // lookup is made.
            if (loginService.LoginState != Peltelor.Common.Core.Security.LoginState.LogIned)
                throw new Peltelor.Common.DesignException("Not Login");

            string loginUserId = loginService.CurrentUser.UserId;

            //1.议商基础数据定义，获取组织树编码 注意事项：将其存储到ASP.NET的服务器端Session对象中
            Peltelor.Common.Core.ISessionStateService sessionStateService = this.GetService<Peltelor.Common.Core.ISessionStateService>();
            // The business unit tree code is cached in session under BusinessUnitKey; an empty
            // result is cached too, so the employee query runs only while the key is absent.
            string businessUnitCode = sessionStateService["BusinessUnitKey"] as string;
            if (businessUnitCode == null) {
                businessUnitCode = GetBusinessUnitCode(loginUserId);
                sessionStateService["BusinessUnitKey"] = businessUnitCode;
            }

            //2.从元数据中获取对象的表名和对象全名来解析表达式
            Peltelor.Common.Torridity.Metadata.IDataEntityType dateEntityType = this.Owner.DataEntityType;
            //如果是任务单的话，因为表名是TaskNote,是特例，需要进行特殊处理（特别任务单的特点就是用父类的Id来授权控制的，而父类的类名和表名是不一致的，应该属于平台设计上的缺陷）
            if (dateEntityType.Name == "Task") {
                Peltelor.Common.Torridity.Metadata.IComplexProperty fatherProp = dateEntityType.SafeGetProperty("TaskFamily") as Peltelor.Common.Torridity.Metadata.IComplexProperty;
                fatherProp.DataEntityType.SafeGetProperty("Id");
            }
            // The entity type's short name serves as TypeKey and is used to resolve the master
            // table name below.
            string typeKey = dateEntityType.Name;

            string typeKeyDetail = String.Empty;
            // _fullNameTypeKey is set by the query handlers just before GetWhereSql; when present,
            // the referenced type's name becomes TypeKeyDetail, otherwise it stays empty.
            if (!string.IsNullOrEmpty(_fullNameTypeKey)) {
                Peltelor.Common.Core.IDataSourceEntry entry = this.GetService<Peltelor.Common.Core.IDataSourceEntry>();
                Peltelor.Common.Torridity.DataSource.IDbSource dbSource = entry.GetCurrentDbSource();
                Peltelor.Common.Torridity.Metadata.IDataEntityType type = GetRefToDataEntityType(dbSource, _fullNameTypeKey);
                Peltelor.Common.Torridity.DataSource.IDbTableMetadata detailEntityType = (Peltelor.Common.Torridity.DataSource.IDbTableMetadata)type.ExtendedProperties[Constant.DB_TABLE_KEY];
                typeKeyDetail = type.Name;
            }

            //3.判断用户是否是系统管理员
            string isAdminStr = sessionStateService["IsAdministratorKey"] as string;
            bool isAdministrator = false;
            // The administrator flag is cached in session as the string true or false and read
            // back with bool.Parse on later calls.
            if (isAdminStr == null) {
                isAdministrator = Peltelor.Common.Business.AccreditHelper.IsAdministrator(loginUserId);
                sessionStateService["IsAdministratorKey"] = isAdministrator ? "true" : "false";
            }
            else
                isAdministrator = bool.Parse(isAdminStr);

            //4.3个参数组成一个结构
            AccreditInitInfo result = new AccreditInitInfo();//返回值
            // BusinessObjectName and PrimaryEntityTypeKey both carry the owner's TypeKey, while
            // TypeKey carries the entity type's short name.
            result.BusinessObjectName = base.Owner.TypeKey;
            result.PrimaryField = Owner.DataEntityType.PrimaryKey.Alias;
            result.MasterTableName = CreateQueryBuilder().GetTableName(typeKey);
            result.BusinessUnitCode = businessUnitCode;
            result.IsAdministrator = isAdministrator;
            result.LoginUserId = loginUserId;
            result.TypeKey = typeKey;
            result.TypeKeyDetail = typeKeyDetail;
            result.PrimaryEntityTypeKey = Owner.TypeKey;

            //5.判断授权级别
            if (isAdministrator) {
                // Administrators get the Designer level without any per-action lookup.
                result.Level = AccreditLevels.Designer;
            }
            else {
                result.Level = AccreditHelper.GetAccreditLevel(loginUserId, result.BusinessObjectName, pAction);
            }

            // The full type key is consumed here, so a later check without a query project does
            // not reuse a stale detail type.
            _fullNameTypeKey = string.Empty;

            return result;
        }

        public virtual string GetWhereSql(string pAction) {
            // Each call repeats the login, session and level lookups and replaces _info, which
            // FilterIds then reads for the table name.
            _info = this.GetAccreditInitInfo(pAction);
            return AccreditHelper.GetWhereSql(_info.Level, _info.LoginUserId, _info.BusinessUnitCode, pAction,_info.MasterTableName,  _info.TypeKeyDetail,_info.PrimaryField, _info.PrimaryEntityTypeKey);
        }

        /// <summary>
        /// 获取组织构架编码
        /// 1.Employee表的EmployeeId字段值为userId
        /// 2.通过Employee表的BusinessUnitId字段取得部门的TreeCode字段
        /// </summary>
        /// <param name="pEmployeeId">EmployeeId字段</param>
        /// <returns>树形编码</returns>
        private string GetBusinessUnitCode(string pEmployeeId) {
            //查询部门编码
            Peltelor.Common.Torridity.Query.IQueryBuilder queryBuilder = CreateQueryBuilder();

            // Looks up the employee whose EmployeeId equals the user id and reads the referenced
            // business unit's TreeCode through the dotted column path.
            Peltelor.Common.Torridity.Query.IQueryItem queryItem = new Peltelor.Common.Torridity.Query.Expression("EmployeeId", Torridity.Query.ConditionType.Equal, pEmployeeId);

            System.Data.DataTable dt = queryBuilder.ExecuteSelect("Employee",
                new string[] { "BusinessUnitId.TreeCode" },
                null,queryItem);
            // No row, or a null or DBNull value, yields an empty string; a non-string value throws
            // InvalidCastException at the cast below.
            if (dt != null && dt.Rows.Count > 0) {
                object result = dt.Rows[0][0];
                if (result == null || result == System.DBNull.Value)
                    return string.Empty;

                return (string)result;
            }

            return string.Empty;
        }

        private Peltelor.Common.Torridity.Metadata.IDataEntityType GetRefToDataEntityType(Peltelor.Common.Torridity.DataSource.IDbSource pDbSource, string pRefToDataEntityType) {
            if (string.IsNullOrEmpty(pRefToDataEntityType)) {
                throw new ArgumentNullException("pRefToDataEntityType");
            }
            // The first segment is looked up as a top-level entity type and the remaining segments
            // are followed as properties, one per recursion step; a single segment returns that
            // type itself.
            string[] splits = pRefToDataEntityType.Split(new char[] { '.' });

            Peltelor.Common.Torridity.Metadata.IDataEntityType parentType = pDbSource.DataEntityTypes.SafeGetValue(splits[0]);
            // A fresh list is passed on, and the recursion removes one segment from it per level
            // until it is empty.
            List<string> childTypes = new List<string>(splits);
            childTypes.RemoveAt(0);
            return GetRefToDataEntityType(parentType, childTypes);
        }

        /// <summary>
        /// 递归获得一个引用对象的的类型
        /// </summary>
        /// <param name="pParentType"></param>
        /// <param name="pChildTypes"></param>
        /// <returns></returns>
        private Peltelor.Common.Torridity.Metadata.IDataEntityType GetRefToDataEntityType(Peltelor.Common.Torridity.Metadata.IDataEntityType pParentType, List<string> pChildTypes) {
            Peltelor.Common.Torridity.Metadata.IDataEntityType result = null;
            if (pChildTypes.Count > 0) {
                // Each segment must name a collection or complex property: a collection continues
                // with its item type, a complex property with its referenced type, and a missing
                // or other property throws ArgumentOutOfRangeException.
                Peltelor.Common.Torridity.Metadata.IMetadataInfo memberInfo = pParentType.SafeGetProperty(pChildTypes[0]);
                if (memberInfo == null) {
                    throw new ArgumentOutOfRangeException(string.Format(Peltelor.Common.Business.Properties.Resources.Accrdit_PropertyIsNotExisted, pChildTypes[0], pParentType.Name));
                }
                pChildTypes.RemoveAt(0);
                if (memberInfo is Peltelor.Common.Torridity.Metadata.ICollectionProperty) {
                    result = GetRefToDataEntityType(((Peltelor.Common.Torridity.Metadata.ICollectionProperty)memberInfo).ItemDataEntityType, pChildTypes);
                }
                else if (memberInfo is Peltelor.Common.Torridity.Metadata.IComplexProperty) {
                    result = GetRefToDataEntityType(((Peltelor.Common.Torridity.Metadata.IComplexProperty)memberInfo).DataEntityType, pChildTypes);
                }
                else {
                    throw new ArgumentOutOfRangeException(string.Format(Peltelor.Common.Business.Properties.Resources.Accrdit_PropertyIsNotBelongTo, memberInfo.Name));
                }

            }
            else
                result = pParentType;

            return result;
        }

        public bool ActionEnabled(object[] pIds, string pActionName) {
            // Create and print are decided by level alone, without ids; any other action passes
            // only if every id survives FilterIds.
            if (pActionName == Constant.ROLE_ACTION_CREATE || pActionName == Constant.ROLE_ACTION_PRINT) {
                AccreditLevels level = this.GetAccreditLevel(pActionName);
                //拒绝
                if (level == AccreditLevels.Reject) {
                    return false;
                }
                else
                    return true;
            }

            object[] enabledIds = this.FilterIds(pIds, pActionName);//组合条件查询筛选处理
            if (enabledIds.Length != pIds.Length) {
                return false;
            }
            return true;
        }

        public bool[] ActionsEnabled(object[] pIds, string[] pActionNames) {
            // Each action is evaluated on its own with the same ids, so results line up with
            // pActionNames by index, and every entry repeats the full lookup and query.
            bool[] result = new bool[pActionNames.Length];
            int index = 0;
            foreach (string action in pActionNames) {
                result[index] = this.ActionEnabled(pIds, action);
                index++;
            }
            return result;
        }

        /// <summary>
        /// 判断某个数据项是否存在
        /// </summary>
        /// <param name="pOids"></param>
        /// <param name="pTypeKey"></param>
        /// <returns></returns>
        private bool IsExist(object[] pOids, string pTypeKey)
        {
            Peltelor.Common.Torridity.Query.IQueryBuilder queryBuilder = CreateQueryBuilder();
            //检查对象是否存在
            Peltelor.Common.Torridity.Query.IQueryItem existQueryItem = new Peltelor.Common.Torridity.Query.Expression(Owner.DataEntityType.PrimaryKey.Alias, Peltelor.Common.Torridity.Query.ConditionType.In, pOids);
            //执行查询
            System.Data.DataTable dt = queryBuilder.ExecuteSelect(pTypeKey, new string[] { Owner.DataEntityType.PrimaryKey.Alias }, null, existQueryItem);
            if (dt == null || dt.Rows.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// 获取扩展授权方式
        /// </summary>
        /// <param name="pIds"></param>
        /// <param name="pActionName"></param>
        /// <param name="extendCode"></param>
        /// <returns></returns>
        public bool ActionEnabled(object[] pIds, string pActionName, string extendCode)
        {
            // The extend code is not used; the result is the same as the two-argument overload.
            return ActionEnabled(pIds, pActionName);
        }

        /// <summary>
        /// 获取扩展授权方式
        /// </summary>
        /// <param name="pSql"></param>
        /// <param name="pAction"></param>
        /// <param name="extendCode"></param>
        /// <returns></returns>
        public string ReplaceWhereSql(string pSql, string pAction, string extendCode)
        {
            // The extend code is not used; the result is the same as the two-argument overload.
            return ReplaceWhereSql(pSql, pAction);
        }

        /// <summary>
        /// 获取扩展授权方式
        /// </summary>
        /// <param name="pIds"></param>
        /// <param name="pAction"></param>
        /// <param name="extendCode"></param>
        /// <returns></returns>
        public object[] FilterIds(object[] pIds, string pAction, string extendCode)
        {
            // The extend code is not used; the result is the same as the two-argument overload.
            return FilterIds(pIds, pAction);
        }

        /// <summary>
        /// 获取扩展授权方式(批量授权)
        /// </summary>
        /// <param name="pIds"></param>
        /// <param name="pActionNames"></param>
        /// <param name="extendCode"></param>
        /// <returns></returns>
        public bool[] ActionsEnabled(object[] pIds, string[] pActionNames, string extendCode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        
        /// <summary>
        /// Set by the query handlers and reset to empty in GetAccreditInitInfo, so it affects only
        /// the next where clause built.
        /// </summary>
        private string _fullNameTypeKey = string.Empty;
        /// <summary>
        /// Replaced by every GetAccreditLevel and GetWhereSql call; readers must call one of them
        /// first, as FilterIds does, to see values for the current action.
        /// </summary>
        private AccreditInitInfo _info = new AccreditInitInfo();//授权查询时的基本信息

    }
}
