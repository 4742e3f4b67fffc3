/*
 * Edits one exam record attached to a training class. The exam editors bind to the view's
 * DataSource, and the class fields above them are shown but disabled. Choosing the type
 * "LastType_001" unlocks the score panel; any other non-empty type zeroes and locks it. EndEdit
 * validates first and throws a BusinessRuleException listing every problem, so nothing is
 * committed while a rule fails.
 */
using System;
using System.Text;
using Peltelor.HR.UI.Utils;
using Peltelor.Common.UI;
using Peltelor.HR.CommonUI;

namespace Peltelor.HR.UI
{
    public partial class TrainingClassExamEditerView : HRSingleEditerView
    {
        public TrainingClassExamEditerView()
            : base()
        {
            InitializeComponent();
            // The score panel starts locked until a type value unlocks it.
            this.paneScore.Enabled = false;
            this.hrpicType.ValueChanged += new EventHandler(hrpicType_ValueChanged);
        }

        void hrpicType_ValueChanged(object sender, EventArgs e)
        {
            // An empty type leaves the panel's current state unchanged.
            if (!string.IsNullOrEmpty(this.hrpicType.Value))
            {
                if (this.hrpicType.Value.Equals("LastType_001"))
                {
                    this.paneScore.Enabled = true;
                    this.txtPassScore.Enabled = true;
                }
                else
                {
                    this.txtPassScore.Enabled = false;
                    // Resets all three scores to "0" so a non-scored type never keeps old score
                    // values.
                    txtPassScore.Text = txtMinScore.Text = txtMaxScore.Text = "0";
                    this.paneScore.Enabled = false;
                }
            }            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Detaches the handler added in the constructor before the components are
                // disposed.
                hrpicType.ValueChanged -= new EventHandler(hrpicType_ValueChanged);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Methods

        protected override void OnDataSourceChanged(EventArgs e)
        {
            // Points the exam editors at the new record before the base class handles the change.
            this.examsBindingSource.DataSource = this.DataSource;
            base.OnDataSourceChanged(e);
            // Disabled on every data source change, so the training class fields stay read-only
            // here.
            this.grbMain.Enabled = false;            
        }

        protected override void OnReadonlyChanged(EventArgs e)
        {
            base.OnReadonlyChanged(e);
            // The pick lists are enabled or disabled to match the Readonly state.
            this.hrpicExamWayId.Enabled = !this.Readonly;
            this.hrpicType.Enabled = !this.Readonly;
        }

        public override void EndEdit()
        {
            // Validation throws before either EndEdit, so a failed check commits neither binding.
            CheckBeforeSave();
            base.EndEdit();
            this.examsBindingSource.EndEdit();
        }

        private void CheckBeforeSave()
        {
            this.errorProvider.Clear();
            StringBuilder sb = new StringBuilder();
            string txt;
            if (string.IsNullOrEmpty(this.hrpicExamWayId.Value))
            {
                txt = string.Format(Peltelor.HR.UI.Properties.Resources.Error_StringIsNullOrEmpty, this.lblExamWay.Text);
                this.errorProvider.SetError(this.hrpicExamWayId, txt);
                sb.AppendLine(txt);
            }
            if (string.IsNullOrEmpty(this.hrpicType.Value))
            {
                txt = string.Format(Peltelor.HR.UI.Properties.Resources.Error_StringIsNullOrEmpty, this.lblType.Text);
                this.errorProvider.SetError(this.hrpicType, txt);
                sb.AppendLine(txt);
            }
            // Runs even when the empty-type check above has failed, so Value may be null here.
            // The text boxes are parsed as decimals; an empty or non-numeric text breaks the
            // score rule below.
            if ("LastType_001".Equals(this.hrpicType.Value))
            {
                decimal minValue, maxValue, passValue;
                bool parsed = decimal.TryParse(this.txtMinScore.Text, out minValue) & decimal.TryParse(this.txtMaxScore.Text, out maxValue)
                    & decimal.TryParse(this.txtPassScore.Text, out passValue);
                // Requires 0 <= min <= pass <= max. For example, min 0, pass 60, max 100 passes,
                // while pass 60 with max 50 fails.
                if (!parsed || minValue < 0 || passValue < minValue || maxValue < passValue)
                {
                    sb.AppendLine(Peltelor.HR.UI.Properties.Resources.Error_Score);     
                } 
            }
            // All failed checks are gathered first, so one exception reports them together.
            if (sb.Length > 0)
            {
                throw new Peltelor.Common.BusinessRuleException(sb.ToString());
            }
        }

        #endregion
    }
}
