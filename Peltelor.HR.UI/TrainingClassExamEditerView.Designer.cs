namespace Peltelor.HR.UI
{
    partial class TrainingClassExamEditerView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingClassExamEditerView));
            System.Windows.Forms.Label daysLabel;
            System.Windows.Forms.Label nameLabel;
            System.Windows.Forms.Label shortNameLabel;
            System.Windows.Forms.Label hourLabel;
            System.Windows.Forms.Label lblPassScore;
            System.Windows.Forms.Label lblMinScore;
            System.Windows.Forms.Label lblMaxScore;
            this.paneScore = new System.Windows.Forms.Panel();
            this.txtPassScore = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.examsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtMinScore = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.txtMaxScore = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.remarkPeltelorMemoEdit = new Peltelor.Common.UI.PeltelorMemoEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hrpicExamWayId = new HRPickList();
            this.hrpicType = new HRPickList();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grbMain = new System.Windows.Forms.GroupBox();
            this.txtName = new Peltelor.Common.UI.PeltelorTextEdit();
            this._trainingClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtDays = new Peltelor.Common.UI.PeltelorTextEdit();
            this.txtHour = new Peltelor.Common.UI.PeltelorTextEdit();
            this.txtShortName = new Peltelor.Common.UI.PeltelorTextEdit();
            daysLabel = new System.Windows.Forms.Label();
            nameLabel = new System.Windows.Forms.Label();
            shortNameLabel = new System.Windows.Forms.Label();
            hourLabel = new System.Windows.Forms.Label();
            lblPassScore = new System.Windows.Forms.Label();
            lblMinScore = new System.Windows.Forms.Label();
            lblMaxScore = new System.Windows.Forms.Label();
            this.lblExamWay = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.paneScore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassScore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.examsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinScore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxScore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkPeltelorMemoEdit.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.grbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trainingClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShortName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.AccessibleDescription = null;
            this.splitContainer.AccessibleName = null;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.BackgroundImage = null;
            this.errorProvider.SetError(this.splitContainer, resources.GetString("splitContainer.Error"));
            this.splitContainer.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer, ((int)(resources.GetObject("splitContainer.IconPadding"))));
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AccessibleDescription = null;
            this.splitContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.BackgroundImage = null;
            this.errorProvider.SetError(this.splitContainer.Panel1, resources.GetString("splitContainer.Panel1.Error"));
            this.splitContainer.Panel1.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainer.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer.Panel1, ((int)(resources.GetObject("splitContainer.Panel1.IconPadding"))));
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AccessibleDescription = null;
            this.splitContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.BackgroundImage = null;
            this.errorProvider.SetError(this.splitContainer.Panel2, resources.GetString("splitContainer.Panel2.Error"));
            this.splitContainer.Panel2.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainer.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer.Panel2, ((int)(resources.GetObject("splitContainer.Panel2.IconPadding"))));
            // 
            // MainTabControl
            // 
            this.MainTabControl.AccessibleDescription = null;
            this.MainTabControl.AccessibleName = null;
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            this.MainTabControl.BackgroundImage = null;
            this.errorProvider.SetError(this.MainTabControl, resources.GetString("MainTabControl.Error"));
            this.MainTabControl.Font = null;
            this.errorProvider.SetIconAlignment(this.MainTabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("MainTabControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.MainTabControl, ((int)(resources.GetObject("MainTabControl.IconPadding"))));
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.AccessibleDescription = null;
            this.GeneralTabPage.AccessibleName = null;
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            this.GeneralTabPage.BackgroundImage = null;
            this.GeneralTabPage.Controls.Add(this.grbMain);
            this.GeneralTabPage.Controls.Add(this.groupBox2);
            this.GeneralTabPage.Controls.Add(this.groupBox1);
            this.errorProvider.SetError(this.GeneralTabPage, resources.GetString("GeneralTabPage.Error"));
            this.GeneralTabPage.Font = null;
            this.errorProvider.SetIconAlignment(this.GeneralTabPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("GeneralTabPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.GeneralTabPage, ((int)(resources.GetObject("GeneralTabPage.IconPadding"))));
            // 
            // DetailTabControl
            // 
            this.DetailTabControl.AccessibleDescription = null;
            this.DetailTabControl.AccessibleName = null;
            resources.ApplyResources(this.DetailTabControl, "DetailTabControl");
            this.DetailTabControl.BackgroundImage = null;
            this.errorProvider.SetError(this.DetailTabControl, resources.GetString("DetailTabControl.Error"));
            this.DetailTabControl.Font = null;
            this.errorProvider.SetIconAlignment(this.DetailTabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DetailTabControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.DetailTabControl, ((int)(resources.GetObject("DetailTabControl.IconPadding"))));
            // 
            // daysLabel
            // 
            daysLabel.AccessibleDescription = null;
            daysLabel.AccessibleName = null;
            resources.ApplyResources(daysLabel, "daysLabel");
            this.errorProvider.SetError(daysLabel, resources.GetString("daysLabel.Error"));
            daysLabel.Font = null;
            this.errorProvider.SetIconAlignment(daysLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("daysLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(daysLabel, ((int)(resources.GetObject("daysLabel.IconPadding"))));
            daysLabel.Name = "daysLabel";
            // 
            // nameLabel
            // 
            nameLabel.AccessibleDescription = null;
            nameLabel.AccessibleName = null;
            resources.ApplyResources(nameLabel, "nameLabel");
            this.errorProvider.SetError(nameLabel, resources.GetString("nameLabel.Error"));
            nameLabel.Font = null;
            nameLabel.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(nameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nameLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(nameLabel, ((int)(resources.GetObject("nameLabel.IconPadding"))));
            nameLabel.Name = "nameLabel";
            // 
            // shortNameLabel
            // 
            shortNameLabel.AccessibleDescription = null;
            shortNameLabel.AccessibleName = null;
            resources.ApplyResources(shortNameLabel, "shortNameLabel");
            this.errorProvider.SetError(shortNameLabel, resources.GetString("shortNameLabel.Error"));
            shortNameLabel.Font = null;
            this.errorProvider.SetIconAlignment(shortNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("shortNameLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(shortNameLabel, ((int)(resources.GetObject("shortNameLabel.IconPadding"))));
            shortNameLabel.Name = "shortNameLabel";
            // 
            // hourLabel
            // 
            hourLabel.AccessibleDescription = null;
            hourLabel.AccessibleName = null;
            resources.ApplyResources(hourLabel, "hourLabel");
            this.errorProvider.SetError(hourLabel, resources.GetString("hourLabel.Error"));
            hourLabel.Font = null;
            this.errorProvider.SetIconAlignment(hourLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("hourLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(hourLabel, ((int)(resources.GetObject("hourLabel.IconPadding"))));
            hourLabel.Name = "hourLabel";
            // 
            // lblPassScore
            // 
            lblPassScore.AccessibleDescription = null;
            lblPassScore.AccessibleName = null;
            resources.ApplyResources(lblPassScore, "lblPassScore");
            this.errorProvider.SetError(lblPassScore, resources.GetString("lblPassScore.Error"));
            lblPassScore.Font = null;
            this.errorProvider.SetIconAlignment(lblPassScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPassScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(lblPassScore, ((int)(resources.GetObject("lblPassScore.IconPadding"))));
            lblPassScore.Name = "lblPassScore";
            // 
            // lblMinScore
            // 
            lblMinScore.AccessibleDescription = null;
            lblMinScore.AccessibleName = null;
            resources.ApplyResources(lblMinScore, "lblMinScore");
            this.errorProvider.SetError(lblMinScore, resources.GetString("lblMinScore.Error"));
            lblMinScore.Font = null;
            this.errorProvider.SetIconAlignment(lblMinScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMinScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(lblMinScore, ((int)(resources.GetObject("lblMinScore.IconPadding"))));
            lblMinScore.Name = "lblMinScore";
            // 
            // lblMaxScore
            // 
            lblMaxScore.AccessibleDescription = null;
            lblMaxScore.AccessibleName = null;
            resources.ApplyResources(lblMaxScore, "lblMaxScore");
            this.errorProvider.SetError(lblMaxScore, resources.GetString("lblMaxScore.Error"));
            lblMaxScore.Font = null;
            this.errorProvider.SetIconAlignment(lblMaxScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMaxScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(lblMaxScore, ((int)(resources.GetObject("lblMaxScore.IconPadding"))));
            lblMaxScore.Name = "lblMaxScore";
            // 
            // lblExamWay
            // 
            this.lblExamWay.AccessibleDescription = null;
            this.lblExamWay.AccessibleName = null;
            resources.ApplyResources(this.lblExamWay, "lblExamWay");
            this.errorProvider.SetError(this.lblExamWay, resources.GetString("lblExamWay.Error"));
            this.lblExamWay.Font = null;
            this.lblExamWay.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(this.lblExamWay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblExamWay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblExamWay, ((int)(resources.GetObject("lblExamWay.IconPadding"))));
            this.lblExamWay.Name = "lblExamWay";
            // 
            // lblType
            // 
            this.lblType.AccessibleDescription = null;
            this.lblType.AccessibleName = null;
            resources.ApplyResources(this.lblType, "lblType");
            this.errorProvider.SetError(this.lblType, resources.GetString("lblType.Error"));
            this.lblType.Font = null;
            this.lblType.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(this.lblType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblType, ((int)(resources.GetObject("lblType.IconPadding"))));
            this.lblType.Name = "lblType";
            // 
            // paneScore
            // 
            this.paneScore.AccessibleDescription = null;
            this.paneScore.AccessibleName = null;
            resources.ApplyResources(this.paneScore, "paneScore");
            this.paneScore.BackgroundImage = null;
            this.paneScore.Controls.Add(lblPassScore);
            this.paneScore.Controls.Add(this.txtPassScore);
            this.paneScore.Controls.Add(lblMinScore);
            this.paneScore.Controls.Add(this.txtMinScore);
            this.paneScore.Controls.Add(lblMaxScore);
            this.paneScore.Controls.Add(this.txtMaxScore);
            this.errorProvider.SetError(this.paneScore, resources.GetString("paneScore.Error"));
            this.paneScore.Font = null;
            this.errorProvider.SetIconAlignment(this.paneScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("paneScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.paneScore, ((int)(resources.GetObject("paneScore.IconPadding"))));
            this.paneScore.Name = "paneScore";
            // 
            // txtPassScore
            // 
            resources.ApplyResources(this.txtPassScore, "txtPassScore");
            this.txtPassScore.BackgroundImage = null;
            this.txtPassScore.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.examsBindingSource, "PassScore", true));
            this.txtPassScore.EditValue = null;
            this.errorProvider.SetError(this.txtPassScore, resources.GetString("txtPassScore.Error"));
            this.errorProvider.SetIconAlignment(this.txtPassScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPassScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtPassScore, ((int)(resources.GetObject("txtPassScore.IconPadding"))));
            this.txtPassScore.Name = "txtPassScore";
            this.txtPassScore.Properties.AccessibleDescription = null;
            this.txtPassScore.Properties.AccessibleName = null;
            this.txtPassScore.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassScore.Properties.AutoHeight")));
            this.txtPassScore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPassScore.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassScore.Properties.Mask.AutoComplete")));
            this.txtPassScore.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassScore.Properties.Mask.BeepOnError")));
            this.txtPassScore.Properties.Mask.EditMask = resources.GetString("txtPassScore.Properties.Mask.EditMask");
            this.txtPassScore.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassScore.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassScore.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassScore.Properties.Mask.MaskType")));
            this.txtPassScore.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassScore.Properties.Mask.PlaceHolder")));
            this.txtPassScore.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassScore.Properties.Mask.SaveLiteral")));
            this.txtPassScore.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassScore.Properties.Mask.ShowPlaceHolders")));
            this.txtPassScore.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassScore.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // examsBindingSource
            // 
            this.examsBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TrainingClassExam);
            // 
            // txtMinScore
            // 
            resources.ApplyResources(this.txtMinScore, "txtMinScore");
            this.txtMinScore.BackgroundImage = null;
            this.txtMinScore.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.examsBindingSource, "MinScore", true));
            this.txtMinScore.EditValue = null;
            this.errorProvider.SetError(this.txtMinScore, resources.GetString("txtMinScore.Error"));
            this.errorProvider.SetIconAlignment(this.txtMinScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtMinScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtMinScore, ((int)(resources.GetObject("txtMinScore.IconPadding"))));
            this.txtMinScore.Name = "txtMinScore";
            this.txtMinScore.Properties.AccessibleDescription = null;
            this.txtMinScore.Properties.AccessibleName = null;
            this.txtMinScore.Properties.AutoHeight = ((bool)(resources.GetObject("txtMinScore.Properties.AutoHeight")));
            this.txtMinScore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMinScore.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMinScore.Properties.Mask.AutoComplete")));
            this.txtMinScore.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMinScore.Properties.Mask.BeepOnError")));
            this.txtMinScore.Properties.Mask.EditMask = resources.GetString("txtMinScore.Properties.Mask.EditMask");
            this.txtMinScore.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMinScore.Properties.Mask.IgnoreMaskBlank")));
            this.txtMinScore.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMinScore.Properties.Mask.MaskType")));
            this.txtMinScore.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMinScore.Properties.Mask.PlaceHolder")));
            this.txtMinScore.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMinScore.Properties.Mask.SaveLiteral")));
            this.txtMinScore.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMinScore.Properties.Mask.ShowPlaceHolders")));
            this.txtMinScore.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMinScore.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // txtMaxScore
            // 
            resources.ApplyResources(this.txtMaxScore, "txtMaxScore");
            this.txtMaxScore.BackgroundImage = null;
            this.txtMaxScore.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.examsBindingSource, "MaxScore", true));
            this.txtMaxScore.EditValue = null;
            this.errorProvider.SetError(this.txtMaxScore, resources.GetString("txtMaxScore.Error"));
            this.errorProvider.SetIconAlignment(this.txtMaxScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtMaxScore.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtMaxScore, ((int)(resources.GetObject("txtMaxScore.IconPadding"))));
            this.txtMaxScore.Name = "txtMaxScore";
            this.txtMaxScore.Properties.AccessibleDescription = null;
            this.txtMaxScore.Properties.AccessibleName = null;
            this.txtMaxScore.Properties.AutoHeight = ((bool)(resources.GetObject("txtMaxScore.Properties.AutoHeight")));
            this.txtMaxScore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMaxScore.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMaxScore.Properties.Mask.AutoComplete")));
            this.txtMaxScore.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMaxScore.Properties.Mask.BeepOnError")));
            this.txtMaxScore.Properties.Mask.EditMask = resources.GetString("txtMaxScore.Properties.Mask.EditMask");
            this.txtMaxScore.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMaxScore.Properties.Mask.IgnoreMaskBlank")));
            this.txtMaxScore.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMaxScore.Properties.Mask.MaskType")));
            this.txtMaxScore.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMaxScore.Properties.Mask.PlaceHolder")));
            this.txtMaxScore.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMaxScore.Properties.Mask.SaveLiteral")));
            this.txtMaxScore.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMaxScore.Properties.Mask.ShowPlaceHolders")));
            this.txtMaxScore.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMaxScore.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // remarkPeltelorMemoEdit
            // 
            resources.ApplyResources(this.remarkPeltelorMemoEdit, "remarkPeltelorMemoEdit");
            this.remarkPeltelorMemoEdit.BackgroundImage = null;
            this.remarkPeltelorMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.examsBindingSource, "Remark", true));
            this.remarkPeltelorMemoEdit.EditValue = null;
            this.errorProvider.SetError(this.remarkPeltelorMemoEdit, resources.GetString("remarkPeltelorMemoEdit.Error"));
            this.errorProvider.SetIconAlignment(this.remarkPeltelorMemoEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("remarkPeltelorMemoEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.remarkPeltelorMemoEdit, ((int)(resources.GetObject("remarkPeltelorMemoEdit.IconPadding"))));
            this.remarkPeltelorMemoEdit.Name = "remarkPeltelorMemoEdit";
            this.remarkPeltelorMemoEdit.Properties.AccessibleDescription = null;
            this.remarkPeltelorMemoEdit.Properties.AccessibleName = null;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.lblExamWay);
            this.groupBox1.Controls.Add(this.hrpicExamWayId);
            this.groupBox1.Controls.Add(this.hrpicType);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.paneScore);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // hrpicExamWayId
            // 
            this.hrpicExamWayId.AccessibleDescription = null;
            this.hrpicExamWayId.AccessibleName = null;
            resources.ApplyResources(this.hrpicExamWayId, "hrpicExamWayId");
            this.hrpicExamWayId.AutoDisplayText = true;
            this.hrpicExamWayId.BackColor = System.Drawing.SystemColors.Control;
            this.hrpicExamWayId.BackgroundImage = null;
            this.hrpicExamWayId.ControlDataSource = null;
            this.hrpicExamWayId.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.examsBindingSource, "ExamWayId", true));
            this.hrpicExamWayId.DisplayColumn = "ScName";
            this.errorProvider.SetError(this.hrpicExamWayId, resources.GetString("hrpicExamWayId.Error"));
            this.hrpicExamWayId.Font = null;
            this.errorProvider.SetIconAlignment(this.hrpicExamWayId, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("hrpicExamWayId.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.hrpicExamWayId, ((int)(resources.GetObject("hrpicExamWayId.IconPadding"))));
            this.hrpicExamWayId.KindName = "ExamWay";
            this.hrpicExamWayId.Name = "hrpicExamWayId";
            // 
            // hrpicType
            // 
            this.hrpicType.AccessibleDescription = null;
            this.hrpicType.AccessibleName = null;
            resources.ApplyResources(this.hrpicType, "hrpicType");
            this.hrpicType.AutoDisplayText = true;
            this.hrpicType.BackColor = System.Drawing.SystemColors.Control;
            this.hrpicType.BackgroundImage = null;
            this.hrpicType.ControlDataSource = null;
            this.hrpicType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.examsBindingSource, "TypeId", true));
            this.hrpicType.DisplayColumn = "ScName";
            this.errorProvider.SetError(this.hrpicType, resources.GetString("hrpicType.Error"));
            this.hrpicType.Font = null;
            this.errorProvider.SetIconAlignment(this.hrpicType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("hrpicType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.hrpicType, ((int)(resources.GetObject("hrpicType.IconPadding"))));
            this.hrpicType.KindName = "LastType";
            this.hrpicType.Name = "hrpicType";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.remarkPeltelorMemoEdit);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // grbMain
            // 
            this.grbMain.AccessibleDescription = null;
            this.grbMain.AccessibleName = null;
            resources.ApplyResources(this.grbMain, "grbMain");
            this.grbMain.BackgroundImage = null;
            this.grbMain.Controls.Add(daysLabel);
            this.grbMain.Controls.Add(this.txtName);
            this.grbMain.Controls.Add(this.txtDays);
            this.grbMain.Controls.Add(nameLabel);
            this.grbMain.Controls.Add(shortNameLabel);
            this.grbMain.Controls.Add(this.txtHour);
            this.grbMain.Controls.Add(this.txtShortName);
            this.grbMain.Controls.Add(hourLabel);
            this.errorProvider.SetError(this.grbMain, resources.GetString("grbMain.Error"));
            this.grbMain.Font = null;
            this.errorProvider.SetIconAlignment(this.grbMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grbMain.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grbMain, ((int)(resources.GetObject("grbMain.IconPadding"))));
            this.grbMain.Name = "grbMain";
            this.grbMain.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._trainingClassBindingSource, "Name", true));
            this.txtName.EditValue = null;
            this.errorProvider.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.errorProvider.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
            this.txtName.Name = "txtName";
            this.txtName.Properties.AccessibleDescription = null;
            this.txtName.Properties.AccessibleName = null;
            this.txtName.Properties.AutoHeight = ((bool)(resources.GetObject("txtName.Properties.AutoHeight")));
            this.txtName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtName.Properties.Mask.AutoComplete")));
            this.txtName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtName.Properties.Mask.BeepOnError")));
            this.txtName.Properties.Mask.EditMask = resources.GetString("txtName.Properties.Mask.EditMask");
            this.txtName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtName.Properties.Mask.IgnoreMaskBlank")));
            this.txtName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtName.Properties.Mask.MaskType")));
            this.txtName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtName.Properties.Mask.PlaceHolder")));
            this.txtName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtName.Properties.Mask.SaveLiteral")));
            this.txtName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtName.Properties.Mask.ShowPlaceHolders")));
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtName.Properties.MaxLength = 200;
            // 
            // _trainingClassBindingSource
            // 
            this._trainingClassBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TrainingClass);
            // 
            // txtDays
            // 
            resources.ApplyResources(this.txtDays, "txtDays");
            this.txtDays.BackgroundImage = null;
            this.txtDays.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._trainingClassBindingSource, "Days", true));
            this.txtDays.EditValue = null;
            this.errorProvider.SetError(this.txtDays, resources.GetString("txtDays.Error"));
            this.errorProvider.SetIconAlignment(this.txtDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDays.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtDays, ((int)(resources.GetObject("txtDays.IconPadding"))));
            this.txtDays.Name = "txtDays";
            this.txtDays.Properties.AccessibleDescription = null;
            this.txtDays.Properties.AccessibleName = null;
            this.txtDays.Properties.AutoHeight = ((bool)(resources.GetObject("txtDays.Properties.AutoHeight")));
            this.txtDays.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDays.Properties.Mask.AutoComplete")));
            this.txtDays.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDays.Properties.Mask.BeepOnError")));
            this.txtDays.Properties.Mask.EditMask = resources.GetString("txtDays.Properties.Mask.EditMask");
            this.txtDays.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDays.Properties.Mask.IgnoreMaskBlank")));
            this.txtDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDays.Properties.Mask.MaskType")));
            this.txtDays.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDays.Properties.Mask.PlaceHolder")));
            this.txtDays.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDays.Properties.Mask.SaveLiteral")));
            this.txtDays.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDays.Properties.Mask.ShowPlaceHolders")));
            this.txtDays.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDays.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDays.Properties.MaxLength = 200;
            // 
            // txtHour
            // 
            resources.ApplyResources(this.txtHour, "txtHour");
            this.txtHour.BackgroundImage = null;
            this.txtHour.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._trainingClassBindingSource, "Hour", true));
            this.txtHour.EditValue = null;
            this.errorProvider.SetError(this.txtHour, resources.GetString("txtHour.Error"));
            this.errorProvider.SetIconAlignment(this.txtHour, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtHour.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtHour, ((int)(resources.GetObject("txtHour.IconPadding"))));
            this.txtHour.Name = "txtHour";
            this.txtHour.Properties.AccessibleDescription = null;
            this.txtHour.Properties.AccessibleName = null;
            this.txtHour.Properties.AutoHeight = ((bool)(resources.GetObject("txtHour.Properties.AutoHeight")));
            this.txtHour.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtHour.Properties.Mask.AutoComplete")));
            this.txtHour.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtHour.Properties.Mask.BeepOnError")));
            this.txtHour.Properties.Mask.EditMask = resources.GetString("txtHour.Properties.Mask.EditMask");
            this.txtHour.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtHour.Properties.Mask.IgnoreMaskBlank")));
            this.txtHour.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtHour.Properties.Mask.MaskType")));
            this.txtHour.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtHour.Properties.Mask.PlaceHolder")));
            this.txtHour.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtHour.Properties.Mask.SaveLiteral")));
            this.txtHour.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtHour.Properties.Mask.ShowPlaceHolders")));
            this.txtHour.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtHour.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtHour.Properties.MaxLength = 200;
            // 
            // txtShortName
            // 
            resources.ApplyResources(this.txtShortName, "txtShortName");
            this.txtShortName.BackgroundImage = null;
            this.txtShortName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._trainingClassBindingSource, "ShortName", true));
            this.txtShortName.EditValue = null;
            this.errorProvider.SetError(this.txtShortName, resources.GetString("txtShortName.Error"));
            this.errorProvider.SetIconAlignment(this.txtShortName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtShortName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtShortName, ((int)(resources.GetObject("txtShortName.IconPadding"))));
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Properties.AccessibleDescription = null;
            this.txtShortName.Properties.AccessibleName = null;
            this.txtShortName.Properties.AutoHeight = ((bool)(resources.GetObject("txtShortName.Properties.AutoHeight")));
            this.txtShortName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtShortName.Properties.Mask.AutoComplete")));
            this.txtShortName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtShortName.Properties.Mask.BeepOnError")));
            this.txtShortName.Properties.Mask.EditMask = resources.GetString("txtShortName.Properties.Mask.EditMask");
            this.txtShortName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtShortName.Properties.Mask.IgnoreMaskBlank")));
            this.txtShortName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtShortName.Properties.Mask.MaskType")));
            this.txtShortName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtShortName.Properties.Mask.PlaceHolder")));
            this.txtShortName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtShortName.Properties.Mask.SaveLiteral")));
            this.txtShortName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtShortName.Properties.Mask.ShowPlaceHolders")));
            this.txtShortName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtShortName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtShortName.Properties.MaxLength = 200;
            // 
            // TrainingClassExamEditerView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.Font = null;
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            this.paneScore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassScore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.examsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinScore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxScore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkPeltelorMemoEdit.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.grbMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trainingClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShortName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.BindingSource _trainingClassBindingSource;
        private System.Windows.Forms.BindingSource examsBindingSource;
        private HRPickList hrpicType;
        private HRPickList hrpicExamWayId;
        private Peltelor.Common.UI.PeltelorMemoEdit remarkPeltelorMemoEdit;
        private System.Windows.Forms.Panel paneScore;
        private Peltelor.Common.UI.PeltelorCalcEdit txtMaxScore;
        private Peltelor.Common.UI.PeltelorCalcEdit txtPassScore;
        private Peltelor.Common.UI.PeltelorCalcEdit txtMinScore;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox grbMain;
        private Peltelor.Common.UI.PeltelorTextEdit txtName;
        private Peltelor.Common.UI.PeltelorTextEdit txtDays;
        private Peltelor.Common.UI.PeltelorTextEdit txtHour;
        private Peltelor.Common.UI.PeltelorTextEdit txtShortName;
        private System.Windows.Forms.Label lblExamWay;
        private System.Windows.Forms.Label lblType;
    }
}
