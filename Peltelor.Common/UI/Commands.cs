/*
 * Describes the commands of a window's tool bars and context menus, and the bars that show them. A
 * CommandBar makes items with CreateMenu. The caller places them through CommandItems and links
 * each to an ICommand. A click runs the command's own handler or, for a command without one,
 * raises the bar's Execute event so the window carries it out. The standard command classes carry
 * no handler, so they always reach the window, which can turn each off by type through
 * InitContextDataEventArgs; MenuService hands out one fixed set of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    public interface ICommand
    {
        string Name { get; }
    }

    /// <summary>
    /// A named command; a command without a handler is carried out by the window that shows it.
    /// </summary>
    public class Command : ICommand
    {
        private readonly string _name;
        /// <summary>
        /// Not readonly: subclasses may attach or replace the handler after construction through
        /// Handler, which decides whether CommandBar runs it directly or passes the click to the
        /// window.
        /// </summary>
        private EventHandler _handler;

        public Command(string name, EventHandler handler)
        {
            _name = name;
            _handler = handler;
        }

        public string Name
        {
            get { return _name; }
        }

        protected EventHandler Handler
        {
            get { return _handler; }
            set { _handler = value; }
        }

        /// <summary>
        /// Read by CommandBar.OnClick to choose between running the handler and raising its Execute
        /// event.
        /// </summary>
        internal bool HasHandler
        {
            get { return _handler != null; }
        }

        /// <summary>
        /// With no handler this does nothing, so a bar does not call it for such a command and
        /// raises Execute instead.
        /// </summary>
        public virtual void Execute(object sender, EventArgs e)
        {
            if (_handler != null)
            {
                _handler(sender, e);
            }
        }
    }

    // The standard commands of the windows, one class each: a window turns them off by type
    // (InitContextDataEventArgs.Custom).
    public class SaveCommand : Command
    {
        public SaveCommand() : base("Save", null) { }
    }

    public class SaveAndNewCommand : Command
    {
        public SaveAndNewCommand() : base("SaveAndNew", null) { }
    }

    public class AddRecordCommand : Command
    {
        public AddRecordCommand() : base("AddRecord", null) { }
    }

    public class EditRecordCommand : Command
    {
        public EditRecordCommand() : base("EditRecord", null) { }
    }

    public class DeleteRecordCommand : Command
    {
        public DeleteRecordCommand() : base("DeleteRecord", null) { }
    }

    public class ExportToExcelCommand : Command
    {
        public ExportToExcelCommand() : base("Grid_ExportToExcel", null) { }
    }

    /// <summary>
    /// The standard commands of the browse windows.
    /// </summary>
    public interface IMenuService
    {
        IEnumerable<ICommand> Commands { get; }
    }

    public class MenuService : IMenuService
    {
        /// <summary>
        /// The same five instances are returned on every read, in this order; export to Excel is
        /// not among them.
        /// </summary>
        private readonly ICommand[] _commands = new ICommand[] {
            new AddRecordCommand(), new EditRecordCommand(), new DeleteRecordCommand(), new SaveCommand(), new SaveAndNewCommand() };

        public IEnumerable<ICommand> Commands
        {
            get { return _commands; }
        }
    }

    public interface IActionObject
    {
        string Action { get; set; }
    }

    public interface IMenuItem
    {
        string Name { get; }
        ICommand Command { get; set; }
        Image Image { set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
    }

    public interface ICommandBar
    {
        CommandItemCollection CommandItems { get; }
        IMenuItem CreateMenu(string name, string text);
    }

    /// <summary>
    /// Data a window gives its commands before they are shown: Custom.SetData(command type, false)
    /// turns a command off.
    /// </summary>
    public class InitContextDataEventArgs : EventArgs
    {
        /// <summary>
        /// Keyed by command type: DataObject stores a Type format under its full name, so the same
        /// type given to SetData and GetData finds the same entry.
        /// </summary>
        private readonly IDataObject _custom = new DataObject();

        public IDataObject Custom
        {
            get { return _custom; }
        }

        /// <summary>
        /// Only a stored bool false turns a command off; no entry, or data of any other type,
        /// leaves it on. Example: after Custom.SetData(typeof(SaveCommand), false), GetData gives
        /// false and this returns false for a SaveCommand, while a DeleteRecordCommand with no
        /// entry gives true.
        /// </summary>
        internal bool IsEnabled(ICommand command)
        {
            object data = _custom.GetData(command.GetType());
            return !(data is bool) || (bool)data;
        }
    }

    public class CommandEventArgs : EventArgs
    {
        private readonly ICommand _command;

        public CommandEventArgs(ICommand command)
        {
            _command = command;
        }

        public ICommand Command
        {
            get { return _command; }
        }
    }

    /// <summary>
    /// A tool bar or context menu of commands. Clicking an item runs its command's handler, or,
    /// for a command without one, raises Execute for the window.
    /// </summary>
    public class CommandBar : ICommandBar
    {
        private readonly ToolStrip _strip;
        private readonly CommandItemCollection _items;

        public event EventHandler<CommandEventArgs> Execute;

        public CommandBar(ToolStrip strip)
        {
            _strip = strip;
            _items = new CommandItemCollection(strip);
        }

        public CommandItemCollection CommandItems
        {
            get { return _items; }
        }

        /// <summary>
        /// A drop-down strip (a context menu) gets a menu item, any other strip a button. The item
        /// is not yet on the strip: it appears only once added through CommandItems.
        /// </summary>
        public IMenuItem CreateMenu(string name, string text)
        {
            ToolStripItem item;
            if (_strip is ToolStripDropDown)
            {
                item = new ToolStripMenuItem(text);
            }
            else
            {
                item = new ToolStripButton(text);
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            item.Name = name;
            return new MenuItem(this, item);
        }

        /// <summary>
        /// A command with its own handler is run with the menu item as sender. Any other command,
        /// including the standard ones and ICommand types that are not Command, goes to the window
        /// through Execute. With no subscriber, or no command on the item, the click does nothing.
        /// </summary>
        internal void OnClick(MenuItem item, EventArgs e)
        {
            Command command = item.Command as Command;
            if (command != null && command.HasHandler)
            {
                command.Execute(item, e);
            }
            else if (item.Command != null && Execute != null)
            {
                Execute(item, new CommandEventArgs(item.Command));
            }
        }

        internal class MenuItem : IMenuItem, IActionObject
        {
            private readonly CommandBar _bar;
            private readonly ToolStripItem _item;
            private ICommand _command;
            private string _action;

            public MenuItem(CommandBar bar, ToolStripItem item)
            {
                _bar = bar;
                _item = item;
                // The command is read on each click, so setting Command later takes effect without
                // rewiring.
                _item.Click += delegate(object sender, EventArgs e) { _bar.OnClick(this, e); };
            }

            public ToolStripItem Item
            {
                get { return _item; }
            }

            public string Name
            {
                get { return _item.Name; }
            }

            public ICommand Command
            {
                get { return _command; }
                set { _command = value; }
            }

            public Image Image
            {
                set { _item.Image = value; }
            }

            public bool Visible
            {
                // Uses Available because ToolStripItem.Visible reads false whenever the strip
                // itself is not shown, while Available keeps the value that was set.
                get { return _item.Available; }
                set { _item.Available = value; }
            }

            public bool Enabled
            {
                get { return _item.Enabled; }
                set { _item.Enabled = value; }
            }

            public string Action
            {
                get { return _action; }
                set { _action = value; }
            }
        }
    }

    /// <summary>
    /// The items of a command bar, kept in the same order on its strip.
    /// </summary>
    public class CommandItemCollection
    {
        private readonly ToolStrip _strip;
        private readonly List<IMenuItem> _items = new List<IMenuItem>();

        internal CommandItemCollection(ToolStrip strip)
        {
            _strip = strip;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public IMenuItem this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(IMenuItem item)
        {
            Insert(_items.Count, item);
        }

        public void Insert(int index, IMenuItem item)
        {
            // Only items made by CommandBar.CreateMenu can be added, since the cast needs a
            // CommandBar.MenuItem. The strip may hold other items, so the new one goes just before
            // the strip item of the entry now at index, or at the strip's end when index equals
            // Count. Example: strip [separator, A, B] with items [A, B]; Insert(1, C) finds B at
            // strip index 2, giving strip [separator, A, C, B] and items [A, C, B].
            ToolStripItem stripItem = ((CommandBar.MenuItem)item).Item;
            _strip.Items.Insert(index < _items.Count ? _strip.Items.IndexOf(((CommandBar.MenuItem)_items[index]).Item) : _strip.Items.Count, stripItem);
            _items.Insert(index, item);
        }
    }
}
