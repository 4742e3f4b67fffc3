/*
 * Shows the records that query projects find in read-only DevExpress grids and reports which rows
 * are selected. PeltelorBrowseGridView runs either a project set on it directly or the project
 * that QueryName names for TypeKey, through the business service of TypeKey. It rebuilds its
 * columns from the project's first view, and it raises SelectionChanged only when the set of
 * selected keys really changes. PeltelorTabControl asks the browse service for the projects of a
 * type and collection, makes one page and list for each, and passes on the selection of the page
 * shown as ActiveGridSelectionChanged. The context menu is built again on each opening from the
 * window's commands, an export item and any CustomContextMenu handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// The keys of the records selected in a list.
    /// </summary>
    public class IdsDataObject
    {
        private readonly object[] _ids;

        public IdsDataObject(object[] ids)
        {
            // The array is kept as given, not copied, so later changes by the caller show through.
            _ids = ids;
        }

        public object[] Ids
        {
            get { return _ids; }
        }
    }

    public delegate void CustomContextMenuEventHandler(object sender, CustomContextMenuEventArgs args);

    /// <summary>
    /// CustomContextMenu handlers receive the bar after the window's commands and the export item
    /// have been added to it.
    /// </summary>
    public class CustomContextMenuEventArgs : EventArgs
    {
        private readonly ICommandBar _contextMenu;

        public CustomContextMenuEventArgs(ICommandBar contextMenu)
        {
            _contextMenu = contextMenu;
        }

        public ICommandBar ContextMenu
        {
            get { return _contextMenu; }
        }
    }

    /// <summary>
    /// The window a list belongs to: it adds its commands to the list's context menu (and carries
    /// them out through the menu's Execute).
    /// </summary>
    internal interface IBrowseCommandHost
    {
        void AddContextCommands(CommandBar bar);
    }

    /// <summary>
    /// A read-only list of the records a query project finds (the key in the first column, hidden;
    /// the view's columns after it). Several rows can be selected; SelectIds holds their keys.
    /// </summary>
    public class PeltelorBrowseGridView : UserControl
    {
        private readonly Panel _topPanel;
        private readonly Label _caption;
        private readonly GridControl _dataGridControl;
        private readonly GridView _gridView;
        private readonly ContextMenuStrip _contextMenu;
        /// <summary>
        /// When set, this project is used by Reload ahead of TypeKey and QueryName.
        /// </summary>
        private QueryProject _queryProject;
        private Parameter[] _parameters;
        private string _typeKey;
        private string _queryName;
        private string _programName;
        private string _dataMember;
        private bool _canDelete;
        private bool _canEdit;
        private bool _cannAdd;
        private bool _dirty;
        /// <summary>
        /// Starts true, so a list has a context menu unless this is turned off.
        /// </summary>
        private bool _isMenuSee = true;
        private bool _enabledCustomQuery;
        private bool _onlySchemaWhenNoCondition;
        private object _specialSecurityInfo;
        private CultureInfo _cultureInfo;
        private ResourceManager _resourceManager;
        /// <summary>
        /// The selected keys joined by newlines, as last reported; it starts empty, which matches a
        /// list with no selection, so loading a list with nothing selected raises nothing.
        /// </summary>
        private string _selectedKey = "";
        /// <summary>
        /// Looked up once per TypeKey and cleared when TypeKey is set, because it belongs to the
        /// old type.
        /// </summary>
        private IQueryProjectAccreditService _businessService;

        public event CustomContextMenuEventHandler CustomContextMenu;

        internal event EventHandler SelectionChanged;

        public PeltelorBrowseGridView()
        {
            _gridView = new GridView();
            // A read-only, ungrouped grid that allows several rows to be selected;
            // SelectionChanged is unhooked only while Reload rebuilds the grid.
            _gridView.OptionsBehavior.Editable = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.OptionsSelection.MultiSelect = true;
            _gridView.SelectionChanged += new EventHandler(GridView_SelectionChanged);
            _dataGridControl = new GridControl();
            _dataGridControl.Dock = DockStyle.Fill;
            _dataGridControl.MainView = _gridView;
            _contextMenu = new ContextMenuStrip();
            _contextMenu.Opening += new System.ComponentModel.CancelEventHandler(ContextMenu_Opening);
            // The menu is attached only to the grid control, so it opens over the rows and not
            // over the caption bar.
            _dataGridControl.ContextMenuStrip = _contextMenu;
            _caption = new Label();
            _caption.Dock = DockStyle.Fill;
            _caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _topPanel = new Panel();
            _topPanel.Dock = DockStyle.Top;
            _topPanel.Height = 22;
            _topPanel.Controls.Add(_caption);
            // The control added last docks first, so the top panel takes the top strip and the
            // filling grid gets the rest; reversing these two adds would change the layout.
            Controls.Add(_dataGridControl);
            Controls.Add(_topPanel);
        }

        public GridControl DataGridControl
        {
            get { return _dataGridControl; }
        }

        public string TypeKey
        {
            get { return _typeKey; }
            set { _typeKey = value; _businessService = null; }
        }

        /// <summary>
        /// The name of the query project of TypeKey that Reload runs.
        /// </summary>
        public string QueryName
        {
            get { return _queryName; }
            set { _queryName = value; }
        }

        public Parameter[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public string ProgramName
        {
            get { return _programName; }
            set { _programName = value; }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value; }
        }

        public bool CanDelete
        {
            get { return _canDelete; }
            set { _canDelete = value; }
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            set { _canEdit = value; }
        }

        public bool CannAdd
        {
            get { return _cannAdd; }
            set { _cannAdd = value; }
        }

        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        /// <summary>
        /// Whether the list has a context menu.
        /// </summary>
        public bool IsMenuSee
        {
            get { return _isMenuSee; }
            set { _isMenuSee = value; }
        }

        public bool EnabledCustomQuery
        {
            get { return _enabledCustomQuery; }
            set { _enabledCustomQuery = value; }
        }

        public bool OnlySchemaWhenNoCondition
        {
            get { return _onlySchemaWhenNoCondition; }
            set { _onlySchemaWhenNoCondition = value; }
        }

        public object SpecialSecurityInfo
        {
            get { return _specialSecurityInfo; }
            set { _specialSecurityInfo = value; }
        }

        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            set { _cultureInfo = value; }
        }

        public ResourceManager ResourceManager
        {
            get { return _resourceManager; }
            set { _resourceManager = value; }
        }

        internal QueryProject QueryProject
        {
            get { return _queryProject; }
            set { _queryProject = value; }
        }

        /// <summary>
        /// Shows or hides the caption bar above the list.
        /// </summary>
        public void SetTopPannelVisable(bool visable)
        {
            _topPanel.Visible = visable;
        }

        /// <summary>
        /// The business service of TypeKey (its document provider's, or one made for the type),
        /// whose add-ins add the reader's rights to the list's query. Found once for the TypeKey.
        /// </summary>
        private IQueryProjectAccreditService BusinessService
        {
            get
            {
                if (_businessService == null)
                {
                    IDocumentServiceProvider provider = Factory.GetService<IWorkbenchService>().GetProvider(_typeKey);
                    // The workbench provider of the type supplies the service when it has one that
                    // implements IQueryProjectAccreditService; a missing provider or another kind
                    // of service falls through to the next step.
                    _businessService = provider == null ? null : provider.GetBusinessService(null) as IQueryProjectAccreditService;
                    if (_businessService == null)
                    {
                        // TypeKey must be a key of DataEntityTypes here, because its CLR type
                        // closes PeltelorBusinessServiceEx.
                        Type type = Factory.GetService<IDataEntityTypeService>().DataEntityTypes[_typeKey].ClrType;
                        _businessService = (IQueryProjectAccreditService)Activator.CreateInstance(typeof(PeltelorBusinessServiceEx<>).MakeGenericType(type));
                    }
                }
                return _businessService;
            }
        }

        /// <summary>
        /// Runs the query project again with Parameters, through the business service of TypeKey.
        /// </summary>
        public void Reload()
        {
            if (Factory.CurrentServiceProvider == null)
            {
                return;
            }
            QueryView view;
            DataTable table;
            string caption;
            if (_queryProject != null)
            {
                // The first view decides the columns; a project with no views gets a new
                // QueryView.
                view = _queryProject.Views.Count > 0 ? _queryProject.Views[0] : new QueryView();
                table = BusinessService.ExecuteQueryProject(_queryProject, view, _parameters, null);
                caption = _queryProject.Caption;
            }
            else if (!string.IsNullOrEmpty(_typeKey) && !string.IsNullOrEmpty(_queryName))
            {
                ClientQueryProject project = BusinessService.ReadClientQueryProject(_queryName, _typeKey, _parameters, null);
                view = project.QueryView;
                table = project.DataTable;
                caption = project.QueryProject.Caption;
            }
            else
            {
                // With neither, the list keeps its current rows and columns.
                return;
            }
            // Unhooked while the data source and the columns are swapped, so the grid's
            // intermediate selection changes go unseen; the call at the end reports the final
            // selection once.
            _gridView.SelectionChanged -= new EventHandler(GridView_SelectionChanged);
            _dataGridControl.DataSource = null;
            _gridView.Columns.Clear();
            List<GridColumn> columns = new List<GridColumn>();
            foreach (QueryViewColumn viewColumn in view.Columns)
            {
                GridColumn column = new GridColumn();
                column.FieldName = viewColumn.FieldName;
                column.Caption = viewColumn.Caption ?? viewColumn.FieldName;
                column.Visible = viewColumn.Visible;
                column.VisibleIndex = columns.Count;
                column.Width = 120;
                columns.Add(column);
            }
            _gridView.Columns.AddRange(columns.ToArray());
            _dataGridControl.DataSource = table;
            _gridView.SelectionChanged += new EventHandler(GridView_SelectionChanged);
            // The caption shows the project caption and the row count, for example "Orders (12
            // records)".
            _caption.Text = string.Format("{0} ({1} records)", caption, table.Rows.Count);
            // A direct call, so a selection that differs after the reload is reported; if the keys
            // are the same as before, nothing is raised.
            GridView_SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The selected rows (DataRowView).
        /// </summary>
        public object GetSelectedRows()
        {
            List<object> rows = new List<object>();
            // Handles that have no data row give null and are left out.
            foreach (int handle in _gridView.GetSelectedRows())
            {
                object row = _gridView.GetRow(handle);
                if (row != null)
                {
                    rows.Add(row);
                }
            }
            // Typed as object but always an object[], which the cast in SelectIds relies on.
            return rows.ToArray();
        }

        public IdsDataObject SelectIds
        {
            get
            {
                List<object> ids = new List<object>();
                // The grid is bound to a DataTable, so each row comes back as a DataRowView; its
                // first column in the table is taken as the key.
                foreach (DataRowView row in (object[])GetSelectedRows())
                {
                    ids.Add(row[0]);
                }
                return new IdsDataObject(ids.ToArray());
            }
        }

        private void GridView_SelectionChanged(object sender, EventArgs e)
        {
            // The grid reports each step of a change; the list reports a new selection once.
            string key = string.Join("\n", Array.ConvertAll<object, string>(SelectIds.Ids, Convert.ToString));
            // Keys 5 and 7 give "5\n7"; a later event that gives the same text raises nothing.
            if (key == _selectedKey)
            {
                return;
            }
            _selectedKey = key;
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items from the last opening are cleared first, even when the menu is then cancelled.
            _contextMenu.Items.Clear();
            if (!_isMenuSee)
            {
                e.Cancel = true;
                return;
            }
            CommandBar bar = new CommandBar(_contextMenu);
            // Bar_Execute acts only on the export command; any other command that reaches it is
            // ignored.
            bar.Execute += new EventHandler<CommandEventArgs>(Bar_Execute);
            // The window holding the list adds its commands first when it implements
            // IBrowseCommandHost; the export item always follows them.
            IBrowseCommandHost host = FindForm() as IBrowseCommandHost;
            if (host != null)
            {
                host.AddContextCommands(bar);
            }
            IMenuItem export = bar.CreateMenu("Grid_ExportToExcel", "Export to Excel...");
            export.Command = new ExportToExcelCommand();
            bar.CommandItems.Add(export);
            if (CustomContextMenu != null)
            {
                CustomContextMenu(this, new CustomContextMenuEventArgs(bar));
            }
        }

        private void Bar_Execute(object sender, CommandEventArgs e)
        {
            if (e.Command is ExportToExcelCommand)
            {
                ExportToExcel();
            }
        }

        /// <summary>
        /// Writes the rows shown, with the visible columns, to a CSV file that Excel opens.
        /// </summary>
        private void ExportToExcel()
        {
            // Exports only when the grid is bound to a DataTable, as Reload leaves it; otherwise
            // nothing happens.
            DataTable table = _dataGridControl.DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv";
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                List<GridColumn> columns = new List<GridColumn>();
                // Only visible columns are written, in the order of the grid's column collection,
                // with their captions as the header row.
                foreach (GridColumn column in _gridView.Columns)
                {
                    if (column.Visible)
                    {
                        columns.Add(column);
                    }
                }
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < columns.Count; i++)
                {
                    text.Append(i > 0 ? "," : "").Append(Csv(columns[i].Caption));
                }
                text.AppendLine();
                // The rows come from the bound table in the table's own order, not from the grid's
                // sorted or filtered view.
                foreach (DataRow row in table.Rows)
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        text.Append(i > 0 ? "," : "").Append(Csv(Convert.ToString(row[columns[i].FieldName])));
                    }
                    text.AppendLine();
                }
                // Encoding.UTF8 writes a byte order mark first, which Excel uses to detect UTF-8
                // text.
                File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
            }
        }

        private static string Csv(string value)
        {
            // Every field is quoted and its inner quotes are doubled, so commas and line breaks
            // stay inside it: a"b,c becomes "a""b,c", and null becomes "".
            return "\"" + (value ?? "").Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>
    /// Holds one browse list that fills the page; the parameterless constructor leaves
    /// BrowseGridView null, which the tab control checks for.
    /// </summary>
    public class PeltelorTabPage : TabPage
    {
        private readonly PeltelorBrowseGridView _browseGridView;

        public PeltelorTabPage()
        {
        }

        public PeltelorTabPage(PeltelorBrowseGridView browseGridView)
        {
            _browseGridView = browseGridView;
            _browseGridView.Dock = DockStyle.Fill;
            Controls.Add(_browseGridView);
        }

        public PeltelorBrowseGridView BrowseGridView
        {
            get { return _browseGridView; }
        }
    }

    /// <summary>
    /// A tab control; DataBind makes one page with a list per query project of TypeKey in the
    /// collection CollectName. ActiveGridSelectionChanged is raised when the selection of the
    /// page shown changes, or another page is shown.
    /// </summary>
    public class PeltelorTabControl : TabControl
    {
        private string _typeKey;
        private string _collectName;

        public event EventHandler ActiveGridSelectionChanged;

        public string TypeKey
        {
            get { return _typeKey; }
            set { _typeKey = value; }
        }

        public string CollectName
        {
            get { return _collectName; }
            set { _collectName = value; }
        }

        /// <summary>
        /// The selection of the page shown (null when it has no list).
        /// </summary>
        public IdsDataObject ActiveGridSelection
        {
            get
            {
                PeltelorTabPage page = SelectedTab as PeltelorTabPage;
                return page == null || page.BrowseGridView == null ? null : page.BrowseGridView.SelectIds;
            }
        }

        public void DataBind()
        {
            // Old pages are removed and disposed one at a time, which also disposes their lists
            // along with the handlers hooked on them.
            while (TabPages.Count > 0)
            {
                TabPage old = TabPages[0];
                TabPages.RemoveAt(0);
                old.Dispose();
            }
            foreach (QueryProject project in Factory.GetService<IBrowseService>().GetQueryProjects(_typeKey, _collectName))
            {
                PeltelorBrowseGridView grid = new PeltelorBrowseGridView();
                grid.TypeKey = _typeKey;
                grid.QueryProject = project;
                grid.Name = "brv" + project.Name;
                PeltelorTabPage page = new PeltelorTabPage(grid);
                page.Text = project.Caption ?? project.Name;
                page.Name = "tpg" + project.Name;
                TabPages.Add(page);
                // Each list reports to Grid_SelectionChanged, which passes on only the changes of
                // the page shown.
                grid.SelectionChanged += new EventHandler(Grid_SelectionChanged);
                grid.Reload();
            }
            // Raised once at the end, so listeners read the selection of whichever page is now
            // shown.
            OnActiveGridSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Runs the query of every page again.
        /// </summary>
        internal void Reload()
        {
            foreach (TabPage page in TabPages)
            {
                PeltelorTabPage browsePage = page as PeltelorTabPage;
                if (browsePage != null && browsePage.BrowseGridView != null)
                {
                    browsePage.BrowseGridView.Reload();
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Showing another page changes the active selection even when no row changed, so it is
            // reported.
            OnActiveGridSelectionChanged(e);
        }

        /// <summary>
        /// The replaced collection makes the tab control accept only TabPage children.
        /// </summary>
        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        /// <summary>
        /// Takes pages only: Mono's ErrorProvider puts its icon beside a control in the control's
        /// parent, which for a page is the tab control; that icon is left out.
        /// </summary>
        private class PageCollection : TabControl.ControlCollection
        {
            public PageCollection(TabControl owner)
                : base(owner)
            {
            }

            public override void Add(Control value)
            {
                // Any control that is not a TabPage is dropped without an error.
                if (value is TabPage)
                {
                    base.Add(value);
                }
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                // Only children in the collection are reordered; a control that Add refused is
                // ignored here instead of being passed on to the base.
                if (Contains(child))
                {
                    base.SetChildIndex(child, newIndex);
                }
            }
        }

        protected virtual void OnActiveGridSelectionChanged(EventArgs e)
        {
            if (ActiveGridSelectionChanged != null)
            {
                ActiveGridSelectionChanged(this, e);
            }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            PeltelorTabPage page = SelectedTab as PeltelorTabPage;
            // Lists on pages that aren't shown change their selection without raising the event,
            // for example while DataBind loads them.
            if (page != null && page.BrowseGridView == sender)
            {
                OnActiveGridSelectionChanged(e);
            }
        }
    }
}
