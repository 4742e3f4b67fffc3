/*
 * Browse window for training classes that shows a tab control of grids with a
 * TrainingClassDetailUI editor docked in its bottom panel. The constructor gives the tab control
 * the "Browse" collection and this type key before binding it, then installs the editor. An empty
 * grid selection disables the controller and shows the editor on a blank TrainingClass. The
 * SaveAndNew button is never created.
 */
using System;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.HR.DataEntities;
using Peltelor.Common.UI;
using Peltelor.Common.Services;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    public class TrainingClassBrowseDocumentWindow : HRBrowseDocumentWindow
    {
        public TrainingClassBrowseDocumentWindow()
        {
            this.Name = "TrainingClassBrowseDocumentWindow";
            this._crmTabControl.CollectName = "Browse";
            this._crmTabControl.TypeKey = TypeKey;
            TrainingClassDetailUI pEdView = new TrainingClassDetailUI();
            pEdView.MainTabControlCollapsed=true;
            pEdView.Dock = DockStyle.Fill;
            this.EditerView = pEdView;
            _crmTabControl.DataBind();
            this.panBott.Controls.Add(pEdView);
            this.EditViewVisable = true;
        }

        public override string HelpKey
        {
            get
            {
                return "TrainingClass";
            }
        }

        public override string TypeKey
        {
            get
            {
                return  "TrainingClass";
            }
        }

        protected override void PeltelorTabControl_ActiveGridSelectionChanged(object sender, EventArgs e)
        {
            // A null selection and a selection with zero IDs both take the else branch, so the
            // editor always has a data source.
            if (_crmTabControl.ActiveGridSelection != null && _crmTabControl.ActiveGridSelection.Ids.Length > 0)
            {
                base.PeltelorTabControl_ActiveGridSelectionChanged(sender, e);
            }
            else
            {
                Controller.Disable();
                EditViewVisable = true;
                this.EditerView.DataSource = new TrainingClass();
            }
        }
        protected override bool CanCreateButtion(string pCommandName)
        {
            // Only the exact, case-sensitive name "SaveAndNew" is refused; any other command is
            // decided by the base class.
            if (pCommandName.Equals("SaveAndNew"))
            {
                return false;
            }
            return base.CanCreateButtion(pCommandName);
        }

        public override string ProgramName
        {
            get { return "TrainingClassBrowse"; }
        }
    }
}
