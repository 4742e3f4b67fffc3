namespace Peltelor.HR.UI
{
    partial class SurveyPersonEditerForm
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
            System.Windows.Forms.Label labAveScale;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyPersonEditerForm));
            this.peltelorTabControl1 = new Peltelor.Common.UI.PeltelorTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clcGenderRate = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.surveyPersonsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.surveyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.clcAveScale = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.clcManagerRate = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.clcAveAge = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.clcProduceRate = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clcUnitAmount = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.surveyTypeIdHRPickList = new HRPickList();
            this.slcFiscalYear = new Peltelor.Common.UI.SelectControl();
            this.btnCanael = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            labAveScale = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labAveAge = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labGenderRate = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labManagerRate = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labProduceRate = new System.Windows.Forms.Label();
            System.Windows.Forms.Label typeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labFiscalYear = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labUnitAmount = new System.Windows.Forms.Label();
            this.peltelorTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clcGenderRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyPersonsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcManagerRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcProduceRate.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labAveScale
            // 
            labAveScale.AccessibleDescription = null;
            labAveScale.AccessibleName = null;
            resources.ApplyResources(labAveScale, "labAveScale");
            this.errorProvider.SetError(labAveScale, resources.GetString("labAveScale.Error"));
            labAveScale.Font = null;
            labAveScale.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(labAveScale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labAveScale.IconAlignment"))));
            this.errorProvider.SetIconPadding(labAveScale, ((int)(resources.GetObject("labAveScale.IconPadding"))));
            labAveScale.Name = "labAveScale";
            // 
            // labAveAge
            // 
            labAveAge.AccessibleDescription = null;
            labAveAge.AccessibleName = null;
            resources.ApplyResources(labAveAge, "labAveAge");
            this.errorProvider.SetError(labAveAge, resources.GetString("labAveAge.Error"));
            labAveAge.Font = null;
            labAveAge.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(labAveAge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labAveAge.IconAlignment"))));
            this.errorProvider.SetIconPadding(labAveAge, ((int)(resources.GetObject("labAveAge.IconPadding"))));
            labAveAge.Name = "labAveAge";
            // 
            // labGenderRate
            // 
            labGenderRate.AccessibleDescription = null;
            labGenderRate.AccessibleName = null;
            resources.ApplyResources(labGenderRate, "labGenderRate");
            this.errorProvider.SetError(labGenderRate, resources.GetString("labGenderRate.Error"));
            labGenderRate.Font = null;
            labGenderRate.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(labGenderRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labGenderRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(labGenderRate, ((int)(resources.GetObject("labGenderRate.IconPadding"))));
            labGenderRate.Name = "labGenderRate";
            // 
            // labManagerRate
            // 
            labManagerRate.AccessibleDescription = null;
            labManagerRate.AccessibleName = null;
            resources.ApplyResources(labManagerRate, "labManagerRate");
            this.errorProvider.SetError(labManagerRate, resources.GetString("labManagerRate.Error"));
            labManagerRate.Font = null;
            labManagerRate.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(labManagerRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labManagerRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(labManagerRate, ((int)(resources.GetObject("labManagerRate.IconPadding"))));
            labManagerRate.Name = "labManagerRate";
            // 
            // labProduceRate
            // 
            labProduceRate.AccessibleDescription = null;
            labProduceRate.AccessibleName = null;
            resources.ApplyResources(labProduceRate, "labProduceRate");
            this.errorProvider.SetError(labProduceRate, resources.GetString("labProduceRate.Error"));
            labProduceRate.Font = null;
            labProduceRate.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(labProduceRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labProduceRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(labProduceRate, ((int)(resources.GetObject("labProduceRate.IconPadding"))));
            labProduceRate.Name = "labProduceRate";
            // 
            // typeLabel
            // 
            typeLabel.AccessibleDescription = null;
            typeLabel.AccessibleName = null;
            resources.ApplyResources(typeLabel, "typeLabel");
            this.errorProvider.SetError(typeLabel, resources.GetString("typeLabel.Error"));
            typeLabel.Font = null;
            typeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errorProvider.SetIconAlignment(typeLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("typeLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(typeLabel, ((int)(resources.GetObject("typeLabel.IconPadding"))));
            typeLabel.Name = "typeLabel";
            // 
            // labFiscalYear
            // 
            labFiscalYear.AccessibleDescription = null;
            labFiscalYear.AccessibleName = null;
            resources.ApplyResources(labFiscalYear, "labFiscalYear");
            this.errorProvider.SetError(labFiscalYear, resources.GetString("labFiscalYear.Error"));
            labFiscalYear.Font = null;
            labFiscalYear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errorProvider.SetIconAlignment(labFiscalYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labFiscalYear.IconAlignment"))));
            this.errorProvider.SetIconPadding(labFiscalYear, ((int)(resources.GetObject("labFiscalYear.IconPadding"))));
            labFiscalYear.Name = "labFiscalYear";
            // 
            // labUnitAmount
            // 
            labUnitAmount.AccessibleDescription = null;
            labUnitAmount.AccessibleName = null;
            resources.ApplyResources(labUnitAmount, "labUnitAmount");
            this.errorProvider.SetError(labUnitAmount, resources.GetString("labUnitAmount.Error"));
            labUnitAmount.Font = null;
            labUnitAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errorProvider.SetIconAlignment(labUnitAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labUnitAmount.IconAlignment"))));
            this.errorProvider.SetIconPadding(labUnitAmount, ((int)(resources.GetObject("labUnitAmount.IconPadding"))));
            labUnitAmount.Name = "labUnitAmount";
            // 
            // peltelorTabControl1
            // 
            this.peltelorTabControl1.AccessibleDescription = null;
            this.peltelorTabControl1.AccessibleName = null;
            resources.ApplyResources(this.peltelorTabControl1, "peltelorTabControl1");
            this.peltelorTabControl1.BackgroundImage = null;
            this.peltelorTabControl1.CollectName = null;
            this.peltelorTabControl1.Controls.Add(this.tabPage1);
            this.errorProvider.SetError(this.peltelorTabControl1, resources.GetString("peltelorTabControl1.Error"));
            this.peltelorTabControl1.Font = null;
            this.errorProvider.SetIconAlignment(this.peltelorTabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("peltelorTabControl1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.peltelorTabControl1, ((int)(resources.GetObject("peltelorTabControl1.IconPadding"))));
            this.peltelorTabControl1.Name = "peltelorTabControl1";
            this.peltelorTabControl1.SelectedIndex = 0;
            this.peltelorTabControl1.TypeKey = null;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.errorProvider.SetError(this.tabPage1, resources.GetString("tabPage1.Error"));
            this.tabPage1.Font = null;
            this.errorProvider.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage1, ((int)(resources.GetObject("tabPage1.IconPadding"))));
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(labAveScale);
            this.groupBox2.Controls.Add(this.clcGenderRate);
            this.groupBox2.Controls.Add(this.clcAveScale);
            this.groupBox2.Controls.Add(labAveAge);
            this.groupBox2.Controls.Add(labGenderRate);
            this.groupBox2.Controls.Add(this.clcManagerRate);
            this.groupBox2.Controls.Add(this.clcAveAge);
            this.groupBox2.Controls.Add(labManagerRate);
            this.groupBox2.Controls.Add(labProduceRate);
            this.groupBox2.Controls.Add(this.clcProduceRate);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // clcGenderRate
            // 
            resources.ApplyResources(this.clcGenderRate, "clcGenderRate");
            this.clcGenderRate.BackgroundImage = null;
            this.clcGenderRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyPersonsBindingSource, "GenderRate", true));
            this.clcGenderRate.EditValue = null;
            this.errorProvider.SetError(this.clcGenderRate, resources.GetString("clcGenderRate.Error"));
            this.errorProvider.SetIconAlignment(this.clcGenderRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcGenderRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcGenderRate, ((int)(resources.GetObject("clcGenderRate.IconPadding"))));
            this.clcGenderRate.Name = "clcGenderRate";
            this.clcGenderRate.Properties.AccessibleDescription = null;
            this.clcGenderRate.Properties.AccessibleName = null;
            this.clcGenderRate.Properties.AutoHeight = ((bool)(resources.GetObject("clcGenderRate.Properties.AutoHeight")));
            this.clcGenderRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clcGenderRate.Properties.Buttons"))))});
            this.clcGenderRate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcGenderRate.Properties.Mask.AutoComplete")));
            this.clcGenderRate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcGenderRate.Properties.Mask.BeepOnError")));
            this.clcGenderRate.Properties.Mask.EditMask = resources.GetString("clcGenderRate.Properties.Mask.EditMask");
            this.clcGenderRate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcGenderRate.Properties.Mask.IgnoreMaskBlank")));
            this.clcGenderRate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcGenderRate.Properties.Mask.MaskType")));
            this.clcGenderRate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcGenderRate.Properties.Mask.PlaceHolder")));
            this.clcGenderRate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcGenderRate.Properties.Mask.SaveLiteral")));
            this.clcGenderRate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcGenderRate.Properties.Mask.ShowPlaceHolders")));
            this.clcGenderRate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcGenderRate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcGenderRate.Properties.NullValuePrompt = resources.GetString("clcGenderRate.Properties.NullValuePrompt");
            this.clcGenderRate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcGenderRate.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // surveyPersonsBindingSource
            // 
            this.surveyPersonsBindingSource.DataSource = this.surveyBindingSource;
            // 
            // surveyBindingSource
            // 
            this.surveyBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.Survey);
            // 
            // clcAveScale
            // 
            resources.ApplyResources(this.clcAveScale, "clcAveScale");
            this.clcAveScale.BackgroundImage = null;
            this.clcAveScale.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyPersonsBindingSource, "AveScale", true));
            this.clcAveScale.EditValue = null;
            this.errorProvider.SetError(this.clcAveScale, resources.GetString("clcAveScale.Error"));
            this.errorProvider.SetIconAlignment(this.clcAveScale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcAveScale.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcAveScale, ((int)(resources.GetObject("clcAveScale.IconPadding"))));
            this.clcAveScale.Name = "clcAveScale";
            this.clcAveScale.Properties.AccessibleDescription = null;
            this.clcAveScale.Properties.AccessibleName = null;
            this.clcAveScale.Properties.AutoHeight = ((bool)(resources.GetObject("clcAveScale.Properties.AutoHeight")));
            this.clcAveScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clcAveScale.Properties.Buttons"))))});
            this.clcAveScale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcAveScale.Properties.Mask.AutoComplete")));
            this.clcAveScale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcAveScale.Properties.Mask.BeepOnError")));
            this.clcAveScale.Properties.Mask.EditMask = resources.GetString("clcAveScale.Properties.Mask.EditMask");
            this.clcAveScale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcAveScale.Properties.Mask.IgnoreMaskBlank")));
            this.clcAveScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcAveScale.Properties.Mask.MaskType")));
            this.clcAveScale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcAveScale.Properties.Mask.PlaceHolder")));
            this.clcAveScale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcAveScale.Properties.Mask.SaveLiteral")));
            this.clcAveScale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcAveScale.Properties.Mask.ShowPlaceHolders")));
            this.clcAveScale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcAveScale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcAveScale.Properties.NullValuePrompt = resources.GetString("clcAveScale.Properties.NullValuePrompt");
            this.clcAveScale.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcAveScale.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // clcManagerRate
            // 
            resources.ApplyResources(this.clcManagerRate, "clcManagerRate");
            this.clcManagerRate.BackgroundImage = null;
            this.clcManagerRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyPersonsBindingSource, "ManagerRate", true));
            this.clcManagerRate.EditValue = null;
            this.errorProvider.SetError(this.clcManagerRate, resources.GetString("clcManagerRate.Error"));
            this.errorProvider.SetIconAlignment(this.clcManagerRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcManagerRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcManagerRate, ((int)(resources.GetObject("clcManagerRate.IconPadding"))));
            this.clcManagerRate.Name = "clcManagerRate";
            this.clcManagerRate.Properties.AccessibleDescription = null;
            this.clcManagerRate.Properties.AccessibleName = null;
            this.clcManagerRate.Properties.AutoHeight = ((bool)(resources.GetObject("clcManagerRate.Properties.AutoHeight")));
            this.clcManagerRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clcManagerRate.Properties.Buttons"))))});
            this.clcManagerRate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcManagerRate.Properties.Mask.AutoComplete")));
            this.clcManagerRate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcManagerRate.Properties.Mask.BeepOnError")));
            this.clcManagerRate.Properties.Mask.EditMask = resources.GetString("clcManagerRate.Properties.Mask.EditMask");
            this.clcManagerRate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcManagerRate.Properties.Mask.IgnoreMaskBlank")));
            this.clcManagerRate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcManagerRate.Properties.Mask.MaskType")));
            this.clcManagerRate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcManagerRate.Properties.Mask.PlaceHolder")));
            this.clcManagerRate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcManagerRate.Properties.Mask.SaveLiteral")));
            this.clcManagerRate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcManagerRate.Properties.Mask.ShowPlaceHolders")));
            this.clcManagerRate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcManagerRate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcManagerRate.Properties.NullValuePrompt = resources.GetString("clcManagerRate.Properties.NullValuePrompt");
            this.clcManagerRate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcManagerRate.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // clcAveAge
            // 
            resources.ApplyResources(this.clcAveAge, "clcAveAge");
            this.clcAveAge.BackgroundImage = null;
            this.clcAveAge.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyPersonsBindingSource, "AveAge", true));
            this.clcAveAge.EditValue = null;
            this.errorProvider.SetError(this.clcAveAge, resources.GetString("clcAveAge.Error"));
            this.errorProvider.SetIconAlignment(this.clcAveAge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcAveAge.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcAveAge, ((int)(resources.GetObject("clcAveAge.IconPadding"))));
            this.clcAveAge.Name = "clcAveAge";
            this.clcAveAge.Properties.AccessibleDescription = null;
            this.clcAveAge.Properties.AccessibleName = null;
            this.clcAveAge.Properties.AutoHeight = ((bool)(resources.GetObject("clcAveAge.Properties.AutoHeight")));
            this.clcAveAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clcAveAge.Properties.Buttons"))))});
            this.clcAveAge.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcAveAge.Properties.Mask.AutoComplete")));
            this.clcAveAge.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcAveAge.Properties.Mask.BeepOnError")));
            this.clcAveAge.Properties.Mask.EditMask = resources.GetString("clcAveAge.Properties.Mask.EditMask");
            this.clcAveAge.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcAveAge.Properties.Mask.IgnoreMaskBlank")));
            this.clcAveAge.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcAveAge.Properties.Mask.MaskType")));
            this.clcAveAge.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcAveAge.Properties.Mask.PlaceHolder")));
            this.clcAveAge.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcAveAge.Properties.Mask.SaveLiteral")));
            this.clcAveAge.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcAveAge.Properties.Mask.ShowPlaceHolders")));
            this.clcAveAge.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcAveAge.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcAveAge.Properties.NullValuePrompt = resources.GetString("clcAveAge.Properties.NullValuePrompt");
            this.clcAveAge.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcAveAge.Properties.NullValuePromptShowForEmptyValue")));
            this.clcAveAge.Properties.Precision = 2;
            // 
            // clcProduceRate
            // 
            resources.ApplyResources(this.clcProduceRate, "clcProduceRate");
            this.clcProduceRate.BackgroundImage = null;
            this.clcProduceRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyPersonsBindingSource, "ProduceRate", true));
            this.clcProduceRate.EditValue = null;
            this.errorProvider.SetError(this.clcProduceRate, resources.GetString("clcProduceRate.Error"));
            this.errorProvider.SetIconAlignment(this.clcProduceRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcProduceRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcProduceRate, ((int)(resources.GetObject("clcProduceRate.IconPadding"))));
            this.clcProduceRate.Name = "clcProduceRate";
            this.clcProduceRate.Properties.AccessibleDescription = null;
            this.clcProduceRate.Properties.AccessibleName = null;
            this.clcProduceRate.Properties.AutoHeight = ((bool)(resources.GetObject("clcProduceRate.Properties.AutoHeight")));
            this.clcProduceRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clcProduceRate.Properties.Buttons"))))});
            this.clcProduceRate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcProduceRate.Properties.Mask.AutoComplete")));
            this.clcProduceRate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcProduceRate.Properties.Mask.BeepOnError")));
            this.clcProduceRate.Properties.Mask.EditMask = resources.GetString("clcProduceRate.Properties.Mask.EditMask");
            this.clcProduceRate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcProduceRate.Properties.Mask.IgnoreMaskBlank")));
            this.clcProduceRate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcProduceRate.Properties.Mask.MaskType")));
            this.clcProduceRate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcProduceRate.Properties.Mask.PlaceHolder")));
            this.clcProduceRate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcProduceRate.Properties.Mask.SaveLiteral")));
            this.clcProduceRate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcProduceRate.Properties.Mask.ShowPlaceHolders")));
            this.clcProduceRate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcProduceRate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcProduceRate.Properties.NullValuePrompt = resources.GetString("clcProduceRate.Properties.NullValuePrompt");
            this.clcProduceRate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcProduceRate.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.clcUnitAmount);
            this.groupBox1.Controls.Add(typeLabel);
            this.groupBox1.Controls.Add(this.surveyTypeIdHRPickList);
            this.groupBox1.Controls.Add(labFiscalYear);
            this.groupBox1.Controls.Add(labUnitAmount);
            this.groupBox1.Controls.Add(this.slcFiscalYear);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // clcUnitAmount
            // 
            resources.ApplyResources(this.clcUnitAmount, "clcUnitAmount");
            this.clcUnitAmount.BackgroundImage = null;
            this.clcUnitAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "UnitAmt", true));
            this.clcUnitAmount.EditValue = null;
            this.errorProvider.SetError(this.clcUnitAmount, resources.GetString("clcUnitAmount.Error"));
            this.errorProvider.SetIconAlignment(this.clcUnitAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcUnitAmount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcUnitAmount, ((int)(resources.GetObject("clcUnitAmount.IconPadding"))));
            this.clcUnitAmount.Name = "clcUnitAmount";
            this.clcUnitAmount.Properties.AccessibleDescription = null;
            this.clcUnitAmount.Properties.AccessibleName = null;
            this.clcUnitAmount.Properties.AutoHeight = ((bool)(resources.GetObject("clcUnitAmount.Properties.AutoHeight")));
            this.clcUnitAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clcUnitAmount.Properties.Buttons"))))});
            this.clcUnitAmount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcUnitAmount.Properties.Mask.AutoComplete")));
            this.clcUnitAmount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcUnitAmount.Properties.Mask.BeepOnError")));
            this.clcUnitAmount.Properties.Mask.EditMask = resources.GetString("clcUnitAmount.Properties.Mask.EditMask");
            this.clcUnitAmount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcUnitAmount.Properties.Mask.IgnoreMaskBlank")));
            this.clcUnitAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcUnitAmount.Properties.Mask.MaskType")));
            this.clcUnitAmount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcUnitAmount.Properties.Mask.PlaceHolder")));
            this.clcUnitAmount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcUnitAmount.Properties.Mask.SaveLiteral")));
            this.clcUnitAmount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcUnitAmount.Properties.Mask.ShowPlaceHolders")));
            this.clcUnitAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcUnitAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcUnitAmount.Properties.NullValuePrompt = resources.GetString("clcUnitAmount.Properties.NullValuePrompt");
            this.clcUnitAmount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcUnitAmount.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // surveyTypeIdHRPickList
            // 
            this.surveyTypeIdHRPickList.AccessibleDescription = null;
            this.surveyTypeIdHRPickList.AccessibleName = null;
            resources.ApplyResources(this.surveyTypeIdHRPickList, "surveyTypeIdHRPickList");
            this.surveyTypeIdHRPickList.AutoDisplayText = true;
            this.surveyTypeIdHRPickList.BackColor = System.Drawing.SystemColors.Control;
            this.surveyTypeIdHRPickList.BackgroundImage = null;
            this.surveyTypeIdHRPickList.ControlDataSource = null;
            this.surveyTypeIdHRPickList.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "SurveyTypeId", true));
            this.errorProvider.SetError(this.surveyTypeIdHRPickList, resources.GetString("surveyTypeIdHRPickList.Error"));
            this.surveyTypeIdHRPickList.Font = null;
            this.errorProvider.SetIconAlignment(this.surveyTypeIdHRPickList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("surveyTypeIdHRPickList.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.surveyTypeIdHRPickList, ((int)(resources.GetObject("surveyTypeIdHRPickList.IconPadding"))));
            this.surveyTypeIdHRPickList.KindName = "HRAnalyseObject";
            this.surveyTypeIdHRPickList.Name = "surveyTypeIdHRPickList";
            // 
            // slcFiscalYear
            // 
            this.slcFiscalYear.AccessibleDescription = null;
            this.slcFiscalYear.AccessibleName = null;
            resources.ApplyResources(this.slcFiscalYear, "slcFiscalYear");
            this.slcFiscalYear.AutoDisplayText = true;
            this.slcFiscalYear.BackColor = System.Drawing.SystemColors.Control;
            this.slcFiscalYear.BackgroundImage = null;
            this.slcFiscalYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "FiscalYearId", true));
            this.errorProvider.SetError(this.slcFiscalYear, resources.GetString("slcFiscalYear.Error"));
            this.slcFiscalYear.Font = null;
            this.errorProvider.SetIconAlignment(this.slcFiscalYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("slcFiscalYear.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.slcFiscalYear, ((int)(resources.GetObject("slcFiscalYear.IconPadding"))));
            this.slcFiscalYear.Name = "slcFiscalYear";
            this.slcFiscalYear.ProgramName = null;
            this.slcFiscalYear.TypeKey = "FiscalYear";
            // 
            // btnCanael
            // 
            this.btnCanael.AccessibleDescription = null;
            this.btnCanael.AccessibleName = null;
            resources.ApplyResources(this.btnCanael, "btnCanael");
            this.btnCanael.BackgroundImage = null;
            this.btnCanael.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.btnCanael, resources.GetString("btnCanael.Error"));
            this.errorProvider.SetIconAlignment(this.btnCanael, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCanael.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnCanael, ((int)(resources.GetObject("btnCanael.IconPadding"))));
            this.btnCanael.Name = "btnCanael";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // SurveyPersonEditerForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCanael;
            this.Controls.Add(this.btnCanael);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.peltelorTabControl1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "SurveyPersonEditerForm";
            this.peltelorTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clcGenderRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyPersonsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcManagerRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveAge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcProduceRate.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Peltelor.Common.UI.PeltelorTabControl peltelorTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Peltelor.Common.UI.PeltelorCalcEdit clcGenderRate;
        private Peltelor.Common.UI.PeltelorCalcEdit clcAveScale;
        private Peltelor.Common.UI.PeltelorCalcEdit clcManagerRate;
        private Peltelor.Common.UI.PeltelorCalcEdit clcAveAge;
        private Peltelor.Common.UI.PeltelorCalcEdit clcProduceRate;
        private System.Windows.Forms.GroupBox groupBox1;
        private Peltelor.Common.UI.PeltelorCalcEdit clcUnitAmount;
        private HRPickList surveyTypeIdHRPickList;
        private Peltelor.Common.UI.SelectControl slcFiscalYear;
        private DevExpress.XtraEditors.SimpleButton btnCanael;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.BindingSource surveyPersonsBindingSource;
        private System.Windows.Forms.BindingSource surveyBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
