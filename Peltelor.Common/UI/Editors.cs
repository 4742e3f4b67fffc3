/*
 * Thin DevExpress editor subclasses, plus a combo-box lookup. LookupControl fills a drop-down list
 * lazily from LoadItems, keeps the chosen key in Value, and keeps the list selection and Value in
 * step in both directions. The list is read on the first of handle creation, drop-down,
 * DisplayText or a Value change, and only once a service provider exists; ResetItems marks it
 * stale. A _selecting flag stops selection changes the control makes itself from writing back into
 * Value. SelectControl fills the list from QueryHelper for the document type named by TypeKey and
 * reloads it whenever TypeKey is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Peltelor.Common.UI
{
    public class PeltelorTextEdit : TextEdit
    {
    }

    public class PeltelorMemoEdit : MemoEdit
    {
    }

    public class PeltelorCalcEdit : CalcEdit
    {
    }

    public class PeltelorCheckEdit : CheckEdit
    {
    }

    /// <summary>
    /// Picks one record from a list: Value is the key of the picked record (null for none),
    /// DisplayText its text. The list is read when first needed, from LoadItems (key in the first
    /// column, text in TextColumn or the second column).
    /// </summary>
    public class LookupControl : UserControl
    {
        private readonly ComboBox _comboBox;
        private bool _autoDisplayText;
        /// <summary>
        /// The picked key; never the empty string, since the setter turns that into null.
        /// </summary>
        private string _value;
        /// <summary>
        /// Set once the list is read; stays false while no service provider exists, so loading is
        /// tried again later.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// True while the code itself changes the selection, so ComboBox_SelectedIndexChanged
        /// ignores those changes.
        /// </summary>
        private bool _selecting;

        public event EventHandler ValueChanged;

        public LookupControl()
        {
            _comboBox = new ComboBox();
            // DropDownList allows only items from the list, never typed text.
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.Dock = DockStyle.Fill;
            _comboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            // Opening the list loads it if handle creation could not, for example because no
            // service provider existed then.
            _comboBox.DropDown += delegate { EnsureLoaded(); };
            Controls.Add(_comboBox);
            Height = _comboBox.Height;
        }

        public bool AutoDisplayText
        {
            get { return _autoDisplayText; }
            set { _autoDisplayText = value; }
        }

        [Bindable(true)]
        public string Value
        {
            get { return _value; }
            set
            {
                // Empty and null both mean no record, so a binding that writes an empty string
                // raises no ValueChanged against a null value.
                if (value != null && value.Length == 0)
                {
                    value = null;
                }
                // An unchanged value returns before the event, which also ends the round trip when
                // the user's pick comes back here through ComboBox_SelectedIndexChanged.
                if (value == _value)
                {
                    return;
                }
                _value = value;
                SelectItem();
                OnValueChanged(EventArgs.Empty);
            }
        }

        public string DisplayText
        {
            get
            {
                EnsureLoaded();
                Item item = _comboBox.SelectedItem as Item;
                // The leading blank item has a null Id, so both no pick and a key that is not in
                // the list give an empty text.
                return item == null || item.Id == null ? "" : item.Text;
            }
        }

        protected virtual DataTable LoadItems()
        {
            return null;
        }

        protected virtual string TextColumn
        {
            get { return null; }
        }

        /// <summary>
        /// Reads the list again when it is next needed.
        /// </summary>
        protected void ResetItems()
        {
            _loaded = false;
            if (IsHandleCreated)
            {
                EnsureLoaded();
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureLoaded();
        }

        private void EnsureLoaded()
        {
            if (_loaded || DesignMode || Factory.CurrentServiceProvider == null)
            {
                return;
            }
            _loaded = true;
            _selecting = true;
            try
            {
                _comboBox.Items.Clear();
                // Index 0 is always the none item, which SelectItem falls back to.
                _comboBox.Items.Add(new Item(null, ""));
                DataTable table = LoadItems();
                if (table != null)
                {
                    // For columns Id and Name with no TextColumn, the item shows Name; for a lone
                    // Id column, the key is also its text.
                    string text = TextColumn ?? (table.Columns.Count > 1 ? table.Columns[1].ColumnName : table.Columns[0].ColumnName);
                    foreach (DataRow row in table.Rows)
                    {
                        _comboBox.Items.Add(new Item(Convert.ToString(row[0]), Convert.ToString(row[text])));
                    }
                }
            }
            finally
            {
                _selecting = false;
            }
            // Runs after the finally, so selecting the current Value in the fresh list sets its
            // own guard.
            SelectItem();
        }

        private void SelectItem()
        {
            // This call is how a Value set before the handle exists still loads the list; if
            // loading is still impossible, the selection is left alone.
            EnsureLoaded();
            if (!_loaded)
            {
                return;
            }
            _selecting = true;
            try
            {
                int index = 0;
                for (int i = 0; i < _comboBox.Items.Count; i++)
                {
                    // There is no break, so with duplicate keys the last match wins; a Value
                    // missing from the list selects the none item while Value keeps its key.
                    if (((Item)_comboBox.Items[i]).Id == _value)
                    {
                        index = i;
                    }
                }
                _comboBox.SelectedIndex = index;
            }
            finally
            {
                _selecting = false;
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_selecting)
            {
                return;
            }
            Item item = _comboBox.SelectedItem as Item;
            // Goes through the setter, which reselects the same index under the guard and raises
            // ValueChanged.
            Value = item == null ? null : item.Id;
        }

        private class Item
        {
            public readonly string Id;
            public readonly string Text;

            public Item(string id, string text)
            {
                Id = id;
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }

    /// <summary>
    /// Picks a record of the document type TypeKey by its name.
    /// </summary>
    public class SelectControl : LookupControl
    {
        private string _typeKey;
        private string _programName;

        public string TypeKey
        {
            get { return _typeKey; }
            // Reloads the list for the new type; while TypeKey is null or empty, LoadItems gives
            // no table and only the none item remains.
            set { _typeKey = value; ResetItems(); }
        }

        public string ProgramName
        {
            get { return _programName; }
            set { _programName = value; }
        }

        protected override DataTable LoadItems()
        {
            if (string.IsNullOrEmpty(_typeKey))
            {
                return null;
            }
            return QueryHelper.Select(_typeKey, new string[] { "Name" }, "Name", null, null);
        }
    }
}
