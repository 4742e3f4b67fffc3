/*
 * A modal dialog edits the share rates of a survey's education rows. Setting SurveyBindingSource
 * fills the header controls from the Survey and gives the grid cloned rows. On OK, btnOK_Click
 * runs CheckData, which demands that the rates total exactly 1, then EndEdit puts the clones back
 * into the survey by position and the dialog closes with an OK result. Any exception is reported
 * through the shared exception service and the dialog stays open, while Cancel closes it without
 * touching the survey. The property needs to be set after construction and before OK is pressed.
 */
namespace Peltelor.HR.UI
{
    using Peltelor.HR.UI.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using Peltelor.Common;
    using Peltelor.Common.UI;
    using Peltelor.HR.DataEntities;
    using Peltelor.HR.Business;
    using Peltelor.Common.UI.Utils;

    /// <summary>
    /// 调查学历
    /// </summary>
    public class SurveyEducationEditerForm : System.Windows.Forms.Form
    {
        private IContainer components = null;
        private PeltelorTabControl peltelorTabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        /// <summary>
        /// 调查类型
        /// </summary>
        private HRPickList surveyTypeIdHRPickList;
        private SelectControl slcFiscalYear;
        private PeltelorCalcEdit clcUnitAmount;
        /// <summary>
        /// Rows reach the grid through devEducation, which wraps surveyEducationsBindingSource and
        /// adds an Education column looked up from each row's EducationId. colEducation shows that
        /// column read-only.
        /// </summary>
        private PeltelorEditGrid surveyEducationsPeltelorEditGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEducation;
        private GridColumn colSurveyEducationId;
        /// <summary>
        /// Rate is the only column that ReadOnly toggles, and it is the value that CheckData sums.
        /// </summary>
        private GridColumn colRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private SimpleButton btnOK;
        /// <summary>
        /// This button has no handler. Its Cancel result and its role as CancelButton close the
        /// dialog without calling EndEdit, so the survey keeps its original rows.
        /// </summary>
        private SimpleButton btnCanael;
        /// <summary>
        /// This starts out bound to SurveyEducations on surveyBindingSource. The
        /// SurveyBindingSource setter replaces its DataSource with a cloned collection, which
        /// CheckData and EndEdit then read.
        /// </summary>
        private BindingSource surveyEducationsBindingSource;
        private BindingSource surveyBindingSource;
        private ErrorProvider errorProvider;
        private GridColumn colEducation;
        private DataEntityListView devEducation;
        private DataEntityListView.Column Education;

        /// <summary>
        /// 明细
        /// </summary>
        public BindingSource SurveyBindingSource
        {
            get
            {
                return this.surveyBindingSource;
            }
            set
            {
                // The header controls were bound in InitializeComponent to the BindingSource that
                // existed then, so the three values below are copied into them by hand rather than
                // through those bindings.
                this.surveyBindingSource = value;

                // This assumes the new source's DataSource is a Survey instance. If it is not, the
                // cast yields null and the next line throws.
                Survey survey = surveyBindingSource.DataSource as Survey;
                slcFiscalYear.Value = survey.FiscalYearId;
                clcUnitAmount.Value = survey.UnitAmt;
                surveyTypeIdHRPickList.Value = survey.SurveyTypeId;
                
                // The grid edits a copy of the survey's collection; EndEdit copies it back on OK,
                // so Cancel leaves the survey as it was.
                SurveyEducationCollection copy = new SurveyEducationCollection();
                foreach (SurveyEducation se in survey.SurveyEducations)
                {
                    // Each row is cloned, so grid edits change only the copies. With three rows,
                    // the copy holds three new objects in the same order, and EndEdit relies on
                    // that order.
                    copy.Add((SurveyEducation)se.Clone());
                }
                this.surveyEducationsBindingSource.DataSource = copy;
            }
        }



        public bool ReadOnly
        {
            set
            {
                // True locks OK and rate editing, and false enables them.
                btnOK.Enabled = !value;
                this.colRate.OptionsColumn.AllowEdit = !value;
            }
        }

        /// <summary>
        /// InitializeComponent builds the controls that the SurveyBindingSource setter writes to,
        /// so that property can only be set after construction.
        /// </summary>
        public SurveyEducationEditerForm()
        {
            InitializeComponent();
          
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // CheckData throws on a bad total, so EndEdit, the OK result and Close are all
                // skipped. The dialog stays open and the message is shown by the catch below.
                this.CheckData();
                this.EndEdit();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // Exceptions from CheckData and from EndEdit both land here, so a failed OK never
                // sets the OK result.
                Peltelor.Common.Factory.GetService<IShowExceptionService>().ShowException(ex);
            }

        }

