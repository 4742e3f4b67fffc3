/*
 * Edits the first SurveyPerson of a Survey and writes it back only when OK passes validation.
 * Assigning SurveyBindingSource fills the fiscal year, unit amount and survey type controls, then
 * binds the profile editors to the object that Clone returns for SurveyPersons[0]. btnOK_Click
 * runs CheckData and then EndEdit, which stores that object at index 0 before closing with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Peltelor.HR.UI.Properties;
using Peltelor.Common.UI;
using Peltelor.Common;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.UI
{
    public partial class SurveyPersonEditerForm : Form
    {
        public BindingSource SurveyBindingSource
        {
            get { return surveyBindingSource; }
            set
            {
                surveyBindingSource = value;
                // The assigned source must hold a Survey with at least one SurveyPerson, or the
                // lines below throw.
                Survey survey = surveyBindingSource.DataSource as Survey;
                // The designer bindings still point at the BindingSource created in
                // InitializeComponent, so these three values are copied into the controls
                // directly.
                slcFiscalYear.Value = survey.FiscalYearId;
                clcUnitAmount.Value = survey.UnitAmt;
                surveyTypeIdHRPickList.Value = survey.SurveyTypeId;
                // Until OK, the editors work on this object rather than on the list element.
                surveyPersonsBindingSource.DataSource = survey.SurveyPersons[0].Clone();
            }
        }

        public bool ReadOnly
        {
            set
            {
                // One flag locks or unlocks the five profile editors and OK together. Fiscal year,
                // survey type and unit amount are not affected.
                clcGenderRate.Enabled = clcAveAge.Enabled = clcAveScale.Enabled = clcManagerRate.Enabled = clcProduceRate.Enabled = btnOK.Enabled = !value;
            }
        }

        public SurveyPersonEditerForm()
        {
            InitializeComponent();
        }
    
        /// <summary>
        /// If a check or the write-back fails, the exception is shown and the form stays open with
        /// no result set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CheckData();
                // EndEdit runs only after CheckData returns without throwing, so a failed check
                // leaves the survey unchanged.
                EndEdit();

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        private void EndEdit()
        {
            Survey survey = surveyBindingSource.DataSource as Survey;
            survey.SurveyPersons[0] = surveyPersonsBindingSource.DataSource as SurveyPerson;
        }

        /// <summary>
        /// Clear removes marks left by an earlier attempt. Every failing rule adds its message, so
        /// one exception reports all problems at once.
        /// </summary>
        private void CheckData()
        {
            string allErrMsg = string.Empty;
            string msg = string.Empty;
            errorProvider.Clear();

            if (clcAveScale.Value < 0)
            {
                msg = string.Format(Resources.Error_value2, Resources.SurveyAveScale);
                errorProvider.SetError(clcAveScale, msg);
                allErrMsg += msg + "\n";
            }
            if (clcManagerRate.Value < 0 || clcManagerRate.Value > 1)
            {
                msg = string.Format(Resources.Error_ValueBetween1, Resources.SurveyManagerRate, "0", "1");
                errorProvider.SetError(clcManagerRate, msg);
                allErrMsg += msg + "\n";
            }
            if (clcProduceRate.Value < 0 || clcProduceRate.Value > 1)
            {
                msg = string.Format(Resources.Error_ValueBetween1, Resources.SurveyProduceRate, "0", "1");
                errorProvider.SetError(clcProduceRate, msg);
                allErrMsg += msg + "\n";
            }
            // No single field is marked for this rule. For example, 0.6 and 0.3 each pass their
            // own range check but fail here because they sum to 0.9.
            if ((clcManagerRate.Value + clcProduceRate.Value) != 1)
            {
                msg = string.Format(Resources.Error_ValueAdd, Resources.SurveyProduceRate, Resources.SurveyManagerRate, "1");
                allErrMsg += msg + "\n";
            }
            // Both bounds are inclusive, so 0 and 100 pass.
            if (clcAveAge.Value < 0 || clcAveAge.Value > 100)
            {
                msg = string.Format(Resources.Error_ValueBetween1, Resources.SurveyAveAge, "0", "100");
                errorProvider.SetError(clcAveAge, msg);
                allErrMsg += msg + "\n";
            }
            if (clcGenderRate.Value > 1 || clcGenderRate.Value < 0)
            {
                msg = string.Format(Resources.Error_ValueBetween1, Resources.SurveyGenderRate, "0", "1");
                errorProvider.SetError(clcGenderRate, msg);
                allErrMsg += msg + "\n";
            }
            if (allErrMsg != string.Empty)
                throw new Exception(allErrMsg);
        }
    }
}
