/*
 * Writes a change log for entities saved or deleted by the owning business service. It subscribes
 * to the owner's SaveAfter and DeleteAfter events and compares each entity with the shadow copy
 * stored under its "ShadowCopy" extended property. It then sends lines such as "Name From 'a' to
 * 'b'" to IDataLogService. GetMessage renders simple properties and recurses into complex ones,
 * while WriteLog also walks collection properties, matching items by Oid and logging each one as
 * an insert, delete or update under a dash-joined chain of parent Oids. All writing is gated by
 * CanWriteLog, which is read lazily from application state or the config file, and
 * InitializeComponent must run first because it supplies the log service and type list that the
 * handlers use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Peltelor.Common.Services;
using System.Configuration;
using Peltelor.Common;
using Peltelor.Common.Core;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// 数据实体插件 
    /// </summary>
    public class DataLogAddin<DT, OW> : BusinessServiceAddin<DT, OW>
        where DT : IDataEntityBase
        where OW : BusinessServiceEx<DT>
    {
        /// <summary>
        /// 插件名称
        /// </summary>
        public const string NAME = "LogAddin";

        /// <summary>
        /// Key looked up in both application state and appSettings; only the value "Y" turns
        /// logging on.
        /// </summary>
        private const string CAN_WRITE_KEY = "CanWriteLog";

        /// <summary>
        /// Resolved in InitializeComponent and cleared in CeasingComponent; the event handlers use
        /// it to write every entry.
        /// </summary>
        private IDataLogService _logManager;
        /// <summary>
        /// Type metadata indexed by TypeKey, used to find the simple, complex and collection
        /// properties of each logged entity.
        /// </summary>
        private IDataEntityTypeList _dataEntityTypes;

        /// <summary>
        /// 数据日志添加时事件操作
        /// </summary>
        private EventHandler<BusinessServiceBase<DT>.SaveAfterArgs> _saveAfter;

        /// <summary>
        /// 数据日志删除时事件操作
        /// </summary>
        private EventHandler<BusinessServiceBase<DT>.DeleteAfterArgs> _deleteAfter;

        /// <summary>
        /// Cached flag text; while it is null or empty, CanWriteLog looks the value up again.
        /// </summary>
        private string _canWriteLog;

        /// <summary>
        /// 构造方法
        /// </summary>
        public DataLogAddin()
        {
            // The delegates are created once and kept, so CeasingComponent detaches exactly the
            // instances that InitializeComponent attached.
            _saveAfter = new EventHandler<BusinessServiceBase<DT>.SaveAfterArgs>(Owner_SaveAfter);
            _deleteAfter = new EventHandler<BusinessServiceBase<DT>.DeleteAfterArgs>(Owner_DeleteAfter);
        }

        /// <summary>
        /// 插件初始化方法
        /// </summary>
        protected override void InitializeComponent()
        {
            _logManager = (IDataLogService)GetService(typeof(IDataLogService));
            Owner.SaveAfter += _saveAfter;
            Owner.DeleteAfter += _deleteAfter;
            _dataEntityTypes = Peltelor.Common.Factory.GetService<IDataEntityTypeService>().DataEntityTypes;
        }

        /// <summary>
        /// 插件停止方法
        /// </summary>
        protected override void CeasingComponent()
        {
            // Detaches first, so no handler runs after the references below are cleared.
            Owner.SaveAfter -= _saveAfter;
            Owner.DeleteAfter -= _deleteAfter;
            _logManager = null;
            _dataEntityTypes = null;
        }

        /// <summary>
        /// Builds the text for one entity and, recursively, for its complex properties. Insert
        /// lists name=value from pDataEntity, Delete lists them from pShadowDataEntity, and any
        /// other operation lists only changed values. Collection properties are left to WriteLog.
        /// </summary>
        private string GetMessage(IDataEntityBase pDataEntity, IDataEntityBase pShadowDataEntity, IDataEntityType pDataEntityType, LogOperation pOperation)
        {
            StringBuilder result = new StringBuilder();

            if (pOperation == LogOperation.Insert)
            {
                foreach (ISimpleProperty sp in pDataEntityType.SimpleProperties)
                {
                    // "unknown" is printed when the entity itself is null, as for an absent nested
                    // complex value; for a string column it shows as 'unknown'.
                    object value = "unknown";
                    if (pDataEntity != null)
                    {
                        value = sp.GetValue(pDataEntity);
                    }
                    // Char and String values are quoted, so Name "abc" and Qty 3 give "Name='abc'
                    // \r\nQty=3 \r\n". A null string prints as '' and a null non-string prints
                    // nothing after "=".
                    if (sp.DbType == GeneralDbType.Char || sp.DbType == GeneralDbType.String)
                    {
                        value = "'" + value + "'";
                    }
                    result.Append(sp.Name + "=" + value + " \r\n");
                }

                foreach (IComplexProperty cp in pDataEntityType.ComplexProperties)
                {
                    IDataEntityBase childDataEntity = null;
                    if (pDataEntity != null)
                    {
                        childDataEntity = cp.GetValue(pDataEntity);
                    }
                    // The child goes in the current-entity slot with a null shadow, which is the
                    // side the Insert branch reads; its lines are appended without any header.
                    result.Append(GetMessage(childDataEntity, null, cp.DataEntityType, pOperation));
                }
            }
            else if (pOperation == LogOperation.Delete)
            {
                foreach (ISimpleProperty sp in pDataEntityType.SimpleProperties)
                {
                    object value = "unknown";
                    if (pShadowDataEntity != null)
                    {
                        value = sp.GetValue(pShadowDataEntity);
                    }
                    if (sp.DbType == GeneralDbType.Char || sp.DbType == GeneralDbType.String)
                    {
                        value = "'" + value + "'";
                    }
                    result.Append(sp.Name + "=" + value + " \r\n");
                }

                foreach (IComplexProperty cp in pDataEntityType.ComplexProperties)
                {

                    IDataEntityBase childDataEntity = null;
                    if (pShadowDataEntity != null)
                    {
                        childDataEntity = cp.GetValue(pShadowDataEntity);
                    }
                    // Mirrors the Insert case: the child goes in the shadow slot, which is the
                    // side the Delete branch reads.
                    result.Append(GetMessage(null, childDataEntity, cp.DataEntityType, pOperation));
                }
            }
            else
            {
                foreach (ISimpleProperty sp in pDataEntityType.SimpleProperties)
                {
                    object valueOld = "unknown";
                    if (pShadowDataEntity != null)
                    {
                        valueOld = sp.GetValue(pShadowDataEntity);
                    }
                    // Nulls become the text "null" so Equals can be called and a change to or from
                    // null still counts; for example, old null and new 5 give "Qty From null to
                    // 5".
                    valueOld = (valueOld == null) ? "null" : valueOld;
                    object valueNew = "unknown";
                    if (pDataEntity != null)
                    {
                        valueNew = sp.GetValue(pDataEntity);
                    }
                    valueNew = (valueNew == null) ? "null" : valueNew;
                    // Equals compares the boxed values, so an unchanged 5 and 5 are skipped; an
                    // update with no differences produces an empty string.
                    if (!valueOld.Equals(valueNew))
                    {
                        if (sp.DbType == GeneralDbType.Char || sp.DbType == GeneralDbType.String)
                        {
                            valueOld = "'" + valueOld + "'";
                            valueNew = "'" + valueNew + "'";
                        }
                        result.Append(sp.Name + " From " + valueOld + " to " + valueNew + " \r\n");
                    }
                }

                foreach (IComplexProperty cp in pDataEntityType.ComplexProperties)
                {
                    IDataEntityBase childDataEntityNew = null;
                    if (pDataEntity != null)
                    {
                        childDataEntityNew = cp.GetValue(pDataEntity);
                    }
                    IDataEntityBase childDataEntityOld = null;
                    if (pShadowDataEntity != null)
                    {
                        childDataEntityOld = cp.GetValue(pShadowDataEntity);
                    }
                    // Both sides are passed, so nested complex values are diffed the same way as
                    // the parent.
                    result.Append(GetMessage(childDataEntityNew, childDataEntityOld, cp.DataEntityType, pOperation));
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Writes the entry for one entity, then recurses into its collection items. pParentId is
        /// "" at the top level and holds the chain built so far for nested items.
        /// </summary>
        private void WriteLog(Type pSource, IDataEntityBase pDataEntity, IDataEntityBase pShadowDataEntity, IDataEntityType pDataEntityType,
            LogOperation pOperation, string pParentId, string pAction, string pRemark)
        {
            string message = GetMessage(pDataEntity, pShadowDataEntity, pDataEntityType, pOperation);
            // 写父节点标识
            string parentId = null;
            // The entity that identifies the entry: the current one, or the shadow when a delete
            // is being logged.
            IDataEntityBase writeLogEntity = pDataEntity == null ? pShadowDataEntity : pDataEntity;
            // Builds the parent chain from Oids: an entity with Oid 1 gets "1", its collection
            // item with Oid 5 gets "1-5", and that item's child with Oid 9 gets "1-5-9".
            if (pParentId == "")
            {
                parentId = writeLogEntity.Oid.ToString();
            }
            else
            {
                parentId = pParentId + "-" + writeLogEntity.Oid.ToString();
            }
            // Reassigned so the recursive calls below receive this entity's chain rather than its
            // parent's.
            pParentId = parentId; // 把标识传递下去

            // Blank messages, such as an update with no changed simple values, are not written,
            // but the collections are still walked so that item changes get logged.
            if (message.Trim() != "")
            {
                _logManager.Write(message, pSource, pOperation, writeLogEntity.TypeKey, parentId, pAction, pRemark);
            }

            foreach (ICollectionProperty cp in pDataEntityType.CollectionProperties)
            {
                // For each collection, items from both sides are keyed by Oid; Dictionary.Add
                // throws on a repeated Oid, so item Oids must be unique within one collection.
                List<LogDataEntities> changeItems = new List<LogDataEntities>();
                Dictionary<object, IDataEntityBase> dicItemEntitiesOfCurrent = new Dictionary<object, IDataEntityBase>();
                Dictionary<object, IDataEntityBase> dicItemEntitiesOfShadow = new Dictionary<object, IDataEntityBase>();

                // When one side's entity is null, its collection is treated as empty, so a
                // top-level insert or delete sees every item as added or removed.
                System.Collections.IEnumerable itemEntitiesOfCurrent = new List<IDataEntityBase>();
                if (pDataEntity != null)
                {
                    itemEntitiesOfCurrent = cp.GetValue(pDataEntity);
                }
                foreach (IDataEntityBase entity in itemEntitiesOfCurrent)
                {
                    dicItemEntitiesOfCurrent.Add(entity.Oid, entity);
                }
                System.Collections.IEnumerable itemEntitiesOfShadow = new List<IDataEntityBase>();
                if (pShadowDataEntity != null)
                {
                    itemEntitiesOfShadow = cp.GetValue(pShadowDataEntity);
                }
                foreach (IDataEntityBase entity in itemEntitiesOfShadow)
                {
                    dicItemEntitiesOfShadow.Add(entity.Oid, entity);
                }

                // 判断是新增多的还是删除多的
                Dictionary<object, IDataEntityBase> largerItems = null;
                Dictionary<object, IDataEntityBase> smallerItems = null;
                // The loop runs over copies of the two sets, so entries can be removed from the
                // original dictionaries inside it; an Oid present in both sets is found whichever
                // set is larger.
                if (dicItemEntitiesOfCurrent.Count > dicItemEntitiesOfShadow.Count)
                {
                    largerItems = new Dictionary<object, IDataEntityBase>(dicItemEntitiesOfCurrent);
                    smallerItems = new Dictionary<object, IDataEntityBase>(dicItemEntitiesOfShadow);
                }
                else
                {
                    largerItems = new Dictionary<object, IDataEntityBase>(dicItemEntitiesOfShadow);
                    smallerItems = new Dictionary<object, IDataEntityBase>(dicItemEntitiesOfCurrent);
                }
                foreach (IDataEntityBase entity in largerItems.Values)
                {
                    // An Oid found on both sides is an update; both entries are removed, so only
                    // shadow-only and current-only items remain afterwards.
                    if (smallerItems.ContainsKey(entity.Oid))
                    {
                        IDataEntityBase shadowEntity = null; //要画vs更新和新功如insert，delete来考虑
                        IDataEntityBase currentEntity = null;
                        // LogDataEntities takes (old, new): the shadow item is the old one.
                        dicItemEntitiesOfShadow.TryGetValue(entity.Oid, out shadowEntity);
                        dicItemEntitiesOfCurrent.TryGetValue(entity.Oid, out currentEntity);
                        changeItems.Add(new LogDataEntities(shadowEntity, currentEntity));
                        dicItemEntitiesOfShadow.Remove(entity.Oid);
                        dicItemEntitiesOfCurrent.Remove(entity.Oid);
                    }
                }

                // Example: shadow items {1,2} and current items {2,3} give a delete for 1, an
                // insert for 3 and an update for 2, written in that order under this entity's
                // chain.
                foreach (IDataEntityBase entity in dicItemEntitiesOfShadow.Values)
                {
                    WriteLog(pSource, null, entity, cp.ItemDataEntityType, LogOperation.Delete, pParentId,pAction,pRemark);
                }
                foreach (IDataEntityBase entity in dicItemEntitiesOfCurrent.Values)
                {
                    WriteLog(pSource, entity, null, cp.ItemDataEntityType, LogOperation.Insert, pParentId,pAction,pRemark);
                }
                foreach (LogDataEntities logDataItem in changeItems)
                {
                    WriteLog(pSource, logDataItem.New, logDataItem.Old, cp.ItemDataEntityType, LogOperation.Update, pParentId,pAction,pRemark);
                }
            }
        }

        /// <summary>
        /// Pairs the shadow (old) item and the current (new) item that share an Oid until their
        /// update is written.
        /// </summary>
        private struct LogDataEntities
        {
            public IDataEntityBase Old;
            public IDataEntityBase New;
            public LogDataEntities(IDataEntityBase pOld, IDataEntityBase pNew)
            {
                Old = pOld;
                New = pNew;
            }
        }

        /// <summary>
        /// Logs a saved entity as Insert when it is new and as Update otherwise. It does nothing
        /// when logging is off or when the entity's "WriteLog" extended property is false; a
        /// missing value counts as true.
        /// </summary>
        private void Owner_SaveAfter(object sender, BusinessServiceBase<DT>.SaveAfterArgs e)
        {
            if (!CanWriteLog)
            {
                return;
            }
            object value = e.DataEntity.ExtendedProperties["WriteLog"];
            value = value == null ? true : value;
            if ((bool)value)
            {
                // Errors inside this block are swallowed, so they do not reach the code that
                // raised the event.
                try
                {
                    // The optional "Action" and "Reamrk" extended properties are passed through as
                    // text and default to "".
                    object action = e.DataEntity.ExtendedProperties["Action"];
                    object reamrk = e.DataEntity.ExtendedProperties["Reamrk"];
                    action = action == null ? "" : action;
                    reamrk = reamrk == null ? "" : reamrk;

                    IDataEntityType dataEntityType = _dataEntityTypes[e.DataEntity.TypeKey];
                    // Without a shadow copy, an update compares against "unknown", so every simple
                    // property is listed as changed; an insert never reads the shadow for its own
                    // values.
                    IDataEntityBase shadowDataEntity = e.DataEntity.ExtendedProperties["ShadowCopy"] as IDataEntityBase;
                    LogOperation operation;
                    if (e.IsNewEntity)
                    {
                        operation = LogOperation.Insert;
                    }
                    else
                    {
                        operation = LogOperation.Update;
                    }
                    // "" starts a new parent chain at this entity's Oid.
                    WriteLog(sender.GetType(), e.DataEntity, shadowDataEntity, dataEntityType, operation, "", action.ToString(), reamrk.ToString());
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Logs a delete; the whole body, including the CanWriteLog check, sits inside a try whose
        /// errors are discarded.
        /// </summary>
        private void Owner_DeleteAfter(object sender, BusinessServiceBase<DT>.DeleteAfterArgs e)
        {
            try
            {
                if (!CanWriteLog)
                {
                    return;
                }
                
                LogOperation operation = LogOperation.Delete;
                // With no loaded entity, only an empty message is written, using the owning
                // service's TypeKey and the deleted Oid as the parent id.
                if (e.DataEntity == null) // 有些删除操作不用载入entity
                {
                    // sender is cast to BusinessServiceBase<DT> to read its TypeKey, so it must be
                    // the owning service.
                    _logManager.Write("", sender.GetType(), operation, ((BusinessServiceBase<DT>)sender).TypeKey, e.Oid.ToString(), "", "");
                }
                else
                {
                    object value = e.DataEntity.ExtendedProperties["WriteLog"];
                    value = value == null ? true : value;
                    if ((bool)value)
                    {
                        object action = e.DataEntity.ExtendedProperties["Action"];
                        object reamrk = e.DataEntity.ExtendedProperties["Reamrk"];
                        action = action == null ? "" : action;
                        reamrk = reamrk == null ? "" : reamrk;

                        IDataEntityType dataEntityType = _dataEntityTypes[e.DataEntity.TypeKey];
                        IDataEntityBase shadowDataEntity = e.DataEntity.ExtendedProperties["ShadowCopy"] as IDataEntityBase ?? e.DataEntity;

                        // Deletes log the shadow copy as the old values; without one, the deleted
                        // entity's own values.
                        WriteLog(sender.GetType(), null, shadowDataEntity, dataEntityType, operation, "", action.ToString(), reamrk.ToString());
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 是否允许写日志
        /// </summary>
        public bool CanWriteLog
        {
            // Reads the flag once per addin instance: application state first, then appSettings,
            // then a default of "N". The result is stored in application state so later lookups
            // skip the config file. After it is cached, later changes to application state are not
            // seen by this instance.
            get
            {
                if (string.IsNullOrEmpty(_canWriteLog))
                {
                    /**
                     * 1. 先从状态缓存信息中查看状态
                     * 2. 缓存中未查到，从配置文件中查看,并缓存值
                     * 3. 配置文件中为查到
                     */
                    IApplicationStateService applicationState = Factory.GetService<IApplicationStateService>();
                    if (applicationState[CAN_WRITE_KEY] != null)
                    {
                        _canWriteLog = applicationState[CAN_WRITE_KEY].ToString();
                    }
                    else
                    {
                        _canWriteLog = ConfigurationManager.AppSettings.Get(CAN_WRITE_KEY);
                        if (string.IsNullOrEmpty(_canWriteLog))
                        {
                            _canWriteLog = "N";
                        }
                        applicationState[CAN_WRITE_KEY] = _canWriteLog;
                    }                    
                }
                // The comparison is exact and case-sensitive, so "y" or "Yes" leaves logging off.
                return _canWriteLog.Equals("Y");
            }
        }
    }
}
