/*
 * Provides the common base for persistable entities and a walker over entity graphs. DataEntity
 * gets its metadata from DataEntityType.Get on its own runtime type and reads Oid through that
 * metadata's primary key. It keeps per-property error messages for data binding, which are cleared
 * when a property change is raised, and it clones itself by a binary serialization round trip.
 * DataEntityForEachHelper walks from a root entity level by level through complex and collection
 * properties, handing each non-empty batch of entities of one type to a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.Torridity
{
    public interface IDataEntityBase : IDocumentIdentification
    {
        string TypeKey { get; }
        Hashtable ExtendedProperties { get; }
    }

    public interface IDataEntity : IDataEntityBase
    {
        IDataEntityType GetDataEntityType();
        void SetPropertyError(string propertyName, string message);
    }

    /// <summary>
    /// 实体的基类：元数据从类的特性读出，TypeKey 是类名，Oid 是主键属性的值。
    /// </summary>
    [Serializable]
    public class DataEntity : IDataEntity, INotifyPropertyChanged, IDataErrorInfo, ICloneable
    {
        /// <summary>
        /// Extra values carried with the entity. They are serialized with it except during Clone,
        /// which swaps them out.
        /// </summary>
        private Hashtable _extendedProperties = new Hashtable();
        /// <summary>
        /// Maps a property name to its error message; read back through IDataErrorInfo and cleared
        /// per property by OnPropertyChanged.
        /// </summary>
        private Hashtable _errors = new Hashtable();

        /// <summary>
        /// NonSerialized on the backing field, so subscribers are neither required to be
        /// serializable nor copied by Clone.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore]
        public virtual object Oid
        {
            get
            {
                // Null when the type has no simple property named after the class plus Id, so such
                // entities report a null Oid.
                ISimpleProperty key = GetDataEntityType().PrimaryKey;
                return key == null ? null : key.GetValue(this);
            }
        }

        [XmlIgnore]
        public virtual string TypeKey
        {
            get { return GetType().Name; }
        }

        [XmlIgnore]
        public Hashtable ExtendedProperties
        {
            get { return _extendedProperties; }
        }

        public IDataEntityType GetDataEntityType()
        {
            // Cached per CLR type, so all instances of a class share one metadata object, while a
            // subclass gets its own.
            return DataEntityType.Get(GetType());
        }

        public void SetPropertyError(string propertyName, string message)
        {
            _errors[propertyName] = message;
        }

        string IDataErrorInfo.Error
        {
            // Always empty, because only per-property errors are reported.
            get { return string.Empty; }
        }

        string IDataErrorInfo.this[string columnName]
        {
            // Unknown or cleared names give an empty string, which binding treats as valid.
            get { return _errors[columnName] as string ?? string.Empty; }
        }

        /// <summary>
        /// The stored error is cleared first, so any new value drops the previous message. After
        /// SetPropertyError("Qty", "must be positive"), a later OnPropertyChanged("Qty") makes the
        /// indexer return empty again.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            _errors.Remove(propertyName);
            // Copying the delegate to a local before the null check keeps a concurrent unsubscribe
            // from nulling it between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 深拷贝（不含扩展属性）。
        /// </summary>
        public virtual object Clone()
        {
            // The extended table is swapped for an empty one while serializing and restored in
            // finally. The copy therefore starts with an empty table, and the original keeps its
            // own even if serialization throws. Every other field must be serializable.
            Hashtable extended = _extendedProperties;
            _extendedProperties = new Hashtable();
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, this);
                    // Rewinds so that Deserialize reads from the start of what was just written.
                    stream.Position = 0;
                    return formatter.Deserialize(stream);
                }
            }
            finally
            {
                _extendedProperties = extended;
            }
        }
    }

    [Serializable]
    public class DataEntityList<T> : BindingList<T>
    {
    }

    /// <summary>
    /// 遍历实体及其所有复合属性和集合属性中的子实体。
    /// </summary>
    public static class DataEntityForEachHelper
    {
        /// <summary>
        /// Carries one batch: the metadata type and the entities of that type found at one level.
        /// </summary>
        public class WorkItemArgs : EventArgs
        {
            private readonly IDataEntityType _dataEntityType;
            private readonly IEnumerable _dataEntities;

            public WorkItemArgs(IDataEntityType dataEntityType, IEnumerable dataEntities)
            {
                _dataEntityType = dataEntityType;
                _dataEntities = dataEntities;
            }

            public IDataEntityType DataEntityType { get { return _dataEntityType; } }
            public IEnumerable DataEntities { get { return _dataEntities; } }
        }

        /// <summary>
        /// A null root produces no callback at all.
        /// </summary>
        public static void DoForEach(EventHandler<WorkItemArgs> handler, object root, IDataEntityType rootType)
        {
            if (root == null)
            {
                return;
            }
            Walk(handler, rootType, new object[] { root });
        }

        /// <summary>
        /// Each call reports its non-null entities once and then descends. Complex properties are
        /// walked one parent at a time, giving one callback per non-null value. Each collection
        /// property is merged across all parents into a single callback: two orders with three
        /// lines each yield one call for the 2 orders and one call for the 6 lines.
        /// </summary>
        private static void Walk(EventHandler<WorkItemArgs> handler, IDataEntityType type, IEnumerable entities)
        {
            List<object> list = new List<object>();
            foreach (object o in entities)
            {
                if (o != null) list.Add(o);
            }
            // An empty or all-null level stops the recursion, which is what ends the walk below
            // the leaves.
            if (list.Count == 0)
            {
                return;
            }
            // The sender is always null, so handlers get everything from the args.
            handler(null, new WorkItemArgs(type, list));
            foreach (IComplexProperty p in type.ComplexProperties)
            {
                foreach (object o in list)
                {
                    Walk(handler, p.DataEntityType, new object[] { p.GetValue(o) });
                }
            }
            foreach (ICollectionProperty p in type.CollectionProperties)
            {
                List<object> items = new List<object>();
                foreach (object o in list)
                {
                    IList children = p.GetValue(o);
                    if (children != null)
                    {
                        foreach (object child in children) items.Add(child);
                    }
                }
                Walk(handler, p.ItemDataEntityType, items);
            }
        }
    }
}
