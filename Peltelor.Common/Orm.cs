/*
 * Stores entities in database tables and maps them to XML, all driven by their metadata. OrmEntry
 * is the factory: it creates a DocumentManager for one type key and database source, a
 * QueryBuilder for queries, and an EntityXmlSerializer. DocumentManager reads rows through IN
 * lists of parameters and fills simple properties. It then loads each collection property from its
 * child table recursively, matching children to parents by the string form of the parent key.
 * Saving writes each root row as an insert or update, then deletes and re-inserts every child row
 * from the current collections, all inside a DbScope that is told whether the work completed.
 * RepairMetadata creates missing tables and adds missing columns along the same table tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;

namespace Peltelor.Common.Torridity
{
    public interface IXmlSerializer
    {
        string Serialize(IDataEntityType type, IDataEntityBase entity);
        object Deserialize(IDataEntityType type, string xml);
    }

    public static class OrmEntry
    {
        public static IDocumentService<T> CreateManager<T>(IDbSource db, string typeKey)
            where T : IDataEntityBase
        {
            return new DocumentManager<T>(db, typeKey);
        }

        public static IQueryBuilder CreateQuery(IDbSource db)
        {
            return new QueryBuilder(db);
        }

        public static IXmlSerializer CreateXmlSerializer()
        {
            return new EntityXmlSerializer();
        }
    }

    /// <summary>
    /// 一个 TypeKey 的增删改查：根表以 TypeKey 命名，每个集合属性是子表 &lt;父表&gt;_&lt;属性&gt;，
    /// 子表带有父实体的主键列。
    /// </summary>
    internal class DocumentManager<T> : IDocumentService<T>
        where T : IDataEntityBase
    {
        private readonly IDbSource _db;
        private readonly IDataEntityType _type;
        private readonly string _table;

        public DocumentManager(IDbSource db, string typeKey)
        {
            _db = db;
            _type = db.DataEntityTypes[typeKey];
            _table = typeKey;
        }

        /// <summary>
        /// Every keyed operation uses this, so the entity type must have a primary key property.
        /// </summary>
        private string KeyName
        {
            get { return _type.PrimaryKey.Alias; }
        }

        public T Create()
        {
            return (T)_type.CreateInstance();
        }

        public T Read(object oid)
        {
            T[] result = Read(new object[] { oid }, false);
            // Returns default(T), which is null for reference types, when the oid has no row.
            return result.Length == 0 ? default(T) : result[0];
        }

        public T[] Read(object[] oids, bool ignoreException)
        {
            // An empty oid array returns at once, so no query with an empty IN list is issued.
            if (oids.Length == 0)
            {
                return new T[0];
            }
            using (DbCommandScope scope = DbScope.CreateCommand(_db.DbDriver))
            {
                List<KeyValuePair<string, object>> loaded = Load(scope, _type, _table, KeyName, oids);
                // 结果按请求的顺序排列，不存在的 Oid 不返回。
                List<T> result = new List<T>();
                foreach (object oid in oids)
                {
                    // Matching is on the string form of the key, so an oid of 5 finds a row whose
                    // key column reads "5". An oid requested twice yields the same entity twice.
                    KeyValuePair<string, object> found = loaded.Find(delegate(KeyValuePair<string, object> o) { return o.Key == Convert.ToString(oid); });
                    if (found.Value != null) result.Add((T)found.Value);
                }
                return result.ToArray();
            }
        }

        /// <summary>
        /// 读出 filterColumn 的值在 values 中的行，连同其集合属性的子行；返回（filterColumn 的值，实体）。
        /// </summary>
        private static List<KeyValuePair<string, object>> Load(DbCommandScope scope, IDataEntityType type, string table, string filterColumn, object[] values)
        {
            // Each value becomes its own parameter, and the placeholder list is built before the
            // query text.
            string inList = InList(scope, values);
            DataTable rows = scope.Select(string.Format("SELECT * FROM [{0}] WHERE [{1}] IN ({2})", table, filterColumn, inList));
            List<KeyValuePair<string, object>> entities = new List<KeyValuePair<string, object>>();
            List<object> keys = new List<object>();
            foreach (DataRow row in rows.Rows)
            {
                // Only simple properties whose alias appears as a column are set; other properties
                // keep what the constructor gave them.
                object entity = type.CreateInstance();
                foreach (ISimpleProperty p in type.SimpleProperties)
                {
                    if (rows.Columns.Contains(p.Alias))
                    {
                        p.SetValue(entity, row[p.Alias]);
                    }
                }
                // The pair's key is the string form of the filter column: the entity's own key at
                // the root, and the parent's key in child tables.
                entities.Add(new KeyValuePair<string, object>(Convert.ToString(row[filterColumn]), entity));
                // The keys of this level become the parent keys for the child queries below.
                if (type.PrimaryKey != null) keys.Add(type.PrimaryKey.GetValue(entity));
            }
            // No rows, or no primary key on the type, means no child tables are read.
            if (keys.Count == 0)
            {
                return entities;
            }
            foreach (ICollectionProperty collection in type.CollectionProperties)
            {
                // The child table name is the parent table name, an underscore and the property
                // name, such as Order_Lines, and Order_Lines_Taxes one level further down. The
                // filter column is this type's key alias.
                List<KeyValuePair<string, object>> children = Load(scope, collection.ItemDataEntityType, table + "_" + collection.Name, type.PrimaryKey.Alias, keys.ToArray());
                foreach (KeyValuePair<string, object> child in children)
                {
                    // The parent is found by comparing the string form of its key with the child's
                    // stored parent key. The collection must already hold a list on a fresh
                    // instance, because children are added to it directly.
                    KeyValuePair<string, object> parent = entities.Find(delegate(KeyValuePair<string, object> o) { return Convert.ToString(type.PrimaryKey.GetValue(o.Value)) == child.Key; });
                    collection.GetValue(parent.Value).Add(child.Value);
                }
            }
            return entities;
        }

        public void Save(T dataEntity)
        {
            Save(new T[] { dataEntity });
        }

        public void Save(T[] dataEntities)
        {
            // Leave receives completed, which only becomes true after every entity has been
            // written without an exception.
            DbScope scope = DbScope.Enter(_db.DbDriver);
            bool completed = false;
            try
            {
                using (DbCommandScope command = DbScope.CreateCommand(_db.DbDriver))
                {
                    foreach (T entity in dataEntities)
                    {
                        // Contains runs in its own command scope, and its result chooses UPDATE
                        // for an existing key and INSERT otherwise.
                        bool exists = Contains(entity.Oid);
                        WriteRow(command, _type, _table, entity, null, null, exists);
                        // Child rows are never updated in place. All rows under this key are
                        // deleted, deeper levels included, and the current collection items are
                        // inserted again, so items removed from a collection disappear from the
                        // tables.
                        DeleteChildren(command, _type, _table, new object[] { entity.Oid });
                        InsertChildren(command, _type, _table, entity);
                    }
                }
                completed = true;
            }
            finally
            {
                scope.Leave(completed);
            }
        }

        private static void WriteRow(DbCommandScope command, IDataEntityType type, string table, object entity, string parentKey, object parentValue, bool exists)
        {
            // Parameters are cleared first because the same command is reused for every statement.
            command.Command.Parameters.Clear();
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            foreach (ISimpleProperty p in type.SimpleProperties)
            {
                // A property named like the parent key is skipped so that the column appears once.
                // The column is then filled with the parent's key value, which overrides whatever
                // the child held.
                if (p.Alias == parentKey) continue;
                columns.Add("[" + p.Alias + "]");
                values.Add(command.AddParameter(p.GetValue(entity)));
            }
            if (parentKey != null)
            {
                columns.Add("[" + parentKey + "]");
                values.Add(command.AddParameter(parentValue));
            }
            if (exists)
            {
                List<string> sets = new List<string>();
                for (int i = 0; i < columns.Count; i++)
                {
                    sets.Add(columns[i] + " = " + values[i]);
                }
                // The key parameter is added after the SET parameters, and the SET list also
                // rewrites the key column with its current value.
                string key = command.AddParameter(type.PrimaryKey.GetValue(entity));
                command.Execute(string.Format("UPDATE [{0}] SET {1} WHERE [{2}] = {3}", table, string.Join(", ", sets.ToArray()), type.PrimaryKey.Alias, key));
            }
            else
            {
                command.Execute(string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", table, string.Join(", ", columns.ToArray()), string.Join(", ", values.ToArray())));
            }
        }

        private static void InsertChildren(DbCommandScope command, IDataEntityType type, string table, object entity)
        {
            foreach (ICollectionProperty collection in type.CollectionProperties)
            {
                IList items = collection.GetValue(entity);
                if (items == null) continue;
                string childTable = table + "_" + collection.Name;
                foreach (object item in items)
                {
                    // Child rows are always inserted, since DeleteChildren has just removed the
                    // old ones; the parent key column carries the owning entity's key.
                    WriteRow(command, collection.ItemDataEntityType, childTable, item, type.PrimaryKey.Alias, type.PrimaryKey.GetValue(entity), false);
                    // Recurses with the child's type and table, so grandchildren point at the
                    // child's own key.
                    InsertChildren(command, collection.ItemDataEntityType, childTable, item);
                }
            }
        }

        /// <summary>
        /// 删除父键在 parentKeys 中的所有子行（先删孙行）。
        /// </summary>
        private static void DeleteChildren(DbCommandScope command, IDataEntityType type, string table, object[] parentKeys)
        {
            foreach (ICollectionProperty collection in type.CollectionProperties)
            {
                string childTable = table + "_" + collection.Name;
                IDataEntityType itemType = collection.ItemDataEntityType;
                // Builds the placeholders for this level's parent keys.
                string inList = InList(command, parentKeys);
                // Only item types that have collections of their own need their keys read, so that
                // grandchildren can be deleted first.
                if (itemType.CollectionProperties.Count > 0)
                {
                    List<object> childKeys = new List<object>();
                    foreach (DataRow row in command.Select(string.Format("SELECT [{0}] FROM [{1}] WHERE [{2}] IN ({3})", itemType.PrimaryKey.Alias, childTable, type.PrimaryKey.Alias, inList)).Rows)
                    {
                        childKeys.Add(row[0]);
                    }
                    if (childKeys.Count > 0)
                    {
                        DeleteChildren(command, itemType, childTable, childKeys.ToArray());
                    }
                    // Rebuilt after the recursion, because InList clears the command's parameters
                    // and would otherwise leave this level's placeholders without values.
                    inList = InList(command, parentKeys);
                }
                command.Execute(string.Format("DELETE FROM [{0}] WHERE [{1}] IN ({2})", childTable, type.PrimaryKey.Alias, inList));
            }
        }

        private static string InList(DbCommandScope command, object[] values)
        {
            // Clears existing parameters, so placeholders built earlier on this command stop
            // working. Callers build the list just before the statement that uses it.
            command.Command.Parameters.Clear();
            List<string> names = new List<string>();
            foreach (object value in values)
            {
                names.Add(command.AddParameter(value));
            }
            return string.Join(", ", names.ToArray());
        }

        public void Delete(object oid)
        {
            Delete(new object[] { oid });
        }

        public void Delete(object[] oids)
        {
            DbScope scope = DbScope.Enter(_db.DbDriver);
            bool completed = false;
            try
            {
                using (DbCommandScope command = DbScope.CreateCommand(_db.DbDriver))
                {
                    // Child rows are removed before the root rows, deepest level first.
                    DeleteChildren(command, _type, _table, oids);
                    command.Execute(string.Format("DELETE FROM [{0}] WHERE [{1}] IN ({2})", _table, KeyName, InList(command, oids)));
                }
                completed = true;
            }
            finally
            {
                scope.Leave(completed);
            }
        }

        /// <summary>
        /// Runs in a separate command scope, which is why Save can call it between statements on
        /// its own command.
        /// </summary>
        public bool Contains(object oid)
        {
            using (DbCommandScope command = DbScope.CreateCommand(_db.DbDriver))
            {
                string key = command.AddParameter(oid);
                command.Command.CommandText = string.Format("SELECT COUNT(*) FROM [{0}] WHERE [{1}] = {2}", _table, KeyName, key);
                return Convert.ToInt32(command.Command.ExecuteScalar()) > 0;
            }
        }

        public void UnLock(object oid)
        {
        }

        /// <summary>
        /// 建立或补齐根表和所有子表的列，返回所做修改的说明。
        /// </summary>
        public string RepairMetadata()
        {
            StringBuilder report = new StringBuilder();
            using (DbCommandScope command = DbScope.CreateCommand(_db.DbDriver))
            {
                // Starts at the root table, which has no parent key.
                RepairTable(command, _type, _table, null, null, report);
            }
            return report.ToString();
        }

        private void RepairTable(DbCommandScope command, IDataEntityType type, string table, string parentKey, string parentTable, StringBuilder report)
        {
            DbDriver driver = _db.DbDriver;
            List<string> existing = null;
            // The schema probe selects no rows. A DbException leaves existing null, which is read
            // as a missing table.
            try
            {
                command.Command.Parameters.Clear();
                DataTable schema = command.Select(string.Format("SELECT * FROM [{0}] WHERE 1=0", table));
                existing = new List<string>();
                foreach (DataColumn c in schema.Columns)
                {
                    // Column names are compared in lower case, so a wanted column Qty that already
                    // exists as qty is not added again.
                    existing.Add(c.ColumnName.ToLowerInvariant());
                }
            }
            catch (System.Data.Common.DbException)
            {
            }

            Dictionary<string, string> columns = new Dictionary<string, string>();
            foreach (ISimpleProperty p in type.SimpleProperties)
            {
                // Column types come from the driver's mapping of each property's GeneralDbType.
                columns[p.Alias] = driver.GetColumnType(p.DbType);
            }
            // 主键和父键是有长度的字符串，其余字符串列不限长度。
            if (type.PrimaryKey != null)
            {
                columns[type.PrimaryKey.Alias] = "nvarchar(64)";
            }
            if (parentKey != null)
            {
                columns[parentKey] = "nvarchar(64)";
            }

            if (existing == null)
            {
                List<string> definitions = new List<string>();
                foreach (KeyValuePair<string, string> c in columns)
                {
                    string definition = "[" + c.Key + "] " + c.Value;
                    // The primary key column becomes NOT NULL PRIMARY KEY. The parent key gets a
                    // REFERENCES clause only when the driver's BuildDatabaseRelation is on.
                    if (type.PrimaryKey != null && c.Key == type.PrimaryKey.Alias)
                    {
                        definition += " NOT NULL PRIMARY KEY";
                    }
                    else if (c.Key == parentKey && driver.BuildDatabaseRelation)
                    {
                        definition += " REFERENCES [" + parentTable + "]([" + parentKey + "])";
                    }
                    definitions.Add(definition);
                }
                command.Execute(string.Format("CREATE TABLE [{0}] ({1})", table, string.Join(", ", definitions.ToArray())));
                report.AppendLine("Created table " + table);
            }
            else
            {
                // An existing table only gains missing columns; nothing is dropped or retyped.
                foreach (KeyValuePair<string, string> c in columns)
                {
                    if (!existing.Contains(c.Key.ToLowerInvariant()))
                    {
                        command.Execute(string.Format("ALTER TABLE [{0}] ADD [{1}] {2}", table, c.Key, c.Value));
                        report.AppendLine("Added column " + table + "." + c.Key);
                    }
                }
            }

            foreach (ICollectionProperty collection in type.CollectionProperties)
            {
                // Each collection's table is repaired after its parent's, so the parent table
                // exists before a REFERENCES clause names it.
                RepairTable(command, collection.ItemDataEntityType, table + "_" + collection.Name, type.PrimaryKey.Alias, table, report);
            }
        }
    }

    /// <summary>
    /// 按元数据的 XML 形状序列化：简单属性是元素，集合属性是包含各项元素的元素。
    /// 反序列化到另一类型时只取同名的成员。
    /// </summary>
    internal class EntityXmlSerializer : IXmlSerializer
    {
        public string Serialize(IDataEntityType type, IDataEntityBase entity)
        {
            XmlDocument document = new XmlDocument();
            // The root element is named after the type.
            document.AppendChild(Write(document, type, entity, type.Name));
            return document.OuterXml;
        }

        private static XmlElement Write(XmlDocument document, IDataEntityType type, object entity, string name)
        {
            XmlElement element = document.CreateElement(name);
            foreach (ISimpleProperty p in type.SimpleProperties)
            {
                object value = p.GetValue(entity);
                // Null values produce no element, so on reading they keep whatever the constructor
                // sets.
                if (value != null)
                {
                    XmlElement child = document.CreateElement(p.Name);
                    // Enums are written as their numbers and other values with the invariant
                    // culture, matching how SimpleProperty.SetValue converts them back.
                    child.InnerText = Convert.ToString(value is Enum ? Convert.ToInt32(value) : value, System.Globalization.CultureInfo.InvariantCulture);
                    element.AppendChild(child);
                }
            }
            // Complex properties are not written. Each collection becomes a wrapper element named
            // after the property, holding one element per item named after the item type.
            foreach (ICollectionProperty p in type.CollectionProperties)
            {
                IList items = p.GetValue(entity);
                if (items == null) continue;
                XmlElement list = document.CreateElement(p.Name);
                foreach (object item in items)
                {
                    list.AppendChild(Write(document, p.ItemDataEntityType, item, p.ItemDataEntityType.Name));
                }
                element.AppendChild(list);
            }
            return element;
        }

        public object Deserialize(IDataEntityType type, string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return Read(type, document.DocumentElement);
        }

        private static object Read(IDataEntityType type, XmlElement element)
        {
            object entity = type.CreateInstance();
            foreach (XmlElement child in element.ChildNodes)
            {
                // Simple names match ignoring case and collection names match exactly; elements
                // matching neither are skipped.
                IMetadataInfo property = type.SafeGetProperty(child.Name);
                // Simple values are set from their element text and converted by SetValue.
                if (property is ISimpleProperty)
                {
                    ((ISimpleProperty)property).SetValue(entity, child.InnerText);
                }
                else if (property is ICollectionProperty)
                {
                    ICollectionProperty collection = (ICollectionProperty)property;
                    // Items are appended to the list the new instance already holds, so the
                    // constructor must create the collection.
                    IList items = collection.GetValue(entity);
                    foreach (XmlElement item in child.ChildNodes)
                    {
                        // Each item element is read as the collection's item type, whatever its
                        // element name.
                        items.Add(Read(collection.ItemDataEntityType, item));
                    }
                }
            }
            return entity;
        }
    }
}
