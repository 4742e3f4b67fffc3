/*
 * Hosts the workbench's edit and list windows. A DocumentWindow carries the business service and
 * opens one record. PeltelorDocumentWindow adds a Save/Close tool strip and an EditController,
 * which loads the record into the editor view, saves it through the business service and reports
 * dirty state back for the caption. PeltelorBrowseWindow builds its tool bar from the menu
 * service's commands and keeps the standard ones in _commandItems. It re-checks those commands
 * whenever the active grid's selection changes; New and Open become workbench navigation, while
 * Delete goes straight to the business service. Exceptions from saving and from commands are shown
 * through the exception service instead of leaving the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// A window that edits one record of a document type through its business service.
    /// </summary>
    public class DocumentWindow : Form, IWindow
    {
        /// <summary>
        /// Set by whoever opens the window and passed unchanged to EditController.Save when the
        /// derived window saves.
        /// </summary>
        private IDocumentService _businessService;

        public IDocumentService BusinessService
        {
            get { return _businessService; }
            set { _businessService = value; }
        }

        /// <summary>
        /// Shows the record (a new one with EditState.Insert).
        /// </summary>
        public virtual void Open(object dataEntity, EditState editState)
        {
        }
    }

    /// <summary>
    /// A document window with its editor view filling it: Save ends the edit and saves through
    /// the business service, then closes; a broken rule is shown and the window stays open.
    /// Unsaved changes are marked with "*" in the title.
    /// </summary>
    public class PeltelorDocumentWindow : DocumentWindow
    {
        private readonly ToolStrip _toolStrip;
        /// <summary>
        /// Created with the window and never replaced, so the StateChanged subscription made in the
        /// constructor lasts for the window's whole life.
        /// </summary>
        private readonly EditController _controller = new EditController();
        private PeltelorEditerView _editerView;
        /// <summary>
        /// Title text without the dirty marker, built once per Open; UpdateCaption appends "*" to
        /// it.
        /// </summary>
        private string _caption;

        public PeltelorDocumentWindow()
        {
            _toolStrip = new ToolStrip();
            _toolStrip.Name = "toolStrip";
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            // Save goes through Save_Click, which catches failures; the Close button calls Close
            // directly.
            _toolStrip.Items.Add(new ToolStripButton("Save", null, new EventHandler(Save_Click), "Save"));
            _toolStrip.Items.Add(new ToolStripButton("Close", null, delegate { Close(); }, "Close"));
            Controls.Add(_toolStrip);
            // Any state change of the controller, such as becoming dirty after an edit, re-renders
            // the title.
            _controller.StateChanged += delegate { UpdateCaption(); };
        }

        /// <summary>
        /// Null here; a subclass supplies the document type key, which selects the info provider
        /// for the caption and the browse windows to refresh after Save.
        /// </summary>
        public virtual string TypeKey
        {
            get { return null; }
        }

        public virtual string HelpKey
        {
            get { return null; }
        }

        public PeltelorEditerView EditerView
        {
            get { return _editerView; }
            // Setting the view also hands it to the controller, so the window and the controller
            // never point at different views.
            set
            {
                _editerView = value;
                _controller.EditerView = value;
            }
        }

        public override void Open(object dataEntity, EditState editState)
        {
            // The provider is looked up by TypeKey; when it is null or not an
            // IDocumentInfoProvider, the as-cast yields null and the raw TypeKey is used for the
            // title.
            IDocumentInfoProvider info = Factory.GetService<IWorkbenchService>().GetProvider(TypeKey) as IDocumentInfoProvider;
            // Example: DisplayName "Survey" with EditState.Insert gives "Survey (new)"; a record
            // opened for editing gives just "Survey".
            _caption = (info != null ? info.DisplayName : TypeKey) + (editState == EditState.Insert ? " (new)" : "");
            // _caption is set before Load so that any StateChanged raised while loading already
            // shows the new title; the explicit UpdateCaption after it covers a load that raises
            // none.
            _controller.Load(dataEntity, editState);
            UpdateCaption();
        }

        private void UpdateCaption()
        {
            // Example: "Survey (new)" while the controller is dirty shows as "Survey (new)*".
            Text = _caption + (_controller.Dirty ? "*" : "");
        }

        private void Save_Click(object sender, EventArgs e)
        {
            try
            {
                // If Save throws, the refresh and Close below are skipped and the window stays
                // open with the user's edits.
                _controller.Save(BusinessService);
                // Browse windows of the same type key re-query, so the saved record appears in
                // their lists.
                Factory.GetService<IWorkbenchService>().RefreshBrowseWindows(TypeKey);
                Close();
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }
    }

    /// <summary>
    /// A list window: a title (labDoc), a tab control with a list per query project
    /// (_peltelorTabControl, in _spContainer.Panel1) and a work area (_spContainer.Panel2), under
    /// a tool bar of the standard commands (CreateCommandBar). A window turns commands off in
    /// OnInitContextData and leaves them out in CanCreateButtion.
    /// </summary>
    public class PeltelorBrowseWindow : Form, IWindow, IBrowseCommandHost
    {
        protected SplitContainer _splitContainerMain;
        protected SplitContainer _spContainer;
        protected PeltelorTabControl _peltelorTabControl;
        private readonly Label _labDoc;
        private readonly ToolStrip _toolStrip;
        /// <summary>
        /// The standard commands picked out of the tool bar in OnLoad; UpdateCommands and
        /// AddContextCommands only see these, so the list stays empty until the window has loaded.
        /// </summary>
        private readonly List<IMenuItem> _commandItems = new List<IMenuItem>();
        /// <summary>
        /// Cache for the BusinessService getter; a value assigned through the setter is used as is.
        /// </summary>
        private IDocumentService _businessService;

        public PeltelorBrowseWindow()
        {
            SuspendLayout();
            _toolStrip = new ToolStrip();
            _toolStrip.Name = "toolStrip";
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _labDoc = new Label();
            _labDoc.Name = "labDoc";
            _labDoc.Dock = DockStyle.Fill;
            _labDoc.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);
            _labDoc.TextAlign = ContentAlignment.MiddleLeft;
            _peltelorTabControl = new PeltelorTabControl();
            _peltelorTabControl.Name = "_peltelorTabControl";
            _peltelorTabControl.Dock = DockStyle.Fill;
            // Selecting rows in the active list re-evaluates which commands are enabled, which is
            // how Open and Delete follow the selection.
            _peltelorTabControl.ActiveGridSelectionChanged += delegate { UpdateCommands(); };
            _spContainer = new SplitContainer();
            _spContainer.Name = "_spContainer";
            _spContainer.Dock = DockStyle.Fill;
            _spContainer.Orientation = Orientation.Horizontal;
            _spContainer.Size = new Size(800, 520);
            // Of the 520-pixel height, 240 go to the lists in Panel1, and the rest is the work
            // area.
            _spContainer.SplitterDistance = 240;
            _spContainer.Panel1.Controls.Add(_peltelorTabControl);
            _splitContainerMain = new SplitContainer();
            _splitContainerMain.Name = "_splitContainerMain";
            _splitContainerMain.Dock = DockStyle.Fill;
            _splitContainerMain.Orientation = Orientation.Horizontal;
            // Panel1 holds only the title label; fixing it at a 26-pixel splitter distance keeps
            // the title row from resizing with the window.
            _splitContainerMain.FixedPanel = FixedPanel.Panel1;
            _splitContainerMain.IsSplitterFixed = true;
            _splitContainerMain.Size = new Size(800, 550);
            _splitContainerMain.SplitterDistance = 26;
            _splitContainerMain.Panel1.Controls.Add(_labDoc);
            _splitContainerMain.Panel2.Controls.Add(_spContainer);
            Controls.Add(_splitContainerMain);
            // Added after the filling container, so it docks first and takes the top edge while
            // the container fills what remains below it.
            Controls.Add(_toolStrip);
            Size = new Size(800, 600);
            // Layout resumes without forcing an immediate pass (false), after all nested
            // containers are in place.
            ResumeLayout(false);
        }

        public PeltelorTabControl TabControl
        {
            get { return _peltelorTabControl; }
        }

        public virtual string TypeKey
        {
            get { return null; }
        }

        public virtual string HelpKey
        {
            get { return null; }
        }

        public virtual string ProgramName
        {
            get { return null; }
        }

        /// <summary>
        /// The business service of TypeKey (from its document provider), or null.
        /// </summary>
        public IDocumentService BusinessService
        {
            get
            {
                // Resolved lazily on first use; a null result is not cached, so later reads try
                // the lookup again.
                if (_businessService == null)
                {
                    IDocumentServiceProvider provider = Factory.GetService<IWorkbenchService>().GetProvider(TypeKey);
                    // A provider whose service is not an IDocumentService also leaves the property
                    // null, which keeps New, Open and Delete disabled in CanExecuteCommand.
                    _businessService = provider == null ? null : provider.GetBusinessService(null) as IDocumentService;
                }
                return _businessService;
            }
            set { _businessService = value; }
        }

        /// <summary>
        /// The tool bar: the standard commands the window creates (CanCreateButtion).
        /// </summary>
        protected virtual ICommandBar CreateCommandBar()
        {
            CommandBar bar = new CommandBar(_toolStrip);
            bar.Execute += new EventHandler<CommandEventArgs>(Bar_Execute);
            // Every command of the menu service is offered; CanCreateButtion filters by name, and
            // each created item keeps its command so Bar_Execute knows what to run.
            foreach (ICommand command in Factory.GetService<IMenuService>().Commands)
            {
                if (CanCreateButtion(command.Name))
                {
                    // CommandText gives the button label; for example, "AddRecord" shows as "New".
                    IMenuItem item = bar.CreateMenu(command.Name, CommandText(command.Name));
                    item.Command = command;
                    bar.CommandItems.Add(item);
                }
            }
            return bar;
        }

        /// <summary>
        /// Returning true puts every menu-service command on the bar; a subclass returns false for
        /// names it leaves out.
        /// </summary>
        protected virtual bool CanCreateButtion(string pCommandName)
        {
            return true;
        }

        /// <summary>
        /// Data the commands are checked against before they are shown.
        /// </summary>
        protected virtual void OnInitContextData(InitContextDataEventArgs e)
        {
        }

        /// <summary>
        /// Whether a standard command can run now (before OnInitContextData turns it off).
        /// </summary>
        protected virtual bool CanExecuteCommand(ICommand command)
        {
            switch (command.Name)
            {
                // Save and SaveAndNew, though kept as standard commands, fall through to the
                // default and are never enabled here; any other name is disabled as well.
                case "AddRecord":
                    return BusinessService != null;
                case "EditRecord":
                case "DeleteRecord":
                    // Open and Delete also need at least one selected row in the active list.
                    return BusinessService != null && SelectedIds.Length > 0;
            }
            return false;
        }

        /// <summary>
        /// Runs a standard command: AddRecord and EditRecord open the document window of the type.
        /// </summary>
        protected virtual void ExecuteCommand(ICommand command)
        {
            IWorkbenchService workbench = Factory.GetService<IWorkbenchService>();
            // Read once, so every case acts on the same selection even if it changes while the
            // message box is open.
            object[] ids = SelectedIds;
            switch (command.Name)
            {
                case "AddRecord":
                    // Example: a TypeKey of "Survey" navigates to "/Survey?action=New".
                    workbench.Navigate("/" + TypeKey + "?action=New");
                    break;
                case "EditRecord":
                    if (ids.Length > 0)
                    {
                        // Only the first selected id is opened, escaped so that spaces or '&'
                        // cannot break the query; for example, id "A 1" becomes "id=A%201".
                        workbench.Navigate("/" + TypeKey + "?action=Open&id=" + Uri.EscapeDataString(Convert.ToString(ids[0])));
                    }
                    break;
                case "DeleteRecord":
                    // The prompt counts the rows, for example "Delete the 3 selected record(s)?";
                    // any answer but Yes leaves the records alone.
                    if (ids.Length > 0 && MessageBox.Show(string.Format("Delete the {0} selected record(s)?", ids.Length), Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // All selected ids go to one Delete call, and the lists then re-query so
                        // the removed rows disappear; a Delete that throws skips the reload and is
                        // shown by Bar_Execute.
                        BusinessService.Delete(ids);
                        RefreshData();
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets whether each command can run now.
        /// </summary>
        protected void UpdateCommands()
        {
            // Before OnLoad the list is empty, so selection events raised during construction or
            // data loading change nothing.
            if (_commandItems.Count == 0)
            {
                return;
            }
            // A fresh args object on each pass lets OnInitContextData switch off commands for the
            // current state.
            InitContextDataEventArgs e = new InitContextDataEventArgs();
            OnInitContextData(e);
            foreach (IMenuItem item in _commandItems)
            {
                // A command is enabled only when both OnInitContextData and CanExecuteCommand
                // allow it.
                item.Enabled = e.IsEnabled(item.Command) && CanExecuteCommand(item.Command);
            }
        }

        /// <summary>
        /// Runs the lists' queries again.
        /// </summary>
        public virtual void RefreshData()
        {
            _peltelorTabControl.Reload();
        }

        private object[] SelectedIds
        {
            get
            {
                IdsDataObject selection = _peltelorTabControl.ActiveGridSelection;
                // Never null: no selection gives an empty array, so callers can test Length
                // directly.
                return selection == null ? new object[0] : selection.Ids;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Built on load rather than in the constructor, so overridden CanCreateButtion and
            // TypeKey run on a fully constructed subclass.
            ICommandBar bar = CreateCommandBar();
            for (int i = 0; i < bar.CommandItems.Count; i++)
            {
                // Only standard commands are tracked for enabling and copied to context menus;
                // other items stay on the bar unmanaged.
                if (IsStandard(bar.CommandItems[i].Command))
                {
                    _commandItems.Add(bar.CommandItems[i]);
                }
            }
            // Added last and aligned right, so it sits apart from the command buttons.
            ToolStripButton close = new ToolStripButton("Close", null, delegate { Close(); }, "Close");
            close.Alignment = ToolStripItemAlignment.Right;
            _toolStrip.Items.Add(close);
            // An empty title label takes the window's Text, so the title row shows something
            // whenever Text is set.
            if (_labDoc.Text.Length == 0)
            {
                _labDoc.Text = Text;
            }
            // Runs after _commandItems is filled, so the initial enabled state matches the first
            // selection.
            UpdateCommands();
            // The base call comes last, so Load handlers already see the finished tool bar.
            base.OnLoad(e);
        }

        private void Bar_Execute(object sender, CommandEventArgs e)
        {
            try
            {
                // Any exception from a command, such as a failing Delete, is shown to the user
                // instead of leaving the handler.
                ExecuteCommand(e.Command);
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        private static bool IsStandard(ICommand command)
        {
            // Matched by type, not by name, while CommandText and CanExecuteCommand dispatch on
            // the command's Name.
            return command is SaveCommand || command is SaveAndNewCommand || command is AddRecordCommand
                || command is EditRecordCommand || command is DeleteRecordCommand;
        }

        private static string CommandText(string name)
        {
            switch (name)
            {
                case "AddRecord": return "New";
                case "EditRecord": return "Open";
                case "DeleteRecord": return "Delete";
                case "Save": return "Save";
                case "SaveAndNew": return "Save and new";
            }
            // Unknown names are shown unchanged.
            return name;
        }

        void IBrowseCommandHost.AddContextCommands(CommandBar bar)
        {
            // Commands run from the other bar go through the same ExecuteCommand and error display
            // as the tool bar.
            bar.Execute += new EventHandler<CommandEventArgs>(Bar_Execute);
            foreach (IMenuItem toolItem in _commandItems)
            {
                IMenuItem item = bar.CreateMenu(toolItem.Name, CommandText(toolItem.Name));
                item.Command = toolItem.Command;
                // Enabled is copied once; later UpdateCommands calls change only the tool-bar
                // items, not these copies.
                item.Enabled = toolItem.Enabled;
                bar.CommandItems.Add(item);
            }
        }
    }
}
