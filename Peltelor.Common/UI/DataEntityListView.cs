/*
 * Gives a grid a fixed, read-only snapshot of records and the columns to show for them. Setting
 * DataSource, DataMember or SourceType calls Rebind, which finds the source list, moves its change
 * subscription, clears the lookup cache and copies the rows, raising a Reset. Between BeginInit
 * and EndInit those calls wait until EndInit. Events of a BindingSource data source and of the
 * source list then update the rows, by one item where possible. Lookup columns turn each row's key
 * into a value cached per column by Lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// A list of records for a grid: the list DataMember of the current record of DataSource (or,
    /// with no DataMember, DataSource's own list), showing the properties of SourceType and one
    /// lookup column per custom column (the RefTo value of the RefToTypeKey record whose key is
    /// in SourceRefIdColumn). It follows DataSource and the list it shows.
    /// </summary>
    public class DataEntityListView : Component, IBindingList, ITypedList, ISupportInitialize
    {
        private readonly ColumnCollection _customColumns = new ColumnCollection();
        private readonly List<object> _rows = new List<object>();
        /// <summary>
        /// Lookup values per column, keyed by the string form of the key; filled on first use and
        /// emptied by each Rebind.
        /// </summary>
        private readonly Dictionary<Column, Dictionary<string, object>> _lookups = new Dictionary<Column, Dictionary<string, object>>();
        private object _dataSource;
        private string _dataMember;
        private Type _sourceType;
        private IList _sourceList;
        private bool _initializing;

        public event ListChangedEventHandler ListChanged;

        public ColumnCollection CustomColumns
        {
            get { return _customColumns; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // The old BindingSource is let go before the new one is kept, so a replaced source
                // can no longer rebind this list.
                BindingSource oldSource = _dataSource as BindingSource;
                if (oldSource != null)
                {
                    oldSource.ListChanged -= new ListChangedEventHandler(Source_ListChanged);
                    oldSource.CurrentChanged -= new EventHandler(Source_CurrentChanged);
                }
                _dataSource = value;
                BindingSource newSource = _dataSource as BindingSource;
                if (newSource != null)
                {
                    newSource.ListChanged += new ListChangedEventHandler(Source_ListChanged);
                    newSource.CurrentChanged += new EventHandler(Source_CurrentChanged);
                }
                Rebind();
            }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value; Rebind(); }
        }

        public Type SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; Rebind(); }
        }

        /// <summary>
        /// The list the rows come from (null when there is none), where a grid adds its records.
        /// </summary>
        public IList SourceList
        {
            get { return _sourceList; }
        }

        public int Count
        {
            get { return _rows.Count; }
        }

        /// <summary>
        /// Drops the rows shown (not the records of the source list).
        /// </summary>
        public void Clear()
        {
            _rows.Clear();
            // A Reset makes the grid reread the now empty list; the next Rebind or change event
            // fills it again.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            // Rebinds once with every setting made during initialisation, instead of once per
            // setter.
            Rebind();
        }

        /// <summary>
        /// Finds the source list again and reads the rows and lookups.
        /// </summary>
        private void Rebind()
        {
            if (_initializing)
            {
                return;
            }
            // The old list's subscription goes before it is replaced, so a list no longer shown
            // cannot reread the rows.
            IBindingList oldList = _sourceList as IBindingList;
            if (oldList != null)
            {
                oldList.ListChanged -= new ListChangedEventHandler(List_ListChanged);
            }
            _sourceList = FindSourceList();
            IBindingList newList = _sourceList as IBindingList;
            // A list that is the DataSource object itself is not subscribed; a BindingSource's
            // list is never the BindingSource, so it is subscribed whenever it raises change
            // events.
            if (newList != null && newList != _dataSource)
            {
                newList.ListChanged += new ListChangedEventHandler(List_ListChanged);
            }
            // Cleared so lookup values are read again for the new binding.
            _lookups.Clear();
            ReadRows();
        }

        private IList FindSourceList()
        {
            // With no DataMember the result is the source's own list. With one, the current record
            // of a BindingSource, or the first item of a plain list, is asked through
            // TypeDescriptor for the property of that name, and its value is used when it is an
            // IList. A missing record, a missing property or a non-list value gives null, and so
            // no rows.
            IList list;
            object current;
            BindingSource bindingSource = _dataSource as BindingSource;
            if (bindingSource != null)
            {
                // A binding source still holding its design type has no records.
                if (bindingSource.DataSource == null || bindingSource.DataSource is Type)
                {
                    return null;
                }
                list = bindingSource.List;
                // While the source resets, its position can be -1 with records in it.
                current = bindingSource.Count > 0 ? bindingSource[Math.Max(bindingSource.Position, 0)] : null;
            }
            else
            {
                // A data source that is neither a BindingSource nor an IList gives a null list.
                list = _dataSource as IList;
                current = list != null && list.Count > 0 ? list[0] : null;
            }
            if (string.IsNullOrEmpty(_dataMember))
            {
                return list;
            }
            if (current == null)
            {
                return null;
            }
            PropertyDescriptor member = TypeDescriptor.GetProperties(current).Find(_dataMember, false);
            return member == null ? null : member.GetValue(current) as IList;
        }

        private void ReadRows()
        {
            // Copies the records' references, so the rows stay as they are until a change event or
            // Rebind reads them again; with no source list they are empty, and a Reset is raised
            // either way.
            _rows.Clear();
            if (_sourceList != null)
            {
                foreach (object row in _sourceList)
                {
                    _rows.Add(row);
                }
            }
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        // A source list with change events of its own is followed by List_ListChanged: rebinding
        // on its item changes too would reset the grid while a cell is being written.
        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset || (string.IsNullOrEmpty(_dataMember) && !(_sourceList is IBindingList)))
            {
                Rebind();
            }
        }

        private void Source_CurrentChanged(object sender, EventArgs e)
        {
            // Only with a DataMember does the shown list depend on the current record; without one
            // the whole source list is shown whatever the position.
            if (!string.IsNullOrEmpty(_dataMember))
            {
                Rebind();
            }
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            // An edited record is replaced in place and reported as one ItemChanged, which leaves
            // the grid's cell edit alone, but only while rows and list have the same count.
            // Anything else, such as an add, delete, move or reset, rereads all rows. Example:
            // with 5 rows and 5 records, an ItemChanged at 2 replaces row 2; with 5 rows but 6
            // records, every row is read again.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < _rows.Count
                && _rows.Count == _sourceList.Count)
            {
                _rows[e.NewIndex] = _sourceList[e.NewIndex];
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, e.NewIndex));
                return;
            }
            ReadRows();
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            if (ListChanged != null)
            {
                ListChanged(this, e);
            }
        }

        /// <summary>
        /// The RefTo value of the record with the key, read once per column and binding.
        /// </summary>
        private object Lookup(Column column, object id)
        {
            // A null or DBNull key gives null without any query.
            if (id == null || id == DBNull.Value)
            {
                return null;
            }
            Dictionary<string, object> values;
            // On a column's first lookup one query reads all its RefToTypeKey records: each result
            // row's first value, as a string, is the key and its second the value, DBNull becoming
            // null. A later row with the same key replaces the earlier one.
            if (!_lookups.TryGetValue(column, out values))
            {
                values = new Dictionary<string, object>();
                // With no current service provider an empty table is still stored, so every key of
                // that column gives null until the next Rebind.
                if (Factory.CurrentServiceProvider != null)
                {
                    foreach (DataRow row in QueryHelper.Select(column.RefToTypeKey, new string[] { column.RefTo }, null, null, null).Rows)
                    {
                        values[Convert.ToString(row[0])] = row[1] == DBNull.Value ? null : row[1];
                    }
                }
                _lookups[column] = values;
            }
            object value;
            // Keys are matched as strings, so an int 5 and a string "5" find the same record; an
            // unknown key leaves value null.
            values.TryGetValue(Convert.ToString(id), out value);
            return value;
        }

        #region ITypedList

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // listAccessors is not used: the same columns are given for any list. SourceType's
            // properties come first, then one read-only object column per custom column in
            // collection order; with no SourceType only the lookup columns remain.
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            if (_sourceType != null)
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(_sourceType))
                {
                    properties.Add(property);
                }
            }
            foreach (Column column in _customColumns)
            {
                properties.Add(new LookupPropertyDescriptor(this, column));
            }
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return _sourceType == null ? "" : _sourceType.Name;
        }

        #endregion

        #region IBindingList (rows are read-only here; records are added to SourceList)

        public object this[int index]
        {
            get { return _rows[index]; }
            // Rows change only from the source list, so setting one is refused.
            set { throw new NotSupportedException(); }
        }

        public bool IsReadOnly { get { return true; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool AllowNew { get { return false; } }
        /// <summary>
        /// Editing is allowed because the grid writes through the records' own property
        /// descriptors; the list itself cannot grow or shrink, and its adding and removing members
        /// throw.
        /// </summary>
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return false; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }

        public bool Contains(object value) { return _rows.Contains(value); }
        public int IndexOf(object value) { return _rows.IndexOf(value); }
        public IEnumerator GetEnumerator() { return _rows.GetEnumerator(); }
        public void CopyTo(Array array, int index) { ((ICollection)_rows).CopyTo(array, index); }
        public int Add(object value) { throw new NotSupportedException(); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public object AddNew() { throw new NotSupportedException(); }
        /// <summary>
        /// There is nothing to index, so AddIndex and RemoveIndex do nothing rather than throw.
        /// </summary>
        public void AddIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void RemoveSort() { throw new NotSupportedException(); }

        #endregion

        /// <summary>
        /// A lookup column.
        /// </summary>
        public class Column
        {
            private string _columnName;
            private string _refTo;
            private string _refToTypeKey;
            private string _sourceRefIdColumn;

            public string ColumnName
            {
                get { return _columnName; }
                set { _columnName = value; }
            }

            public string RefTo
            {
                get { return _refTo; }
                set { _refTo = value; }
            }

            public string RefToTypeKey
            {
                get { return _refToTypeKey; }
                set { _refToTypeKey = value; }
            }

            public string SourceRefIdColumn
            {
                get { return _sourceRefIdColumn; }
                set { _sourceRefIdColumn = value; }
            }
        }

        public class ColumnCollection : Collection<Column>
        {
            public void AddRange(Column[] columns)
            {
                // Adds in array order, which sets the order of the lookup columns in
                // GetItemProperties.
                foreach (Column column in columns)
                {
                    Add(column);
                }
            }
        }

        private class LookupPropertyDescriptor : PropertyDescriptor
        {
            private readonly DataEntityListView _owner;
            private readonly Column _column;

            public LookupPropertyDescriptor(DataEntityListView owner, Column column)
                : base(column.ColumnName, null)
            {
                _owner = owner;
                _column = column;
            }

            /// <summary>
            /// Reports SourceType as the owner type, or object while none is set.
            /// </summary>
            public override Type ComponentType { get { return _owner._sourceType ?? typeof(object); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            /// <summary>
            /// Lookup values are computed, so a written value is dropped.
            /// </summary>
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                // Reads the row's key through the property named SourceRefIdColumn and passes it
                // to Lookup. With no RefToTypeKey or SourceRefIdColumn, or a row without that
                // property, the cell is null.
                if (component == null || string.IsNullOrEmpty(_column.RefToTypeKey) || string.IsNullOrEmpty(_column.SourceRefIdColumn))
                {
                    return null;
                }
                PropertyDescriptor idProperty = TypeDescriptor.GetProperties(component).Find(_column.SourceRefIdColumn, false);
                return idProperty == null ? null : _owner.Lookup(_column, idProperty.GetValue(component));
            }
        }
    }
}
