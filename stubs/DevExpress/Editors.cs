// Stand-in for the DevExpress editors (XtraEditors: TextEdit, MemoEdit, CalcEdit, CheckEdit,
// SimpleButton, PanelControl, their Repository items, EditorButton, mask settings and enums),
// built on Windows Forms: TextEdit is a TextBox, CheckEdit a CheckBox, SimpleButton a Button,
// PanelControl a Panel. Mask settings are kept and not enforced. Own code written from the callers.
// Enums read from .resx files have fixed integer values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonsTextLocation { None = 0, Center = 1, Begin = 2, End = 3 }

    /// <summary>A one-line text editor; EditValue and Text are bindable (TextChanged, EditValueChanged).</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateRepositoryItem();
            properties.Owner = this;
        }

        /// <summary>Settings of the editor; a subclass that needs another item type overrides CreateRepositoryItem.</summary>
        public RepositoryItemTextEdit Properties { get { return properties; } }

        protected virtual RepositoryItemTextEdit CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        /// <summary>The edited value: the text here; CalcEdit gives its decimal Value (null when empty).</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return Text; }
            set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler h = EditValueChanged;
            if (h != null) h(this, e);
        }

        /// <summary>Text that a binding cannot parse (an emptied number) raises nothing: the bound value keeps its last good value.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            try
            {
                base.OnTextChanged(e);
            }
            catch (ArgumentException)
            {
            }
            OnEditValueChanged(EventArgs.Empty);
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItemTextEdit CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
    }

    /// <summary>A numeric editor: Value (decimal) binds both ways through ValueChanged; Text is the shown number.</summary>
    public class CalcEdit : TextEdit
    {
        private decimal lastValue;

        public CalcEdit()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = "0";
        }

        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        protected override RepositoryItemTextEdit CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }

        /// <summary>The number in the box, rounded to Properties.Precision; 0 when the text is empty or not a number.</summary>
        [Bindable(true)]
        public virtual decimal Value
        {
            get { return Parse(Text); }
            set
            {
                string s = value.ToString(CultureInfo.CurrentCulture);
                if (Text != s) Text = s;
            }
        }

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler h = ValueChanged;
            if (h != null) h(this, e);
        }

        public override object EditValue
        {
            get { return Text.Trim().Length == 0 ? null : (object)Value; }
            set
            {
                if (value == null || value == DBNull.Value) Text = "";
                else Value = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            decimal v = Value;
            if (v != lastValue)
            {
                lastValue = v;
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>Only digits, signs and the culture's separators can be typed.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string c = e.KeyChar.ToString();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && c != nf.NegativeSign && c != nf.PositiveSign
                && c != nf.NumberDecimalSeparator && c != nf.NumberGroupSeparator)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        private decimal Parse(string text)
        {
            decimal d;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return 0m;
            int precision = Properties.Precision;
            return precision >= 0 && precision <= 28 ? Math.Round(d, precision, MidpointRounding.AwayFromZero) : d;
        }
    }

    /// <summary>A check box editor: Checked and CheckedChanged come from CheckBox.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit() { properties.Owner = this; }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
    }

    /// <summary>A push button (DialogResult, IButtonControl from Button).</summary>
    public class SimpleButton : Button
    {
    }

    /// <summary>A panel with a border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo = 0, Ellipsis = 1, Glyph = 2 }

    /// <summary>A button of a button editor; stored, not drawn.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default = 0, None = 1 }

    public enum MaskType { None = 0, Numeric = 1, DateTime = 2, RegEx = 3 }

    /// <summary>Mask settings of a text editor: kept, not enforced.</summary>
    public class MaskProperties
    {
        public MaskProperties()
        {
            IgnoreMaskBlank = true;
            SaveLiteral = true;
            ShowPlaceHolders = true;
            PlaceHolder = '_';
        }

        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, or an in-grid editor (GridColumn.ColumnEdit); kept.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem() { AutoHeight = true; }

        /// <summary>The editor these settings belong to (null for an item of a grid).</summary>
        internal Control Owner { get; set; }

        public string Name { get; set; }
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public bool AutoHeight { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        public RepositoryItemTextEdit() { Mask = new MaskProperties(); }

        public MaskProperties Mask { get; private set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        /// <summary>Most characters the editor takes; 0 means no limit.</summary>
        public int MaxLength
        {
            get { return maxLength; }
            set
            {
                maxLength = value;
                TextBoxBase box = Owner as TextBoxBase;
                if (box != null) box.MaxLength = value > 0 ? value : 32767;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemCalcEdit : RepositoryItemTextEdit
    {
        public RepositoryItemCalcEdit()
        {
            Buttons = new EditorButtonCollection();
            Precision = 6;
        }

        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>Decimal places CalcEdit.Value is rounded to.</summary>
        public int Precision { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}
