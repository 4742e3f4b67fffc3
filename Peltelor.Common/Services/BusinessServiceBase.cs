/*
 * Wraps an inner document service for entities of type DT and surrounds create, read, save and
 * delete with events that business logic subscribes to. Each of these raises "before" events,
 * calls BaseDocumentService, then raises "after" events. Reads, saves and deletes raise
 * batch-level events alongside the per-entity ones. Save and delete handlers report problems by
 * adding to a shared ExceptionCollection, and the operation throws BusinessVerifyException at the
 * next check after that collection stops being empty. Read handlers throw instead, and the array
 * read can swallow those throws and drop the affected ids or entities. Add-ins registered under
 * TypeKey are attached as components at construction, and the non-generic IDocumentService members
 * cast and forward to the generic ones.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.IO;

using Peltelor.Common;
using Peltelor.Common.Torridity;
using Peltelor.Common.Core;
using Peltelor.Common.Services;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// 业务服务类。主要用于支持聚焦性领域的业务逻辑。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 这里只要是针对增-删-查的一些操作，通过这些操作加入一些业务逻辑。
    /// </para>
    /// </remarks>
    [DesignerCategory("code")]
    public abstract class BusinessServiceBase<DT> : ServiceBase, IDocumentService<DT>, IDocumentService
    {
        #region Constructures
        /// <summary>
        /// 构造器
        /// </summary>
        public BusinessServiceBase()
        {
            // Runs during base construction, so LoadAddins and the abstract TypeKey it reads are
            // called before any derived constructor body has run. An override of TypeKey or
            // LoadAddins must not depend on state that a derived constructor sets.
            LoadAddins();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 所包含的基本文档服务。
        /// </summary>
        protected abstract IDocumentService<DT> BaseDocumentService
        {
            // The create, read, save, delete, Contains, UnLock and RepairMetadata calls of this
            // class are delegated to this inner service, and the events below are raised around
            // those calls.
            get;
        }

        /// <summary>
        /// 类型的标识字符串。一般这标识对应到配置文件的类的名字(Type.FullName)。
        /// </summary>
        public abstract string TypeKey
        {
            // Passed to IAddinService.GetList in LoadAddins to choose which add-ins attach to this
            // service. It is first read from the constructor.
            get;
        }

        #endregion

        #region Methods
        /// <summary>
        /// 加载当前TypeKey的扩展。
        /// </summary>
        protected virtual void LoadAddins()
        {
            IAddinService service = GetService<IAddinService>();
            // A missing add-in service or a null list simply leaves the service without add-ins;
            // no error is raised.
            if (service != null)
            {
                IComponent[] components = service.GetList(TypeKey);
                if (components != null)
                {
                    foreach (IComponent component in components)
                    {
                        // Add-ins are added as components of this service, in the order the add-in
                        // service returns them, under their NAME so that they can be looked up by name.
                        System.Reflection.FieldInfo name = component.GetType().GetField("NAME");
                        // GetValue(null) reads NAME as a static field. A component type without a
                        // public NAME field is added with a null name, and a NAME field that is
                        // not a string makes the cast throw InvalidCastException.
                        this.Components.Add(component, name == null ? null : (string)name.GetValue(null));
                    }
                }
            }
        }

        /// <summary>
        /// 创建一个数据实体
        /// </summary>
        public virtual DT Create()
        {
            // Passing default(DT) tells CreateCore to let BaseDocumentService build the entity.
            return this.CreateCore(default(DT));
        }
        /// <summary>
        /// 创建一个数据实体。
        /// </summary>
        /// <param name="pNewData">新对象，如果未指定，则采用内部的DocumentService创建一个。</param>
        protected virtual DT CreateCore(DT pNewData)
        {
            // CreateBefore fires before anything is created, so a handler that throws stops
            // creation before the inner service is called.
            OnCreateBefore(EventArgs.Empty);

            // object.Equals treats null and default as matching. For a reference type DT a null
            // argument leads to creation by the inner service, and for a value type DT its default
            // value does the same. Any other value is passed through unchanged.
            if (object.Equals(pNewData, default(DT)))
            {// 未指定。
                pNewData = BaseDocumentService.Create();
            }

            // CreateAfter handlers receive the same instance that is returned, so for a reference
            // type DT their changes reach the caller. They cannot substitute a different entity,
            // because the args expose DataEntity without a setter.
            CreateAfterArgs e = new CreateAfterArgs(pNewData);
            OnCreateAfter(e);

            return pNewData;
        }
        /// <summary>
        /// 引发E:CreateBefore事件
        /// </summary>
        protected virtual void OnCreateBefore(EventArgs e)
        {
            // The event is null when nothing has subscribed. Handlers run in subscription order,
            // and an exception from one propagates to the caller of the operation; the other On
            // methods follow the same pattern.
            if (CreateBefore != null)
            {
                CreateBefore(this, e);
            }
        }
        /// <summary>
        /// 引发E:CreateAfter事件
        /// </summary>
        protected virtual void OnCreateAfter(CreateAfterArgs e)
        {
            if (CreateAfter != null)
            {
                CreateAfter(this, e);
            }
        }
        /// <summary>
        /// CreateBefore event
        /// </summary>
        public event EventHandler CreateBefore;
        /// <summary>
        /// CreateAfter event
        /// </summary>
        public event EventHandler<CreateAfterArgs> CreateAfter;
        /// <summary>
        /// 设置CreateAfter事件的参数。
        /// </summary>
        public class CreateAfterArgs : EventArgs
        {
            public CreateAfterArgs(DT dataEntity)
            {
                this._dataEntity = dataEntity;
            }

            private DT _dataEntity;
            /// <summary>
            /// 创建完的数据实体
            /// </summary>
            public DT DataEntity
            {
                get { return _dataEntity; }
            }
        }

        /// <summary>
        /// Per-entity read events. ReadBefore and ReadBefore2 carry the same id and read-only flag,
        /// and ReadBefore2 also carries the extendCode passed to Read.
        /// </summary>
        public event EventHandler<ReadBeforeArgs> ReadBefore;
        public event EventHandler<ReadBeforeArgs2> ReadBefore2;

        public event EventHandler<ReadAfterArgs> ReadAfter;

        /// <summary>
        /// 引发ReadBefore事件。
        /// </summary>
        protected virtual void OnReadBefore(ReadBeforeArgs e)
        {
            if (ReadBefore != null)
            {
                ReadBefore(this, e);
            }
        }

        /// <summary>
        /// 引发ReadBefore2事件。
        /// </summary>
        protected virtual void OnReadBefore2(ReadBeforeArgs2 e)
        {
            if (ReadBefore2 != null)
            {
                ReadBefore2(this, e);
            }
        }

        /// <summary>
        /// 引发ReadAfter事件。
        /// </summary>
        protected virtual void OnReadAfter(ReadAfterArgs e)
        {
            if (ReadAfter != null)
            {
                ReadAfter(this, e);
            }
        }

        /// <summary>
        /// 设置ReadBefore事件的参数。
        /// </summary>
        public class ReadBeforeArgs : EventArgs
        {
            private object _oid;
            private bool _readonly;

            /// <summary>
            /// These args expose Oid and Readonly without setters, so a handler cannot redirect the
            /// read; it can only stop it by throwing.
            /// </summary>
            public ReadBeforeArgs(object pOid, bool pReadonly)
            {
                _oid = pOid;
                _readonly = pReadonly;
            }
            public object Oid
            {
                get
                {
                    return _oid;
                }
            }
            public bool Readonly
            {
                get
                {
                    return _readonly;
                }
            }
        }

        /// <summary>
        /// 设置ReadBefore2事件的参数。
        /// </summary>
        public class ReadBeforeArgs2 : EventArgs
        {
            private object _oid;
            private bool _readonly;
            private string _extendCode;

            public ReadBeforeArgs2(object pOid, string extendCode, bool pReadonly)
            {
                this._oid = pOid;
                this._readonly = pReadonly;
                _extendCode = extendCode;
            }
            public object Oid
            {
                get
                {
                    return this._oid;
                }
            }
            public bool Readonly
            {
                get
                {
                    return this._readonly;
                }
            }

            /// <summary>
            /// 安全扩展属性透存
            /// </summary>
            public string ExtendCode
            {
                get { return _extendCode; }
            }
        }

        /// <summary>
        /// 设置ReadAfter事件的参数。
        /// </summary>
        public class ReadAfterArgs : EventArgs
        {
            private DT _dataEntity;
            private bool _readonly;

            public ReadAfterArgs(DT pDataEntity, bool pReadonly)
            {
                _dataEntity = pDataEntity;
                _readonly = pReadonly;
            }
            public DT DataEntity
            {
                get
                {
                    return _dataEntity;
                }
            }
            public bool Readonly
            {
                get
                {
                    return _readonly;
                }
            }
        }

        public virtual DT Read(object pOid)
        {
            // Defaults to a read-only read with no extendCode.
            return Read(pOid, true);
        }

        public virtual DT Read(object pOid, bool pReadonly)
        {
            return Read(pOid, pReadonly, null);
        }

        /// <summary>
        /// Raises, in order, BatchReading, BatchReading2, ReadBefore and ReadBefore2, then reads
        /// through BaseDocumentService, then raises BatchReaded and ReadAfter. Unlike the array
        /// overload, nothing here catches handler exceptions, so any throw ends the read and
        /// reaches the caller.
        /// </summary>
        public virtual DT Read(object pOid, bool pReadonly, string extendCode)
        {
            // 批量的读取。
            BatchReadingArgs batchReadingArgs = new BatchReadingArgs(new object[] { pOid }, pReadonly, false);
            // The batch args hold their own one-element arrays. Oids that a handler assigns on
            // either batch args are not consulted here, since the inner read below always uses
            // pOid.
            OnBatchReading(batchReadingArgs);
            object[] oids = new object[] { pOid };
            BatchReadingArgs2 batchReadingArgs2 = new BatchReadingArgs2(oids, extendCode, pReadonly, false);
            OnBatchReading2(batchReadingArgs2);

            // 单个的读取。
            ReadBeforeArgs readBeforeArgs = new ReadBeforeArgs(pOid, pReadonly);
            OnReadBefore(readBeforeArgs);
            ReadBeforeArgs2 readBeforeArgs2 = new ReadBeforeArgs2(pOid, extendCode, pReadonly);
            OnReadBefore2(readBeforeArgs2);

            // Whatever the inner service returns, including null, is handed to BatchReaded and
            // ReadAfter and then returned.
            DT result = BaseDocumentService.Read(pOid);

            // 批量的读取。
            BatchReadedArgs batchReadedArgs = new BatchReadedArgs(new DT[] { result }, pReadonly, false);
            // BatchReadedArgs copies the entity into its own list, so removing it there does not
            // change what this method returns.
            OnBatchReaded(batchReadedArgs);

            // 单个的读取。
            ReadAfterArgs readAfterArgs = new ReadAfterArgs(result, pReadonly);
            OnReadAfter(readAfterArgs);

            return result;
        }

        public virtual DT[] Read(object[] pOids, bool pIgnoreException)
        {
            // Defaults to no extendCode. The array overload always raises its events with Readonly
            // set to true.
            return Read(pOids, pIgnoreException, null);
        }

        /// <summary>
        /// With pIgnoreException false, the first exception from any handler propagates. With it
        /// true, a failure in either batch-reading handler empties the id list, a failure in
        /// ReadBefore or ReadBefore2 drops that id, a failure in BatchReaded is ignored, and a
        /// failure in ReadAfter drops that entity. Example: for ids A, B and C, with ReadBefore
        /// throwing for B and ReadAfter throwing for C's entity, only A's entity is returned. The
        /// inner read is given the same flag.
        /// </summary>
        public virtual DT[] Read(object[] pOids, bool pIgnoreException, string extendCode)
        {
            // Checked before any event runs, so handlers never see a null array.
            if (pOids == null)
            {
                throw new ArgumentNullException("pOids");
            }

            // 批量的读取。
            BatchReadingArgs batchReadingArgs = new BatchReadingArgs(pOids, true, pIgnoreException);
            // Both batch args start with the caller's array itself rather than a copy, so a
            // handler that edits its elements in place also alters pOids.
            BatchReadingArgs2 batchReadingArgs2 = new BatchReadingArgs2(pOids, extendCode, true, pIgnoreException);
            try
            {
                // BatchReading runs before BatchReading2, so when BatchReading throws,
                // BatchReading2 is not raised for this call.
                OnBatchReading(batchReadingArgs);
                OnBatchReading2(batchReadingArgs2);
            }
            catch
            {
                if (!pIgnoreException)
                {
                    throw;
                }
                else
                {
                    // Only the BatchReading2 args are emptied, because the per-id loop below takes
                    // its ids from those args. With an empty list the inner read is asked for no
                    // ids.
                    batchReadingArgs2.Oids = new object[0];
                }
            }

            // 单个读取
            ArrayList list = new ArrayList();
            // Iterates batchReadingArgs2.Oids, so a BatchReading2 handler can narrow or replace
            // the ids to read by assigning Oids. An assignment made on the BatchReading args does
            // not reach this loop.
            foreach (object oid in batchReadingArgs2.Oids)
            {
                try
                {
                    ReadBeforeArgs readBeforeArgs = new ReadBeforeArgs(oid, true);
                    OnReadBefore(readBeforeArgs);
                    ReadBeforeArgs2 readBeforeArgs2 = new ReadBeforeArgs2(oid, extendCode, true);
                    OnReadBefore2(readBeforeArgs2);
                    // An id is kept only when both per-id handlers complete. With pIgnoreException
                    // true, an id whose handler threw is left out, so the result can be shorter
                    // than pOids and its positions no longer line up with the input.
                    list.Add(oid);
                }
                catch
                {
                    if (!pIgnoreException)
                    {
                        throw;
                    }
                }
            }
            // ArrayList.ToArray yields an object[] of the surviving ids. The inner service
            // receives the same pIgnoreException flag, and its array is used as returned.
            DT[] results = BaseDocumentService.Read(list.ToArray(), pIgnoreException);

            // 批量的读取。
            BatchReadedArgs batchReadedArgs = new BatchReadedArgs(results, true, pIgnoreException);
            try
            {
                // BatchReaded receives a copy of results, so removing entries from its
                // DataEntities does not filter what the loop below returns.
                OnBatchReaded(batchReadedArgs);
            }
            catch
            {
                if (!pIgnoreException)
                {
                    throw;
                }
            }

            // 单个的读取
            List<DT> readList = new List<DT>(results.Length);
            // readList starts with capacity results.Length because it can only shrink: an entity
            // whose ReadAfter handler throws is dropped when pIgnoreException is true.
            foreach (DT entity in results)
            {
                try
                {
                    ReadAfterArgs readAfterArgs = new ReadAfterArgs(entity, true);
                    OnReadAfter(readAfterArgs);
                    readList.Add(entity);
                }
                catch
                {
                    if (!pIgnoreException)
                    {
                        throw;
                    }
                }
            }
            // The returned array keeps the inner service's order, minus any entities dropped
            // above.
            return readList.ToArray();
        }

        /// <summary>
        /// Raised by both Read overloads. The single-id overload raises them with one-element
        /// arrays and IgnoreException false.
        /// </summary>
        public event EventHandler<BatchReadingArgs> BatchReading;
        public event EventHandler<BatchReadingArgs2> BatchReading2;
        public event EventHandler<BatchReadedArgs> BatchReaded;

        /// <summary>
        /// 引发BatchReading事件。
        /// </summary>
        protected virtual void OnBatchReading(BatchReadingArgs e)
        {
            if (BatchReading != null)
            {
                BatchReading(this, e);
            }
        }

        /// <summary>
        /// 引发BatchReading2事件。
        /// </summary>
        protected virtual void OnBatchReading2(BatchReadingArgs2 e)
        {
            if (BatchReading2 != null)
            {
                BatchReading2(this, e);
            }
        }

        /// <summary>
        /// 引发BatchReaded事件。
        /// </summary>
        protected virtual void OnBatchReaded(BatchReadedArgs e)
        {
            if (BatchReaded != null)
            {
                BatchReaded(this, e);
            }
        }

        /// <summary>
        /// Oids is settable so a handler can replace the list of ids. The setter only assigns when
        /// the reference differs.
        /// </summary>
        public class BatchReadingArgs : EventArgs
        {
            private object[] _oids;
            private bool _readonly;
            private bool _ignoreException;

            public BatchReadingArgs(object[] pOids, bool pReadonly, bool pIgnoreException)
            {
                _oids = pOids;
                _readonly = pReadonly;
                _ignoreException = pIgnoreException;
            }
            public object[] Oids
            {
                get
                {
                    return _oids;
                }
                set
                {
                    if (_oids != value)
                    {
                        _oids = value;
                    }
                }
            }
            public bool Readonly
            {
                get
                {
                    return _readonly;
                }
            }
            public bool IgnoreException
            {
                get
                {
                    return _ignoreException;
                }
            }
        }

        /// <summary>
        /// Carries the same data as BatchReadingArgs plus ExtendCode. In the array Read, the Oids
        /// of these args decide which ids go on to be read.
        /// </summary>
        public class BatchReadingArgs2 : EventArgs
        {
            private object[] _oids;
            private bool _readonly;
            private bool _ignoreException;
            private string _extendCode;

            public BatchReadingArgs2(object[] pOids, string extendCode, bool pReadonly, bool pIgnoreException)
            {
                _oids = pOids;
                _extendCode = extendCode;
                _readonly = pReadonly;
                _ignoreException = pIgnoreException;
            }
            public object[] Oids
            {
                get
                {
                    return _oids;
                }
                set
                {
                    if (_oids != value)
                    {
                        _oids = value;
                    }
                }
            }
            public bool Readonly
            {
                get
                {
                    return _readonly;
                }
            }
            public bool IgnoreException
            {
                get
                {
                    return _ignoreException;
                }
            }

            /// <summary>
            /// 安全扩展属性透存
            /// </summary>
            public string ExtendCode
            {
                get { return _extendCode; }
            }
        }

        public class BatchReadedArgs : EventArgs
        {
            private ICollection<DT> _dataEntities;
            private bool _readonly;
            private bool _ignoreException;

            public BatchReadedArgs(DT[] pDataEntities, bool pReadonly, bool pIgnoreException)
            {
                // Copies the given array into a new List, so handlers can change DataEntities
                // without affecting the array that Read holds. A null array makes the List
                // constructor throw ArgumentNullException.
                _dataEntities = new List<DT>(pDataEntities);
                _readonly = pReadonly;
                _ignoreException = pIgnoreException;
            }
            public ICollection<DT> DataEntities
            {
                get
                {
                    return _dataEntities;
                }
            }
            public bool Readonly
            {
                get
                {
                    return _readonly;
                }
            }
            public bool IgnoreException
            {
                get
                {
                    return _ignoreException;
                }
            }
        }

        /// <summary>
        /// 保存前前事件。
        /// </summary>
        public event EventHandler<SaveBeforeArgs> SaveBefore;
        /// <summary>
        /// SaveBefore2 fires after SaveBefore for the same entity and also carries the extendCode
        /// passed to Save.
        /// </summary>
        public event EventHandler<SaveBeforeArgs2> SaveBefore2;
        /// <summary>
        /// 保存后事件。
        /// </summary>
        public event EventHandler<SaveAfterArgs> SaveAfter;

        /// <summary>
        /// 保存前事件的参数类。
        /// </summary>
        public class SaveBeforeArgs : EventArgs
        {
            private DT _dataEntity;
            private bool _isNewEntity;
            /// <summary>
            /// This is the same collection the calling Save checks after the handlers return.
            /// Adding an exception here is how a handler stops the save.
            /// </summary>
            private ExceptionCollection _exceptions;

            public SaveBeforeArgs(DT pDataEntity, bool pIsNewEntity, ExceptionCollection pExceptions)
            {
                _dataEntity = pDataEntity;
                _isNewEntity = pIsNewEntity;
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 获取将要保存的数据实体。
            /// </summary>
            public DT DataEntity
            {
                get
                {
                    return _dataEntity;
                }
            }
            /// <summary>
            /// 获取是否是新的数据实体。
            /// </summary>
            public bool IsNewEntity
            {
                get
                {
                    return _isNewEntity;
                }
            }
            /// <summary>
            /// 在事件中如果出现异常，应该将异常添加到此属性中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
        }

        /// <summary>
        /// 保存前事件的参数类。
        /// </summary>
        public class SaveBeforeArgs2 : EventArgs
        {
            private DT _dataEntity;
            private bool _isNewEntity;
            private ExceptionCollection _exceptions;
            private string _extendCode;

            public SaveBeforeArgs2(DT pDataEntity, bool pIsNewEntity, ExceptionCollection pExceptions, string extendCode)
            {
                _dataEntity = pDataEntity;
                _isNewEntity = pIsNewEntity;
                _exceptions = pExceptions;
                _extendCode = extendCode;
            }

            /// <summary>
            /// 获取将要保存的数据实体。
            /// </summary>
            public DT DataEntity
            {
                get
                {
                    return _dataEntity;
                }
            }
            /// <summary>
            /// 获取是否是新的数据实体。
            /// </summary>
            public bool IsNewEntity
            {
                get
                {
                    return _isNewEntity;
                }
            }
            /// <summary>
            /// 在事件中如果出现异常，应该将异常添加到此属性中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }

            /// <summary>
            /// 安全扩展属性透存
            /// </summary>
            public string ExtendCode
            {
                get { return _extendCode; }
            }
        }


        /// <summary>
        /// Save事件的参数类。
        /// </summary>
        public class SaveAfterArgs : EventArgs
        {
            private DT _dataEntity;
            private bool _isNewEntity;
            /// <summary>
            /// Still the collection shared with the before events. Save checks it after each
            /// SaveAfter handler, which runs after the inner save has completed, so an exception
            /// added here is reported but does not prevent the save.
            /// </summary>
            private ExceptionCollection _exceptions;

            /// <summary>
            /// 构造器。
            /// </summary>
            /// <param name="pDataEntity">数据实体。</param>
            /// <param name="pIsNewEntity">新建实体标志。</param>
            public SaveAfterArgs(DT pDataEntity, bool pIsNewEntity, ExceptionCollection pExceptions)
            {
                _dataEntity = pDataEntity;
                _isNewEntity = pIsNewEntity;
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 保存完的数据实体。
            /// </summary>
            public DT DataEntity
            {
                get
                {
                    return _dataEntity;
                }
            }
            /// <summary>
            /// 是否是新建实体标志。
            /// </summary>
            public bool IsNewEntity
            {
                get
                {
                    return _isNewEntity;
                }
            }
            /// <summary>
            /// 在事件中如果出现异常，应该将异常添加到此属性中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
        }

        /// <summary>
        /// BatchSaving and BatchSaved are raised by both Save overloads, and BatchSaving2 only by
        /// the array overload.
        /// </summary>
        public event EventHandler<BatchSavingArgs> BatchSaving;
        public event EventHandler<BatchSavingArgs2> BatchSaving2;
        public event EventHandler<BatchSavedArgs> BatchSaved;

        /// <summary>
        /// 保存前事件的参数类。
        /// </summary>
        public class BatchSavingArgs : EventArgs
        {
            private IList<DT> _dataEntities;
            private ExceptionCollection _exceptions;

            /// <summary>
            /// 构造器。
            /// </summary>
            /// <param name="pDataEntities">数据实体。</param>
            /// <param name="pExceptions">异常。</param>
            public BatchSavingArgs(DT[] pDataEntities, ExceptionCollection pExceptions)
            {
                // Copies the array, so a handler that adds or removes entries in DataEntities does
                // not change which entities Save processes. Save keeps iterating the caller's
                // array.
                _dataEntities = new List<DT>(pDataEntities);
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 数据实体数组。该对象内部采集器的方式。
            /// </summary>
            public IList<DT> DataEntities
            {
                get
                {
                    return _dataEntities;
                }
            }
            /// <summary>
            /// 异常集合。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
        }

        /// <summary>
        /// 扩展的批量保存前事件的参数类。
        /// </summary>
        public class BatchSavingArgs2 : EventArgs
        {
            private IList<DT> _dataEntities;
            private ExceptionCollection _exceptions;
            private string _extendCode;

            public BatchSavingArgs2(DT[] pDataEntities, ExceptionCollection pExceptions, string extendCode)
            {
                // A separate copy from the BatchSavingArgs list. Both args share the same
                // exceptions collection.
                _dataEntities = new List<DT>(pDataEntities);
                _exceptions = pExceptions;
                _extendCode = extendCode;
            }

            public IList<DT> DataEntities
            {
                get
                {
                    return _dataEntities;
                }
            }
            /// <summary>
            /// 异常集合
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }

            /// <summary>
            /// 安全扩展属性透存
            /// </summary>
            public string ExtendCode
            {
                get { return _extendCode; }
            }
        }

        /// <summary>
        /// 保存后事件的参数类。
        /// </summary>
        public class BatchSavedArgs : EventArgs
        {
            private ICollection<DT> _dataEntities;
            private ExceptionCollection _exceptions;

            /// <summary>
            /// 构造器。
            /// </summary>
            public BatchSavedArgs(DT[] pDataEntities, ExceptionCollection pExceptions)
            {
                // Copy of the saved array. It shares the exceptions collection used throughout the
                // Save call.
                _dataEntities = new List<DT>(pDataEntities);
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 数据实体数组。该捕获经过保存后的数据实体状态。
            /// </summary>
            public ICollection<DT> DataEntities
            {
                get
                {
                    return _dataEntities;
                }
            }
            /// <summary>
            /// 异常集合。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }

        }

        /// <summary>
        /// 批量保存数据接口。
        /// 保存前引发BatchSaving事件，该事件处理用于处理相应页面的特别属性。
        /// </summary>
        /// <param name="pDataEntities">数据实体的数组。</param>
        public virtual void Save(DT[] pDataEntities)
        {
            // Defaults to no extendCode.
            Save(pDataEntities, null);
        }

        /// <summary>
        /// Stages run in this order: BatchSaving and BatchSaving2 for the whole array, SaveBefore
        /// and SaveBefore2 for each entity, the inner save of the whole array, BatchSaved, then
        /// SaveAfter for each entity. One ExceptionCollection is shared by every handler and
        /// checked after each stage, and the first non-empty check throws BusinessVerifyException.
        /// A stop before the inner save means that save is never called, while one after it does
        /// not undo it. Example: with entities X and Y, an exception added in SaveBefore for X ends
        /// the loop before Y's handlers run.
        /// </summary>
        public virtual void Save(DT[] pDataEntities, string extendCode)
        {
            if (pDataEntities == null)
            {
                throw new ArgumentNullException("pDataEntities");
            }
            
            // Keyed by the entity object, so the same entity appearing twice in pDataEntities
            // makes Add throw ArgumentException, and a null entry throws ArgumentNullException.
            // Key matching uses the entity's own Equals and GetHashCode.
            IDictionary<object, bool> isNewByEntity = new Dictionary<object, bool>();
            bool isNew;
            ExceptionCollection exceptions = new ExceptionCollection();
            // Both args copy the array but reference the same exceptions collection, so an
            // exception added by either batch handler is seen by the check below.
            BatchSavingArgs batchSavingArgs = new BatchSavingArgs(pDataEntities, exceptions);
            BatchSavingArgs2 batchSavingArgs2 = new BatchSavingArgs2(pDataEntities, exceptions, extendCode);
            OnBatchSaving(batchSavingArgs);
            OnBatchSaving2(batchSavingArgs2);
            // Checked once after both batch handlers, so BatchSaving2 still runs when BatchSaving
            // has already added an exception.
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(pDataEntities, exceptions);
            }

            foreach (DT dataEntity in pDataEntities)
            {
                // Whether an entity is new is decided before any handler runs and before the store
                // saves it. The flag is recorded in isNewByEntity because, after the save, Contains would
                // report every entity as existing.
                isNew = !this.Contains(dataEntity);
                isNewByEntity.Add(dataEntity, isNew);
                SaveBeforeArgs saveBeforeArgs = new SaveBeforeArgs(dataEntity, isNew, exceptions);
                OnSaveBefore(saveBeforeArgs);
                SaveBeforeArgs2 saveBeforeArgs2 = new SaveBeforeArgs2(dataEntity, isNew, exceptions, extendCode);
                OnSaveBefore2(saveBeforeArgs2);
                // Checked per entity. Once one entity is stopped, entities later in the array get
                // no SaveBefore calls and the inner save is never reached.
                if (exceptions.Count > 0)
                {
                    throw new BusinessVerifyException(dataEntity, exceptions);
                }
            }

            // Reached only when no handler has added an exception. The whole array is saved in one
            // call, and an exception from the inner service propagates without raising BatchSaved
            // or SaveAfter.
            BaseDocumentService.Save(pDataEntities);

            BatchSavedArgs batchSavedArgs = new BatchSavedArgs(pDataEntities, exceptions);
            OnBatchSaved(batchSavedArgs);
            // The inner save has already happened here. An exception added by BatchSaved is thrown
            // but does not revert it, and the SaveAfter handlers are not raised.
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(pDataEntities, exceptions);
            }

            foreach (DT dataEntity in pDataEntities)
            {
                // SaveAfter handlers run in array order. The first one that adds an exception
                // stops the remaining SaveAfter calls.
                SaveAfterArgs saveAfterArgs = new SaveAfterArgs(dataEntity, isNewByEntity[dataEntity], exceptions);
                OnSaveAfter(saveAfterArgs);
                if (exceptions.Count > 0)
                {
                    throw new BusinessVerifyException(dataEntity, exceptions);
                }
            }
        }

        /// <summary>
        /// 保存数据实体。
        /// </summary>
        /// <param name="pDataEntity">数据实体。</param>
        public virtual void Save(DT pDataEntity)
        {
            // Defaults to no extendCode.
            Save(pDataEntity, null);
        }

        /// <summary>
        /// 保存数据接口，第二参数用于处理数据安全属性透存。
        /// 保存前引发BatchSaving事件，该事件处理用于处理相应页面的特别属性。
        /// </summary>
        /// <param name="dataEnttiy">数据实体。</param>
        /// <param name="extendCode">现场安全验证扩展码</param>
        public virtual void Save(DT dataEnttiy, string extendCode)
        {
            // For a non-nullable value type DT this null test is never true.
            if (dataEnttiy == null)
            {
                throw new ArgumentNullException("pDataEntity");
            }

            // Follows the array Save for a single entity: BatchSaving with a one-element array,
            // SaveBefore and SaveBefore2, the inner single-entity save, BatchSaved, then
            // SaveAfter. The shared exceptions are checked after each stage. This overload raises
            // BatchSaving but not BatchSaving2, and BusinessVerifyException is built with the
            // single entity rather than an array.
            ExceptionCollection exceptions = new ExceptionCollection();
            BatchSavingArgs batchSavingArgs = new BatchSavingArgs(new DT[]{dataEnttiy}, exceptions);
            this.OnBatchSaving(batchSavingArgs);
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(dataEnttiy, exceptions);
            }

            // Newness is decided after the BatchSaving handlers have run but before the inner
            // save. The local isNew is reused for SaveAfter because Contains would report true
            // once the entity is saved.
            bool isNew = !this.Contains(dataEnttiy);
            SaveBeforeArgs saveBeforeArgs = new SaveBeforeArgs(dataEnttiy, isNew, exceptions);
            this.OnSaveBefore(saveBeforeArgs);

            SaveBeforeArgs2 saveBeforeArgs2 = new SaveBeforeArgs2(dataEnttiy, isNew, exceptions, extendCode);
            // There is no check between SaveBefore and SaveBefore2, so SaveBefore2 still runs
            // after SaveBefore adds an exception; the check below covers both.
            this.OnSaveBefore2(saveBeforeArgs2);
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(dataEnttiy, exceptions);
            }

            // Reached only when every before-handler left the collection empty.
            BaseDocumentService.Save(dataEnttiy);

            BatchSavedArgs batchSavedArgs = new BatchSavedArgs(new DT[]{dataEnttiy}, exceptions);
            this.OnBatchSaved(batchSavedArgs);
            // From here on, exceptions are reported after the inner save has already been made.
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(dataEnttiy, exceptions);
            }

            SaveAfterArgs saveAfterArgs = new SaveAfterArgs(dataEnttiy, isNew, exceptions);
            this.OnSaveAfter(saveAfterArgs);
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(dataEnttiy, exceptions);
            }
        }

        /// <summary>
        /// Raises the event only when it has subscribers. A derived class can override it to add
        /// logic around the call to the base method.
        /// </summary>
        protected virtual void OnBatchSaving(BatchSavingArgs e)
        {
            if (BatchSaving != null)
            {
                BatchSaving(this, e);
            }
        }

        protected virtual void OnBatchSaving2(BatchSavingArgs2 e)
        {
            if (BatchSaving2 != null)
            {
                BatchSaving2(this, e);
            }
        }
        protected virtual void OnBatchSaved(BatchSavedArgs e)
        {
            if (BatchSaved != null)
            {
                BatchSaved(this, e);
            }
        }

        /// <summary>
        /// 引发SaveBefore事件。
        /// </summary>
        protected virtual void OnSaveBefore(SaveBeforeArgs e)
        {
            if (SaveBefore != null)
            {
                SaveBefore(this, e);
            }
        }

        /// <summary>
        /// 引发SaveBefore2事件。
        /// </summary>
        protected virtual void OnSaveBefore2(SaveBeforeArgs2 e)
        {
            if (SaveBefore2 != null)
            {
                SaveBefore2(this, e);
            }
        }

        /// <summary>
        /// 引发 SaveAfter 事件。
        /// </summary>
        protected virtual void OnSaveAfter(SaveAfterArgs e)
        {
            if (SaveAfter != null)
            {
                SaveAfter(this, e);
            }
        }

        /// <summary>
        /// DeleteBefore and DeleteAfter are raised for each id by both Delete overloads.
        /// DeleteBefore2 also carries the extendCode.
        /// </summary>
        public event EventHandler<DeleteBeforeArgs> DeleteBefore;

        public event EventHandler<DeleteBeforeArgs2> DeleteBefore2;

        public event EventHandler<DeleteAfterArgs> DeleteAfter;

        /// <summary>
        /// 引发DeleteBefore事件。
        /// </summary>
        protected virtual void OnDeleteBefore(DeleteBeforeArgs e)
        {
            if (DeleteBefore != null)
            {
                DeleteBefore(this, e);
            }
        }

        /// <summary>
        /// 引发DeleteBefore2事件。
        /// </summary>
        protected virtual void OnDeleteBefore2(DeleteBeforeArgs2 e)
        {
            if (DeleteBefore2 != null)
            {
                DeleteBefore2(this, e);
            }
        }
        /// <summary>
        /// 引发DeleteAfter事件。
        /// </summary>
        protected virtual void OnDeleteAfter(DeleteAfterArgs e)
        {
            if (DeleteAfter != null)
            {
                DeleteAfter(this, e);
            }
        }

        /// <summary>
        /// 删除前事件的参数类。
        /// </summary>
        public class DeleteBeforeArgs : EventArgs
        {
            /// <summary>
            /// Set only by the id-based constructor. When present, DataEntity can load the entity
            /// lazily through it.
            /// </summary>
            private IDocumentService<DT> _service;
            private DT _dataEntity;
            private object _oid;
            private ExceptionCollection _exceptions;
            /// <summary>
            /// Defaults to false. Delete reads it after the handlers return to decide whether to
            /// capture the entity before deletion.
            /// </summary>
            private bool _alwaysReadDataEntity;

            /// <summary>
            /// Entity-based constructor. No service is kept, so DataEntity returns exactly this
            /// value and never reads.
            /// </summary>
            public DeleteBeforeArgs(DT pDataEntity, ExceptionCollection pExceptions)
            {
                _dataEntity = pDataEntity;
                _exceptions = pExceptions;
            }
            /// <summary>
            /// Id-based constructor used by Delete. The entity is not loaded until DataEntity is
            /// first read.
            /// </summary>
            public DeleteBeforeArgs(object pOid, IDocumentService<DT> service, ExceptionCollection pExceptions)
            {
                _oid = pOid;
                _service = service;
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 将要删除的数据实体，如果在外部已经将该实体加载，则不会引发加载数据实体的操作。
            /// 如果进行了加载操作，并且加载的数据类是<see cref="IDataEntity"/>，
            /// 则该实体内部还会通过克隆形式扩展属性“ShadowCopy”中保存一份原始数据实体的副本，以便于业务逻辑可以通过该扩展属性判断数据实体被修改情况。
            /// </summary>
            public DT DataEntity
            {
                get
                {
                    // A non-null result is cached and reused on later reads, but a null result
                    // leaves the field null, so the next access reads again. For a non-nullable
                    // value type DT the null test never succeeds, so no lazy read happens.
                    if (_dataEntity == null && _service != null)
                    {
                        _dataEntity = _service.Read(_oid);
                        // 如果业务操作时修改的，用以保留修改前数据。
                        if (_dataEntity is IDataEntity)
                        {
                            // Requires both IDataEntity and ICloneable, so an entity implementing
                            // only one gets no ShadowCopy entry. The copy is made only on a lazy
                            // load, never for an entity passed to the constructor.
                            ICloneable clone = _dataEntity as ICloneable;
                            if (clone != null)
                            {
                                (_dataEntity as IDataEntity).ExtendedProperties["ShadowCopy"] = clone.Clone();
                            }
                        }
                    }
                    return _dataEntity;
                }
            }
            /// <summary>
            /// 将要删除的数据的标识符。
            /// </summary>
            public object Oid
            {
                get
                {
                    return _oid;
                }
            }
            /// <summary>
            /// 在业务逻辑中如果出现异常，应该将异常添加到该属性集合中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }

            /// <summary>
            /// 是否总是读取数据实体。
            /// </summary>
            /// <remarks>
            /// 如果 DataEntity 为null，其实质是 DataEntity = Service.Read(Id);
            /// </remarks>
            public bool AlwaysReadDataEntity
            {
                get
                {
                    return _alwaysReadDataEntity;
                }
                set
                {
                    _alwaysReadDataEntity = value;
                    if (_alwaysReadDataEntity)
                    {
                        // Reading DataEntity here forces the lazy load at once, so the entity is
                        // captured while it still exists. Setting the flag to false afterwards
                        // does not discard what was loaded.
                        DT test = this.DataEntity;
                    }
                }
            }
        }

        /// <summary>
        /// 扩展的删除前事件的参数类。
        /// </summary>
        public class DeleteBeforeArgs2 : EventArgs
        {
            /// <summary>
            /// Delete creates these args separately from DeleteBeforeArgs, so each keeps its own
            /// cached entity and loads it independently. Delete only consults the DeleteBeforeArgs
            /// flag when capturing the old entity.
            /// </summary>
            private IDocumentService<DT> _service;
            private DT _dataEntity;
            private object _oid;
            private ExceptionCollection _exceptions;
            private bool _alwaysReadDataEntity;
            private string _extendCode;

            public DeleteBeforeArgs2(DT pDataEntity, ExceptionCollection pExceptions, string extendCode)
            {
                _dataEntity = pDataEntity;
                _exceptions = pExceptions;
                _extendCode = extendCode;
            }
            public DeleteBeforeArgs2(object pOid, IDocumentService<DT> service, ExceptionCollection pExceptions, string extendCode)
            {
                _oid = pOid;
                _service = service;
                _exceptions = pExceptions;
                _extendCode = extendCode;
            }

            /// <summary>
            /// 将要删除的数据实体，如果在外部已经将该实体加载，则不会引发加载数据实体的操作。
            /// 如果进行了加载操作，并且加载的数据类是<see cref="IDataEntity"/>，
            /// 则该实体内部还会通过克隆形式扩展属性“ShadowCopy”中保存一份原始数据实体的副本，以便于业务逻辑可以通过该扩展属性判断数据实体被修改情况。
            /// </summary>
            public DT DataEntity
            {
                get
                {
                    if (_dataEntity == null && _service != null)
                    {
                        _dataEntity = _service.Read(_oid);
                        // 如果业务操作时修改的，用以保留修改前数据。
                        if (_dataEntity is IDataEntity)
                        {
                            ICloneable clone = _dataEntity as ICloneable;
                            if (clone != null)
                            {
                                (_dataEntity as IDataEntity).ExtendedProperties["ShadowCopy"] = clone.Clone();
                            }
                        }
                    }
                    return _dataEntity;
                }
            }
            /// <summary>
            /// 将要删除的数据的标识符。
            /// </summary>
            public object Oid
            {
                get
                {
                    return _oid;
                }
            }
            /// <summary>
            /// 在业务逻辑中如果出现异常，应该将异常添加到该属性集合中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }

            /// <summary>
            /// 是否总是读取数据实体。
            /// </summary>
            /// <remarks>
            /// 如果 DataEntity 为null，其实质是 DataEntity = Service.Read(Id);
            /// </remarks>
            public bool AlwaysReadDataEntity
            {
                get
                {
                    return _alwaysReadDataEntity;
                }
                set
                {
                    _alwaysReadDataEntity = value;
                    if (_alwaysReadDataEntity)
                    {
                        // Forces the same immediate load as DeleteBeforeArgs does, but the entity
                        // stays cached on these args only.
                        DT test = this.DataEntity;
                    }
                }
            }

            /// <summary>
            /// 安全扩展属性透存
            /// </summary>
            public string ExtendCode
            {
                get { return _extendCode; }
            }
        }

        /// <summary>
        /// 删除后事件的参数类。
        /// </summary>
        public class DeleteAfterArgs : EventArgs
        {
            private IDocumentService<DT> _service;
            private DT _dataEntity;
            private object _oid;
            private ExceptionCollection _exceptions;

            /// <summary>
            /// Used when Delete captured the entity before deleting it; no read is made in that
            /// case.
            /// </summary>
            public DeleteAfterArgs(DT pDataEntity, ExceptionCollection pExceptions)
            {
                _dataEntity = pDataEntity;
                _exceptions = pExceptions;
            }
            public DeleteAfterArgs(object pOid, IDocumentService<DT> service, ExceptionCollection pExceptions)
            {
                _oid = pOid;
                _service = service;
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 已经删除的数据实体，依然能获取到该属性的值。需要扩展操作的参考DeleteBeforeArgs.DataEntity的用法。
            /// </summary>
            public DT DataEntity
            {
                get
                {
                    if (_dataEntity == null && _service != null)
                    {
                        // Reads through the array overload with exceptions not ignored, so a read
                        // failure propagates from the getter. An empty result leaves DataEntity at
                        // default(DT), and because the null test runs on every access, a null
                        // result is fetched again each time.
                        DT[] entities = _service.Read(new object[] { _oid }, false);
                        if (entities.Length > 0)
                        {
                            _dataEntity = entities[0];
                        }
                        else
                        {
                            _dataEntity = default(DT);
                        }
                    }
                    return _dataEntity;
                }
            }
            /// <summary>
            /// 已经删除的数据实体的标识符。
            /// </summary>
            public object Oid
            {
                get
                {
                    return _oid;
                }
            }
            /// <summary>
            /// 在业务逻辑中如果出现异常，应该将异常添加到该属性集合中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
        }

        /// <summary>
        /// 批量删前事件。
        /// </summary>
        public event EventHandler<BatchDeletingArgs> BatchDeleting;

        /// <summary>
        /// 扩展的批量删前事件。
        /// </summary>
        public event EventHandler<BatchDeletingArgs2> BatchDeleting2;

        /// <summary>
        /// 批量删后事件。
        /// </summary>
        public event EventHandler<BatchDeletedArgs> BatchDeleted;

        /// <summary>
        /// 引发BatchDeleting事件。
        /// </summary>
        protected virtual void OnBatchDeleting(BatchDeletingArgs e)
        {
            if (BatchDeleting != null)
            {
                BatchDeleting(this, e);
            }
        }

        /// <summary>
        /// 引发BatchDeleting2事件。
        /// </summary>
        protected virtual void OnBatchDeleting2(BatchDeletingArgs2 e)
        {
            if (BatchDeleting2 != null)
            {
                BatchDeleting2(this, e);
            }
        }

        /// <summary>
        /// 引发BatchDeleted事件。
        /// </summary>
        protected virtual void OnBatchDeleted(BatchDeletedArgs e)
        {
            if (BatchDeleted != null)
            {
                BatchDeleted(this, e);
            }
        }

        /// <summary>
        /// 批量删除前事件的参数类。
        /// </summary>
        public class BatchDeletingArgs : EventArgs
        {
            private ICollection<object> _oids;
            private ExceptionCollection _exceptions;

            /// <summary>
            /// 构造器。
            /// </summary>
            public BatchDeletingArgs(object[] pOids, ExceptionCollection pExceptions)
            {
                // A copy of the ids, so a handler that changes Oids does not change which ids
                // Delete removes.
                _oids = new List<object>(pOids);
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 将要删除的数据实体的标识数组。
            /// </summary>
            public ICollection<object> Oids
            {
                get
                {
                    return _oids;
                }
            }
            /// <summary>
            /// 在业务逻辑中如果出现异常，应该将异常添加到该属性集合中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
        }

        /// <summary>
        /// 扩展的批量删除前事件的参数类，用于执行扩展操作。
        /// </summary>
        public class BatchDeletingArgs2 : EventArgs
        {
            private ICollection<object> _oids;
            private ExceptionCollection _exceptions;
            private string _extendCode;

            public BatchDeletingArgs2(object[] pOids, ExceptionCollection pExceptions, string extendCode)
            {
                // Also a copy of the ids, separate from the BatchDeletingArgs list but sharing its
                // exceptions collection.
                _oids = new List<object>(pOids);
                _exceptions = pExceptions;
                _extendCode = extendCode;
            }

            /// <summary>
            /// 将要删除的数据实体的标识数组。
            /// </summary>
            public ICollection<object> Oids
            {
                get
                {
                    return _oids;
                }
            }
            /// <summary>
            /// 在业务逻辑中如果出现异常，应该将异常添加到该属性集合中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }

            /// <summary>
            /// 安全扩展属性透存
            /// </summary>
            public string ExtendCode
            {
                get { return _extendCode; }
            }           
        }

        /// <summary>
        /// 批量删后事件的参数类。
        /// </summary>
        public class BatchDeletedArgs : EventArgs
        {
            private ICollection<object> _oids;
            private ExceptionCollection _exceptions;

            public BatchDeletedArgs(object[] pOids, ExceptionCollection pExceptions)
            {
                // A copy of the deleted ids.
                _oids = new List<object>(pOids);
                _exceptions = pExceptions;
            }

            /// <summary>
            /// 已经删除的数据实体的标识数组。
            /// </summary>
            public ICollection<object> Oids
            {
                get
                {
                    return _oids;
                }
            }
            /// <summary>
            /// 在业务逻辑中如果出现异常，应该将异常添加到该属性集合中。
            /// </summary>
            public ExceptionCollection Exceptions
            {
                get
                {
                    return _exceptions;
                }
            }
        }

        /// <summary>
        /// 删除指定标识的数据实体。
        /// </summary>
        /// <param name="pOid">数据实体的标识。</param>
        public virtual void Delete(object pOid)
        {
            // Defaults to no extendCode.
            Delete(pOid, null);
        }

        /// <summary>
        /// 按照标识号扩展删除数据
        /// </summary>
        public virtual void Delete(object oid, string extendCode)
        {
            // Runs BatchDeleting with a one-element array, DeleteBefore, DeleteBefore2, the inner
            // delete, BatchDeleted, then DeleteAfter, all sharing one ExceptionCollection. This
            // overload does not raise BatchDeleting2. It checks the exceptions twice: once after
            // the three before-events and once after both after-events.
            ExceptionCollection exceptions = new ExceptionCollection();
            // Both before-args get the inner service, so their DataEntity can be read lazily by
            // id.
            DeleteBeforeArgs deleteBeforeArgs = new DeleteBeforeArgs(oid, this.BaseDocumentService, exceptions);
            DeleteBeforeArgs2 deleteBeforeArgs2 = new DeleteBeforeArgs2(oid, this.BaseDocumentService, exceptions, extendCode);
            this.OnBatchDeleting(new BatchDeletingArgs(new object[] { oid }, exceptions));
            this.OnDeleteBefore(deleteBeforeArgs);
            this.OnDeleteBefore2(deleteBeforeArgs2);
            DT oldEntity;
            oldEntity = default(DT);
            // Only the DeleteBefore args' flag is checked. When a handler set it, the entity
            // already loaded is captured now, before the inner delete removes it.
            if (deleteBeforeArgs.AlwaysReadDataEntity)
            {
                oldEntity = deleteBeforeArgs.DataEntity;
            }
            // Reached after all three before-events, so each of them runs even when an earlier one
            // has already added an exception. Passing deleteBeforeArgs.DataEntity to the exception
            // triggers its lazy read if no handler has loaded it yet.
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(deleteBeforeArgs.DataEntity, exceptions);
            }
            BaseDocumentService.Delete(oid);
            DeleteAfterArgs deleteAfterArgs;
            // A null oldEntity means no handler asked for the entity beforehand. The after-args then fall
            // back to reading by oid, through DataEntity.
            if (oldEntity != null)
            {
                deleteAfterArgs = new DeleteAfterArgs(oldEntity, exceptions);
            }
            else
            {
                deleteAfterArgs = new DeleteAfterArgs(oid, this.BaseDocumentService, exceptions);
            }
            // BatchDeleted runs before DeleteAfter. Neither is checked until both have run, so the
            // exception thrown below covers both.
            this.OnBatchDeleted(new BatchDeletedArgs(new object[] { oid }, exceptions));
            this.OnDeleteAfter(deleteAfterArgs);
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(deleteBeforeArgs.DataEntity, exceptions);
            }
        }

        /// <summary>
        /// 删除指定标识的数据实体。
        /// </summary>
        /// <param name="pOids">要删除的数据实体的标识参数数组。</param>
        public virtual void Delete(object[] pOids)
        {
            // Defaults to no extendCode.
            Delete(pOids, null);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public void Delete(object[] pOids, string extendCode)
        {
            // Checked before BatchDeleting; otherwise the List constructor inside the args would
            // throw ArgumentNullException.
            if (pOids == null)
            {
                throw new ArgumentNullException("pOids");
            }

            // Runs BatchDeleting and BatchDeleting2, then DeleteBefore and DeleteBefore2 for each
            // id, the inner delete of all ids, BatchDeleted, then DeleteAfter for each id. Unlike
            // Save, the collection is replaced for each stage and each id, so an exception added
            // for one id is not carried into the next.
            ExceptionCollection exceptions = new ExceptionCollection();
            this.OnBatchDeleting(new BatchDeletingArgs(pOids, exceptions));
            this.OnBatchDeleting2(new BatchDeletingArgs2(pOids, exceptions, extendCode));
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(pOids, exceptions);
            }

            // Holds entities captured before deletion, keyed by id. Ids whose handlers did not set
            // AlwaysReadDataEntity have no entry, and a repeated id overwrites its earlier entry.
            Hashtable htOldEntities = new Hashtable();
            foreach (object oid in pOids)
            {
                exceptions = new ExceptionCollection();
                DeleteBeforeArgs deleteBeforeArgs = new DeleteBeforeArgs(oid, this.BaseDocumentService, exceptions);
                this.OnDeleteBefore(deleteBeforeArgs);
                DeleteBeforeArgs2 deleteBeforeArgs2 = new DeleteBeforeArgs2(oid, this.BaseDocumentService, exceptions, extendCode);
                this.OnDeleteBefore2(deleteBeforeArgs2);
                if (deleteBeforeArgs.AlwaysReadDataEntity)
                {
                    htOldEntities[oid] = deleteBeforeArgs.DataEntity;
                }
                // A stop on any id throws before the inner delete, so none of pOids is deleted,
                // and ids after the stopped one get no before-events.
                if (exceptions.Count > 0)
                {
                    throw new BusinessVerifyException(deleteBeforeArgs.DataEntity, exceptions);
                }
            }

            // All ids are deleted in a single inner call, after every id has passed its
            // before-events.
            BaseDocumentService.Delete(pOids);

            // A fresh collection for BatchDeleted. An exception added now is thrown after the
            // inner delete, which is not undone, and the DeleteAfter events are then not raised.
            exceptions = new ExceptionCollection();
            this.OnBatchDeleted(new BatchDeletedArgs(pOids, exceptions));
            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(pOids, exceptions);
            }

            foreach (object oid in pOids)
            {
                exceptions = new ExceptionCollection();
                // Hashtable returns null for an id with no captured entity, which selects the
                // id-based args that read the entity lazily.
                DT oldEntity = (DT)htOldEntities[oid];
                DeleteAfterArgs e;
                if (oldEntity != null)
                {
                    e = new DeleteAfterArgs(oldEntity, exceptions);
                }
                else
                {
                    e = new DeleteAfterArgs(oid, this.BaseDocumentService, exceptions);
                }
                this.OnDeleteAfter(e);
                // Stops at the first id whose DeleteAfter handler adds an exception. e.DataEntity
                // may trigger a read by id when no entity was captured.
                if (exceptions.Count > 0)
                {
                    throw new BusinessVerifyException(e.DataEntity, exceptions);
                }
            }
        }

        /// <summary>
        /// 判断是否已存在给定的数据实体或标识。
        /// </summary>
        /// <param name="pOid">数据实体或其标识。</param>
        /// <returns>存在返回true，否则返回false。</returns>
        public virtual bool Contains(object pOid)
        {
            // A null argument counts as absent without asking the inner service. Save relies on
            // this method to decide whether an entity is new.
            if (pOid == null)
            {
                return false;
            }
            // Accepts either an entity or a bare id. An IDocumentIdentification contributes its
            // Oid, while any other value, including an entity without that interface, is passed to
            // the inner service unchanged.
            IDocumentIdentification id = pOid as IDocumentIdentification;
            if (id != null)
            {
                return BaseDocumentService.Contains(id.Oid);
            }
            else
            {
                return BaseDocumentService.Contains(pOid);
            }
        }

        public virtual void UnLock(object pOid)
        {
            // Forwarded directly, with no events raised.
            BaseDocumentService.UnLock(pOid);
        }

        /// <summary>
        /// 修复元数据。
        /// </summary>
        /// <returns>执行修复后的结果信息。</returns>
        public virtual string RepairMetadata()
        {
            // Also forwarded without events.
            return BaseDocumentService.RepairMetadata();
        }
        #endregion

        #region 实现IDocumentService
        #region Create old
        object IDocumentService.Create()
        {
            // The non-generic members forward to the generic ones, so the same events fire
            // whichever interface a caller uses.
            return Create();
        }
        #endregion

        #region Read old

        object IDocumentService.Read(object pOid)
        {
            return this.Read(pOid);
        }

        object IDocumentService.Read(object pOid, bool pReadonly)
        {
            return this.Read(pOid, pReadonly);
        }

        object IDocumentService.Read(object id, bool readOnly, string extendCode)
        {
            return this.Read(id, readOnly, extendCode);
        }

        object[] IDocumentService.Read(object[] pOids, bool pIgnoreException)
        {
            // Copies element by element into an object[] for the non-generic interface. The result
            // has the same length and order as the generic result.
            DT[] entities = this.Read(pOids, pIgnoreException, null);
            object[] results = new object[entities.Length];
            for (int i = 0; i < entities.Length; i++)
            {
                results[i] = entities[i];
            }
            return results;
        }

        object[] IDocumentService.Read(object[] pOids, string extendCode, bool pIgnoreException)
        {
            // The non-generic signature takes extendCode before pIgnoreException; both are passed
            // on to the generic Read in its own order.
            DT[] entities = this.Read(pOids, pIgnoreException, extendCode);
            object[] results = new object[entities.Length];
            for (int i = 0; i < entities.Length; i++)
            {
                results[i] = entities[i];
            }
            return results;
        }
        #endregion

        #region Save old

        void IDocumentService.Save(object pDataEntity)
        {
            // The cast throws InvalidCastException for an object that is not a DT. A null argument
            // for a reference type DT passes the cast and is then rejected by Save with
            // ArgumentNullException.
            this.Save((DT)pDataEntity);
        }

        void IDocumentService.Save(object dataEntity, string extendCode)
        {
            this.Save((DT)dataEntity, extendCode);
        }

        void IDocumentService.Save(object[] pDataEntities)
        {
            // Without this check, reading Length below on a null array would throw
            // NullReferenceException.
            if (pDataEntities == null)
            {
                throw new ArgumentNullException("pDataEntities");
            }
            DT[] entities = new DT[pDataEntities.Length];
            for (int i = 0; i < pDataEntities.Length; i++)
            {
                // Each element is cast on its own, so one wrong-typed element throws
                // InvalidCastException before any save event is raised.
                entities[i] = (DT)pDataEntities[i];
            }
            this.Save(entities);
        }

        void IDocumentService.Save(object[] pDataEntities, string extendCode)
        {
            if (pDataEntities == null)
            {
                throw new ArgumentNullException("pDataEntities");
            }
            DT[] entities = new DT[pDataEntities.Length];
            for (int i = 0; i < pDataEntities.Length; i++)
            {
                entities[i] = (DT)pDataEntities[i];
            }
            // Unlike the overload without extendCode, this reaches the Save that also raises
            // BatchSaving2.
            this.Save(entities, extendCode);
        }
        #endregion
        #endregion
    }
}
