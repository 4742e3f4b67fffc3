/*
 * Edits the first salary entry of a survey in a dialog. Setting SurveyBindingSource copies the
 * survey's fiscal year, unit amount and survey type into the header editors and binds the salary
 * editors to a clone of that entry, so edits stay off the survey until OK. OK checks that no
 * salary value is negative, writes the clone back into the survey's list and closes with
 * DialogResult.OK; a failed check shows the collected messages and leaves the form open.
 */
#region using

using System;

using System.Windows.Forms;

using Peltelor.Common;
using Peltelor.Common.Business;
using Peltelor.Common.UI;
using Peltelor.HR.DataEntities;

#endregion

namespace Peltelor.HR.UI
{
    public partial class SurveySalaryEditerForm : Form
    {
        /// <summary>
        /// Set this before showing the form: its DataSource must be a Survey whose SurveySalarys
        /// holds at least one entry, or the setter throws.
        /// </summary>
        public BindingSource SurveyBindingSource
        {
            set
            {
                surveyBindingSource = value;
                Survey surevy = surveyBindingSource.DataSource as Survey;
                this.slcFiscalYear.Value = surevy.FiscalYearId;
                this.clcUnitAmount.Value = surevy.UnitAmt;
                this.surveyTypeIdHRPickList.Value = surevy.SurveyTypeId;
                // Binds the salary editors to a copy of the first salary entry (EndEdit puts it
                // back on OK) rather than through the survey source.
                this.surveySalarysBindingSource.DataSource = surevy.SurveySalarys[0].Clone();
            }
            get
            {
                return this.surveyBindingSource;
            }
        }

        /// <summary>
        /// Only the four salary editors and OK are disabled; the header editors and Cancel stay as
        /// they are, so the dialog can still be closed.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
               this.clcAveRewardAmout.Enabled = this.clcAveReward.Enabled = 
                    this.clcManpowerCostRate.Enabled = this.clcRewardExtend.Enabled = !value;
               this.btnOK.Enabled = !value;
            }
        }

        public SurveySalaryEditerForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckData throws before EndEdit runs, so negative values never reach the survey,
                // and the shown exception leaves the dialog open for correction.
                this.CheckData();
                this.EndEdit();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Replaces element 0 of the list with the edited clone, so the survey holds the new object
        /// in place of its original entry.
        /// </summary>
        private void EndEdit()
        {
            Survey surevy = this.surveyBindingSource.DataSource as Survey;
            surevy.SurveySalarys[0] = this.surveySalarysBindingSource.DataSource as SurveySalary;

        }

        /// <summary>
        /// Each value is checked on its own so every negative one is reported together; zero
        /// passes. Clearing first removes icons left from an earlier attempt. With AveReward at -1
        /// and RewardExtend at -5, the message has two lines and focus ends on clcRewardExtend, the
        /// last failing editor.
        /// </summary>
        private void CheckData()
        {
            string message = string.Empty;
            string err = string.Empty;
            this.errorProvider.Clear();
            if (this.clcAveRewardAmout.Value < 0)
            {
                err = string.Format(Properties.Resources.Error_value2, Properties.Resources.SurveyAveRewardAmout);
                this.errorProvider.SetError(this.clcAveRewardAmout, err);
                this.clcAveRewardAmout.Focus();
                message += err + "\n";
            }

            if (this.clcAveReward.Value < 0)
            {
                err = string.Format(Properties.Resources.Error_value2, Properties.Resources.SurveyAveReward);
                this.errorProvider.SetError(this.clcAveReward, err);
                this.clcAveReward.Focus();
                message += err + "\n";
            }

            if (this.clcManpowerCostRate.Value < 0)
            {
                err = string.Format(Properties.Resources.Error_value2, Properties.Resources.SurveyManpowerCostRate);
                this.errorProvider.SetError(this.clcManpowerCostRate, err);
                this.clcManpowerCostRate.Focus();
                message += err + "\n";
            }

            if (this.clcRewardExtend.Value < 0)
            {
                err = string.Format(Properties.Resources.Error_value2, Properties.Resources.SurveyRewardExtend);
                this.errorProvider.SetError(this.clcRewardExtend, err);
                this.clcRewardExtend.Focus();
                message += err;
            }
            if (message != string.Empty)
                throw new Exception(message);
        }
    }
}
