/*
 * Shows a browse list of survey records with a survey detail editor docked in the bottom panel,
 * and keeps that editor visible. The constructor configures and binds the tab control, then adds
 * the editor. Each selection change in the active grid first runs the base handling. It then
 * clears the editor's data when no row is selected. The window's caption is rebuilt from resources
 * on every read, and only a trailing "*" is taken from the base text.
 */
using System;

using System.Windows.Forms;
using Peltelor.Common.UI;
using Peltelor.Common.Business;
using Peltelor.Common;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    public class SurveyBrowseWindow : HRBrowseDocumentWindow
    {
        #region Constructor And Property
        public SurveyBrowseWindow()
        {
            this.Name = "SurveyBrowseWindow";
            // CollectName and TypeKey are set before DataBind runs further down. TypeKey reads
            // this class's override, so the tab control binds under "Survey".
            _crmTabControl.CollectName = "Browse";
            _crmTabControl.TypeKey = this.TypeKey;
            // The editor is created with this window as its owner and kept in the editView field,
            // which the selection handler below also uses.
            editView = new SurveyDetailEditerView(this);
            editView.MainTabControlCollapsed = true;
            this.editView.Dock = DockStyle.Fill;
            this.EditerView = editView;
            this._crmTabControl.DataBind();
            this.panBott.Controls.Add(editView);
            this.EditViewVisable = true;
        }

        /// <summary>
        /// Returning false for "SaveAndNew" keeps that command from getting a button. Every other
        /// command name is decided by the base rule.
        /// </summary>
        protected override bool CanCreateButtion(string pCommandName)
        {
            if (pCommandName.Equals("SaveAndNew"))
            {
                return false;
            }

            return base.CanCreateButtion(pCommandName);
        }


        #region IDocumentInfoProvider Members
        public override string HelpKey
        {
            get { return "Survey"; }
        }

        public override string TypeKey
        {
            get { return "Survey"; }
        }
        #endregion

        protected override void PeltelorTabControl_ActiveGridSelectionChanged(object sender, EventArgs e)
        {
            base.PeltelorTabControl_ActiveGridSelectionChanged(sender, e);
            // The base handler runs first, and the editor pane is made visible again after it.
            this.EditViewVisable = true;

            PeltelorTabPage dpage = this.TabControl.SelectedTab as PeltelorTabPage;
            // With no selection (SelectIds null or holding zero ids), the survey binding (and the
            // grids bound through it) and the education list are cleared, so the pane does not
            // keep showing the last record.
            if (dpage.BrowseGridView.SelectIds == null ||
                    dpage.BrowseGridView.SelectIds.Ids.Length < 1)
            {
                editView.surveyBindingSource.DataSource = null;
                // The list is cleared only when it holds at least one entry.
                if (editView.devSurveyEducation.Count > 0)
                {
                    editView.devSurveyEducation.Clear();
                }
            }
        }

        // 单据的标题
        public override string Text
        {
            get
            {
                // The stored base text matters only for whether it contains "*". The returned
                // caption is always the resource-built name.
                return ResetCaption(base.Text);
            }

            set
            {
                base.Text = value;
            }
        }


        /// <summary>
        /// 重定义标题
        /// </summary>
        private string ResetCaption(string pText)
        {
            if (pText.Contains("*"))
            {
                // BrowseViewDisplayName is used as the format string, with the survey analysis
                // name as its argument. For example, a base text of "Foo*" yields that formatted
                // name followed by "*".
                pText = string.Format(Properties.Resources.BrowseViewDisplayName, Properties.Resources.HR_AnalyseHRSurvey) + "*";
            }
            else
            {
                pText = string.Format(Properties.Resources.BrowseViewDisplayName, Properties.Resources.HR_AnalyseHRSurvey);
            }

            return pText;
        }
        #endregion

        public override string ProgramName
        {
            get
            {
                return "SurveyBrowse";
            }
        }
        /// <summary>
        /// This field is set once in the constructor and read by the grid selection handler.
        /// </summary>
        private SurveyDetailEditerView editView;
    }
}
