namespace Peltelor.HR.UI
{
    partial class TrainingEmpClassConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingEmpClassConfig));
            this.peltelorTabControl1 = new Peltelor.Common.UI.PeltelorTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnToLeftAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnToLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnToRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnToRightAll = new DevExpress.XtraEditors.SimpleButton();
            this.degSelectingClass = new Peltelor.Common.UI.PeltelorEditGrid();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClassId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassKind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.degSelectedClass = new Peltelor.Common.UI.PeltelorEditGrid();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClassId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassKind1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.selectCheckEdit = new Peltelor.Common.UI.PeltelorCheckEdit();
            this.degEmps = new Peltelor.Common.UI.PeltelorEditGrid();
            this.elvEmps = new Peltelor.Common.UI.DataEntityListView();
            this.colCorporation = new Peltelor.Common.UI.DataEntityListView.Column();
            this.colDepartment = new Peltelor.Common.UI.DataEntityListView.Column();
            this.colJob = new Peltelor.Common.UI.DataEntityListView.Column();
            this.colGender = new Peltelor.Common.UI.DataEntityListView.Column();
            this.colEducation = new Peltelor.Common.UI.DataEntityListView.Column();
            this.colEmployeeState = new Peltelor.Common.UI.DataEntityListView.Column();
            this.empsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolCorporation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolGender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolEducation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBirthDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolEmployeeState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.typeHRPickList = new HRPickList();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new HRButton();
            this.btnCancel = new HRButton();
            this.peltelorTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degSelectingClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.degSelectedClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.degEmps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elvEmps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.empsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // peltelorTabControl1
            // 
            this.peltelorTabControl1.CollectName = null;
            this.peltelorTabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.peltelorTabControl1, "peltelorTabControl1");
            this.peltelorTabControl1.Name = "peltelorTabControl1";
            this.peltelorTabControl1.SelectedIndex = 0;
            this.peltelorTabControl1.TypeKey = null;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnToLeftAll);
            this.groupBox3.Controls.Add(this.btnToLeft);
            this.groupBox3.Controls.Add(this.btnToRight);
            this.groupBox3.Controls.Add(this.btnToRightAll);
            this.groupBox3.Controls.Add(this.degSelectingClass);
            this.groupBox3.Controls.Add(this.degSelectedClass);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnToLeftAll
            // 
            resources.ApplyResources(this.btnToLeftAll, "btnToLeftAll");
            this.btnToLeftAll.Name = "btnToLeftAll";
            this.btnToLeftAll.Click += new System.EventHandler(this.btnToLeftAll_Click);
            // 
            // btnToLeft
            // 
            resources.ApplyResources(this.btnToLeft, "btnToLeft");
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.Click += new System.EventHandler(this.btnToLeft_Click);
            // 
            // btnToRight
            // 
            resources.ApplyResources(this.btnToRight, "btnToRight");
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.Click += new System.EventHandler(this.btnToRight_Click);
            // 
            // btnToRightAll
            // 
            resources.ApplyResources(this.btnToRightAll, "btnToRightAll");
            this.btnToRightAll.Name = "btnToRightAll";
            this.btnToRightAll.Click += new System.EventHandler(this.btnToRightAll_Click);
            // 
            // degSelectingClass
            // 
            resources.ApplyResources(this.degSelectingClass, "degSelectingClass");
            this.degSelectingClass.MainView = this.gridView2;
            this.degSelectingClass.Name = "degSelectingClass";
            this.degSelectingClass.ReadOnly = false;
            this.degSelectingClass.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClassId,
            this.colClassType,
            this.colClassKind,
            this.colClassCode,
            this.colClassName});
            this.gridView2.GridControl = this.degSelectingClass;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.DoubleClick += new System.EventHandler(this.btnToRight_Click);
            // 
            // colClassId
            // 
            resources.ApplyResources(this.colClassId, "colClassId");
            this.colClassId.FieldName = "TrainingClassId";
            this.colClassId.Name = "colClassId";
            // 
            // colClassType
            // 
            resources.ApplyResources(this.colClassType, "colClassType");
            this.colClassType.FieldName = "ClassType";
            this.colClassType.Name = "colClassType";
            // 
            // colClassKind
            // 
            resources.ApplyResources(this.colClassKind, "colClassKind");
            this.colClassKind.FieldName = "Name1";
            this.colClassKind.Name = "colClassKind";
            // 
            // colClassCode
            // 
            resources.ApplyResources(this.colClassCode, "colClassCode");
            this.colClassCode.FieldName = "Code";
            this.colClassCode.Name = "colClassCode";
            // 
            // colClassName
            // 
            resources.ApplyResources(this.colClassName, "colClassName");
            this.colClassName.FieldName = "Name";
            this.colClassName.Name = "colClassName";
            // 
            // degSelectedClass
            // 
            resources.ApplyResources(this.degSelectedClass, "degSelectedClass");
            this.degSelectedClass.MainView = this.gridView3;
            this.degSelectedClass.Name = "degSelectedClass";
            this.degSelectedClass.ReadOnly = false;
            this.degSelectedClass.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridView3.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClassId2,
            this.colClassType1,
            this.colClassKind1,
            this.colClassCode1,
            this.colClassName1});
            this.gridView3.GridControl = this.degSelectedClass;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.DoubleClick += new System.EventHandler(this.btnToLeft_Click);
            // 
            // colClassId2
            // 
            resources.ApplyResources(this.colClassId2, "colClassId2");
            this.colClassId2.FieldName = "TrainingClassId";
            this.colClassId2.Name = "colClassId2";
            // 
            // colClassType1
            // 
            resources.ApplyResources(this.colClassType1, "colClassType1");
            this.colClassType1.FieldName = "ClassTypeName";
            this.colClassType1.Name = "colClassType1";
            // 
            // colClassKind1
            // 
            resources.ApplyResources(this.colClassKind1, "colClassKind1");
            this.colClassKind1.FieldName = "Name1";
            this.colClassKind1.Name = "colClassKind1";
            // 
            // colClassCode1
            // 
            resources.ApplyResources(this.colClassCode1, "colClassCode1");
            this.colClassCode1.FieldName = "Code";
            this.colClassCode1.Name = "colClassCode1";
            // 
            // colClassName1
            // 
            resources.ApplyResources(this.colClassName1, "colClassName1");
            this.colClassName1.FieldName = "Name";
            this.colClassName1.Name = "colClassName1";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.selectCheckEdit);
            this.groupBox2.Controls.Add(this.degEmps);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // selectCheckEdit
            // 
            resources.ApplyResources(this.selectCheckEdit, "selectCheckEdit");
            this.selectCheckEdit.Name = "selectCheckEdit";
            this.selectCheckEdit.CheckedChanged += new System.EventHandler(this.selectCheckEdit_CheckedChanged);
            // 
            // degEmps
            // 
            resources.ApplyResources(this.degEmps, "degEmps");
            this.degEmps.DataSource = this.elvEmps;
            this.degEmps.MainView = this.gridView1;
            this.degEmps.Name = "degEmps";
            this.degEmps.ReadOnly = false;
            this.degEmps.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // elvEmps
            // 
            this.elvEmps.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.colCorporation,
            this.colDepartment,
            this.colJob,
            this.colGender,
            this.colEducation,
            this.colEmployeeState});
            this.elvEmps.DataSource = this.empsBindingSource;
            this.elvEmps.SourceType = typeof(Peltelor.HR.DataEntities.Employee);
            // 
            // colCorporation
            // 
            this.colCorporation.ColumnName = "colCorporation";
            this.colCorporation.RefTo = "Name";
            this.colCorporation.RefToTypeKey = "Corporation";
            this.colCorporation.SourceRefIdColumn = "CorporationId";
            // 
            // colDepartment
            // 
            this.colDepartment.ColumnName = "colDepartment";
            this.colDepartment.RefTo = "Name";
            this.colDepartment.RefToTypeKey = "Department";
            this.colDepartment.SourceRefIdColumn = "DepartmentId";
            // 
            // colJob
            // 
            this.colJob.ColumnName = "colJob";
            this.colJob.RefTo = "Name";
            this.colJob.RefToTypeKey = "Job";
            this.colJob.SourceRefIdColumn = "JobId";
            // 
            // colGender
            // 
            this.colGender.ColumnName = "colGender";
            this.colGender.RefTo = "ScName";
            this.colGender.RefToTypeKey = "CodeInfo";
            this.colGender.SourceRefIdColumn = "GenderId";
            // 
            // colEducation
            // 
            this.colEducation.ColumnName = "colEducation";
            this.colEducation.RefTo = "ScName";
            this.colEducation.RefToTypeKey = "CodeInfo";
            this.colEducation.SourceRefIdColumn = "EducationId";
            // 
            // colEmployeeState
            // 
            this.colEmployeeState.ColumnName = "colEmployeeState";
            this.colEmployeeState.RefTo = "Name";
            this.colEmployeeState.RefToTypeKey = "EmployeeState";
            this.colEmployeeState.SourceRefIdColumn = "EmployeeStateId";
            // 
            // empsBindingSource
            // 
            this.empsBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.Employee);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlag,
            this.colCode,
            this.colCnName,
            this.colcolCorporation,
            this.colcolDepartment,
            this.colcolJob,
            this.colcolGender,
            this.colcolEducation,
            this.colBirthDate,
            this.colDate,
            this.colcolEmployeeState});
            this.gridView1.GridControl = this.degEmps;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colFlag
            // 
            this.colFlag.FieldName = "Flag";
            this.colFlag.Name = "colFlag";
            this.colFlag.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFlag.OptionsColumn.AllowMove = false;
            this.colFlag.OptionsColumn.AllowSize = false;
            this.colFlag.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFlag.OptionsColumn.FixedWidth = true;
            resources.ApplyResources(this.colFlag, "colFlag");
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            // 
            // colCnName
            // 
            resources.ApplyResources(this.colCnName, "colCnName");
            this.colCnName.FieldName = "CnName";
            this.colCnName.Name = "colCnName";
            // 
            // colcolCorporation
            // 
            resources.ApplyResources(this.colcolCorporation, "colcolCorporation");
            this.colcolCorporation.FieldName = "colCorporation";
            this.colcolCorporation.Name = "colcolCorporation";
            // 
            // colcolDepartment
            // 
            resources.ApplyResources(this.colcolDepartment, "colcolDepartment");
            this.colcolDepartment.FieldName = "colDepartment";
            this.colcolDepartment.Name = "colcolDepartment";
            // 
            // colcolJob
            // 
            resources.ApplyResources(this.colcolJob, "colcolJob");
            this.colcolJob.FieldName = "colJob";
            this.colcolJob.Name = "colcolJob";
            // 
            // colcolGender
            // 
            resources.ApplyResources(this.colcolGender, "colcolGender");
            this.colcolGender.FieldName = "colGender";
            this.colcolGender.Name = "colcolGender";
            // 
            // colcolEducation
            // 
            resources.ApplyResources(this.colcolEducation, "colcolEducation");
            this.colcolEducation.FieldName = "colEducation";
            this.colcolEducation.Name = "colcolEducation";
            // 
            // colBirthDate
            // 
            resources.ApplyResources(this.colBirthDate, "colBirthDate");
            this.colBirthDate.FieldName = "BirthDate";
            this.colBirthDate.Name = "colBirthDate";
            // 
            // colDate
            // 
            resources.ApplyResources(this.colDate, "colDate");
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            // 
            // colcolEmployeeState
            // 
            resources.ApplyResources(this.colcolEmployeeState, "colcolEmployeeState");
            this.colcolEmployeeState.FieldName = "colEmployeeState";
            this.colcolEmployeeState.Name = "colcolEmployeeState";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.typeHRPickList);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // typeHRPickList
            // 
            this.typeHRPickList.AutoDisplayText = true;
            this.typeHRPickList.BackColor = System.Drawing.SystemColors.Control;
            this.typeHRPickList.ControlDataSource = null;
            this.typeHRPickList.KindName = "ClassType";
            resources.ApplyResources(this.typeHRPickList, "typeHRPickList");
            this.typeHRPickList.Name = "typeHRPickList";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TrainingEmpClassConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.peltelorTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrainingEmpClassConfig";
            this.Load += new System.EventHandler(this.TrainingEmpClassConfig_Load);
            this.peltelorTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degSelectingClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.degSelectedClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.degEmps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elvEmps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.empsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Peltelor.Common.UI.PeltelorTabControl peltelorTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private HRButton btnOK;
        private HRButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private HRPickList typeHRPickList;
        private Peltelor.Common.UI.PeltelorEditGrid degEmps;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private Peltelor.Common.UI.DataEntityListView elvEmps;
        private Peltelor.Common.UI.DataEntityListView.Column colCorporation;
        private DevExpress.XtraGrid.Columns.GridColumn colFlag;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCnName;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private Peltelor.Common.UI.DataEntityListView.Column colDepartment;
        private Peltelor.Common.UI.DataEntityListView.Column colJob;
        private Peltelor.Common.UI.DataEntityListView.Column colGender;
        private Peltelor.Common.UI.DataEntityListView.Column colEducation;
        private Peltelor.Common.UI.DataEntityListView.Column colEmployeeState;
        private DevExpress.XtraGrid.Columns.GridColumn colcolCorporation;
        private DevExpress.XtraGrid.Columns.GridColumn colcolDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colcolJob;
        private DevExpress.XtraGrid.Columns.GridColumn colcolGender;
        private DevExpress.XtraGrid.Columns.GridColumn colcolEducation;
        private DevExpress.XtraGrid.Columns.GridColumn colcolEmployeeState;
        private Peltelor.Common.UI.PeltelorCheckEdit selectCheckEdit;
        private System.Windows.Forms.BindingSource empsBindingSource;
        private Peltelor.Common.UI.PeltelorEditGrid degSelectedClass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Peltelor.Common.UI.PeltelorEditGrid degSelectingClass;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton btnToLeftAll;
        private DevExpress.XtraEditors.SimpleButton btnToLeft;
        private DevExpress.XtraEditors.SimpleButton btnToRight;
        private DevExpress.XtraEditors.SimpleButton btnToRightAll;
        private DevExpress.XtraGrid.Columns.GridColumn colClassKind;
        private DevExpress.XtraGrid.Columns.GridColumn colClassCode;
        private DevExpress.XtraGrid.Columns.GridColumn colClassName;
        private DevExpress.XtraGrid.Columns.GridColumn colClassId;
        private DevExpress.XtraGrid.Columns.GridColumn colClassType;
        private DevExpress.XtraGrid.Columns.GridColumn colClassId2;
        private DevExpress.XtraGrid.Columns.GridColumn colClassType1;
        private DevExpress.XtraGrid.Columns.GridColumn colClassKind1;
        private DevExpress.XtraGrid.Columns.GridColumn colClassCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colClassName1;
    }
}
