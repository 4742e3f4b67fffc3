namespace Peltelor.HR.UI
{
    partial class SurveySalaryEditerForm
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
            System.Windows.Forms.Label labManpowerCostRate;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveySalaryEditerForm));
            this.labAveRewardAmout = new System.Windows.Forms.Label();
            this.peltelorTabControl1 = new Peltelor.Common.UI.PeltelorTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clcAveRewardAmout = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.surveySalarysBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.surveyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.clcAveReward = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.clcManpowerCostRate = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.clcRewardExtend = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clcUnitAmount = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.surveyTypeIdHRPickList = new HRPickList();
            this.slcFiscalYear = new Peltelor.Common.UI.SelectControl();
            this.btnCanael = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            labManpowerCostRate = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labAveReward = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labRewardExtend = new System.Windows.Forms.Label();
            System.Windows.Forms.Label typeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labFiscalYear = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labUnitAmount = new System.Windows.Forms.Label();
            this.peltelorTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveRewardAmout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveySalarysBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveReward.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcManpowerCostRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcRewardExtend.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labManpowerCostRate
            // 
            labManpowerCostRate.AccessibleDescription = null;
            labManpowerCostRate.AccessibleName = null;
            resources.ApplyResources(labManpowerCostRate, "labManpowerCostRate");
            this.errorProvider.SetError(labManpowerCostRate, resources.GetString("labManpowerCostRate.Error"));
            labManpowerCostRate.Font = null;
            labManpowerCostRate.ForeColor = System.Drawing.Color.Red;
            this.errorProvider.SetIconAlignment(labManpowerCostRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labManpowerCostRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(labManpowerCostRate, ((int)(resources.GetObject("labManpowerCostRate.IconPadding"))));
            labManpowerCostRate.Name = "labManpowerCostRate";
            // 
            // labAveReward
            // 
            labAveReward.AccessibleDescription = null;
            labAveReward.AccessibleName = null;
            resources.ApplyResources(labAveReward, "labAveReward");
            this.errorProvider.SetError(labAveReward, resources.GetString("labAveReward.Error"));
            labAveReward.Font = null;
            this.errorProvider.SetIconAlignment(labAveReward, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labAveReward.IconAlignment"))));
            this.errorProvider.SetIconPadding(labAveReward, ((int)(resources.GetObject("labAveReward.IconPadding"))));
            labAveReward.Name = "labAveReward";
            // 
            // labRewardExtend
            // 
            labRewardExtend.AccessibleDescription = null;
            labRewardExtend.AccessibleName = null;
            resources.ApplyResources(labRewardExtend, "labRewardExtend");
            this.errorProvider.SetError(labRewardExtend, resources.GetString("labRewardExtend.Error"));
            labRewardExtend.Font = null;
            this.errorProvider.SetIconAlignment(labRewardExtend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labRewardExtend.IconAlignment"))));
            this.errorProvider.SetIconPadding(labRewardExtend, ((int)(resources.GetObject("labRewardExtend.IconPadding"))));
            labRewardExtend.Name = "labRewardExtend";
            // 
            // typeLabel
            // 
            typeLabel.AccessibleDescription = null;
            typeLabel.AccessibleName = null;
            resources.ApplyResources(typeLabel, "typeLabel");
            this.errorProvider.SetError(typeLabel, resources.GetString("typeLabel.Error"));
            typeLabel.Font = null;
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
            this.errorProvider.SetIconAlignment(labUnitAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labUnitAmount.IconAlignment"))));
            this.errorProvider.SetIconPadding(labUnitAmount, ((int)(resources.GetObject("labUnitAmount.IconPadding"))));
            labUnitAmount.Name = "labUnitAmount";
            // 
            // labAveRewardAmout
            // 
            this.labAveRewardAmout.AccessibleDescription = null;
            this.labAveRewardAmout.AccessibleName = null;
            resources.ApplyResources(this.labAveRewardAmout, "labAveRewardAmout");
            this.errorProvider.SetError(this.labAveRewardAmout, resources.GetString("labAveRewardAmout.Error"));
            this.labAveRewardAmout.Font = null;
            this.errorProvider.SetIconAlignment(this.labAveRewardAmout, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labAveRewardAmout.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labAveRewardAmout, ((int)(resources.GetObject("labAveRewardAmout.IconPadding"))));
            this.labAveRewardAmout.Name = "labAveRewardAmout";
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
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.labAveRewardAmout);
            this.groupBox2.Controls.Add(this.clcAveRewardAmout);
            this.groupBox2.Controls.Add(labManpowerCostRate);
            this.groupBox2.Controls.Add(this.clcAveReward);
            this.groupBox2.Controls.Add(this.clcManpowerCostRate);
            this.groupBox2.Controls.Add(labAveReward);
            this.groupBox2.Controls.Add(labRewardExtend);
            this.groupBox2.Controls.Add(this.clcRewardExtend);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // clcAveRewardAmout
            // 
            resources.ApplyResources(this.clcAveRewardAmout, "clcAveRewardAmout");
            this.clcAveRewardAmout.BackgroundImage = null;
            this.clcAveRewardAmout.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveySalarysBindingSource, "AveRewardAmount", true));
            this.clcAveRewardAmout.EditValue = null;
            this.errorProvider.SetError(this.clcAveRewardAmout, resources.GetString("clcAveRewardAmout.Error"));
            this.errorProvider.SetIconAlignment(this.clcAveRewardAmout, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcAveRewardAmout.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcAveRewardAmout, ((int)(resources.GetObject("clcAveRewardAmout.IconPadding"))));
            this.clcAveRewardAmout.Name = "clcAveRewardAmout";
            this.clcAveRewardAmout.Properties.AccessibleDescription = null;
            this.clcAveRewardAmout.Properties.AccessibleName = null;
            this.clcAveRewardAmout.Properties.AutoHeight = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.AutoHeight")));
            this.clcAveRewardAmout.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcAveRewardAmout.Properties.Mask.AutoComplete")));
            this.clcAveRewardAmout.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.Mask.BeepOnError")));
            this.clcAveRewardAmout.Properties.Mask.EditMask = resources.GetString("clcAveRewardAmout.Properties.Mask.EditMask");
            this.clcAveRewardAmout.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.Mask.IgnoreMaskBlank")));
            this.clcAveRewardAmout.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcAveRewardAmout.Properties.Mask.MaskType")));
            this.clcAveRewardAmout.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcAveRewardAmout.Properties.Mask.PlaceHolder")));
            this.clcAveRewardAmout.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.Mask.SaveLiteral")));
            this.clcAveRewardAmout.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.Mask.ShowPlaceHolders")));
            this.clcAveRewardAmout.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcAveRewardAmout.Properties.NullValuePrompt = resources.GetString("clcAveRewardAmout.Properties.NullValuePrompt");
            this.clcAveRewardAmout.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcAveRewardAmout.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // surveySalarysBindingSource
            // 
            this.surveySalarysBindingSource.DataMember = "SurveySalarys";
            this.surveySalarysBindingSource.DataSource = this.surveyBindingSource;
            // 
            // surveyBindingSource
            // 
            this.surveyBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.Survey);
            // 
            // clcAveReward
            // 
            resources.ApplyResources(this.clcAveReward, "clcAveReward");
            this.clcAveReward.BackgroundImage = null;
            this.clcAveReward.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveySalarysBindingSource, "AveReward", true));
            this.clcAveReward.EditValue = null;
            this.errorProvider.SetError(this.clcAveReward, resources.GetString("clcAveReward.Error"));
            this.errorProvider.SetIconAlignment(this.clcAveReward, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcAveReward.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcAveReward, ((int)(resources.GetObject("clcAveReward.IconPadding"))));
            this.clcAveReward.Name = "clcAveReward";
            this.clcAveReward.Properties.AccessibleDescription = null;
            this.clcAveReward.Properties.AccessibleName = null;
            this.clcAveReward.Properties.AutoHeight = ((bool)(resources.GetObject("clcAveReward.Properties.AutoHeight")));
            this.clcAveReward.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcAveReward.Properties.Mask.AutoComplete")));
            this.clcAveReward.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcAveReward.Properties.Mask.BeepOnError")));
            this.clcAveReward.Properties.Mask.EditMask = resources.GetString("clcAveReward.Properties.Mask.EditMask");
            this.clcAveReward.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcAveReward.Properties.Mask.IgnoreMaskBlank")));
            this.clcAveReward.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcAveReward.Properties.Mask.MaskType")));
            this.clcAveReward.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcAveReward.Properties.Mask.PlaceHolder")));
            this.clcAveReward.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcAveReward.Properties.Mask.SaveLiteral")));
            this.clcAveReward.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcAveReward.Properties.Mask.ShowPlaceHolders")));
            this.clcAveReward.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcAveReward.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcAveReward.Properties.NullValuePrompt = resources.GetString("clcAveReward.Properties.NullValuePrompt");
            this.clcAveReward.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcAveReward.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // clcManpowerCostRate
            // 
            resources.ApplyResources(this.clcManpowerCostRate, "clcManpowerCostRate");
            this.clcManpowerCostRate.BackgroundImage = null;
            this.clcManpowerCostRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveySalarysBindingSource, "ManpowerCostRate", true));
            this.clcManpowerCostRate.EditValue = null;
            this.errorProvider.SetError(this.clcManpowerCostRate, resources.GetString("clcManpowerCostRate.Error"));
            this.errorProvider.SetIconAlignment(this.clcManpowerCostRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcManpowerCostRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcManpowerCostRate, ((int)(resources.GetObject("clcManpowerCostRate.IconPadding"))));
            this.clcManpowerCostRate.Name = "clcManpowerCostRate";
            this.clcManpowerCostRate.Properties.AccessibleDescription = null;
            this.clcManpowerCostRate.Properties.AccessibleName = null;
            this.clcManpowerCostRate.Properties.AutoHeight = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.AutoHeight")));
            this.clcManpowerCostRate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcManpowerCostRate.Properties.Mask.AutoComplete")));
            this.clcManpowerCostRate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.Mask.BeepOnError")));
            this.clcManpowerCostRate.Properties.Mask.EditMask = resources.GetString("clcManpowerCostRate.Properties.Mask.EditMask");
            this.clcManpowerCostRate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.Mask.IgnoreMaskBlank")));
            this.clcManpowerCostRate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcManpowerCostRate.Properties.Mask.MaskType")));
            this.clcManpowerCostRate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcManpowerCostRate.Properties.Mask.PlaceHolder")));
            this.clcManpowerCostRate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.Mask.SaveLiteral")));
            this.clcManpowerCostRate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.Mask.ShowPlaceHolders")));
            this.clcManpowerCostRate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcManpowerCostRate.Properties.NullValuePrompt = resources.GetString("clcManpowerCostRate.Properties.NullValuePrompt");
            this.clcManpowerCostRate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcManpowerCostRate.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // clcRewardExtend
            // 
            resources.ApplyResources(this.clcRewardExtend, "clcRewardExtend");
            this.clcRewardExtend.BackgroundImage = null;
            this.clcRewardExtend.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveySalarysBindingSource, "RewardExtend", true));
            this.clcRewardExtend.EditValue = null;
            this.errorProvider.SetError(this.clcRewardExtend, resources.GetString("clcRewardExtend.Error"));
            this.errorProvider.SetIconAlignment(this.clcRewardExtend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clcRewardExtend.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.clcRewardExtend, ((int)(resources.GetObject("clcRewardExtend.IconPadding"))));
            this.clcRewardExtend.Name = "clcRewardExtend";
            this.clcRewardExtend.Properties.AccessibleDescription = null;
            this.clcRewardExtend.Properties.AccessibleName = null;
            this.clcRewardExtend.Properties.AutoHeight = ((bool)(resources.GetObject("clcRewardExtend.Properties.AutoHeight")));
            this.clcRewardExtend.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("clcRewardExtend.Properties.Mask.AutoComplete")));
            this.clcRewardExtend.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("clcRewardExtend.Properties.Mask.BeepOnError")));
            this.clcRewardExtend.Properties.Mask.EditMask = resources.GetString("clcRewardExtend.Properties.Mask.EditMask");
            this.clcRewardExtend.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("clcRewardExtend.Properties.Mask.IgnoreMaskBlank")));
            this.clcRewardExtend.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("clcRewardExtend.Properties.Mask.MaskType")));
            this.clcRewardExtend.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("clcRewardExtend.Properties.Mask.PlaceHolder")));
            this.clcRewardExtend.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("clcRewardExtend.Properties.Mask.SaveLiteral")));
            this.clcRewardExtend.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("clcRewardExtend.Properties.Mask.ShowPlaceHolders")));
            this.clcRewardExtend.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("clcRewardExtend.Properties.Mask.UseMaskAsDisplayFormat")));
            this.clcRewardExtend.Properties.NullValuePrompt = resources.GetString("clcRewardExtend.Properties.NullValuePrompt");
            this.clcRewardExtend.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("clcRewardExtend.Properties.NullValuePromptShowForEmptyValue")));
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
            // SurveySalaryEditerForm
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
            this.Name = "SurveySalaryEditerForm";
            this.peltelorTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clcAveRewardAmout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveySalarysBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcAveReward.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcManpowerCostRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcRewardExtend.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Peltelor.Common.UI.PeltelorTabControl peltelorTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Peltelor.Common.UI.PeltelorCalcEdit clcAveRewardAmout;
        private Peltelor.Common.UI.PeltelorCalcEdit clcAveReward;
        private Peltelor.Common.UI.PeltelorCalcEdit clcManpowerCostRate;
        private Peltelor.Common.UI.PeltelorCalcEdit clcRewardExtend;
        private System.Windows.Forms.GroupBox groupBox1;
        private Peltelor.Common.UI.PeltelorCalcEdit clcUnitAmount;
        private HRPickList surveyTypeIdHRPickList;
        private Peltelor.Common.UI.SelectControl slcFiscalYear;
        private DevExpress.XtraEditors.SimpleButton btnCanael;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.BindingSource surveyBindingSource;
        private System.Windows.Forms.BindingSource surveySalarysBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labAveRewardAmout;
    }
}
