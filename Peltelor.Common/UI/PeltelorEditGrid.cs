/*
 * Adds a context-menu editing model to a DevExpress grid. The menu's Opening handler enables Add,
 * Edit, Delete and View from the ReadOnly and Can flags, from whether the bound list can be
 * written, and from the focused row. Add creates a record of the list's type, Edit works on a
 * clone, and View shows a clone read-only. Each goes through ShowEditer, which lends the one
 * shared PeltelorEditerView to a modal EditerDialog and takes it back afterwards. Only a dialog
 * closed by OK, which needs the view's EndEdit to succeed, changes the bound list, found through
 * RecordList whatever kind of data source is bound.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// A grid whose records are added, edited and viewed one at a time in its EditerView, shown in
    /// a dialog (context menu Add, Edit, Delete, View). An edit works on a copy that replaces the
    /// record on OK; a rule the view breaks on EndEdit is shown and the dialog stays open.
    /// </summary>
    public class PeltelorEditGrid : GridControl
    {
        private PeltelorEditerView _editerView;
        private bool _readOnly;
        private bool _canAdd = true;
        private bool _canDelete = true;
        private bool _canEdit = true;
        private readonly ToolStripMenuItem _mnuAdd;
        private readonly ToolStripMenuItem _mnuEdit;
        private readonly ToolStripMenuItem _mnuDelete;
        private readonly ToolStripMenuItem _mnuView;

        public PeltelorEditGrid()
        {
            _mnuAdd = new ToolStripMenuItem("Add", null, new EventHandler(MnuAdd_Click), "mnuAdd");
            _mnuEdit = new ToolStripMenuItem("Edit", null, new EventHandler(MnuEdit_Click), "mnuEdit");
            _mnuDelete = new ToolStripMenuItem("Delete", null, new EventHandler(MnuDelete_Click), "mnuDelete");
            _mnuView = new ToolStripMenuItem("View", null, new EventHandler(MnuView_Click), "mnuView");
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { _mnuAdd, _mnuEdit, _mnuDelete, new ToolStripSeparator(), _mnuView });
            menu.Opening += new System.ComponentModel.CancelEventHandler(Menu_Opening);
            ContextMenuStrip = menu;
        }

        public PeltelorEditerView EditerView
        {
            get { return _editerView; }
            set { _editerView = value; }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        public bool CanAdd
        {
            get { return _canAdd; }
            set { _canAdd = value; }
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

        /// <summary>
        /// The list the records are added to: the source list of a DataEntityListView, or the list
        /// bound.
        /// </summary>
        private IList RecordList
        {
            get
            {
                DataEntityListView listView = DataSource as DataEntityListView;
                if (listView != null)
                {
                    return listView.SourceList;
                }
                BindingSource bindingSource = DataSource as BindingSource;
                return bindingSource != null ? bindingSource.List : DataSource as IList;
            }
        }

        private object FocusedRecord
        {
            get
            {
                ColumnView view = MainView as ColumnView;
                return view == null ? null : view.GetRow(view.FocusedRowHandle);
            }
        }

        private void Menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Editing needs an editer view, a grid that is not ReadOnly and a list that can be
            // written; View needs only the editer view and a focused row.
            bool editable = _editerView != null && !_readOnly && RecordList != null && !RecordList.IsReadOnly;
            bool focused = FocusedRecord != null;
            _mnuAdd.Enabled = editable && _canAdd;
            _mnuEdit.Enabled = editable && _canEdit && focused;
            // Delete also needs the focused record to be in RecordList, since that is the list it
            // is removed from.
            _mnuDelete.Enabled = editable && _canDelete && focused && RecordList.Contains(FocusedRecord);
            _mnuView.Enabled = _editerView != null && focused;
        }

        private void MnuAdd_Click(object sender, EventArgs e)
        {
            Type type = RecordType;
            if (type == null)
            {
                return;
            }
            // Needs a public parameterless constructor; the new record joins the list only after
            // OK.
            object record = Activator.CreateInstance(type);
            if (ShowEditer(record, "Add", false))
            {
                RecordList.Add(record);
            }
        }

        private void MnuEdit_Click(object sender, EventArgs e)
        {
            object record = FocusedRecord;
            int index = RecordList.IndexOf(record);
            ICloneable cloneable = record as ICloneable;
            // If the record is not ICloneable or not in the list, Edit does nothing.
            if (index < 0 || cloneable == null)
            {
                return;
            }
            object copy = cloneable.Clone();
            if (ShowEditer(copy, "Edit", false))
            {
                // The clone replaces the original at the same index; on Cancel the original is
                // left as it was.
                RecordList[index] = copy;
            }
        }

        private void MnuDelete_Click(object sender, EventArgs e)
        {
            object record = FocusedRecord;
            if (record != null)
            {
                // There is no confirmation; the record is removed straight from the bound list.
                RecordList.Remove(record);
            }
        }

        private void MnuView_Click(object sender, EventArgs e)
        {
            object record = FocusedRecord;
            ICloneable cloneable = record as ICloneable;
            if (record != null)
            {
                // Uses a clone when possible, so nothing done in the view can reach the shown
                // record.
                ShowEditer(cloneable != null ? cloneable.Clone() : record, "View", true);
            }
        }

        private Type RecordType
        {
            get
            {
                // The list view's SourceType works even for an empty list. Otherwise the first
                // record gives the type, and an empty plain list gives null, so Add does nothing.
                DataEntityListView listView = DataSource as DataEntityListView;
                if (listView != null && listView.SourceType != null)
                {
                    return listView.SourceType;
                }
                IList list = RecordList;
                return list != null && list.Count > 0 ? list[0].GetType() : null;
            }
        }

        /// <summary>
        /// Shows the record in the editer view in a dialog; true when OK ended the edit.
        /// </summary>
        private bool ShowEditer(object record, string title, bool readOnly)
        {
            using (EditerDialog dialog = new EditerDialog(_editerView, title, readOnly))
            {
                // The view is set up before the dialog shows it; the same view instance serves
                // every dialog.
                _editerView.EditState = readOnly ? EditState.Browse : EditState.Edit;
                _editerView.DataSource = record;
                _editerView.Readonly = readOnly;
                try
                {
                    // Read-only viewing always returns false, so View never changes the list.
                    return dialog.ShowDialog(FindForm()) == DialogResult.OK && !readOnly;
                }
                finally
                {
                    // The view is removed before the using block disposes the dialog, so it is not
                    // disposed with the dialog's child controls. Clearing DataSource then detaches
                    // the record.
                    dialog.Release();
                    _editerView.DataSource = null;
                }
            }
        }

        /// <summary>
        /// The dialog around an editer view: OK ends the view's edit.
        /// </summary>
        private class EditerDialog : Form
        {
            private readonly PeltelorEditerView _view;

            public EditerDialog(PeltelorEditerView view, string title, bool readOnly)
            {
                _view = view;
                Text = title;
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                // Right-to-left flow puts Cancel, added first, at the right edge and OK to its
                // left.
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Dock = DockStyle.Bottom;
                buttons.Height = 34;
                Button cancel = new Button();
                cancel.Text = readOnly ? "Close" : "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                Button ok = new Button();
                ok.Text = "OK";
                ok.Click += new EventHandler(Ok_Click);
                // Hidden when read-only, leaving only Close.
                ok.Visible = !readOnly;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                AcceptButton = ok;
                CancelButton = cancel;
                // The client area is at least 300 by 200 for the view, plus the 34-pixel button
                // row: a 250 by 150 view gives a 300 by 234 client area.
                ClientSize = new Size(Math.Max(view.Width, 300), Math.Max(view.Height, 200) + buttons.Height);
                // The view is added before the bottom-docked buttons. WinForms docks later-added
                // controls first, so the button row takes the bottom edge and the view fills the
                // rest.
                view.Dock = DockStyle.Fill;
                Controls.Add(view);
                Controls.Add(buttons);
            }

            /// <summary>
            /// Takes the view out so it outlives the dialog.
            /// </summary>
            public void Release()
            {
                Controls.Remove(_view);
            }

            private void Ok_Click(object sender, EventArgs e)
            {
                try
                {
                    // A rule broken in EndEdit throws here; DialogResult stays unset, so the
                    // dialog stays open with the user's input.
                    _view.EndEdit();
                    // Setting DialogResult on a modal form closes it with OK.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    Factory.GetService<IShowExceptionService>().ShowException(ex);
                }
            }
        }
    }
}
