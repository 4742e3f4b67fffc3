// Stand-in for the DevExpress grid (XtraGrid: GridControl, BaseView/ColumnView/GridView,
// GridColumn and their options), built on Windows Forms' DataGridView. Own code written from
// the callers. A row handle is the index of the DataGridView row (the order shown, after
// sorting); GetRow gives that row's DataBoundItem (a DataRowView for a DataTable, else the entity).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows MainView's columns over DataSource (DataTable, BindingSource, IList, ITypedList...) with
    /// DataMember, one row a record. The inner DataGridView is bound to the same source and member, so
    /// it follows IBindingList changes and shares the CurrencyManager of BindingContext[DataSource,
    /// DataMember]; a source without change events is re-read by MainView.RefreshData().
    /// Mono's BindingSource drops a DataMember set before its DataSource (the Designers' order) and
    /// does not follow a parent BindingSource: for such a source the grid shows the member's list of
    /// the parent's current record itself, read again when the parent's list or record changes.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid;
        private object dataSource;
        private string parentMember;
        private BindingSource parent;
        private string dataMember;
        private BaseView mainView;
        private int initCount;
        private bool sortPending;

        public GridControl()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            grid.BackgroundColor = SystemColors.Window;
            grid.DoubleClick += delegate(object s, EventArgs e)
            {
                if (mainView != null) mainView.RaiseDoubleClick(e);
            };
            grid.CellMouseDown += Grid_CellMouseDown;
            grid.CurrentCellDirtyStateChanged += delegate
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            grid.SelectionChanged += delegate(object s, EventArgs e)
            {
                if (mainView != null) mainView.RaiseSelectionChanged(e);
            };
            grid.DataBindingComplete += delegate { if (sortPending) ApplySort(); };
            Controls.Add(grid);

            ViewCollection = new ViewCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new GridControlNavigator();
            Size = new Size(400, 200);
            MainView = new GridView(); // replaced by the Designer's view; shows every field of the source
        }

        /// <summary>The DataGridView that shows MainView.</summary>
        internal DataGridView Grid { get { return grid; } }

        internal bool IsInitializing { get { return initCount > 0; } }

        [AttributeProvider(typeof(IListSource))]
        public virtual object DataSource
        {
            get { return dataSource; }
            set
            {
                BindingSource old = dataSource as BindingSource;
                if (old != null)
                {
                    old.DataMemberChanged -= Source_DataMemberChanged;
                    old.DataSourceChanged -= Source_DataSourceChanged;
                }
                dataSource = value;
                parentMember = null;
                BindingSource source = value as BindingSource;
                if (source != null)
                {
                    if (source.DataMember.Length > 0) parentMember = source.DataMember;
                    source.DataMemberChanged += Source_DataMemberChanged;
                    source.DataSourceChanged += Source_DataSourceChanged;
                }
                FollowParent();
                Bind();
            }
        }

        public virtual string DataMember
        {
            get { return dataMember ?? ""; }
            set { dataMember = value; Bind(); }
        }

        /// <summary>The view shown (a GridView without columns until set); setting it also sets the view's GridControl.</summary>
        public virtual BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                Bind();
            }
        }

        public ViewCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }

        /// <summary>The record navigator; its settings are kept, it is not shown.</summary>
        public GridControlNavigator EmbeddedNavigator { get; private set; }

        public virtual void BeginInit() { initCount++; }

        public virtual void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) Bind();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) EmbeddedNavigator.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Binds the inner grid to DataSource/DataMember again and rebuilds its columns.</summary>
        protected virtual void Bind()
        {
            if (IsInitializing) return;
            grid.DataSource = null;
            LayoutChanged();
            object shown = ShownSource();
            grid.DataMember = shown == dataSource ? DataMember : "";
            sortPending = true;
            grid.DataSource = shown;
            if (sortPending) ApplySort();
        }

        /// <summary>What the inner grid is bound to: DataSource, or the list a dropped member names.</summary>
        private object ShownSource()
        {
            BindingSource source = dataSource as BindingSource;
            if (parent == null || source.DataMember.Length > 0) return dataSource;
            if (parent.DataSource == null || parent.DataSource is Type || parent.Count == 0) return null;
            // While the parent resets, its position can be -1 with records in it.
            object current = parent[Math.Max(parent.Position, 0)];
            PropertyDescriptor member = TypeDescriptor.GetProperties(current).Find(parentMember, false);
            return member == null ? null : member.GetValue(current);
        }

        private void FollowParent()
        {
            BindingSource source = dataSource as BindingSource;
            BindingSource next = source == null || parentMember == null ? null : source.DataSource as BindingSource;
            if (next == parent) return;
            if (parent != null)
            {
                parent.ListChanged -= Parent_ListChanged;
                parent.CurrentChanged -= Parent_CurrentChanged;
            }
            parent = next;
            if (parent != null)
            {
                parent.ListChanged += Parent_ListChanged;
                parent.CurrentChanged += Parent_CurrentChanged;
            }
        }

        private void Source_DataMemberChanged(object sender, EventArgs e)
        {
            if (((BindingSource)sender).DataMember.Length > 0) parentMember = ((BindingSource)sender).DataMember;
            FollowParent();
            Bind();
        }

        private void Source_DataSourceChanged(object sender, EventArgs e)
        {
            FollowParent();
            Bind();
        }

        private void Parent_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset) Bind();
        }

        private void Parent_CurrentChanged(object sender, EventArgs e)
        {
            if (grid.DataSource != ShownSource()) Bind();
        }

        /// <summary>Rebuilds the inner grid's columns and options from MainView (or from the source's fields when the view has none).</summary>
        internal void LayoutChanged()
        {
            if (IsInitializing || (mainView != null && mainView.IsInitializing)) return;
            ColumnView view = mainView as ColumnView;
            GridView gridView = mainView as GridView;
            PropertyDescriptorCollection fields = GetFields();
            bool editable = gridView == null || gridView.OptionsBehavior.Editable;
            bool autoWidth = gridView == null || gridView.OptionsView.ColumnAutoWidth;

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            if (view != null && view.Columns.Count > 0)
            {
                foreach (GridColumn c in view.Columns.Where(c => c.Visible)
                    .OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
                    columns.Add(CreateColumn(c, c.FieldName, fields, editable && c.OptionsColumn.AllowEdit, autoWidth));
            }
            else if (fields != null)
            {
                foreach (PropertyDescriptor p in fields)
                    columns.Add(CreateColumn(null, p.Name, fields, editable && !p.IsReadOnly, autoWidth));
            }

            grid.Columns.Clear();
            grid.AutoSizeColumnsMode = autoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.Columns.AddRange(columns.ToArray());
            grid.ReadOnly = !editable;
            grid.MultiSelect = gridView != null && gridView.OptionsSelection.MultiSelect;
            Color even = Color.Empty;
            if (gridView != null && gridView.OptionsView.EnableAppearanceEvenRow && gridView.Appearance.EvenRow.Options.UseBackColor)
                even = gridView.Appearance.EvenRow.BackColor;
            grid.AlternatingRowsDefaultCellStyle.BackColor = even;
            if (sortPending) ApplySort();
        }

        private static DataGridViewColumn CreateColumn(GridColumn c, string field, PropertyDescriptorCollection fields, bool editable, bool autoWidth)
        {
            PropertyDescriptor p = fields == null || string.IsNullOrEmpty(field) ? null : fields.Find(field, true);
            Type type = p == null ? null : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            DataGridViewColumn col = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            col.DataPropertyName = field;
            col.Name = c != null && !string.IsNullOrEmpty(c.Name) ? c.Name : field;
            col.HeaderText = c != null && !string.IsNullOrEmpty(c.Caption) ? c.Caption : field;
            col.ReadOnly = !editable;
            col.Tag = c;
            int width = c == null ? 100 : Math.Max(c.Width, 5);
            if (autoWidth && (c == null || !c.OptionsColumn.FixedWidth)) col.FillWeight = width;
            else { col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; col.Width = width; }
            if (c != null)
            {
                col.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (c.OptionsColumn.AllowSort == DefaultBoolean.False) col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            return col;
        }

        /// <summary>The fields of a record of DataSource/DataMember, or null.</summary>
        private PropertyDescriptorCollection GetFields()
        {
            object shown = ShownSource();
            if (shown == null) return null;
            try { return ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(shown, shown == dataSource ? DataMember : "")); }
            catch (ArgumentException) { return null; }
        }

        /// <summary>
        /// Sorts by the view's first SortInfo entry once after each binding, when the column is shown and
        /// the bound list can sort (a DataTable's DefaultView can; a plain list cannot and keeps its order).
        /// </summary>
        private void ApplySort()
        {
            ColumnView view = mainView as ColumnView;
            if (view == null || view.SortInfo.Count == 0 || dataSource == null) { sortPending = false; return; }
            GridColumnSortInfo info = view.SortInfo[0];
            DataGridViewColumn col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == info.Column);
            if (col == null || grid.BindingContext == null || grid.DataSource == null) return; // not shown yet: stays pending
            sortPending = false;
            CurrencyManager cm = grid.BindingContext[grid.DataSource, grid.DataMember] as CurrencyManager;
            IBindingList list = cm == null ? null : cm.List as IBindingList;
            if (info.SortOrder == ColumnSortOrder.None || list == null || !list.SupportsSorting) return;
            grid.Sort(col, info.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        /// <summary>A right click focuses the row under the mouse before the context menu opens.</summary>
        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count && mainView is ColumnView)
                ((ColumnView)mainView).FocusedRowHandle = e.RowIndex;
        }
    }

    /// <summary>The views of a grid (ViewCollection.AddRange in the Designers).</summary>
    public class ViewCollection : Collection<BaseView>
    {
        private readonly GridControl owner;
        internal ViewCollection(GridControl owner) { this.owner = owner; }

        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item != null && item.GridControl != owner) item.GridControl = owner;
        }
    }

    /// <summary>The grid's record navigator: a Control whose settings are kept; it is not shown.</summary>
    public class GridControlNavigator : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; }

        public virtual GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        /// <summary>Raised when the grid showing this view is double-clicked.</summary>
        public event EventHandler DoubleClick;

        protected virtual void OnDoubleClick(EventArgs e)
        {
            EventHandler h = DoubleClick;
            if (h != null) h(this, e);
        }

        internal void RaiseDoubleClick(EventArgs e) { OnDoubleClick(e); }

        /// <summary>Raised when the rows selected in the grid showing this view change.</summary>
        public event EventHandler SelectionChanged;

        internal void RaiseSelectionChanged(EventArgs e)
        {
            EventHandler h = SelectionChanged;
            if (h != null) h(this, e);
        }

        internal bool IsInitializing { get { return initCount > 0; } }

        /// <summary>The DataGridView when this view is shown (its grid's MainView), else null.</summary>
        internal DataGridView ShownGrid
        {
            get { return gridControl != null && gridControl.MainView == this ? gridControl.Grid : null; }
        }

        /// <summary>Re-reads the records from the data source (for sources that raise no change events).</summary>
        public virtual void RefreshData()
        {
            DataGridView g = ShownGrid;
            if (g == null) return;
            object source = g.DataSource;
            CurrencyManager cm = source == null || g.BindingContext == null ? null
                : g.BindingContext[source, g.DataMember] as CurrencyManager;
            DataGridViewCell current = g.CurrentCell;
            int row = current == null ? -1 : current.RowIndex, col = current == null ? -1 : current.ColumnIndex;
            if (cm != null) cm.Refresh();
            if (row >= 0 && g.Rows.Count > 0 && col < g.Columns.Count)
                g.CurrentCell = g.Rows[Math.Min(row, g.Rows.Count - 1)].Cells[col];
            g.Invalidate();
        }

        /// <summary>Call after changing the view's columns or options so the grid shows them.</summary>
        protected internal void LayoutChanged()
        {
            if (gridControl != null && gridControl.MainView == this) gridControl.LayoutChanged();
        }

        public virtual void BeginInit() { initCount++; }

        public virtual void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) LayoutChanged();
        }
    }

    /// <summary>A view of records in columns: handles are row indexes of the grid as shown.</summary>
    public class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }

        /// <summary>The number of records shown.</summary>
        public virtual int RowCount
        {
            get { DataGridView g = ShownGrid; return g == null ? 0 : g.Rows.Count; }
        }

        /// <summary>The focused row, or -1 when there is none. Setting it is clamped to the rows shown.</summary>
        public virtual int FocusedRowHandle
        {
            get
            {
                DataGridView g = ShownGrid;
                if (g == null || g.Rows.Count == 0) return -1;
                if (g.CurrentCell != null) return g.CurrentCell.RowIndex;
                return g.CurrentRow != null ? g.CurrentRow.Index : -1;
            }
            set
            {
                DataGridView g = ShownGrid;
                if (g == null || g.Rows.Count == 0) return;
                int row = Math.Max(0, Math.Min(value, g.Rows.Count - 1));
                DataGridViewColumn col = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (col != null) g.CurrentCell = g.Rows[row].Cells[col.Index];
                g.ClearSelection();
                g.Rows[row].Selected = true;
            }
        }

        /// <summary>The selected rows' handles in ascending order (without multi-select, the focused row when none is selected).</summary>
        public virtual int[] GetSelectedRows()
        {
            DataGridView g = ShownGrid;
            if (g == null) return new int[0];
            int[] rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length == 0 && !g.MultiSelect && FocusedRowHandle >= 0) rows = new[] { FocusedRowHandle };
            return rows;
        }

        /// <summary>The record of a row: a DataRowView for a DataTable/DataView, else the list's item; null for a bad handle.</summary>
        public virtual object GetRow(int rowHandle)
        {
            DataGridView g = ShownGrid;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return null;
            return g.Rows[rowHandle].DataBoundItem;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The grid view of the Designers: columns, options (kept; those with a grid equivalent applied), appearance.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            Action changed = LayoutChanged;
            Appearance = new GridViewAppearances(changed);
            OptionsBehavior = new GridOptionsBehavior(changed);
            OptionsSelection = new GridOptionsSelection(changed);
            OptionsView = new GridOptionsView(changed);
            OptionsDetail = new GridOptionsDetail();
        }

        public GridViewAppearances Appearance { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
    }

    public class GridViewAppearances
    {
        internal GridViewAppearances(Action changed) { EvenRow = new AppearanceObject(changed); }
        public AppearanceObject EvenRow { get; private set; }
    }

    public class GridOptionsBehavior
    {
        private readonly Action changed;
        private bool editable = true;
        internal GridOptionsBehavior(Action changed) { this.changed = changed; }

        /// <summary>Whether cells can be edited (with GridColumn.OptionsColumn.AllowEdit).</summary>
        public bool Editable { get { return editable; } set { editable = value; changed(); } }
    }

    public class GridOptionsSelection
    {
        private readonly Action changed;
        private bool multiSelect;
        internal GridOptionsSelection(Action changed) { this.changed = changed; EnableAppearanceFocusedCell = true; }
        public bool EnableAppearanceFocusedCell { get; set; }
        /// <summary>Whether several rows can be selected (false unless set).</summary>
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; changed(); } }
    }

    public class GridOptionsView
    {
        private readonly Action changed;
        private bool columnAutoWidth = true, enableAppearanceEvenRow;
        internal GridOptionsView(Action changed) { this.changed = changed; ShowGroupPanel = true; }

        /// <summary>Columns share the grid's width in proportion to their Width (else Width is in pixels).</summary>
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; changed(); } }
        public bool EnableAppearanceEvenRow { get { return enableAppearanceEvenRow; } set { enableAppearanceEvenRow = value; changed(); } }
        /// <summary>Kept; no group panel is shown.</summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsDetail
    {
        public GridOptionsDetail() { EnableMasterViewMode = true; }
        public bool EnableMasterViewMode { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a view: FieldName is the record's field; Caption, Visible, VisibleIndex and Width usually come from resources.</summary>
    public class GridColumn : Component
    {
        private string fieldName, caption;
        private bool visible = true;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;

        public GridColumn() { OptionsColumn = new OptionsColumn(Changed); }

        internal ColumnView View { get; set; }

        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        /// <summary>The header; the FieldName when empty.</summary>
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        /// <summary>Whether the column is shown (true unless set).</summary>
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        /// <summary>Position among the shown columns; columns below 0 follow, in collection order.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        /// <summary>The in-grid editor; kept (cells are edited as text).</summary>
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; private set; }

        private void Changed()
        {
            if (View != null) View.LayoutChanged();
        }
    }

    public class OptionsColumn
    {
        private readonly Action changed;
        private bool allowEdit = true, allowSize = true, fixedWidth;
        private DefaultBoolean allowSort;

        internal OptionsColumn(Action changed) { this.changed = changed; AllowMove = true; }

        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; changed(); } }
        public bool AllowSize { get { return allowSize; } set { allowSize = value; changed(); } }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; changed(); } }
        /// <summary>False makes the column unsortable by the user.</summary>
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; changed(); } }
        /// <summary>Kept.</summary>
        public DefaultBoolean AllowMerge { get; set; }
        /// <summary>Kept.</summary>
        public bool AllowMove { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) { c.View = view; base.InsertItem(Count, c); }
            view.LayoutChanged();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            view.LayoutChanged();
        }
    }

    /// <summary>A sort of a view by one column (the first entry of SortInfo is applied when the source can sort).</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] items) { foreach (GridColumnSortInfo i in items) Add(i); }
    }
}

// Namespaces the Designers import without using anything in them.
namespace DevExpress.XtraGrid.Designer { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceMarker { } }
