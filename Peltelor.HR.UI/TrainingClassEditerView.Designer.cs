using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Designer;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
namespace Peltelor.HR.UI
{
    partial class TrainingClassEditerView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingClassEditerView));
            System.Windows.Forms.Label trainingClassKindIdLabel;
            System.Windows.Forms.Label codeLabel;
            System.Windows.Forms.Label nameLabel;
            System.Windows.Forms.Label hourLabel;
            System.Windows.Forms.Label shortNameLabel;
            System.Windows.Forms.Label daysLabel;
            this.trainingClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.degExams = new Peltelor.Common.UI.PeltelorEditGrid();
            this.devTrainingClassExam = new Peltelor.Common.UI.DataEntityListView();
            this.TypeName = new Peltelor.Common.UI.DataEntityListView.Column();
            this.ExamWay = new Peltelor.Common.UI.DataEntityListView.Column();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExamWayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.examsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.brvTeacher = new Peltelor.Common.UI.PeltelorBrowseGridView();
            this.trainingClassKindIdSelectControl = new Peltelor.Common.UI.SelectControl();
            this.codePeltelorTextEdit = new Peltelor.Common.UI.PeltelorTextEdit();
            this.namePeltelorTextEdit = new Peltelor.Common.UI.PeltelorTextEdit();
            this.hourPeltelorTextEdit = new Peltelor.Common.UI.PeltelorTextEdit();
            this.shortNamePeltelorTextEdit = new Peltelor.Common.UI.PeltelorTextEdit();
            this.daysPeltelorTextEdit = new Peltelor.Common.UI.PeltelorTextEdit();
            this.remarkPeltelorMemoEdit = new Peltelor.Common.UI.PeltelorMemoEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            trainingClassKindIdLabel = new System.Windows.Forms.Label();
            codeLabel = new System.Windows.Forms.Label();
            nameLabel = new System.Windows.Forms.Label();
            hourLabel = new System.Windows.Forms.Label();
            shortNameLabel = new System.Windows.Forms.Label();
            daysLabel = new System.Windows.Forms.Label();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.DetailTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trainingClassBindingSource)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degExams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTrainingClassExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.examsBindingSource)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brvTeacher.DataGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codePeltelorTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namePeltelorTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourPeltelorTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortNamePeltelorTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysPeltelorTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkPeltelorMemoEdit.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.Controls.Add(this.groupBox2);
            this.GeneralTabPage.Controls.Add(this.groupBox1);
            this.GeneralTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // DetailTabControl
            // 
            this.DetailTabControl.Controls.Add(this.tabPage1);
            this.DetailTabControl.Controls.Add(this.tabPage2);
            // 
            // trainingClassKindIdLabel
            // 
            trainingClassKindIdLabel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(trainingClassKindIdLabel, "trainingClassKindIdLabel");
            trainingClassKindIdLabel.Name = "trainingClassKindIdLabel";
            // 
            // codeLabel
            // 
            resources.ApplyResources(codeLabel, "codeLabel");
            codeLabel.ForeColor = System.Drawing.Color.Red;
            codeLabel.Name = "codeLabel";
            // 
            // nameLabel
            // 
            nameLabel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // hourLabel
            // 
            resources.ApplyResources(hourLabel, "hourLabel");
            hourLabel.Name = "hourLabel";
            // 
            // shortNameLabel
            // 
            resources.ApplyResources(shortNameLabel, "shortNameLabel");
            shortNameLabel.Name = "shortNameLabel";
            // 
            // daysLabel
            // 
            resources.ApplyResources(daysLabel, "daysLabel");
            daysLabel.Name = "daysLabel";
            // 
            // trainingClassBindingSource
            // 
            this.trainingClassBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TrainingClass);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.degExams);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // degExams
            // 
            this.degExams.DataSource = this.devTrainingClassExam;
            resources.ApplyResources(this.degExams, "degExams");
            // 
            // 
            // 
            this.degExams.EmbeddedNavigator.Name = "";
            this.degExams.MainView = this.gridView1;
            this.degExams.Name = "degExams";
            this.degExams.ReadOnly = false;
            this.degExams.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // devTrainingClassExam
            // 
            this.devTrainingClassExam.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.TypeName,
            this.ExamWay});
            this.devTrainingClassExam.DataMember = "Exams";
            this.devTrainingClassExam.DataSource = this.trainingClassBindingSource;
            this.devTrainingClassExam.SourceType = typeof(DataEntities.TrainingClassExam);
            // 
            // TypeName
            // 
            this.TypeName.ColumnName = "TypeName";
            this.TypeName.RefTo = "ScName";
            this.TypeName.RefToTypeKey = "CodeInfo";
            this.TypeName.SourceRefIdColumn = "TypeId";
            // 
            // ExamWay
            // 
            this.ExamWay.ColumnName = "ExamWay";
            this.ExamWay.RefTo = "ScName";
            this.ExamWay.RefToTypeKey = "CodeInfo";
            this.ExamWay.SourceRefIdColumn = "ExamWayId";
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExamWayName,
            this.colTypeName,
            this.colMaxScore,
            this.colMinScore,
            this.colPassScore,
            this.colRemark});
            this.gridView1.GridControl = this.degExams;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colExamWayName
            // 
            resources.ApplyResources(this.colExamWayName, "colExamWayName");
            this.colExamWayName.FieldName = "ExamWay";
            this.colExamWayName.Name = "colExamWayName";
            // 
            // colTypeName
            // 
            resources.ApplyResources(this.colTypeName, "colTypeName");
            this.colTypeName.FieldName = "TypeName";
            this.colTypeName.Name = "colTypeName";
            // 
            // colMaxScore
            // 
            resources.ApplyResources(this.colMaxScore, "colMaxScore");
            this.colMaxScore.FieldName = "MaxScore";
            this.colMaxScore.Name = "colMaxScore";
            // 
            // colMinScore
            // 
            resources.ApplyResources(this.colMinScore, "colMinScore");
            this.colMinScore.FieldName = "MinScore";
            this.colMinScore.Name = "colMinScore";
            // 
            // colPassScore
            // 
            resources.ApplyResources(this.colPassScore, "colPassScore");
            this.colPassScore.FieldName = "PassScore";
            this.colPassScore.Name = "colPassScore";
            // 
            // colRemark
            // 
            resources.ApplyResources(this.colRemark, "colRemark");
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            // 
            // examsBindingSource
            // 
            this.examsBindingSource.DataMember = "Exams";
            this.examsBindingSource.DataSource = this.trainingClassBindingSource;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.brvTeacher);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // brvTeacher
            // 
            this.brvTeacher.CanDelete = false;
            this.brvTeacher.CanEdit = false;
            this.brvTeacher.CannAdd = false;
            this.brvTeacher.CultureInfo = new System.Globalization.CultureInfo("zh-CN");
            this.brvTeacher.DataGridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("brvTeacher.DataGridControl.Dock")));
            // 
            // 
            // 
            this.brvTeacher.DataGridControl.EmbeddedNavigator.Name = "";
            this.brvTeacher.DataGridControl.Location = ((System.Drawing.Point)(resources.GetObject("brvTeacher.DataGridControl.Location")));
            this.brvTeacher.DataGridControl.Name = "GridControl";
            this.brvTeacher.DataGridControl.Size = ((System.Drawing.Size)(resources.GetObject("brvTeacher.DataGridControl.Size")));
            this.brvTeacher.DataGridControl.TabIndex = ((int)(resources.GetObject("brvTeacher.DataGridControl.TabIndex")));
            this.brvTeacher.DataMember = "";
            this.brvTeacher.Dirty = false;
            resources.ApplyResources(this.brvTeacher, "brvTeacher");
            this.brvTeacher.IsMenuSee = true;
            this.brvTeacher.Name = "brvTeacher";
            this.brvTeacher.QueryName = "GetTeacherByIds";
            this.brvTeacher.ResourceManager = ((System.Resources.ResourceManager)(resources.GetObject("brvTeacher.ResourceManager")));
            this.brvTeacher.TypeKey = "TrainingTeacher";
            // 
            // trainingClassKindIdSelectControl
            // 
            this.trainingClassKindIdSelectControl.AutoDisplayText = true;
            this.trainingClassKindIdSelectControl.BackColor = System.Drawing.SystemColors.Control;
            this.trainingClassKindIdSelectControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.trainingClassBindingSource, "TrainingClassKindId", true));
            resources.ApplyResources(this.trainingClassKindIdSelectControl, "trainingClassKindIdSelectControl");
            this.trainingClassKindIdSelectControl.Name = "trainingClassKindIdSelectControl";
            this.trainingClassKindIdSelectControl.TypeKey = "TrainingClassKind";
            // 
            // codePeltelorTextEdit
            // 
            resources.ApplyResources(this.codePeltelorTextEdit, "codePeltelorTextEdit");
            this.codePeltelorTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.trainingClassBindingSource, "Code", true));
            this.codePeltelorTextEdit.Name = "codePeltelorTextEdit";
            this.codePeltelorTextEdit.Properties.MaxLength = 200;
            // 
            // namePeltelorTextEdit
            // 
            this.namePeltelorTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.trainingClassBindingSource, "Name", true));
            resources.ApplyResources(this.namePeltelorTextEdit, "namePeltelorTextEdit");
            this.namePeltelorTextEdit.Name = "namePeltelorTextEdit";
            this.namePeltelorTextEdit.Properties.MaxLength = 200;
            // 
            // hourPeltelorTextEdit
            // 
            this.hourPeltelorTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.trainingClassBindingSource, "Hour", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            resources.ApplyResources(this.hourPeltelorTextEdit, "hourPeltelorTextEdit");
            this.hourPeltelorTextEdit.Name = "hourPeltelorTextEdit";
            this.hourPeltelorTextEdit.Properties.MaxLength = 200;
            // 
            // shortNamePeltelorTextEdit
            // 
            resources.ApplyResources(this.shortNamePeltelorTextEdit, "shortNamePeltelorTextEdit");
            this.shortNamePeltelorTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.trainingClassBindingSource, "ShortName", true));
            this.shortNamePeltelorTextEdit.Name = "shortNamePeltelorTextEdit";
            this.shortNamePeltelorTextEdit.Properties.MaxLength = 200;
            // 
            // daysPeltelorTextEdit
            // 
            resources.ApplyResources(this.daysPeltelorTextEdit, "daysPeltelorTextEdit");
            this.daysPeltelorTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.trainingClassBindingSource, "Days", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            this.daysPeltelorTextEdit.Name = "daysPeltelorTextEdit";
            this.daysPeltelorTextEdit.Properties.MaxLength = 200;
            // 
            // remarkPeltelorMemoEdit
            // 
            resources.ApplyResources(this.remarkPeltelorMemoEdit, "remarkPeltelorMemoEdit");
            this.remarkPeltelorMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.trainingClassBindingSource, "Remark", true));
            this.remarkPeltelorMemoEdit.Name = "remarkPeltelorMemoEdit";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(trainingClassKindIdLabel);
            this.groupBox1.Controls.Add(this.trainingClassKindIdSelectControl);
            this.groupBox1.Controls.Add(this.codePeltelorTextEdit);
            this.groupBox1.Controls.Add(codeLabel);
            this.groupBox1.Controls.Add(daysLabel);
            this.groupBox1.Controls.Add(this.namePeltelorTextEdit);
            this.groupBox1.Controls.Add(this.daysPeltelorTextEdit);
            this.groupBox1.Controls.Add(nameLabel);
            this.groupBox1.Controls.Add(shortNameLabel);
            this.groupBox1.Controls.Add(this.hourPeltelorTextEdit);
            this.groupBox1.Controls.Add(this.shortNamePeltelorTextEdit);
            this.groupBox1.Controls.Add(hourLabel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.remarkPeltelorMemoEdit);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TrainingClassEditerView";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            this.DetailTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trainingClassBindingSource)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degExams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTrainingClassExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.examsBindingSource)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.brvTeacher.DataGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codePeltelorTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namePeltelorTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourPeltelorTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortNamePeltelorTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysPeltelorTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkPeltelorMemoEdit.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource trainingClassBindingSource;

        private System.Windows.Forms.TabPage tabPage1;

        private Peltelor.Common.UI.PeltelorEditGrid degExams;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        private Peltelor.Common.UI.DataEntityListView devTrainingClassExam;

        private Peltelor.Common.UI.DataEntityListView.Column TypeName;

        private Peltelor.Common.UI.DataEntityListView.Column ExamWay;

        private GridColumn colExamWayName;

        private GridColumn colTypeName;

        private GridColumn colMaxScore;

        private GridColumn colMinScore;

        private GridColumn colPassScore;

        private GridColumn colRemark;

        private System.Windows.Forms.TabPage tabPage2;

        private Peltelor.Common.UI.PeltelorBrowseGridView brvTeacher;

        private Peltelor.Common.UI.PeltelorTextEdit namePeltelorTextEdit;

        private Peltelor.Common.UI.PeltelorTextEdit codePeltelorTextEdit;
        private Peltelor.Common.UI.SelectControl trainingClassKindIdSelectControl;
        private Peltelor.Common.UI.PeltelorMemoEdit remarkPeltelorMemoEdit;
        private Peltelor.Common.UI.PeltelorTextEdit daysPeltelorTextEdit;
        private Peltelor.Common.UI.PeltelorTextEdit shortNamePeltelorTextEdit;
        private Peltelor.Common.UI.PeltelorTextEdit hourPeltelorTextEdit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.BindingSource examsBindingSource;
    }
}
