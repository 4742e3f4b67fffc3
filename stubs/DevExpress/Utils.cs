// Stand-in for the shared DevExpress types (DevExpress.Utils, DevExpress.Data) that the grid and
// editor stand-ins use, built on Windows Forms / System.Drawing. Own code written from the callers.
// Enums read from .resx files (DefaultBoolean, ToolTipIconType) have fixed integer values.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default = 0, True = 1, False = 2 }

    public enum ToolTipIconType { None = 0, Information = 1, Warning = 2, Error = 3, Question = 4 }

    /// <summary>Colours of one part of a view (e.g. GridView.Appearance.EvenRow).</summary>
    public class AppearanceObject
    {
        private readonly Action changed;
        private Color backColor = Color.Empty;

        public AppearanceObject() : this(null) { }
        internal AppearanceObject(Action changed)
        {
            this.changed = changed;
            Options = new AppearanceOptions(changed);
        }

        public Color BackColor { get { return backColor; } set { backColor = value; if (changed != null) changed(); } }
        public AppearanceOptions Options { get; private set; }
    }

    public class AppearanceOptions
    {
        private readonly Action changed;
        private bool useBackColor;
        internal AppearanceOptions(Action changed) { this.changed = changed; }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; if (changed != null) changed(); } }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None = 0, Ascending = 1, Descending = 2 }
}
