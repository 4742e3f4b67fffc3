/*
 * Shows one record for editing and reports when it changes. PeltelorEditerView lays a main tab
 * area over a detail tab area in a split container. Setting its DataSource reconnects the
 * controls' bindings, lets subclasses fill in the record, and then watches the record's
 * PropertyChanged and each of its public IBindingList properties, turning any of them into
 * DataChanged. EditController listens to DataChanged to mark the record dirty, loads records with
 * no changes pending, and on Save writes the controls into the record before passing it to a
 * business service, reporting each change of state through StateChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// An editor of one record: a main tab area (the general page) above a detail tab area.
    /// DataSource is the record; DataChanged is raised when it or one of its lists changes.
    /// </summary>
    public class PeltelorEditerView : UserControl
    {
        protected SplitContainer splitContainer;
        protected TabControl MainTabControl;
        protected TabPage GeneralTabPage;
        protected TabControl DetailTabControl;

        /// <summary>
        /// Binding sources registered by subclasses through AddDataSource; EndEdit ends them in the
        /// order they were added.
        /// </summary>
        private readonly List<BindingSource> _dataSources = new List<BindingSource>();
        private object _dataSource;
        private bool _readonly;
        private EditState _editState;
        private bool _mainTabControlCollapsed;
        private bool _detailTabControlCollapsed;

        public event EventHandler DataChanged;

        public PeltelorEditerView()
        {
            splitContainer = new SplitContainer();
            MainTabControl = new PeltelorTabControl();
            GeneralTabPage = new TabPage();
            DetailTabControl = new PeltelorTabControl();
            // Layout is held while the areas are built and added, then resumed without an
            // immediate layout pass.
            splitContainer.SuspendLayout();
            splitContainer.Dock = DockStyle.Fill;
            // Horizontal orientation puts Panel1, the main tab area, above Panel2, the detail
            // area.
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.Name = "splitContainer";
            MainTabControl.Dock = DockStyle.Fill;
            MainTabControl.Name = "MainTabControl";
            GeneralTabPage.Text = "General";
            GeneralTabPage.Name = "GeneralTabPage";
            GeneralTabPage.UseVisualStyleBackColor = true;
            DetailTabControl.Dock = DockStyle.Fill;
            DetailTabControl.Name = "DetailTabControl";
            MainTabControl.Controls.Add(GeneralTabPage);
            splitContainer.Panel1.Controls.Add(MainTabControl);
            splitContainer.Panel2.Controls.Add(DetailTabControl);
            Controls.Add(splitContainer);
            splitContainer.ResumeLayout(false);
        }

        /// <summary>
        /// The record shown; setting another one raises OnDataSourceChanged.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Setting the same record again does nothing: no rebinding and no
                // OnDataSourceChanged.
                if (value == _dataSource)
                {
                    return;
                }
                // The old record is unwatched first, so its later changes no longer raise
                // DataChanged. The new one is watched only after OnDataSourceChanged, so changes
                // made while the view fills it in are not reported as edits.
                Watch(_dataSource, false);
                _dataSource = value;
                ConnectBindings(this);
                OnDataSourceChanged(EventArgs.Empty);
                Watch(_dataSource, true);
            }
        }

        public bool Readonly
        {
            get { return _readonly; }
            set
            {
                // OnReadonlyChanged runs on every set, even when the value is the same.
                _readonly = value;
                OnReadonlyChanged(EventArgs.Empty);
            }
        }

        public EditState EditState
        {
            get { return _editState; }
            // Setting the edit state raises no event and changes nothing shown by this class.
            set { _editState = value; }
        }

        public bool MainTabControlCollapsed
        {
            get { return _mainTabControlCollapsed; }
            set { _mainTabControlCollapsed = value; ApplyCollapsed(); }
        }

        public bool DetailTabControlCollapsed
        {
            get { return _detailTabControlCollapsed; }
            set { _detailTabControlCollapsed = value; ApplyCollapsed(); }
        }

        /// <summary>
        /// A binding source of the view, ended with the view (EndEdit).
        /// </summary>
        protected void AddDataSource(BindingSource dataSource)
        {
            _dataSources.Add(dataSource);
        }

        protected virtual void OnDataSourceChanged(EventArgs e)
        {
        }

        protected virtual void OnReadonlyChanged(EventArgs e)
        {
        }

        protected virtual void OnDataChanged(EventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(this, e);
            }
        }

        /// <summary>
        /// Writes what the enabled controls hold into the record.
        /// </summary>
        public virtual void EndEdit()
        {
            // The controls are written first, so the binding sources end their edits with the
            // values the user typed.
            WriteValues(this);
            foreach (BindingSource dataSource in _dataSources)
            {
                dataSource.EndEdit();
            }
        }

        private static void WriteValues(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // A disabled control is skipped with everything inside it, so the children of a
                // disabled panel are not written either.
                if (!control.Enabled)
                {
                    continue;
                }
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.IsBinding)
                    {
                        try
                        {
                            binding.WriteValue();
                        }
                        catch (ArgumentException)
                        {
                            // A text that does not parse is not written: the record keeps its last good value.
                        }
                    }
                }
                WriteValues(control);
            }
        }

        // Mono leaves a binding added before its control had a binding context (through a tab
        // page) without a binding manager; added again, it gets one. An empty control writes null
        // into the record (not DBNull).
        private static void ConnectBindings(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // The bindings are copied first because the loop removes and re-adds them, and the
                // collection cannot change while it is enumerated.
                Binding[] bindings = new Binding[control.DataBindings.Count];
                control.DataBindings.CopyTo(bindings, 0);
                foreach (Binding binding in bindings)
                {
                    binding.DataSourceNullValue = null;
                    if (binding.BindingManagerBase == null && control.BindingContext != null)
                    {
                        control.DataBindings.Remove(binding);
                        control.DataBindings.Add(binding);
                    }
                }
                ConnectBindings(control);
            }
        }

        // Both areas collapsed: the split container is hidden, so what the view adds fills it.
        private void ApplyCollapsed()
        {
            // Example: with only the main area collapsed, Panel1Collapsed is true and
            // Panel2Collapsed false, so the detail area fills the view; with both set, neither
            // panel is collapsed and the container is hidden.
            splitContainer.Visible = !(_mainTabControlCollapsed && _detailTabControlCollapsed);
            splitContainer.Panel1Collapsed = _mainTabControlCollapsed && !_detailTabControlCollapsed;
            splitContainer.Panel2Collapsed = _detailTabControlCollapsed && !_mainTabControlCollapsed;
        }

        private void Watch(object dataEntity, bool watch)
        {
            INotifyPropertyChanged notify = dataEntity as INotifyPropertyChanged;
            // A record without property change events is not watched at all, its lists included.
            if (notify == null)
            {
                return;
            }
            if (watch)
            {
                notify.PropertyChanged += new PropertyChangedEventHandler(DataEntity_PropertyChanged);
            }
            else
            {
                notify.PropertyChanged -= new PropertyChangedEventHandler(DataEntity_PropertyChanged);
            }
            // Every public, non-indexed property whose type is an IBindingList is read and its
            // list watched the same way; a null list is skipped. Removal uses new delegates of the
            // same method and target, which match the ones added.
            foreach (PropertyInfo property in dataEntity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(IBindingList).IsAssignableFrom(property.PropertyType) && property.GetIndexParameters().Length == 0)
                {
                    IBindingList list = (IBindingList)property.GetValue(dataEntity, null);
                    if (list == null)
                    {
                        continue;
                    }
                    if (watch)
                    {
                        list.ListChanged += new ListChangedEventHandler(List_ListChanged);
                    }
                    else
                    {
                        list.ListChanged -= new ListChangedEventHandler(List_ListChanged);
                    }
                }
            }
        }

        private void DataEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change of any property of the record counts as a change.
            OnDataChanged(EventArgs.Empty);
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnDataChanged(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Keeps the state of a window's editor: whether it can save (Enabled) and whether its record
    /// has unsaved changes (Dirty).
    /// </summary>
    public class EditController
    {
        /// <summary>
        /// The view whose DataChanged marks the record dirty; Load and Save need it set.
        /// </summary>
        private PeltelorEditerView _editerView;
        /// <summary>
        /// Starts enabled, so changes count as soon as a view is set.
        /// </summary>
        private bool _enabled = true;
        private bool _dirty;

        public event EventHandler StateChanged;

        public PeltelorEditerView EditerView
        {
            get { return _editerView; }
            set
            {
                // The handler moves with the view, so a replaced view no longer marks the record
                // dirty.
                if (_editerView != null)
                {
                    _editerView.DataChanged -= new EventHandler(EditerView_DataChanged);
                }
                _editerView = value;
                if (_editerView != null)
                {
                    _editerView.DataChanged += new EventHandler(EditerView_DataChanged);
                }
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
        }

        public bool Dirty
        {
            get { return _dirty; }
        }

        public void Enable()
        {
            _enabled = true;
            OnStateChanged();
        }

        public void Disable()
        {
            _enabled = false;
            // Disabling also drops the dirty mark, so changes made while disabled are not kept as
            // unsaved.
            _dirty = false;
            OnStateChanged();
        }

        /// <summary>
        /// Shows a record in the editor, with no unsaved changes.
        /// </summary>
        public void Load(object dataEntity, EditState editState)
        {
            // The record is set before the dirty mark is cleared, so a DataChanged raised while
            // loading is wiped; Enable then raises StateChanged once.
            _editerView.EditState = editState;
            _editerView.DataSource = dataEntity;
            _dirty = false;
            Enable();
        }

        /// <summary>
        /// Ends the editor's edit and saves its record through the business service.
        /// </summary>
        public void Save(IDocumentService businessService)
        {
            // If EndEdit or the business service throws, nothing after it runs: edit state and
            // dirty mark stay as they were and no StateChanged is raised.
            _editerView.EndEdit();
            businessService.Save(_editerView.DataSource);
            // After a save the editor is in the Edit state, whatever state the record was loaded
            // in.
            _editerView.EditState = EditState.Edit;
            _dirty = false;
            OnStateChanged();
        }

        private void EditerView_DataChanged(object sender, EventArgs e)
        {
            // Only the first change of an enabled, clean record raises StateChanged; later
            // changes, and any change while disabled, raise nothing.
            if (_enabled && !_dirty)
            {
                _dirty = true;
                OnStateChanged();
            }
        }

        private void OnStateChanged()
        {
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }
    }
}
