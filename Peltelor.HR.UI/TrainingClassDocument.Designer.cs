namespace Peltelor.HR.UI
{
    partial class TrainingClassDocument
    {
        private TrainingClassEditerView trainingClassEditerView1;
        public override string TypeKey
        {
            get
            {
                return "TrainingClass";
            }
        }

        public override string HelpKey
        {
            get
            {
                return "TrainingClass";
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trainingClassEditerView1 = new Peltelor.HR.UI.TrainingClassEditerView();
            this.SuspendLayout();
            this.trainingClassEditerView1.DataSource = null;
            this.trainingClassEditerView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trainingClassEditerView1.Name = "TrainingClassEditerView1";
            this.trainingClassEditerView1.Readonly = false;
            this.trainingClassEditerView1.TabIndex = 0;
            this.Controls.Add(this.trainingClassEditerView1);
            this.EditerView = this.trainingClassEditerView1;
            this.Name = "TrainingClassDocument";
            this.Controls.SetChildIndex(this.trainingClassEditerView1, 0);
            this.trainingClassEditerView1.ResumeLayout(false);
            this.Size = new System.Drawing.Size(442, 422);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
