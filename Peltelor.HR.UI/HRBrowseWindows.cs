using System;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// The list window of an HR document type: the list above, and below it (panBott) an editor
    /// view of the record selected, read through the business service. Save saves that record;
    /// with nothing selected the editor's controller is disabled.
    /// </summary>
    public class HRBrowseDocumentWindow : PeltelorBrowseWindow
    {
        protected PeltelorTabControl _crmTabControl;
        protected Panel panBott;
        private readonly EditController _controller = new EditController();
        private PeltelorEditerView _editerView;

        public HRBrowseDocumentWindow()
        {
            _crmTabControl = _peltelorTabControl;
            panBott = new Panel();
            panBott.Name = "panBott";
            panBott.Dock = DockStyle.Fill;
            _spContainer.Panel2.Controls.Add(panBott);
            EditViewVisable = false;
            _crmTabControl.ActiveGridSelectionChanged += new EventHandler(PeltelorTabControl_ActiveGridSelectionChanged);
            _controller.StateChanged += new EventHandler(Controller_StateChanged);
        }

        public PeltelorEditerView EditerView
        {
            get { return _editerView; }
            set
            {
                _editerView = value;
                _controller.EditerView = value;
            }
        }

        public bool EditViewVisable
        {
            get { return !_spContainer.Panel2Collapsed; }
            set { _spContainer.Panel2Collapsed = !value; }
        }

        public EditController Controller
        {
            get { return _controller; }
        }

        /// <summary>
        /// Shows the first record selected in the editor.
        /// </summary>
        protected virtual void PeltelorTabControl_ActiveGridSelectionChanged(object sender, EventArgs e)
        {
            IdsDataObject selection = _crmTabControl.ActiveGridSelection;
            if (_editerView == null)
            {
                return;
            }
            if (selection != null && selection.Ids.Length > 0 && BusinessService != null)
            {
                _controller.Load(BusinessService.Read(selection.Ids[0]), EditState.Edit);
            }
            else
            {
                _controller.Disable();
            }
        }

        protected override bool CanExecuteCommand(ICommand command)
        {
            if (command is SaveCommand || command is SaveAndNewCommand)
            {
                return _editerView != null && _controller.Enabled && _controller.Dirty && BusinessService != null;
            }
            return base.CanExecuteCommand(command);
        }

        protected override void ExecuteCommand(ICommand command)
        {
            if (command is SaveCommand || command is SaveAndNewCommand)
            {
                _controller.Save(BusinessService);
                if (command is SaveAndNewCommand)
                {
                    _controller.Load(BusinessService.Create(), EditState.Insert);
                }
                RefreshData();
                return;
            }
            base.ExecuteCommand(command);
        }

        // Unsaved changes in the editor are marked with "*" in the title.
        private void Controller_StateChanged(object sender, EventArgs e)
        {
            string text = Text.TrimEnd('*');
            Text = _controller.Dirty ? text + "*" : text;
            UpdateCommands();
        }
    }

    /// <summary>
    /// A list window whose work area (_spContainer.Panel2) the window fills itself.
    /// </summary>
    public class HRBrowseViewWindow : PeltelorBrowseWindow
    {
        public HRBrowseViewWindow()
        {
        }
    }
}