        private void EndEdit()
        {
            Survey survey = surveyBindingSource.DataSource as Survey;
            SurveyEducationCollection surveyEducations = this.surveyEducationsBindingSource.DataSource as SurveyEducationCollection;

            // Rows are copied back by position, so the grid's collection must hold at least as
            // many rows in the same order as survey.SurveyEducations. A shorter list throws here.
            for (int i = 0; i < survey.SurveyEducations.Count; i++)
            {
                // Each slot of the survey receives the edited clone object itself, not copied
                // values. Only the education rows are written back here, and the survey's header
                // fields are left as they were.
                survey.SurveyEducations[i] = surveyEducations[i];
            }
        }

        private void CheckData()
        {
            // Each failed check appends its resource text to this string.
            string error = string.Empty;

            SurveyEducationCollection surveyEducations = this.surveyEducationsBindingSource.DataSource as SurveyEducationCollection;

            decimal total = 0;
            // If SurveyBindingSource was never set, the cast above yields null and this foreach
            // throws, which btnOK_Click reports.
            foreach (SurveyEducation se in surveyEducations)
            {
                total += se.Rate;
            }

            // Rate is a decimal, so this is an exact test with no tolerance. For example, three
            // rows of 0.33 sum to 0.99 and are rejected, while 0.5, 0.3 and 0.2 pass. An empty
            // collection sums to zero and also fails.
            if (total != 1)
            {
                error += Resources.HR_SurveyRate;
            }

            // Messages are gathered into one string so that a single exception reports every
            // failed check.
            if (error != string.Empty)
            {
                throw new System.Exception(error);
            }
        }



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns both BindingSources and the ErrorProvider, because each was created
            // with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label typeLabel;
            System.Windows.Forms.Label labFiscalYear;
            System.Windows.Forms.Label labUnitAmount;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyEducationEditerForm));
            this.peltelorTabControl1 = new Peltelor.Common.UI.PeltelorTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.surveyEducationsPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.devEducation = new Peltelor.Common.UI.DataEntityListView();
            this.Education = new Peltelor.Common.UI.DataEntityListView.Column();
            this.surveyEducationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.surveyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewEducation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveyEducationId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colEducation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.surveyTypeIdHRPickList = new Peltelor.HR.UI.HRPickList();
            this.slcFiscalYear = new Peltelor.Common.UI.SelectControl();
            this.clcUnitAmount = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCanael = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            typeLabel = new System.Windows.Forms.Label();
            labFiscalYear = new System.Windows.Forms.Label();
            labUnitAmount = new System.Windows.Forms.Label();
            this.peltelorTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsPeltelorEditGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // typeLabel
            // 
            typeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(typeLabel, "typeLabel");
            typeLabel.Name = "typeLabel";
            // 
            // labFiscalYear
            // 
            labFiscalYear.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(labFiscalYear, "labFiscalYear");
            labFiscalYear.Name = "labFiscalYear";
            // 
            // labUnitAmount
            // 
            labUnitAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(labUnitAmount, "labUnitAmount");
            labUnitAmount.Name = "labUnitAmount";
            // 
            // peltelorTabControl1
            // 
            resources.ApplyResources(this.peltelorTabControl1, "peltelorTabControl1");
            this.peltelorTabControl1.CollectName = null;
            this.peltelorTabControl1.Controls.Add(this.tabPage1);
            this.peltelorTabControl1.Name = "peltelorTabControl1";
            this.peltelorTabControl1.SelectedIndex = 0;
            this.peltelorTabControl1.TypeKey = null;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.surveyEducationsPeltelorEditGrid);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // surveyEducationsPeltelorEditGrid
            // 
            resources.ApplyResources(this.surveyEducationsPeltelorEditGrid, "surveyEducationsPeltelorEditGrid");
            this.surveyEducationsPeltelorEditGrid.DataSource = this.devEducation;
            this.surveyEducationsPeltelorEditGrid.MainView = this.gridViewEducation;
            this.surveyEducationsPeltelorEditGrid.Name = "surveyEducationsPeltelorEditGrid";
            this.surveyEducationsPeltelorEditGrid.ReadOnly = false;
            this.surveyEducationsPeltelorEditGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit1});
            this.surveyEducationsPeltelorEditGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEducation});
            // 
            // devEducation
            // 
            this.devEducation.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.Education});
            this.devEducation.DataSource = this.surveyEducationsBindingSource;
            this.devEducation.SourceType = typeof(Peltelor.HR.DataEntities.SurveyEducation);
            this.Education.ColumnName = "Education";
            this.Education.RefTo = "ScName";
            this.Education.RefToTypeKey = "CodeInfo";
            this.Education.SourceRefIdColumn = "EducationId";
            // 
            // surveyEducationsBindingSource
            // 
            this.surveyEducationsBindingSource.DataMember = "SurveyEducations";
            this.surveyEducationsBindingSource.DataSource = this.surveyBindingSource;
            // 
            // surveyBindingSource
            // 
            this.surveyBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.Survey);
            // 
            // gridViewEducation
            // 
            this.gridViewEducation.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridViewEducation.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewEducation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveyEducationId,
            this.colRate,
            this.colEducation});
            this.gridViewEducation.GridControl = this.surveyEducationsPeltelorEditGrid;
            this.gridViewEducation.Name = "gridViewEducation";
            this.gridViewEducation.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewEducation.OptionsView.ShowGroupPanel = false;
            // 
            // colSurveyEducationId
            // 
            resources.ApplyResources(this.colSurveyEducationId, "colSurveyEducationId");
            this.colSurveyEducationId.FieldName = "SurveyEducationId";
            this.colSurveyEducationId.Name = "colSurveyEducationId";
            // 
            // colRate
            // 
            resources.ApplyResources(this.colRate, "colRate");
            this.colRate.ColumnEdit = this.repositoryItemCalcEdit1;
            this.colRate.FieldName = "Rate";
            this.colRate.Name = "colRate";
            // 
            // repositoryItemCalcEdit1
            // 
            resources.ApplyResources(this.repositoryItemCalcEdit1, "repositoryItemCalcEdit1");
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // colEducation
            // 
            resources.ApplyResources(this.colEducation, "colEducation");
            this.colEducation.FieldName = "Education";
            this.colEducation.Name = "colEducation";
            this.colEducation.OptionsColumn.AllowEdit = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(typeLabel);
            this.groupBox1.Controls.Add(this.surveyTypeIdHRPickList);
            this.groupBox1.Controls.Add(labFiscalYear);
            this.groupBox1.Controls.Add(labUnitAmount);
            this.groupBox1.Controls.Add(this.slcFiscalYear);
            this.groupBox1.Controls.Add(this.clcUnitAmount);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // surveyTypeIdHRPickList
            // 
            this.surveyTypeIdHRPickList.AutoDisplayText = true;
            this.surveyTypeIdHRPickList.BackColor = System.Drawing.SystemColors.Control;
            this.surveyTypeIdHRPickList.ControlDataSource = null;
            this.surveyTypeIdHRPickList.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "SurveyTypeId", true));
            this.surveyTypeIdHRPickList.KindName = "HRAnalyseObject";
            resources.ApplyResources(this.surveyTypeIdHRPickList, "surveyTypeIdHRPickList");
            this.surveyTypeIdHRPickList.Name = "surveyTypeIdHRPickList";
            // 
            // slcFiscalYear
            // 
            this.slcFiscalYear.AutoDisplayText = true;
            this.slcFiscalYear.BackColor = System.Drawing.SystemColors.Control;
            this.slcFiscalYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "FiscalYearId", true));
            resources.ApplyResources(this.slcFiscalYear, "slcFiscalYear");
            this.slcFiscalYear.Name = "slcFiscalYear";
            this.slcFiscalYear.ProgramName = null;
            this.slcFiscalYear.TypeKey = "FiscalYear";
            // 
            // clcUnitAmount
            // 
            this.clcUnitAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "UnitAmt", true));
            resources.ApplyResources(this.clcUnitAmount, "clcUnitAmount");
            this.clcUnitAmount.Name = "clcUnitAmount";
            this.clcUnitAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcUnitAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCanael
            // 
            resources.ApplyResources(this.btnCanael, "btnCanael");
            this.btnCanael.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCanael.Name = "btnCanael";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SurveyEducationEditerForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCanael;
            this.Controls.Add(this.btnCanael);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.peltelorTabControl1);
            this.MaximizeBox = false;
            this.Name = "SurveyEducationEditerForm";
            this.peltelorTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsPeltelorEditGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion
    }

}
