/*
 * Builds entity metadata by reflection over attribute-marked public properties and resolves entity
 * classes by name. DataEntityType.Get creates and caches one metadata object per CLR type and
 * sorts its properties into simple, complex and collection lists. It picks the primary key by a
 * naming rule, takes the default property from DefaultPropertyAttribute and records table metadata
 * for storage. SimpleProperty maps CLR types to GeneralDbType and converts incoming database or
 * text values when writing them. DataEntityTypeList maps class names to types, rescanning the
 * loaded Peltelor assemblies on a lookup whenever the assembly count has changed, and
 * DataEntityTypeService exposes that shared list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Peltelor.Common.Torridity.DataSource;

namespace Peltelor.Common.Torridity.Metadata
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SimplePropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ComplexPropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class CollectionPropertyAttribute : Attribute
    {
        private readonly Type _itemType;

        /// <summary>
        /// The item type is turned into metadata through DataEntityType.Get when the owning class
        /// is built.
        /// </summary>
        public CollectionPropertyAttribute(Type itemType)
        {
            _itemType = itemType;
        }

        public Type ItemType
        {
            get { return _itemType; }
        }
    }

    public enum GeneralDbType
    {
        String,
        Char,
        Int32,
        Int64,
        Decimal,
        Double,
        Boolean,
        DateTime,
        Binary
    }

    public interface IMetadataInfo
    {
        string Name { get; }
    }

    public interface ISimpleProperty : IMetadataInfo
    {
        string Alias { get; }
        GeneralDbType DbType { get; }
        object GetValue(object dataEntity);
        void SetValue(object dataEntity, object value);
    }

    public interface IComplexProperty : IMetadataInfo
    {
        IDataEntityType DataEntityType { get; }
        IDataEntityBase GetValue(object dataEntity);
    }

    public interface ICollectionProperty : IMetadataInfo
    {
        IDataEntityType ItemDataEntityType { get; }
        IList GetValue(object dataEntity);
    }

    public interface IDataEntityType : IMetadataInfo
    {
        string DisplayName { get; }
        Type ClrType { get; }
        ISimpleProperty PrimaryKey { get; }
        ISimpleProperty DefaultProperty { get; }
        SimplePropertyCollection SimpleProperties { get; }
        IList<IComplexProperty> ComplexProperties { get; }
        IList<ICollectionProperty> CollectionProperties { get; }
        IMetadataInfo SafeGetProperty(string name);
        Hashtable ExtendedProperties { get; }
        object CreateInstance();
    }

    public interface IDataEntityTypeList
    {
        IDataEntityType this[string typeKey] { get; }
        IDataEntityType SafeGetValue(string typeKey);
    }

    public interface IDataEntityTypeService
    {
        IDataEntityTypeList DataEntityTypes { get; }
    }

    /// <summary>
    /// Ordered list of simple properties with case-insensitive name lookup; only this assembly can
    /// add items.
    /// </summary>
    public class SimplePropertyCollection : IEnumerable<ISimpleProperty>
    {
        private readonly List<ISimpleProperty> _items = new List<ISimpleProperty>();

        internal void Add(ISimpleProperty item)
        {
            _items.Add(item);
        }

        public ISimpleProperty this[string name]
        {
            get
            {
                // Unknown names throw ArgumentOutOfRangeException here, while Contains and Find
                // report absence instead.
                ISimpleProperty p = Find(name);
                if (p == null)
                {
                    throw new ArgumentOutOfRangeException("name", name);
                }
                return p;
            }
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        internal ISimpleProperty Find(string name)
        {
            // Ignores case and takes the first match, so "orderid" finds OrderId, and of two
            // properties differing only in case the second is never found.
            return _items.Find(delegate(ISimpleProperty p) { return string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase); });
        }

        public IEnumerator<ISimpleProperty> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>
    /// 从实体类及其 SimpleProperty/ComplexProperty/CollectionProperty 特性读出的元数据。
    /// 主键是名为 &lt;类型名&gt;Id 的简单属性。
    /// </summary>
    public class DataEntityType : IDataEntityType
    {
        /// <summary>
        /// Shared across threads and guarded by locking the dictionary itself in Get.
        /// </summary>
        private static readonly Dictionary<Type, DataEntityType> _cache = new Dictionary<Type, DataEntityType>();

        private readonly Type _clrType;
        private readonly SimplePropertyCollection _simple = new SimplePropertyCollection();
        private readonly List<IComplexProperty> _complex = new List<IComplexProperty>();
        private readonly List<ICollectionProperty> _collections = new List<ICollectionProperty>();
        private readonly Hashtable _extendedProperties = new Hashtable();
        private ISimpleProperty _primaryKey;
        private ISimpleProperty _defaultProperty;

        private DataEntityType(Type clrType)
        {
            _clrType = clrType;
        }

        public static DataEntityType Get(Type clrType)
        {
            lock (_cache)
            {
                DataEntityType type;
                if (!_cache.TryGetValue(clrType, out type))
                {
                    // The new object is cached before Build runs. A collection whose item type
                    // refers back to this class, or to itself, then gets this same instance from
                    // the nested Get instead of recursing forever. The lock is re-entrant on the
                    // same thread, so such a nested caller sees the metadata before Build has
                    // finished.
                    type = new DataEntityType(clrType);
                    _cache[clrType] = type;
                    type.Build();
                }
                return type;
            }
        }

        private void Build()
        {
            // Only public instance properties count, and inherited attributes are honoured. A
            // property carrying several markers is classified by the first match, in the order
            // simple, complex, collection.
            foreach (PropertyInfo p in _clrType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.IsDefined(typeof(SimplePropertyAttribute), true))
                {
                    _simple.Add(new SimpleProperty(p));
                }
                else if (p.IsDefined(typeof(ComplexPropertyAttribute), true))
                {
                    _complex.Add(new ComplexProperty(p));
                }
                else if (p.IsDefined(typeof(CollectionPropertyAttribute), true))
                {
                    CollectionPropertyAttribute a = (CollectionPropertyAttribute)p.GetCustomAttributes(typeof(CollectionPropertyAttribute), true)[0];
                    // Item metadata is resolved eagerly here, unlike ComplexProperty, which looks
                    // up its type on each access.
                    _collections.Add(new CollectionProperty(p, Get(a.ItemType)));
                }
            }
            // The key is the simple property matching the class name plus Id, ignoring case: class
            // Order uses OrderId. Without one, PrimaryKey stays null.
            _primaryKey = _simple.Find(Name + "Id");
            object[] defaults = _clrType.GetCustomAttributes(typeof(DefaultPropertyAttribute), true);
            if (defaults.Length > 0)
            {
                // The name from DefaultPropertyAttribute must match a simple property, ignoring
                // case; otherwise DefaultProperty stays null.
                _defaultProperty = _simple.Find(((DefaultPropertyAttribute)defaults[0]).Name);
            }
            // Stores the table metadata under the shared key. The table name is the class name,
            // and the key column is the primary key alias, or null when there is no key.
            _extendedProperties[Peltelor.Common.Services.Constant.DB_TABLE_KEY] = new DbTableMetadata(Name, _primaryKey == null ? null : _primaryKey.Alias);
        }

        public string Name { get { return _clrType.Name; } }
        public string DisplayName { get { return _clrType.Name; } }
        public Type ClrType { get { return _clrType; } }
        public ISimpleProperty PrimaryKey { get { return _primaryKey; } }
        public ISimpleProperty DefaultProperty { get { return _defaultProperty; } }
        public SimplePropertyCollection SimpleProperties { get { return _simple; } }
        public IList<IComplexProperty> ComplexProperties { get { return _complex; } }
        public IList<ICollectionProperty> CollectionProperties { get { return _collections; } }
        public Hashtable ExtendedProperties { get { return _extendedProperties; } }

        public IMetadataInfo SafeGetProperty(string name)
        {
            // Simple properties match ignoring case, while complex and collection properties match
            // only by exact name. Simple names are tried first, so they win on a clash.
            IMetadataInfo p = _simple.Find(name);
            if (p == null)
            {
                p = _complex.Find(delegate(IComplexProperty c) { return c.Name == name; });
            }
            if (p == null)
            {
                p = _collections.Find(delegate(ICollectionProperty c) { return c.Name == name; });
            }
            return p;
        }

        public object CreateInstance()
        {
            // Requires a public parameterless constructor; otherwise Activator throws
            // MissingMethodException.
            return Activator.CreateInstance(_clrType);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    internal class SimpleProperty : ISimpleProperty
    {
        private readonly PropertyInfo _property;

        public SimpleProperty(PropertyInfo property)
        {
            _property = property;
        }

        public string Name { get { return _property.Name; } }
        /// <summary>
        /// Alias equals Name, so the column name is always the property name.
        /// </summary>
        public string Alias { get { return _property.Name; } }
        public Type PropertyType { get { return _property.PropertyType; } }

        public GeneralDbType DbType
        {
            get
            {
                // Nullable types are unwrapped first, so int? maps like int.
                Type t = Nullable.GetUnderlyingType(PropertyType) ?? PropertyType;
                // Enums, short and byte widen to Int32, and float widens to Double. Any type not
                // listed, such as Guid or string, falls through to String.
                if (t.IsEnum || t == typeof(int) || t == typeof(short) || t == typeof(byte)) return GeneralDbType.Int32;
                if (t == typeof(long)) return GeneralDbType.Int64;
                if (t == typeof(decimal)) return GeneralDbType.Decimal;
                if (t == typeof(double) || t == typeof(float)) return GeneralDbType.Double;
                if (t == typeof(bool)) return GeneralDbType.Boolean;
                if (t == typeof(DateTime)) return GeneralDbType.DateTime;
                if (t == typeof(byte[])) return GeneralDbType.Binary;
                if (t == typeof(char)) return GeneralDbType.Char;
                return GeneralDbType.String;
            }
        }

        public object GetValue(object dataEntity)
        {
            return _property.GetValue(dataEntity, null);
        }

        public void SetValue(object dataEntity, object value)
        {
            // The value is converted to the property's type before assignment, so a database or
            // text value can be passed in directly.
            _property.SetValue(dataEntity, ConvertValue(value, PropertyType), null);
        }

        internal static object ConvertValue(object value, Type type)
        {
            // Null and DBNull give the default for non-nullable value types and null otherwise.
            // DBNull into int gives 0, into int? gives null, and into string gives null.
            if (value == null || value == DBNull.Value)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            // A value already of the target type passes through unchanged.
            if (t.IsInstanceOfType(value)) return value;
            // Enums go through Int32, so "3" or 3L becomes the member with value 3; a number with
            // no named member is kept as it is.
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt32(value));
            // Text dates are parsed with the invariant culture, matching the way the XML
            // serializer writes them.
            if (t == typeof(DateTime) && value is string) return DateTime.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture);
            // Everything else uses Convert.ChangeType with the invariant culture, so "12.5" into
            // decimal gives 12.5. Unconvertible input throws FormatException or
            // InvalidCastException.
            return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    internal class ComplexProperty : IComplexProperty
    {
        private readonly PropertyInfo _property;

        public ComplexProperty(PropertyInfo property)
        {
            _property = property;
        }

        public string Name { get { return _property.Name; } }
        /// <summary>
        /// Resolved through the type cache on every access, from the declared property type.
        /// </summary>
        public IDataEntityType DataEntityType { get { return Metadata.DataEntityType.Get(_property.PropertyType); } }

        public IDataEntityBase GetValue(object dataEntity)
        {
            // A value that does not implement IDataEntityBase comes back as null.
            return _property.GetValue(dataEntity, null) as IDataEntityBase;
        }
    }

    internal class CollectionProperty : ICollectionProperty
    {
        private readonly PropertyInfo _property;
        private readonly IDataEntityType _itemType;

        public CollectionProperty(PropertyInfo property, IDataEntityType itemType)
        {
            _property = property;
            _itemType = itemType;
        }

        public string Name { get { return _property.Name; } }
        public IDataEntityType ItemDataEntityType { get { return _itemType; } }

        public IList GetValue(object dataEntity)
        {
            // Returns null both when the property is unset and when its value is not an IList.
            return _property.GetValue(dataEntity, null) as IList;
        }
    }

    /// <summary>
    /// 所有已加载的 Peltelor 程序集中的实体类型，以 TypeKey（类名）为键。
    /// </summary>
    public class DataEntityTypeList : IDataEntityTypeList
    {
        public static readonly DataEntityTypeList Default = new DataEntityTypeList();

        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        /// <summary>
        /// The number of loaded assemblies seen at the last scan; a different count triggers a full
        /// rescan.
        /// </summary>
        private int _scannedAssemblies;

        public IDataEntityType this[string typeKey]
        {
            get
            {
                // Same lookup as SafeGetValue, but a missing key throws
                // ArgumentOutOfRangeException.
                IDataEntityType type = SafeGetValue(typeKey);
                if (type == null)
                {
                    throw new ArgumentOutOfRangeException("typeKey", typeKey);
                }
                return type;
            }
        }

        public IDataEntityType SafeGetValue(string typeKey)
        {
            lock (_types)
            {
                // Assemblies loaded since the last lookup may add types or derive from known ones.
                Type type;
                Scan();
                _types.TryGetValue(typeKey, out type);
                // Unknown keys give null rather than throwing; known ones return the cached
                // metadata of the stored class.
                return type == null ? null : DataEntityType.Get(type);
            }
        }

        private void Scan()
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // Only the count is compared, so a lookup with no newly loaded assemblies costs one
            // GetAssemblies call.
            if (assemblies.Length == _scannedAssemblies)
            {
                return;
            }
            _scannedAssemblies = assemblies.Length;
            foreach (Assembly assembly in assemblies)
            {
                // Dynamic assemblies and assemblies whose name does not start with Peltelor are
                // skipped.
                if (assembly.IsDynamic || !assembly.GetName().Name.StartsWith("Peltelor"))
                {
                    continue;
                }
                foreach (Type t in assembly.GetTypes())
                {
                    // Only concrete, non-generic, top-level classes implementing IDataEntityBase
                    // are registered. On a name clash, a subclass replaces its base, so a derived
                    // Order takes over the key. An unrelated class of the same name leaves the
                    // existing entry in place, so which one wins depends on scan order.
                    if (t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && !t.IsNested
                        && typeof(IDataEntityBase).IsAssignableFrom(t)
                        && (!_types.ContainsKey(t.Name) || _types[t.Name].IsAssignableFrom(t)))
                    {
                        _types[t.Name] = t;
                    }
                }
            }
        }
    }

    public class DataEntityTypeService : IDataEntityTypeService
    {
        /// <summary>
        /// Always the process-wide Default list, so every service shares one type registry and its
        /// scan state.
        /// </summary>
        public IDataEntityTypeList DataEntityTypes
        {
            get { return DataEntityTypeList.Default; }
        }
    }
}
