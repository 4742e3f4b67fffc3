namespace Peltelor.HR.UI
{
    partial class TrainingClassDetailUI
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingClassDetailUI));
            this.tabClassDetail = new Peltelor.Common.UI.PeltelorTabControl();
            this.tapDetail = new System.Windows.Forms.TabPage();
            this.degExam = new Peltelor.Common.UI.PeltelorEditGrid();
            this.devTrainingClassExam = new Peltelor.Common.UI.DataEntityListView();
            this.ExamWay = new Peltelor.Common.UI.DataEntityListView.Column();
            this.TypeName = new Peltelor.Common.UI.DataEntityListView.Column();
            this._trainingClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExamWayName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxScore2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinScore2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassScore2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tapTeacher = new System.Windows.Forms.TabPage();
            this.brvTeacher = new Peltelor.Common.UI.PeltelorBrowseGridView();
            this.tpgCompulsory = new System.Windows.Forms.TabPage();
            this.peltelorEditGridCompulsory = new Peltelor.Common.UI.PeltelorEditGrid();
            this.grvCompulsory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCnName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorporation1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducation1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsLearn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgElective = new System.Windows.Forms.TabPage();
            this.peltelorEditGridElective = new Peltelor.Common.UI.PeltelorEditGrid();
            this.grvElective = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorporation2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducation2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsLearn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgSelfEducated = new System.Windows.Forms.TabPage();
            this.peltelorEditGridSelfEducated = new Peltelor.Common.UI.PeltelorEditGrid();
            this.grvSelfEducated = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorporation3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducation3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsLearn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgAll = new System.Windows.Forms.TabPage();
            this.peltelorEditGridAll = new Peltelor.Common.UI.PeltelorEditGrid();
            this.grvAll = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClassType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorporation4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducation4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsLearn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.tabClassDetail.SuspendLayout();
            this.tapDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTrainingClassExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trainingClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tapTeacher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brvTeacher.DataGridControl)).BeginInit();
            this.tpgCompulsory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridCompulsory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCompulsory)).BeginInit();
            this.tpgElective.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridElective)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvElective)).BeginInit();
            this.tpgSelfEducated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridSelfEducated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSelfEducated)).BeginInit();
            this.tpgAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            // 
            // splitContainer.Panel1
            // 
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2Collapsed = true;
            // 
            // MainTabControl
            // 
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            // 
            // GeneralTabPage
            // 
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            // 
            // DetailTabControl
            // 
            resources.ApplyResources(this.DetailTabControl, "DetailTabControl");
            // 
            // tabClassDetail
            // 
            resources.ApplyResources(this.tabClassDetail, "tabClassDetail");
            this.tabClassDetail.CollectName = null;
            this.tabClassDetail.Controls.Add(this.tapDetail);
            this.tabClassDetail.Controls.Add(this.tapTeacher);
            this.tabClassDetail.Controls.Add(this.tpgCompulsory);
            this.tabClassDetail.Controls.Add(this.tpgElective);
            this.tabClassDetail.Controls.Add(this.tpgSelfEducated);
            this.tabClassDetail.Controls.Add(this.tpgAll);
            this.tabClassDetail.Name = "tabClassDetail";
            this.tabClassDetail.SelectedIndex = 0;
            this.tabClassDetail.TypeKey = null;
            // 
            // tapDetail
            // 
            resources.ApplyResources(this.tapDetail, "tapDetail");
            this.tapDetail.Controls.Add(this.degExam);
            this.tapDetail.Name = "tapDetail";
            this.tapDetail.UseVisualStyleBackColor = true;
            // 
            // degExam
            // 
            resources.ApplyResources(this.degExam, "degExam");
            this.degExam.DataSource = this.devTrainingClassExam;
            // 
            // degExam.EmbeddedNavigator
            // 
            this.degExam.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("degExam.EmbeddedNavigator.Anchor")));
            this.degExam.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("degExam.EmbeddedNavigator.BackgroundImageLayout")));
            this.degExam.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("degExam.EmbeddedNavigator.ImeMode")));
            this.degExam.EmbeddedNavigator.Name = "";
            this.degExam.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("degExam.EmbeddedNavigator.TextLocation")));
            this.degExam.EmbeddedNavigator.ToolTip = resources.GetString("degExam.EmbeddedNavigator.ToolTip");
            this.degExam.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("degExam.EmbeddedNavigator.ToolTipIconType")));
            this.degExam.EmbeddedNavigator.ToolTipTitle = resources.GetString("degExam.EmbeddedNavigator.ToolTipTitle");
            this.degExam.MainView = this.gridView1;
            this.degExam.Name = "degExam";
            this.degExam.ReadOnly = false;
            this.degExam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // devTrainingClassExam
            // 
            this.devTrainingClassExam.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.ExamWay,
            this.TypeName});
            this.devTrainingClassExam.DataMember = "Exams";
            this.devTrainingClassExam.DataSource = this._trainingClassBindingSource;
            this.devTrainingClassExam.SourceType = typeof(Peltelor.HR.DataEntities.TrainingClassExam);
            // 
            // ExamWay
            // 
            this.ExamWay.ColumnName = "ExamWay";
            this.ExamWay.RefTo = "ScName";
            this.ExamWay.RefToTypeKey = "CodeInfo";
            this.ExamWay.SourceRefIdColumn = "ExamWayId";
            // 
            // TypeName
            // 
            this.TypeName.ColumnName = "TypeName";
            this.TypeName.RefTo = "ScName";
            this.TypeName.RefToTypeKey = "CodeInfo";
            this.TypeName.SourceRefIdColumn = "TypeId";
            // 
            // _trainingClassBindingSource
            // 
            this._trainingClassBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TrainingClass);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExamWayName1,
            this.colTypeName1,
            this.colMaxScore2,
            this.colMinScore2,
            this.colPassScore2,
            this.colRemark1});
            this.gridView1.GridControl = this.degExam;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colExamWayName1
            // 
            resources.ApplyResources(this.colExamWayName1, "colExamWayName1");
            this.colExamWayName1.FieldName = "ExamWay";
            this.colExamWayName1.Name = "colExamWayName1";
            // 
            // colTypeName1
            // 
            resources.ApplyResources(this.colTypeName1, "colTypeName1");
            this.colTypeName1.FieldName = "TypeName";
            this.colTypeName1.Name = "colTypeName1";
            // 
            // colMaxScore2
            // 
            resources.ApplyResources(this.colMaxScore2, "colMaxScore2");
            this.colMaxScore2.FieldName = "MaxScore";
            this.colMaxScore2.Name = "colMaxScore2";
            // 
            // colMinScore2
            // 
            resources.ApplyResources(this.colMinScore2, "colMinScore2");
            this.colMinScore2.FieldName = "MinScore";
            this.colMinScore2.Name = "colMinScore2";
            // 
            // colPassScore2
            // 
            resources.ApplyResources(this.colPassScore2, "colPassScore2");
            this.colPassScore2.FieldName = "PassScore";
            this.colPassScore2.Name = "colPassScore2";
            // 
            // colRemark1
            // 
            resources.ApplyResources(this.colRemark1, "colRemark1");
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            // 
            // tapTeacher
            // 
            resources.ApplyResources(this.tapTeacher, "tapTeacher");
            this.tapTeacher.Controls.Add(this.brvTeacher);
            this.tapTeacher.Name = "tapTeacher";
            this.tapTeacher.UseVisualStyleBackColor = true;
            // 
            // brvTeacher
            // 
            resources.ApplyResources(this.brvTeacher, "brvTeacher");
            this.brvTeacher.CanDelete = false;
            this.brvTeacher.CanEdit = false;
            this.brvTeacher.CannAdd = false;
            this.brvTeacher.CultureInfo = new System.Globalization.CultureInfo("zh-CN");
            // 
            // brvTeacher.DataGridControl
            // 
            this.brvTeacher.DataGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("brvTeacher.DataGridControl.Anchor")));
            this.brvTeacher.DataGridControl.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("brvTeacher.DataGridControl.BackgroundImageLayout")));
            this.brvTeacher.DataGridControl.DataMember = resources.GetString("brvTeacher.DataGridControl.DataMember");
            this.brvTeacher.DataGridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("brvTeacher.DataGridControl.Dock")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.Anchor")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.ImeMode")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.Name = "";
            this.brvTeacher.DataGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.TextLocation")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ToolTip = resources.GetString("brvTeacher.DataGridControl.EmbeddedNavigator.ToolTip");
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipTitle");
            this.brvTeacher.DataGridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("brvTeacher.DataGridControl.ImeMode")));
            this.brvTeacher.DataGridControl.Location = ((System.Drawing.Point)(resources.GetObject("brvTeacher.DataGridControl.Location")));
            this.brvTeacher.DataGridControl.Name = "GridControl";
            this.brvTeacher.DataGridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("brvTeacher.DataGridControl.RightToLeft")));
            this.brvTeacher.DataGridControl.Size = ((System.Drawing.Size)(resources.GetObject("brvTeacher.DataGridControl.Size")));
            this.brvTeacher.DataGridControl.TabIndex = ((int)(resources.GetObject("brvTeacher.DataGridControl.TabIndex")));
            this.brvTeacher.DataMember = "";
            this.brvTeacher.Dirty = false;
            this.brvTeacher.EnabledCustomQuery = true;
            this.brvTeacher.IsMenuSee = true;
            this.brvTeacher.Name = "brvTeacher";
            this.brvTeacher.QueryName = "GetTeacherByIds";
            this.brvTeacher.ResourceManager = ((System.Resources.ResourceManager)(resources.GetObject("brvTeacher.ResourceManager")));
            this.brvTeacher.TypeKey = "TrainingTeacher";
            // 
            // tpgCompulsory
            // 
            resources.ApplyResources(this.tpgCompulsory, "tpgCompulsory");
            this.tpgCompulsory.Controls.Add(this.peltelorEditGridCompulsory);
            this.tpgCompulsory.Name = "tpgCompulsory";
            this.tpgCompulsory.UseVisualStyleBackColor = true;
            // 
            // peltelorEditGridCompulsory
            // 
            resources.ApplyResources(this.peltelorEditGridCompulsory, "peltelorEditGridCompulsory");
            // 
            // peltelorEditGridCompulsory.EmbeddedNavigator
            // 
            this.peltelorEditGridCompulsory.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("peltelorEditGridCompulsory.EmbeddedNavigator.Anchor")));
            this.peltelorEditGridCompulsory.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("peltelorEditGridCompulsory.EmbeddedNavigator.BackgroundImageLayout")));
            this.peltelorEditGridCompulsory.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("peltelorEditGridCompulsory.EmbeddedNavigator.ImeMode")));
            this.peltelorEditGridCompulsory.EmbeddedNavigator.Name = "";
            this.peltelorEditGridCompulsory.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("peltelorEditGridCompulsory.EmbeddedNavigator.TextLocation")));
            this.peltelorEditGridCompulsory.EmbeddedNavigator.ToolTip = resources.GetString("peltelorEditGridCompulsory.EmbeddedNavigator.ToolTip");
            this.peltelorEditGridCompulsory.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("peltelorEditGridCompulsory.EmbeddedNavigator.ToolTipIconType")));
            this.peltelorEditGridCompulsory.EmbeddedNavigator.ToolTipTitle = resources.GetString("peltelorEditGridCompulsory.EmbeddedNavigator.ToolTipTitle");
            this.peltelorEditGridCompulsory.MainView = this.grvCompulsory;
            this.peltelorEditGridCompulsory.Name = "peltelorEditGridCompulsory";
            this.peltelorEditGridCompulsory.ReadOnly = false;
            this.peltelorEditGridCompulsory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvCompulsory});
            // 
            // grvCompulsory
            // 
            this.grvCompulsory.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.grvCompulsory.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grvCompulsory, "grvCompulsory");
            this.grvCompulsory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode1,
            this.colCnName1,
            this.colCorporation1,
            this.colDepartment1,
            this.colJob1,
            this.colGender1,
            this.colEducation1,
            this.colDate1,
            this.colIsLearn1});
            this.grvCompulsory.GridControl = this.peltelorEditGridCompulsory;
            this.grvCompulsory.Name = "grvCompulsory";
            this.grvCompulsory.OptionsBehavior.Editable = false;
            this.grvCompulsory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvCompulsory.OptionsView.ColumnAutoWidth = false;
            this.grvCompulsory.OptionsView.EnableAppearanceEvenRow = true;
            this.grvCompulsory.OptionsView.ShowGroupPanel = false;
            // 
            // colCode1
            // 
            resources.ApplyResources(this.colCode1, "colCode1");
            this.colCode1.FieldName = "Code";
            this.colCode1.Name = "colCode1";
            // 
            // colCnName1
            // 
            resources.ApplyResources(this.colCnName1, "colCnName1");
            this.colCnName1.FieldName = "CnName";
            this.colCnName1.Name = "colCnName1";
            // 
            // colCorporation1
            // 
            resources.ApplyResources(this.colCorporation1, "colCorporation1");
            this.colCorporation1.FieldName = "Name";
            this.colCorporation1.Name = "colCorporation1";
            // 
            // colDepartment1
            // 
            resources.ApplyResources(this.colDepartment1, "colDepartment1");
            this.colDepartment1.FieldName = "Name1";
            this.colDepartment1.Name = "colDepartment1";
            // 
            // colJob1
            // 
            resources.ApplyResources(this.colJob1, "colJob1");
            this.colJob1.FieldName = "Name2";
            this.colJob1.Name = "colJob1";
            // 
            // colGender1
            // 
            resources.ApplyResources(this.colGender1, "colGender1");
            this.colGender1.FieldName = "ScName";
            this.colGender1.Name = "colGender1";
            // 
            // colEducation1
            // 
            resources.ApplyResources(this.colEducation1, "colEducation1");
            this.colEducation1.FieldName = "ScName1";
            this.colEducation1.Name = "colEducation1";
            // 
            // colDate1
            // 
            resources.ApplyResources(this.colDate1, "colDate1");
            this.colDate1.FieldName = "Date";
            this.colDate1.Name = "colDate1";
            // 
            // colIsLearn1
            // 
            resources.ApplyResources(this.colIsLearn1, "colIsLearn1");
            this.colIsLearn1.FieldName = "IsLearn";
            this.colIsLearn1.Name = "colIsLearn1";
            // 
            // tpgElective
            // 
            resources.ApplyResources(this.tpgElective, "tpgElective");
            this.tpgElective.Controls.Add(this.peltelorEditGridElective);
            this.tpgElective.Name = "tpgElective";
            this.tpgElective.UseVisualStyleBackColor = true;
            // 
            // peltelorEditGridElective
            // 
            resources.ApplyResources(this.peltelorEditGridElective, "peltelorEditGridElective");
            // 
            // peltelorEditGridElective.EmbeddedNavigator
            // 
            this.peltelorEditGridElective.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("peltelorEditGridElective.EmbeddedNavigator.Anchor")));
            this.peltelorEditGridElective.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("peltelorEditGridElective.EmbeddedNavigator.BackgroundImageLayout")));
            this.peltelorEditGridElective.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("peltelorEditGridElective.EmbeddedNavigator.ImeMode")));
            this.peltelorEditGridElective.EmbeddedNavigator.Name = "";
            this.peltelorEditGridElective.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("peltelorEditGridElective.EmbeddedNavigator.TextLocation")));
            this.peltelorEditGridElective.EmbeddedNavigator.ToolTip = resources.GetString("peltelorEditGridElective.EmbeddedNavigator.ToolTip");
            this.peltelorEditGridElective.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("peltelorEditGridElective.EmbeddedNavigator.ToolTipIconType")));
            this.peltelorEditGridElective.EmbeddedNavigator.ToolTipTitle = resources.GetString("peltelorEditGridElective.EmbeddedNavigator.ToolTipTitle");
            this.peltelorEditGridElective.MainView = this.grvElective;
            this.peltelorEditGridElective.Name = "peltelorEditGridElective";
            this.peltelorEditGridElective.ReadOnly = false;
            this.peltelorEditGridElective.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvElective});
            // 
            // grvElective
            // 
            this.grvElective.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.grvElective.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grvElective, "grvElective");
            this.grvElective.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode2,
            this.colName2,
            this.colCorporation2,
            this.colDepartment2,
            this.colJob2,
            this.colGender2,
            this.colEducation2,
            this.colDate2,
            this.colIsLearn2});
            this.grvElective.GridControl = this.peltelorEditGridElective;
            this.grvElective.Name = "grvElective";
            this.grvElective.OptionsBehavior.Editable = false;
            this.grvElective.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvElective.OptionsView.ColumnAutoWidth = false;
            this.grvElective.OptionsView.EnableAppearanceEvenRow = true;
            this.grvElective.OptionsView.ShowGroupPanel = false;
            // 
            // colCode2
            // 
            resources.ApplyResources(this.colCode2, "colCode2");
            this.colCode2.FieldName = "Code";
            this.colCode2.Name = "colCode2";
            // 
            // colName2
            // 
            resources.ApplyResources(this.colName2, "colName2");
            this.colName2.FieldName = "CnName";
            this.colName2.Name = "colName2";
            // 
            // colCorporation2
            // 
            resources.ApplyResources(this.colCorporation2, "colCorporation2");
            this.colCorporation2.FieldName = "Name";
            this.colCorporation2.Name = "colCorporation2";
            // 
            // colDepartment2
            // 
            resources.ApplyResources(this.colDepartment2, "colDepartment2");
            this.colDepartment2.FieldName = "Name1";
            this.colDepartment2.Name = "colDepartment2";
            // 
            // colJob2
            // 
            resources.ApplyResources(this.colJob2, "colJob2");
            this.colJob2.FieldName = "Name2";
            this.colJob2.Name = "colJob2";
            // 
            // colGender2
            // 
            resources.ApplyResources(this.colGender2, "colGender2");
            this.colGender2.FieldName = "ScName";
            this.colGender2.Name = "colGender2";
            // 
            // colEducation2
            // 
            resources.ApplyResources(this.colEducation2, "colEducation2");
            this.colEducation2.FieldName = "ScName1";
            this.colEducation2.Name = "colEducation2";
            // 
            // colDate2
            // 
            resources.ApplyResources(this.colDate2, "colDate2");
            this.colDate2.FieldName = "Date";
            this.colDate2.Name = "colDate2";
            // 
            // colIsLearn2
            // 
            resources.ApplyResources(this.colIsLearn2, "colIsLearn2");
            this.colIsLearn2.FieldName = "IsLearn";
            this.colIsLearn2.Name = "colIsLearn2";
            // 
            // tpgSelfEducated
            // 
            resources.ApplyResources(this.tpgSelfEducated, "tpgSelfEducated");
            this.tpgSelfEducated.Controls.Add(this.peltelorEditGridSelfEducated);
            this.tpgSelfEducated.Name = "tpgSelfEducated";
            this.tpgSelfEducated.UseVisualStyleBackColor = true;
            // 
            // peltelorEditGridSelfEducated
            // 
            resources.ApplyResources(this.peltelorEditGridSelfEducated, "peltelorEditGridSelfEducated");
            // 
            // peltelorEditGridSelfEducated.EmbeddedNavigator
            // 
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("peltelorEditGridSelfEducated.EmbeddedNavigator.Anchor")));
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("peltelorEditGridSelfEducated.EmbeddedNavigator.BackgroundImageLayout")));
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("peltelorEditGridSelfEducated.EmbeddedNavigator.ImeMode")));
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.Name = "";
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("peltelorEditGridSelfEducated.EmbeddedNavigator.TextLocation")));
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.ToolTip = resources.GetString("peltelorEditGridSelfEducated.EmbeddedNavigator.ToolTip");
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("peltelorEditGridSelfEducated.EmbeddedNavigator.ToolTipIconType")));
            this.peltelorEditGridSelfEducated.EmbeddedNavigator.ToolTipTitle = resources.GetString("peltelorEditGridSelfEducated.EmbeddedNavigator.ToolTipTitle");
            this.peltelorEditGridSelfEducated.MainView = this.grvSelfEducated;
            this.peltelorEditGridSelfEducated.Name = "peltelorEditGridSelfEducated";
            this.peltelorEditGridSelfEducated.ReadOnly = false;
            this.peltelorEditGridSelfEducated.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSelfEducated});
            // 
            // grvSelfEducated
            // 
            this.grvSelfEducated.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.grvSelfEducated.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grvSelfEducated, "grvSelfEducated");
            this.grvSelfEducated.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode3,
            this.colName3,
            this.colCorporation3,
            this.colDepartment3,
            this.colJob3,
            this.colGender3,
            this.colEducation3,
            this.colDate3,
            this.colIsLearn3});
            this.grvSelfEducated.GridControl = this.peltelorEditGridSelfEducated;
            this.grvSelfEducated.Name = "grvSelfEducated";
            this.grvSelfEducated.OptionsBehavior.Editable = false;
            this.grvSelfEducated.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvSelfEducated.OptionsView.ColumnAutoWidth = false;
            this.grvSelfEducated.OptionsView.EnableAppearanceEvenRow = true;
            this.grvSelfEducated.OptionsView.ShowGroupPanel = false;
            // 
            // colCode3
            // 
            resources.ApplyResources(this.colCode3, "colCode3");
            this.colCode3.FieldName = "Code";
            this.colCode3.Name = "colCode3";
            // 
            // colName3
            // 
            resources.ApplyResources(this.colName3, "colName3");
            this.colName3.FieldName = "CnName";
            this.colName3.Name = "colName3";
            // 
            // colCorporation3
            // 
            resources.ApplyResources(this.colCorporation3, "colCorporation3");
            this.colCorporation3.FieldName = "Name";
            this.colCorporation3.Name = "colCorporation3";
            // 
            // colDepartment3
            // 
            resources.ApplyResources(this.colDepartment3, "colDepartment3");
            this.colDepartment3.FieldName = "Name1";
            this.colDepartment3.Name = "colDepartment3";
            // 
            // colJob3
            // 
            resources.ApplyResources(this.colJob3, "colJob3");
            this.colJob3.FieldName = "Name2";
            this.colJob3.Name = "colJob3";
            // 
            // colGender3
            // 
            resources.ApplyResources(this.colGender3, "colGender3");
            this.colGender3.FieldName = "ScName";
            this.colGender3.Name = "colGender3";
            // 
            // colEducation3
            // 
            resources.ApplyResources(this.colEducation3, "colEducation3");
            this.colEducation3.FieldName = "ScName1";
            this.colEducation3.Name = "colEducation3";
            // 
            // colDate3
            // 
            resources.ApplyResources(this.colDate3, "colDate3");
            this.colDate3.FieldName = "Date";
            this.colDate3.Name = "colDate3";
            // 
            // colIsLearn3
            // 
            resources.ApplyResources(this.colIsLearn3, "colIsLearn3");
            this.colIsLearn3.FieldName = "IsLearn";
            this.colIsLearn3.Name = "colIsLearn3";
            // 
            // tpgAll
            // 
            resources.ApplyResources(this.tpgAll, "tpgAll");
            this.tpgAll.Controls.Add(this.peltelorEditGridAll);
            this.tpgAll.Name = "tpgAll";
            this.tpgAll.UseVisualStyleBackColor = true;
            // 
            // peltelorEditGridAll
            // 
            resources.ApplyResources(this.peltelorEditGridAll, "peltelorEditGridAll");
            // 
            // peltelorEditGridAll.EmbeddedNavigator
            // 
            this.peltelorEditGridAll.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("peltelorEditGridAll.EmbeddedNavigator.Anchor")));
            this.peltelorEditGridAll.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("peltelorEditGridAll.EmbeddedNavigator.BackgroundImageLayout")));
            this.peltelorEditGridAll.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("peltelorEditGridAll.EmbeddedNavigator.ImeMode")));
            this.peltelorEditGridAll.EmbeddedNavigator.Name = "";
            this.peltelorEditGridAll.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("peltelorEditGridAll.EmbeddedNavigator.TextLocation")));
            this.peltelorEditGridAll.EmbeddedNavigator.ToolTip = resources.GetString("peltelorEditGridAll.EmbeddedNavigator.ToolTip");
            this.peltelorEditGridAll.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("peltelorEditGridAll.EmbeddedNavigator.ToolTipIconType")));
            this.peltelorEditGridAll.EmbeddedNavigator.ToolTipTitle = resources.GetString("peltelorEditGridAll.EmbeddedNavigator.ToolTipTitle");
            this.peltelorEditGridAll.MainView = this.grvAll;
            this.peltelorEditGridAll.Name = "peltelorEditGridAll";
            this.peltelorEditGridAll.ReadOnly = false;
            this.peltelorEditGridAll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvAll});
            // 
            // grvAll
            // 
            this.grvAll.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.grvAll.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grvAll, "grvAll");
            this.grvAll.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClassType,
            this.colCode4,
            this.colName,
            this.colCorporation4,
            this.colDepartment,
            this.colJob4,
            this.colGender4,
            this.colEducation4,
            this.colDate4,
            this.colIsLearn4});
            this.grvAll.GridControl = this.peltelorEditGridAll;
            this.grvAll.Name = "grvAll";
            this.grvAll.OptionsBehavior.Editable = false;
            this.grvAll.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvAll.OptionsView.ColumnAutoWidth = false;
            this.grvAll.OptionsView.EnableAppearanceEvenRow = true;
            this.grvAll.OptionsView.ShowGroupPanel = false;
            // 
            // colClassType
            // 
            resources.ApplyResources(this.colClassType, "colClassType");
            this.colClassType.FieldName = "ScName";
            this.colClassType.Name = "colClassType";
            // 
            // colCode4
            // 
            resources.ApplyResources(this.colCode4, "colCode4");
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "CnName";
            this.colName.Name = "colName";
            // 
            // colCorporation4
            // 
            resources.ApplyResources(this.colCorporation4, "colCorporation4");
            this.colCorporation4.FieldName = "Name";
            this.colCorporation4.Name = "colCorporation4";
            // 
            // colDepartment
            // 
            resources.ApplyResources(this.colDepartment, "colDepartment");
            this.colDepartment.FieldName = "Name1";
            this.colDepartment.Name = "colDepartment";
            // 
            // colJob4
            // 
            resources.ApplyResources(this.colJob4, "colJob4");
            this.colJob4.FieldName = "Name2";
            this.colJob4.Name = "colJob4";
            // 
            // colGender4
            // 
            resources.ApplyResources(this.colGender4, "colGender4");
            this.colGender4.FieldName = "ScName1";
            this.colGender4.Name = "colGender4";
            // 
            // colEducation4
            // 
            resources.ApplyResources(this.colEducation4, "colEducation4");
            this.colEducation4.FieldName = "ScName2";
            this.colEducation4.Name = "colEducation4";
            // 
            // colDate4
            // 
            resources.ApplyResources(this.colDate4, "colDate4");
            this.colDate4.FieldName = "Date";
            this.colDate4.Name = "colDate4";
            // 
            // colIsLearn4
            // 
            resources.ApplyResources(this.colIsLearn4, "colIsLearn4");
            this.colIsLearn4.FieldName = "IsLearn";
            this.colIsLearn4.Name = "colIsLearn4";
            // 
            // gridView2
            // 
            resources.ApplyResources(this.gridView2, "gridView2");
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // TrainingClassDetailUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabClassDetail);
            this.DetailTabControlCollapsed = true;
            this.Name = "TrainingClassDetailUI";
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.Controls.SetChildIndex(this.tabClassDetail, 0);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.tabClassDetail.ResumeLayout(false);
            this.tapDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTrainingClassExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trainingClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tapTeacher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.brvTeacher.DataGridControl)).EndInit();
            this.tpgCompulsory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridCompulsory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCompulsory)).EndInit();
            this.tpgElective.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridElective)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvElective)).EndInit();
            this.tpgSelfEducated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridSelfEducated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSelfEducated)).EndInit();
            this.tpgAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peltelorEditGridAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Peltelor.Common.UI.PeltelorTabControl tabClassDetail;
        private System.Windows.Forms.TabPage tapDetail;
        private Peltelor.Common.UI.PeltelorEditGrid degExam;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colExamWayName1;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName1;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxScore2;
        private DevExpress.XtraGrid.Columns.GridColumn colMinScore2;
        private DevExpress.XtraGrid.Columns.GridColumn colPassScore2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private System.Windows.Forms.TabPage tapTeacher;
        private Peltelor.Common.UI.DataEntityListView devTrainingClassExam;
        private System.Windows.Forms.BindingSource _trainingClassBindingSource;
        private Peltelor.Common.UI.DataEntityListView.Column ExamWay;
        private Peltelor.Common.UI.PeltelorBrowseGridView brvTeacher;
        private System.Windows.Forms.TabPage tpgCompulsory;
        private System.Windows.Forms.TabPage tpgElective;
        private System.Windows.Forms.TabPage tpgSelfEducated;
        private System.Windows.Forms.TabPage tpgAll;
        private Peltelor.Common.UI.PeltelorEditGrid peltelorEditGridCompulsory;
        private DevExpress.XtraGrid.Views.Grid.GridView grvCompulsory;
        private Peltelor.Common.UI.PeltelorEditGrid peltelorEditGridElective;
        private DevExpress.XtraGrid.Views.Grid.GridView grvElective;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Peltelor.Common.UI.PeltelorEditGrid peltelorEditGridSelfEducated;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSelfEducated;
        private Peltelor.Common.UI.PeltelorEditGrid peltelorEditGridAll;
        private DevExpress.XtraGrid.Views.Grid.GridView grvAll;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCnName1;
        private DevExpress.XtraGrid.Columns.GridColumn colCorporation1;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment1;
        private DevExpress.XtraGrid.Columns.GridColumn colJob1;
        private DevExpress.XtraGrid.Columns.GridColumn colGender1;
        private DevExpress.XtraGrid.Columns.GridColumn colEducation1;
        private DevExpress.XtraGrid.Columns.GridColumn colDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsLearn1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private DevExpress.XtraGrid.Columns.GridColumn colCorporation2;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment2;
        private DevExpress.XtraGrid.Columns.GridColumn colJob2;
        private DevExpress.XtraGrid.Columns.GridColumn colGender2;
        private DevExpress.XtraGrid.Columns.GridColumn colEducation2;
        private DevExpress.XtraGrid.Columns.GridColumn colDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colIsLearn2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colName3;
        private DevExpress.XtraGrid.Columns.GridColumn colCorporation3;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment3;
        private DevExpress.XtraGrid.Columns.GridColumn colJob3;
        private DevExpress.XtraGrid.Columns.GridColumn colGender3;
        private DevExpress.XtraGrid.Columns.GridColumn colEducation3;
        private DevExpress.XtraGrid.Columns.GridColumn colDate3;
        private DevExpress.XtraGrid.Columns.GridColumn colIsLearn3;
        private DevExpress.XtraGrid.Columns.GridColumn colClassType;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCorporation4;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colJob4;
        private DevExpress.XtraGrid.Columns.GridColumn colGender4;
        private DevExpress.XtraGrid.Columns.GridColumn colEducation4;
        private DevExpress.XtraGrid.Columns.GridColumn colDate4;
        private DevExpress.XtraGrid.Columns.GridColumn colIsLearn4;
        private Peltelor.Common.UI.DataEntityListView.Column TypeName;
    }
}
