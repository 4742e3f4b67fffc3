/*
 * A generic document service for entity type DT that builds its data-access pieces from the
 * current data source and adds description lookups, column queries, transactional save and delete,
 * and entity conversion on top of the base class. The ORM manager and the entity metadata are each
 * created once under a lock on the instance, while the data source, query builders and transaction
 * services are fetched again on each use. A description lookup picks display columns and calls
 * GetList, which puts the primary key column first and queries through the type-key and metadata
 * adapters; the lookup then strips that key before formatting. ConvertFrom round-trips a source
 * entity through XML into DT, nulls its keys and creates it between two events. A nested container
 * answers requests for the query builder, transaction service, document service and data source
 * from this instance and passes other requests on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;

using Peltelor.Common;
using Peltelor.Common.Core;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.DataEntities;

namespace Peltelor.Common.Services
{
	/// <summary>
	/// DesignerCategory("code") makes the designer open the class in code view rather than as a
	/// component surface.
	/// </summary>
	[DesignerCategory("code")]
	public class BusinessServiceEx<DT> : BusinessServiceBase<DT>, IDocumentDescriptionService
		where DT : IDataEntityBase
	{
		/// <summary>
		/// The cached ORM manager, stored once by BaseDocumentService and read there through
		/// Interlocked.
		/// </summary>
		private IDocumentService<DT> _dataEntityManager;
		private List<string> _checkFieldList;
		/// <summary>
		/// Metadata cache filled once by DataEntityType from whichever data source is current at
		/// first access.
		/// </summary>
		private IDataEntityType _dataEntityType;

		/// <summary>
		/// 主业务对象服务构造函数。
		/// </summary>
		public BusinessServiceEx()
		{
			//尽量不要向容器中注册服务。容器只用于查找服务。
			Components.Add(new CreateIdAddin<DT, BusinessServiceEx<DT>>(), "CreateIdAddin");
			Components.Add(new DataLogAddin<DT, BusinessServiceEx<DT>>(), "LogAddin");
		}

		/// <summary>
		/// Creates the list on first read, so callers never see null and every caller adds to the
		/// same instance.
		/// </summary>
		public List<string> CheckFieldList
		{
			get
			{
				if (_checkFieldList == null)
				{
					_checkFieldList = new List<string>();
				}

				return _checkFieldList;
			}
		}

		protected internal virtual BusinessObject BusinessObject
		{
			get
			{
				// Each read asks the factory for a fresh BusinessObject and stamps it with
				// TypeKey, so callers get a new instance per access and changes to one are not
				// seen by the next.
				BusinessObject businessObject =
					Factory.GetService<IBusinessObjectService>().Create();
				businessObject.BusinessObjectId = TypeKey;
				return businessObject;
			}
		}

		#region IComponent 成员

		/// <summary>
		/// Replaces the default container, so services requested through this component are routed
		/// by NestedContainerPro below.
		/// </summary>
		protected override IContainer CreateContainer()
		{
			return new NestedContainerPro<DT>(this);
		}

		#endregion

		#region 数据管理 BaseDocumentManager

		/// <summary>
		/// 创建基本增删改查服务。
		/// </summary>
		/// <returns>返回基本增删改查服务。</returns>
		protected virtual IDocumentService<DT> CreateBaseDocumentService()
		{
			// Built from the data source current at call time and keyed by TypeKey;
			// BaseDocumentService calls this once per instance unless it returns null.
			return OrmEntry.CreateManager<DT>(DbSource, TypeKey);
		}

		private IDbSource DbSource
		{
			get
			{
				// Not cached: every read resolves IDataSourceEntry again and asks it for the
				// current source.
				IDataSourceEntry dbSource =
					(IDataSourceEntry)GetService(typeof(IDataSourceEntry));
				return dbSource.GetCurrentDbSource();
			}
		}

		/// <summary>
		/// 获得基本增删改查服务。
		/// </summary>
		protected override IDocumentService<DT> BaseDocumentService
		{
			get
			{
#pragma warning disable 420
				// CompareExchange with null as both the value and the comparand never changes the
				// field; here it serves as a fenced read of the cached manager.
				var manager = Interlocked.CompareExchange<IDocumentService<DT>>(ref _dataEntityManager, null, null);
				if (manager == null)
				{
					// Locks on the instance, the same lock DataEntityType uses, so only one thread
					// creates the manager.
					lock (this)
					{
						// Read again inside the lock because another thread may have stored a
						// manager between the first check and acquiring the lock.
						manager = Interlocked.CompareExchange<IDocumentService<DT>>(ref _dataEntityManager, null, null);
						if (manager == null)
						{
							manager = CreateBaseDocumentService();
							// A null manager is not cached, so the exception recurs on every
							// access until CreateBaseDocumentService returns a value.
							if (manager == null)
								throw new ArgumentNullException("_dataEntityManager");
							// Published only after creation succeeded, so readers outside the lock
							// see either null or a complete manager.
							Interlocked.Exchange<IDocumentService<DT>>(ref _dataEntityManager, manager);
						}
					}
				}
				return manager;
#pragma warning restore 420
			}
		}

		/// <summary>
		/// 事物管理服务。
		/// </summary>
		/// <returns></returns>
		protected virtual ITransactionService CreateTransactionService()
		{
			// Resolved through this component's GetService on each call; the Save and Delete
			// overloads dispose what this returns.
			return (ITransactionService)GetService(typeof(ITransactionService));
		}

		protected virtual IQueryBuilder CreateQueryBuilder()
		{
			// Asks OrmEntry for a query on every call, against the data source current at that
			// moment; NestedContainerPro also routes IQueryBuilder requests here.
			return OrmEntry.CreateQuery(DbSource);
		}

		#endregion

		/// <summary>
		/// 数据实体类型元数据
		/// </summary>
		public virtual IDataEntityType DataEntityType
		{
			get
			{
				if (_dataEntityType == null)
				{
					// Double-checked under the same instance lock as BaseDocumentService; once
					// filled, later changes of the current data source are not reflected.
					lock (this)
					{
						if (_dataEntityType == null)
						{
							_dataEntityType = DbSource.DataEntityTypes[TypeKey];
						}
					}
				}
				return _dataEntityType;
			}
		}

		public override string TypeKey
		{
			get
			{
				// The simple CLR name of DT without its namespace: a DT named Customer gives
				// "Customer", which also keys the metadata entry and the ORM manager.
				return typeof(DT).Name;
			}
		}

		/// <summary>
		/// 返回需要获取Infoservice数据的Columns数组。
		/// </summary>
		/// <returns></returns>
		protected virtual string[] GetDocumentDescriptionColumns(string pChildTypeKey)
		{
			// Returning null or an empty array makes GetDocumentDescription fall back to the
			// default property, then Name, then Code.
			return null;
		}

		/// <summary>
		/// 格式化获取到的数据。可以在派生类中重载实现不同的格式。
		/// </summary>
		/// <param name="pValues"></param>
		/// <returns></returns>
		protected virtual string FormatDocumentDescription(object[] pValues)
		{
			// An empty array, or a first value that is null or DBNull, yields the NoName resource;
			// otherwise only the first value is used, so extra columns are ignored unless a
			// derived class formats them.
			if (pValues.Length == 0 || pValues[0] == null || pValues[0] == DBNull.Value)
			{
				return Peltelor.Common.Business.Properties.Resources.NoName;
			}
			return pValues[0].ToString();
		}

        public virtual string GetDocumentDescription(string pChildTypeKey, object pOid)
        {
            // Null or DBNull ids give an empty string without touching metadata or the database.
            if (pOid == null | pOid == DBNull.Value)
            {
                return string.Empty;
            }

            string[] columns = GetDocumentDescriptionColumns(pChildTypeKey);
            // Resolved from DataEntityType, while GetList resolves from DataEntityTypeAdapter; the
            // two can differ only when IsVirtual is true. An invalid child path throws here before
            // any query runs.
            IDataEntityType childDataEntityType = GetChildDataEntityType(
                DataEntityType, pChildTypeKey);

            if (columns == null || columns.Length == 0)
            {
                // Fallback order is the metadata default property, then a simple property named
                // Name, then one named Code; if none exists, columns stays empty and the console
                // branch below runs.
                if (childDataEntityType.DefaultProperty != null)
                {
                    columns = new string[] { childDataEntityType.DefaultProperty.Name };
                }
                else if (childDataEntityType.SimpleProperties.Contains("Name"))
                {
                    columns = new string[] { "Name" };
                }
                else if (childDataEntityType.SimpleProperties.Contains("Code"))
                {
                    columns = new string[] { "Code" };
                }
            }

            if (columns != null && columns.Length > 0)
            {
                // Looks up a single id; GetList returns the primary key as an extra first column
                // unless columns already begins with it.
                DataTable dt = GetList(pChildTypeKey, columns, new object[] {pOid});
                // A missing row returns the IdNotFind text with the type's display name, not the
                // raw id.
                if (dt == null || dt.Rows.Count == 0)
                { //存在这样的情况：故意埋了一个Id值来隐式的指向“无”。
                    return string.Format(
                        Peltelor.Common.Business.Properties.Resources.IdNotFind,
                        childDataEntityType.DisplayName);
                }

                //如果返回记录中有3列，那么就取后2列的值。
                if (dt.Columns.Count > columns.Length)
                {
                    // Example: with a primary key named Oid, columns {"Name"} is queried as
                    // {"Oid","Name"}, giving 2 columns against 1 requested, so the key value is
                    // dropped and only the name reaches FormatDocumentDescription.
                    object[] allValues = dt.Rows[0].ItemArray;
                    object[] formatValues = new object[allValues.Length - 1];
                    Array.Copy(allValues, 1, formatValues, 0, formatValues.Length);
                    return FormatDocumentDescription(formatValues);
                }
                else
                {
                    // The column counts match when the requested columns already began with the
                    // primary key, so the whole row is formatted, key included.
                    return FormatDocumentDescription(dt.Rows[0].ItemArray);
                }
            }
            else
            {
                // With no usable column, the method only writes the GetDocumentDescriptionError
                // message, filled with its runtime class name, to the console, then returns the
                // raw id text below.
                Console.WriteLine(
                    Peltelor.Common.Business.Properties.Resources.GetDocumentDescriptionError,
                    this.GetType().Name);
            }

            return pOid.ToString();
        }

		/// <summary>
		/// 根据pChildTypeKey、pOids、pColumnNames查询数据。
		/// </summary>
		/// <param name="pChildTypeKey">选择查询哪一个子类文档。</param>
		/// <param name="pOids">查询条件中Oid。如果pChildTypeKey为空串，那么pOids的value是1。</param>
		/// <param name="pColumnNames">返回查询的列，如果没有指定“Oid”的话，默认插在第一位。</param>
		/// <returns></returns>
		public virtual DataTable GetList(string pChildTypeKey, string[] pColumnNames, object[] pOids)
		{
			// Order matters: metadata resolution and column rebuilding run before the id array is
			// touched, so a bad child path or a null column list throws before TryRemoveLastValue
			// changes pOids.
			IQueryBuilder queryBuilder = CreateQueryBuilder();

			IDataEntityType childDataEntityType = GetChildDataEntityType(DataEntityTypeAdapter, pChildTypeKey);
			// Builds a dotted path such as "Order.Items" from TypeKeyAdapter "Order" and child key
			// "Items"; an empty child key queries the root type.
			string childTypeKey = string.IsNullOrEmpty(pChildTypeKey) ? TypeKeyAdapter :
				TypeKeyAdapter + "." + pChildTypeKey;
			// Ensures the primary key is the first column, which BuildPrimaryKeyForDataTable
			// relies on.
			string[] columns = ReCreateColumnNames(childDataEntityType, pColumnNames);
			InConditionValueHelper helper;

			// This mutates the caller's array: when its last element matches, that element is
			// replaced by null before the helper receives the array. An empty pOids throws
			// IndexOutOfRangeException here, and a null one throws NullReferenceException.
			if (TryRemoveLastValue(pOids))
			{
				helper = new InConditionValueHelper(pOids);
			}
			else
			{
				helper = new InConditionValueHelper(pOids, true);
			}

			// Ids are matched against the primary key column of the resolved child type.
			DataTable dt = helper.ExecuteSelect(queryBuilder, childTypeKey,
				columns, null, childDataEntityType.PrimaryKey.Name);
			// The result is keyed by its first column, the primary key placed there by
			// ReCreateColumnNames.
			BuildPrimaryKeyForDataTable(dt);
			return dt;
		}

        private bool TryRemoveLastValue(object[] pValues)
        {
            // Compares the ToString of the last element, so the string "true" passes but the bool
            // true fails this check ("True" differs), and a null last element throws
            // NullReferenceException.
            if (pValues[pValues.Length - 1].ToString() == "true")
            {
                // Writes into the caller's array, so passing the same array again no longer ends
                // with the marker.
                pValues[pValues.Length - 1] = null;
                return true;
            }
            
            return false;
        }

		private IDataEntityType GetChildDataEntityType(IDataEntityType pRootType, string pChildType)
		{
			if (string.IsNullOrEmpty(pChildType))
			{
				return pRootType;
			}
			else
			{
				// Empty segments are dropped, so "Items..Lines" walks Items and then Lines, and a
				// string of only dots resolves to the root type.
				List<string> childTypes = new List<string>(pChildType.Split(
					new string[] { "." },
					StringSplitOptions.RemoveEmptyEntries));
				return GetChildDataEntityType(pRootType, childTypes);
			}
		}

		/// <summary>
		/// Consumes the path from the front. Each segment must name a collection property, whose
		/// item type is entered, or a complex property, whose type is entered; the type reached
		/// when the list is empty is returned. Example: Items.Product on Order enters the Items
		/// item type, then Product's type.
		/// </summary>
		private IDataEntityType GetChildDataEntityType(IDataEntityType pParentType, List<string> pChildTypes)
		{
			IDataEntityType childType = null;
			if (pChildTypes.Count > 0)
			{
				// A name absent from the parent type raises ChildStringError2, naming both the
				// segment and the parent.
				IMetadataInfo item = pParentType.SafeGetProperty(pChildTypes[0]);
				if (item == null)
				{
					throw new ArgumentOutOfRangeException(String.Format(
							Peltelor.Common.Business.Properties.Resources.ChildStringError2,
							pChildTypes[0], pParentType.Name));
				}
				// Removing before recursing shortens the list as the walk proceeds; the string
				// overload builds a fresh list, so the caller's string is unaffected.
				pChildTypes.RemoveAt(0);
				if (item is ICollectionProperty)
				{
					childType = GetChildDataEntityType(((ICollectionProperty)item).ItemDataEntityType, pChildTypes);
				}
				else if (item is IComplexProperty)
				{
					childType = GetChildDataEntityType(((IComplexProperty)item).DataEntityType, pChildTypes);
				}
				else
				{
					// A simple property cannot be walked into, so a path that passes through or
					// ends on one fails with ChildStringError.
					throw new ArgumentOutOfRangeException(String.Format(
						Peltelor.Common.Business.Properties.Resources.ChildStringError, item.Name));
				}
			}
            else
            {
                return pParentType;
            }
			return childType;
		}

		private string[] ReCreateColumnNames(IDataEntityType pDt, string[] pColumnNames)
		{
			// The checks run in this order, so a null column list is reported before a null type
			// or a type without a primary key.
			if (pColumnNames == null)
			{
				throw new ArgumentNullException("pColumnNames");
			}

			if (pDt == null)
			{
				throw new ArgumentNullException("pDt");
			}

			if (pDt.PrimaryKey == null)
			{
				throw new ArgumentNullException("pDt.PrimaryKey");
			}

			// The comparison ignores case and looks only at the first entry. With primary key Oid,
			// {"Name","Code"} becomes {"Oid","Name","Code"}, {"oid","Name"} is returned unchanged,
			// and an empty array becomes {"Oid"}.
			if (pColumnNames.Length == 0
				|| string.Compare(pColumnNames[0], pDt.PrimaryKey.Name, true) != 0)
			{
				string[] newColumnNames = new string[pColumnNames.Length + 1];
				// Copies the originals from index 1 onward, leaving index 0 for the key name; the
				// caller's array is not modified.
				pColumnNames.CopyTo(newColumnNames, 1);
				newColumnNames[0] = pDt.PrimaryKey.Name;
				return newColumnNames;
			}
			else
			{
				return pColumnNames;
			}
		}

		private void BuildPrimaryKeyForDataTable(DataTable pTable)
		{
			// Set only when the table has no key yet; DataTable accepts the key only if the first
			// column's values are unique and non-null.
			if (pTable.PrimaryKey == null ||
				pTable.PrimaryKey.Length == 0)
			{
				pTable.PrimaryKey = new DataColumn[] { pTable.Columns[0] };
			}
		}

		/// <summary>
		/// 自定义SQL查询，
		/// </summary>
		/// <param name="pChildTypeKey">选择查询哪一个子类文档</param>
		/// <param name="pColumnNames">返回查询的列</param>
		/// <param name="pWhere">自定义Sql WHere条件。</param>
		/// <returns>返回DataTable对象</returns>
		public virtual DataTable GetList(string pChildTypeKey, string[] pColumnNames, string pWhere)
		{
			IQueryBuilder queryBuilder = CreateQueryBuilder();

			IDataEntityType childDataEntityType = GetChildDataEntityType(DataEntityTypeAdapter, pChildTypeKey);
			string childTypeKey = string.IsNullOrEmpty(pChildTypeKey) ? TypeKeyAdapter :
				TypeKeyAdapter + "." + pChildTypeKey;
			string[] columns = ReCreateColumnNames(childDataEntityType, pColumnNames);

			// Unlike the id overload, the result gets no DataTable primary key, and a null or
			// empty where clause passes no condition at all.
			return queryBuilder.ExecuteSelect(childTypeKey,
				columns, null, string.IsNullOrEmpty(pWhere) ? null : new Peltelor.Common.Business.AccreditExpression(pWhere));
		}

		#region 增删改查

		protected override void OnReadAfter(ReadAfterArgs e)
		{
			// Base handling runs first, so the snapshot reflects the entity after it; each read
			// replaces any earlier ShadowCopy value.
			base.OnReadAfter(e);

			//为了解决Client.Save(true|false)而做的内部独有的处理。
			//ClientProxy.DataEntityClone中对dataentity.State会产生影像，这就导致没法根据dataentity.State判断究竟是“修改”还是“新建
			//的了”。
			//为了解决这个问题，保存现场。当什么操作也没有的意外对Clone，那么就需要新建，否则就是修改。
			IDataEntity dataEntity = e.DataEntity as IDataEntity;
			// Only entities that are both IDataEntity and ICloneable get a snapshot; others are
			// left without the ShadowCopy key.
			if (dataEntity != null)
			{
				ICloneable cloneable = dataEntity as ICloneable;
				if (cloneable != null)
				{
					dataEntity.ExtendedProperties["ShadowCopy"] = cloneable.Clone();
				}
			}
		}

		public override void Save(DT pDataEntity)
		{
			// Every Save and Delete overload follows this pattern: Complete is called only when
			// the base call returns normally, and the using block disposes the transaction service
			// either way, so an exception leaves it uncompleted.
			using (ITransactionService ts = CreateTransactionService())
			{
				base.Save(pDataEntity);
				ts.Complete();
			}
		}

		public override void Save(DT dataEnttiy, string extendCode)
		{
			using (ITransactionService ts = CreateTransactionService())
			{
				base.Save(dataEnttiy, extendCode);
				ts.Complete();
			}
		}

		public override void Save(DT[] pDataEntities)
		{
			using (ITransactionService ts = CreateTransactionService())
			{
				base.Save(pDataEntities);
				ts.Complete();
			}
		}

		public override void Delete(object[] pOids)
		{
			// Deletes all ids through one transaction service, as the array Save does for
			// entities.
			using (ITransactionService ts = CreateTransactionService())
			{
				base.Delete(pOids);
				ts.Complete();
			}
		}

		public override void Delete(object oid, string extendCode)
		{
			using (ITransactionService ts = CreateTransactionService())
			{
				base.Delete(oid, extendCode);
				ts.Complete();
			}
		}

		public override void Delete(object pOid)
		{
			using (ITransactionService ts = CreateTransactionService())
			{
				base.Delete(pOid);
				ts.Complete();
			}
		}

		#endregion

		#region ConvertTo By XML

		/// <summary>
		/// Both are raised by ConvertFrom; exceptions from handlers are caught there and rethrown
		/// wrapped.
		/// </summary>
		public event EventHandler<ConvertBeforeArgs> ConvertBefore;
		public event EventHandler<ConvertAfterArgs> ConvertAfter;

		/// <summary>
		/// 通过转换流程图可以调用。
		/// 一种文档转换到另一个文档的自动化方法。
		///  方式一:XML文本转换 : <br/>
		///  1、序列化出XML文本。 <br/>
		///  2、反序列化到一个本类型的动态对象。调用本动态对象的Create创建出一个新对象。
		/// </summary>
		/// <param name="pSource"></param>
		/// <returns></returns>
		public virtual DT ConvertFrom(object pSource)
		{
			// The argument checks sit outside the try, so a null or non-IDataEntity source throws
			// ArgumentNullException or ArgumentOutOfRangeException directly rather than the
			// wrapped form.
			if (pSource == null)
			{
				throw new ArgumentNullException("pSource");
			}

			if (!(pSource is IDataEntity))
			{
				throw new ArgumentOutOfRangeException("pSource");
			}

			try
			{
				ConvertBeforeArgs e = new ConvertBeforeArgs(pSource);
				OnConvertBefore(e);

				// Keys are cleared before CreateCore so the new entity does not keep the source's
				// key values; ConvertAfter handlers then see the created target.
				DT convertTo = ConvertFromCore(pSource);
				ClearPrimaryKey(convertTo, DataEntityType);
				CreateCore(convertTo);

				ConvertAfterArgs e2 = new ConvertAfterArgs(pSource, convertTo);
				OnConvertAfter(e2);

				return convertTo;
			}
			catch (Exception ex)
			{
				// Any failure in the events, conversion, key clearing or creation becomes an
				// ApplicationException whose message embeds the original message, with the
				// original kept as the inner exception.
				throw new ApplicationException(String.Format(
						Peltelor.Common.Business.Properties.Resources.ConvertError,
						ex.Message), ex);
			}
		}

		public class ConvertBeforeArgs : EventArgs
		{
			private readonly object _source;
			public ConvertBeforeArgs(object pSource)
			{
				_source = pSource;
			}

			public object Source
			{
				get
				{
					return _source;
				}
			}
		}

		/// <summary>
		/// Target is the converted and created DT that ConvertFrom returns.
		/// </summary>
		public class ConvertAfterArgs : EventArgs
		{
			private readonly object _source;
			private DT _targetData;
			public ConvertAfterArgs(object pSource, DT pTarget)
			{
				_source = pSource;
				_targetData = pTarget;
			}

			public object Source
			{
				get
				{
					return _source;
				}
			}

			public DT Target
			{
				get
				{
					return _targetData;
				}
			}
		}

		/// <summary>
		/// Invokes handlers only when at least one is subscribed; a derived class can override this
		/// to act before or instead of raising the event.
		/// </summary>
		protected virtual void OnConvertBefore(ConvertBeforeArgs e)
		{
			if (ConvertBefore != null)
			{
				ConvertBefore(this, e);
			}
		}

		protected virtual void OnConvertAfter(ConvertAfterArgs e)
		{
			if (ConvertAfter != null)
			{
				ConvertAfter(this, e);
			}
		}

		/// <summary>
		/// 根据XML转换的主业务类型数据实体。
		/// </summary>
		/// <param name="pSource"></param>
		/// <returns></returns>
		protected virtual DT ConvertFromCore(object pSource)
		{
			IDataEntity inputEntity = (IDataEntity)pSource;
			IXmlSerializer xs = OrmEntry.CreateXmlSerializer();
			// Serialized with the source's own metadata and deserialized with this service's
			// DataEntityType; the cast to DT throws InvalidCastException if the result is not a
			// DT, which ConvertFrom wraps.
			string xml = xs.Serialize(inputEntity.GetDataEntityType(),
						inputEntity);
			return (DT)xs.Deserialize(DataEntityType, xml);
		}

		private void ClearPrimaryKey(DT pDataEntity, IDataEntityType pDataEntityType)
		{
			DataEntityForEachHelper.DoForEach(
				delegate(object sender, DataEntityForEachHelper.WorkItemArgs e)
				{
					// DataEntityForEachHelper calls this delegate with a type and its entities;
					// for any type that has a primary key, that key is set to null on each entity
					// passed.
					ISimpleProperty keyProperty = e.DataEntityType.PrimaryKey;
					if (keyProperty != null)
					{
						foreach (IDataEntityBase dataEntity in e.DataEntities)
						{
							keyProperty.SetValue(dataEntity, null);
						}
					}
				},
			pDataEntity, pDataEntityType);
		}

		#endregion ConvertTo By XML

		private bool _skipReferenceSearch;
		public bool SkipReferenceSearch
		{
			get
			{
				return _skipReferenceSearch;
			}

			set
			{
				_skipReferenceSearch = value;
			}
		}

		#region “虚文档”
		/// <summary>
		/// 当前服务是否为一个“虚业务”对象。
		/// “虚业务”对象：一方面表示的是“实体活动”相关的视图、控件；另一方面其数据是通过其他“实体活动”转换而来。
		/// 其数据只是通过多个实体活动ViewBuilder视图控件过渡到该实体活动ViewBuilder视图控件。除此之外，不再进行持久化。
		/// 系统看到的“文档”实际上是上一个实体活动。
		/// </summary>
		protected virtual bool IsVirtual
		{
			// False by default; a derived class returning true makes both GetList overloads use
			// ActualTypeKey and ActualDataEntityType instead of TypeKey and DataEntityType.
			get
			{
				return false;
			}
		}

		protected virtual string ActualTypeKey
		{
			get
			{
				// Equal to TypeKey by default, so overriding IsVirtual alone changes nothing until
				// this or ActualDataEntityType is also overridden.
				return TypeKey;
			}
		}

		protected virtual IDataEntityType ActualDataEntityType
		{
			get
			{
				return DataEntityType;
			}
		}

		private IDataEntityType DataEntityTypeAdapter
		{
			get
			{
				// Read only by the two GetList overloads; GetDocumentDescription and the
				// conversion path use DataEntityType directly.
				return IsVirtual ? ActualDataEntityType : DataEntityType;
			}
		}

		private string TypeKeyAdapter
		{
			get
			{
				return IsVirtual ? ActualTypeKey : TypeKey;
			}
		}

		#endregion

		#region NestedContainer
		/// <summary>
		/// Declared with its own DT2 because it is nested in the generic class; the owner is cast
		/// back to BusinessServiceEx&lt;DT2&gt; to reach its protected and private factory members.
		/// </summary>
		private class NestedContainerPro<DT2> : NestedContainer
			where DT2 : IDataEntityBase
		{
			public NestedContainerPro(BusinessServiceEx<DT2> pOwner) : base(pOwner) { }

			/// <summary>
			/// Matches by exact type, so a base interface of IDocumentService&lt;DT2&gt; does not
			/// take that branch. Query builders and transaction services are created per request,
			/// the document service is the owner's cached one, and the data source is looked up
			/// again.
			/// </summary>
			protected override object GetService(Type service)
			{
				if (service == typeof(IQueryBuilder))
				{
					return ((BusinessServiceEx<DT2>)Owner).CreateQueryBuilder();
				}
				else if (service == typeof(ITransactionService))
				{
					return ((BusinessServiceEx<DT2>)Owner).CreateTransactionService();
				}
				else if (service == typeof(IDocumentService<DT2>))
				{
					return ((BusinessServiceEx<DT2>)Owner).BaseDocumentService;
				}
				else if (service == typeof(IDbSource))
				{
					return ((BusinessServiceEx<DT2>)Owner).DbSource;
				}
				else
				{
					object found = base.GetService(service);
					if (found == null)
					{
						// When the container itself has nothing, ContainerFilterService is
						// answered with null instead of falling back to the global Factory; every
						// other type is looked up through Factory without throwing on a miss.
						if (service == typeof(ContainerFilterService))
						{
							return null;
						}
						else
						{
							return Factory.GetServiceWithoutException(service);
						}
					}
					return found;
				}
			}
		}
		#endregion
	}
}
