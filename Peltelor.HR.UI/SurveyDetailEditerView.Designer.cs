using System;
using System.Windows.Forms;

namespace Peltelor.HR.UI
{
    public class SurveyDetailEditerView : HREditerView
    {
        private SurveyBrowseWindow _surveyBrowseWindow;

        public System.Windows.Forms.BindingSource surveyBindingSource;

        public SurveyDetailEditerView(SurveyBrowseWindow pSurveyBrowseWindow)
        {
            InitializeComponent();
            _surveyBrowseWindow = pSurveyBrowseWindow;
            this.AddDataSource(surveyBindingSource);
            CustomDetailContextMenu();
           
        }
        private void CustomDetailContextMenu()
        {
            //添加右键菜单项
            this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items.Insert(0, new System.Windows.Forms.ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_Add));
            this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items.Insert(0, new System.Windows.Forms.ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_Add));
            this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items.Insert(0, new System.Windows.Forms.ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_Add));
            this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[0].Enabled = false;
            this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items[0].Enabled = false;
            this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items[0].Enabled = false;
           
            //添加编辑
            this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items.Insert(1, new System.Windows.Forms.ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_EditText, null, new System.EventHandler(Edit_Click)));
            this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items.Insert(1, new System.Windows.Forms.ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_EditText, null, new System.EventHandler(Edit_Click)));
            this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items.Insert(1, new System.Windows.Forms.ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_EditText, null, new System.EventHandler(Edit_Click)));
          
            //添加只读
            this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items.Insert(2,
                new System.Windows.Forms.ToolStripMenuItem
                (Peltelor.HR.UI.Properties.Resources.Menu_ReadText, null, new System.EventHandler(Read_Click)));
            this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items.Insert(2,
                new System.Windows.Forms.ToolStripMenuItem
                (Peltelor.HR.UI.Properties.Resources.Menu_ReadText, null, new System.EventHandler(Read_Click)));
            this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items.Insert(2,
                new System.Windows.Forms.ToolStripMenuItem
                (Peltelor.HR.UI.Properties.Resources.Menu_ReadText, null, new System.EventHandler(Read_Click)));
        }
        private void Edit_Click(object sender, EventArgs e)
        {
            //如果没有选中记录
            if ((this.DetailTabControl.SelectedTab == this.tpgSurveySalary ? this.gridViewSalary
                : this.DetailTabControl.SelectedTab == this.tpgSurveyEducation ? this.gridViewEducation : this.gridViewPerson).FocusedRowHandle < 0)
            {
                return;
            }

            switch (this.DetailTabControl.SelectedTab.Name)
            {
                case "tpgSurveyPerson":
                    Peltelor.HR.UI.SurveyPersonEditerForm personForm = new SurveyPersonEditerForm();
                    personForm.SurveyBindingSource = this.surveyBindingSource;
                    personForm.ReadOnly = false;
                    personForm.ShowDialog();
                    if (personForm.DialogResult == DialogResult.OK)
                    {
                        gridViewPerson.RefreshData();
                    }
                    personForm.Dispose();
                    break;
                case "tpgSurveySalary":
                    Peltelor.HR.UI.SurveySalaryEditerForm salaryForm = new SurveySalaryEditerForm();
                    salaryForm.SurveyBindingSource = this.surveyBindingSource;
                    salaryForm.ReadOnly = false;
                    salaryForm.ShowDialog();
                    if (salaryForm.DialogResult == DialogResult.OK)
                    {
                        gridViewSalary.RefreshData();
                    }
                    salaryForm.Dispose();
                    break;
                case "tpgSurveyEducation":
                    Peltelor.HR.UI.SurveyEducationEditerForm educationForm = new SurveyEducationEditerForm();
                    educationForm.SurveyBindingSource = this.surveyBindingSource;
                    educationForm.ReadOnly = false; 
                    educationForm.ShowDialog();
                    if (educationForm.DialogResult == DialogResult.OK)
                    {
                        gridViewEducation.RefreshData();
                    }
                    educationForm.Dispose();
                    break;
            }
        }
        private void Read_Click(object sender, EventArgs e)
        {
            //如果没有选中记录
            if ((this.DetailTabControl.SelectedTab == this.tpgSurveySalary ? this.gridViewSalary
                : this.DetailTabControl.SelectedTab == this.tpgSurveyEducation ? this.gridViewEducation : this.gridViewPerson).FocusedRowHandle < 0)
            {
                return;
            }

            switch (this.DetailTabControl.SelectedTab.Name)
            {
                case "tpgSurveyPerson":
                    Peltelor.HR.UI.SurveyPersonEditerForm personForm = new SurveyPersonEditerForm();
                    personForm.SurveyBindingSource = this.surveyBindingSource;
                    personForm.ReadOnly = true;
                    personForm.ShowDialog();
                    personForm.Dispose();
                    break;
                case "tpgSurveySalary":
                    Peltelor.HR.UI.SurveySalaryEditerForm salaryForm = new SurveySalaryEditerForm();
                    salaryForm.SurveyBindingSource = this.surveyBindingSource;
                    salaryForm.ReadOnly = true;
                    salaryForm.ShowDialog();
                    salaryForm.Dispose();
                    break;
                case "tpgSurveyEducation":
                    Peltelor.HR.UI.SurveyEducationEditerForm educationForm = new SurveyEducationEditerForm();
                    educationForm.SurveyBindingSource = this.surveyBindingSource;
                    educationForm.ReadOnly = true; 
                    educationForm.ShowDialog();
                    educationForm.Dispose();
                    break;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyDetailEditerView));
            this.surveyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tpgSurveyPerson = new System.Windows.Forms.TabPage();
            this.surveyPersonsPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.surveyPersonsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveyPersonId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManagerRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveScale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduceRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenderRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgSurveySalary = new System.Windows.Forms.TabPage();
            this.surveySalarysPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.surveySalarysBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSalary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveySalaryId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveRewardAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveReward = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRewardExtend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManpowerCostRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgSurveyEducation = new System.Windows.Forms.TabPage();
            this.surveyEducationsPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.devSurveyEducation = new Peltelor.Common.UI.DataEntityListView();
            this.Education = new Peltelor.Common.UI.DataEntityListView.Column();
            this.gridViewEducation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveyEducationId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.DetailTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).BeginInit();
            this.tpgSurveyPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyPersonsPeltelorEditGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyPersonsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPerson)).BeginInit();
            this.tpgSurveySalary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveySalarysPeltelorEditGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveySalarysBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSalary)).BeginInit();
            this.tpgSurveyEducation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsPeltelorEditGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devSurveyEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEducation)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.AccessibleDescription = null;
            this.splitContainer.AccessibleName = null;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.BackgroundImage = null;
            this.splitContainer.Font = null;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AccessibleDescription = null;
            this.splitContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.BackgroundImage = null;
            this.splitContainer.Panel1.Font = null;
            this.splitContainer.Panel1Collapsed = true;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AccessibleDescription = null;
            this.splitContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.BackgroundImage = null;
            this.splitContainer.Panel2.Font = null;
            // 
            // MainTabControl
            // 
            this.MainTabControl.AccessibleDescription = null;
            this.MainTabControl.AccessibleName = null;
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            this.MainTabControl.BackgroundImage = null;
            this.MainTabControl.Font = null;
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.AccessibleDescription = null;
            this.GeneralTabPage.AccessibleName = null;
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            this.GeneralTabPage.BackgroundImage = null;
            this.GeneralTabPage.Font = null;
            // 
            // DetailTabControl
            // 
            this.DetailTabControl.AccessibleDescription = null;
            this.DetailTabControl.AccessibleName = null;
            resources.ApplyResources(this.DetailTabControl, "DetailTabControl");
            this.DetailTabControl.BackgroundImage = null;
            this.DetailTabControl.Controls.Add(this.tpgSurveyPerson);
            this.DetailTabControl.Controls.Add(this.tpgSurveySalary);
            this.DetailTabControl.Controls.Add(this.tpgSurveyEducation);
            this.DetailTabControl.Font = null;
            // 
            // surveyBindingSource
            // 
            this.surveyBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.Survey);
            // 
            // tpgSurveyPerson
            // 
            this.tpgSurveyPerson.AccessibleDescription = null;
            this.tpgSurveyPerson.AccessibleName = null;
            resources.ApplyResources(this.tpgSurveyPerson, "tpgSurveyPerson");
            this.tpgSurveyPerson.BackgroundImage = null;
            this.tpgSurveyPerson.Controls.Add(this.surveyPersonsPeltelorEditGrid);
            this.tpgSurveyPerson.Font = null;
            this.tpgSurveyPerson.Name = "tpgSurveyPerson";
            this.tpgSurveyPerson.UseVisualStyleBackColor = true;
            // 
            // surveyPersonsPeltelorEditGrid
            // 
            this.surveyPersonsPeltelorEditGrid.AccessibleDescription = null;
            this.surveyPersonsPeltelorEditGrid.AccessibleName = null;
            resources.ApplyResources(this.surveyPersonsPeltelorEditGrid, "surveyPersonsPeltelorEditGrid");
            this.surveyPersonsPeltelorEditGrid.BackgroundImage = null;
            this.surveyPersonsPeltelorEditGrid.DataSource = this.surveyPersonsBindingSource;
            // 
            // surveyPersonsPeltelorEditGrid.EmbeddedNavigator
            // 
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.AccessibleDescription = null;
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.AccessibleName = null;
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.Anchor")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.BackgroundImage = null;
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ImeMode")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.Name = "";
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.TextLocation")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTip = resources.GetString("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTip");
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle");
            this.surveyPersonsPeltelorEditGrid.Font = null;
            this.surveyPersonsPeltelorEditGrid.MainView = this.gridViewPerson;
            this.surveyPersonsPeltelorEditGrid.Name = "surveyPersonsPeltelorEditGrid";
            this.surveyPersonsPeltelorEditGrid.ReadOnly = false;
            this.surveyPersonsPeltelorEditGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPerson});
            // 
            // surveyPersonsBindingSource
            // 
            this.surveyPersonsBindingSource.DataMember = "SurveyPersons";
            this.surveyPersonsBindingSource.DataSource = this.surveyBindingSource;
            // 
            // gridViewPerson
            // 
            this.gridViewPerson.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridViewPerson.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewPerson, "gridViewPerson");
            this.gridViewPerson.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveyPersonId,
            this.colManagerRate,
            this.colAveScale,
            this.colProduceRate,
            this.colAveAge,
            this.colGenderRate});
            this.gridViewPerson.GridControl = this.surveyPersonsPeltelorEditGrid;
            this.gridViewPerson.Name = "gridViewPerson";
            this.gridViewPerson.OptionsBehavior.Editable = false;
            this.gridViewPerson.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewPerson.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPerson.OptionsView.ColumnAutoWidth = false;
            this.gridViewPerson.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewPerson.OptionsView.ShowGroupPanel = false;
            this.gridViewPerson.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAveAge, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colSurveyPersonId
            // 
            resources.ApplyResources(this.colSurveyPersonId, "colSurveyPersonId");
            this.colSurveyPersonId.FieldName = "SurveyPersonId";
            this.colSurveyPersonId.Name = "colSurveyPersonId";
            // 
            // colManagerRate
            // 
            resources.ApplyResources(this.colManagerRate, "colManagerRate");
            this.colManagerRate.FieldName = "ManagerRate";
            this.colManagerRate.Name = "colManagerRate";
            // 
            // colAveScale
            // 
            resources.ApplyResources(this.colAveScale, "colAveScale");
            this.colAveScale.FieldName = "AveScale";
            this.colAveScale.Name = "colAveScale";
            // 
            // colProduceRate
            // 
            resources.ApplyResources(this.colProduceRate, "colProduceRate");
            this.colProduceRate.FieldName = "ProduceRate";
            this.colProduceRate.Name = "colProduceRate";
            // 
            // colAveAge
            // 
            resources.ApplyResources(this.colAveAge, "colAveAge");
            this.colAveAge.FieldName = "AveAge";
            this.colAveAge.Name = "colAveAge";
            // 
            // colGenderRate
            // 
            resources.ApplyResources(this.colGenderRate, "colGenderRate");
            this.colGenderRate.FieldName = "GenderRate";
            this.colGenderRate.Name = "colGenderRate";
            // 
            // tpgSurveySalary
            // 
            this.tpgSurveySalary.AccessibleDescription = null;
            this.tpgSurveySalary.AccessibleName = null;
            resources.ApplyResources(this.tpgSurveySalary, "tpgSurveySalary");
            this.tpgSurveySalary.BackgroundImage = null;
            this.tpgSurveySalary.Controls.Add(this.surveySalarysPeltelorEditGrid);
            this.tpgSurveySalary.Font = null;
            this.tpgSurveySalary.Name = "tpgSurveySalary";
            this.tpgSurveySalary.UseVisualStyleBackColor = true;
            // 
            // surveySalarysPeltelorEditGrid
            // 
            this.surveySalarysPeltelorEditGrid.AccessibleDescription = null;
            this.surveySalarysPeltelorEditGrid.AccessibleName = null;
            resources.ApplyResources(this.surveySalarysPeltelorEditGrid, "surveySalarysPeltelorEditGrid");
            this.surveySalarysPeltelorEditGrid.BackgroundImage = null;
            this.surveySalarysPeltelorEditGrid.DataSource = this.surveySalarysBindingSource;
            // 
            // surveySalarysPeltelorEditGrid.EmbeddedNavigator
            // 
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.AccessibleDescription = null;
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.AccessibleName = null;
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.Anchor")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.BackgroundImage = null;
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ImeMode")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.Name = "";
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.TextLocation")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTip = resources.GetString("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTip");
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle");
            this.surveySalarysPeltelorEditGrid.Font = null;
            this.surveySalarysPeltelorEditGrid.MainView = this.gridViewSalary;
            this.surveySalarysPeltelorEditGrid.Name = "surveySalarysPeltelorEditGrid";
            this.surveySalarysPeltelorEditGrid.ReadOnly = false;
            this.surveySalarysPeltelorEditGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSalary});
            // 
            // surveySalarysBindingSource
            // 
            this.surveySalarysBindingSource.DataMember = "SurveySalarys";
            this.surveySalarysBindingSource.DataSource = this.surveyBindingSource;
            // 
            // gridViewSalary
            // 
            this.gridViewSalary.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridViewSalary.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewSalary, "gridViewSalary");
            this.gridViewSalary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveySalaryId,
            this.colAveRewardAmount,
            this.colAveReward,
            this.colRewardExtend,
            this.colManpowerCostRate});
            this.gridViewSalary.GridControl = this.surveySalarysPeltelorEditGrid;
            this.gridViewSalary.Name = "gridViewSalary";
            this.gridViewSalary.OptionsBehavior.Editable = false;
            this.gridViewSalary.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewSalary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSalary.OptionsView.ColumnAutoWidth = false;
            this.gridViewSalary.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSalary.OptionsView.ShowGroupPanel = false;
            this.gridViewSalary.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colManpowerCostRate, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colSurveySalaryId
            // 
            resources.ApplyResources(this.colSurveySalaryId, "colSurveySalaryId");
            this.colSurveySalaryId.FieldName = "SurveySalaryId";
            this.colSurveySalaryId.Name = "colSurveySalaryId";
            // 
            // colAveRewardAmount
            // 
            resources.ApplyResources(this.colAveRewardAmount, "colAveRewardAmount");
            this.colAveRewardAmount.FieldName = "AveRewardAmount";
            this.colAveRewardAmount.Name = "colAveRewardAmount";
            // 
            // colAveReward
            // 
            resources.ApplyResources(this.colAveReward, "colAveReward");
            this.colAveReward.FieldName = "AveReward";
            this.colAveReward.Name = "colAveReward";
            // 
            // colRewardExtend
            // 
            resources.ApplyResources(this.colRewardExtend, "colRewardExtend");
            this.colRewardExtend.FieldName = "RewardExtend";
            this.colRewardExtend.Name = "colRewardExtend";
            // 
            // colManpowerCostRate
            // 
            resources.ApplyResources(this.colManpowerCostRate, "colManpowerCostRate");
            this.colManpowerCostRate.FieldName = "ManpowerCostRate";
            this.colManpowerCostRate.Name = "colManpowerCostRate";
            // 
            // tpgSurveyEducation
            // 
            this.tpgSurveyEducation.AccessibleDescription = null;
            this.tpgSurveyEducation.AccessibleName = null;
            resources.ApplyResources(this.tpgSurveyEducation, "tpgSurveyEducation");
            this.tpgSurveyEducation.BackgroundImage = null;
            this.tpgSurveyEducation.Controls.Add(this.surveyEducationsPeltelorEditGrid);
            this.tpgSurveyEducation.Font = null;
            this.tpgSurveyEducation.Name = "tpgSurveyEducation";
            this.tpgSurveyEducation.UseVisualStyleBackColor = true;
            // 
            // surveyEducationsPeltelorEditGrid
            // 
            this.surveyEducationsPeltelorEditGrid.AccessibleDescription = null;
            this.surveyEducationsPeltelorEditGrid.AccessibleName = null;
            resources.ApplyResources(this.surveyEducationsPeltelorEditGrid, "surveyEducationsPeltelorEditGrid");
            this.surveyEducationsPeltelorEditGrid.BackgroundImage = null;
            this.surveyEducationsPeltelorEditGrid.DataSource = this.devSurveyEducation;
            // 
            // surveyEducationsPeltelorEditGrid.EmbeddedNavigator
            // 
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.AccessibleDescription = null;
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.AccessibleName = null;
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.Anchor")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.BackgroundImage = null;
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ImeMode")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.Name = "";
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.TextLocation")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTip = resources.GetString("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTip");
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle");
            this.surveyEducationsPeltelorEditGrid.Font = null;
            this.surveyEducationsPeltelorEditGrid.MainView = this.gridViewEducation;
            this.surveyEducationsPeltelorEditGrid.Name = "surveyEducationsPeltelorEditGrid";
            this.surveyEducationsPeltelorEditGrid.ReadOnly = false;
            this.surveyEducationsPeltelorEditGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEducation});
            // 
            // devSurveyEducation
            // 
            this.devSurveyEducation.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.Education});
            this.devSurveyEducation.DataMember = "SurveyEducations";
            this.devSurveyEducation.DataSource = this.surveyBindingSource;
            this.devSurveyEducation.SourceType = typeof(Peltelor.HR.DataEntities.SurveyEducation);
            // 
            // Education
            // 
            this.Education.ColumnName = "Education";
            this.Education.RefTo = "ScName";
            this.Education.RefToTypeKey = "CodeInfo";
            this.Education.SourceRefIdColumn = "EducationId";
            // 
            // gridViewEducation
            // 
            this.gridViewEducation.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.gridViewEducation.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewEducation, "gridViewEducation");
            this.gridViewEducation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveyEducationId,
            this.colEducation,
            this.colRate});
            this.gridViewEducation.GridControl = this.surveyEducationsPeltelorEditGrid;
            this.gridViewEducation.Name = "gridViewEducation";
            this.gridViewEducation.OptionsBehavior.Editable = false;
            this.gridViewEducation.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewEducation.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewEducation.OptionsView.ColumnAutoWidth = false;
            this.gridViewEducation.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewEducation.OptionsView.ShowGroupPanel = false;
            // 
            // colSurveyEducationId
            // 
            resources.ApplyResources(this.colSurveyEducationId, "colSurveyEducationId");
            this.colSurveyEducationId.FieldName = "SurveyEducationId";
            this.colSurveyEducationId.Name = "colSurveyEducationId";
            // 
            // colEducation
            // 
            resources.ApplyResources(this.colEducation, "colEducation");
            this.colEducation.FieldName = "Education";
            this.colEducation.Name = "colEducation";
            this.colEducation.OptionsColumn.AllowEdit = false;
            // 
            // colRate
            // 
            resources.ApplyResources(this.colRate, "colRate");
            this.colRate.FieldName = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.OptionsColumn.AllowEdit = false;
            // 
            // SurveyDetailEditerView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.MainTabControlCollapsed = true;
            this.Name = "SurveyDetailEditerView";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.DetailTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).EndInit();
            this.tpgSurveyPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.surveyPersonsPeltelorEditGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyPersonsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPerson)).EndInit();
            this.tpgSurveySalary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.surveySalarysPeltelorEditGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveySalarysBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSalary)).EndInit();
            this.tpgSurveyEducation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsPeltelorEditGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devSurveyEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEducation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected override void OnDataSourceChanged(EventArgs e)
        {
            this.surveyBindingSource.DataSource = this.DataSource;
            base.OnDataSourceChanged(e);
            if (this.surveyBindingSource.DataSource is Peltelor.HR.DataEntities.Survey)
            {
                _surveyBrowseWindow.Text = string.Format(Peltelor.HR.UI.Properties.Resources.BrowseViewDisplayName, Peltelor.HR.UI.Properties.Resources.HR_AreaHRSurvey);
               
            }
            //如果DataSource为空则禁用菜单项
            if(this.DataSource==null)
            {
                this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled = false;
                this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled = false;
                this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled = false;

                this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[2].Enabled = false;
                this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items[2].Enabled = false;
                this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items[2].Enabled = false;
            }
            else
            {
                if (this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled==false)
                {
                    this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled = true;
                    this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled = true;
                    this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items[1].Enabled = true;

                    this.surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[2].Enabled = true;
                    this.surveySalarysPeltelorEditGrid.ContextMenuStrip.Items[2].Enabled = true;
                    this.surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items[2].Enabled = true;
                }
            }
        }

        public override void EndEdit()
        {
            base.EndEdit();
            this.surveyBindingSource.EndEdit();
        }
         private System.Windows.Forms.TabPage tpgSurveyPerson;
        public Peltelor.Common.UI.PeltelorEditGrid surveyPersonsPeltelorEditGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPerson;
        private System.Windows.Forms.TabPage tpgSurveySalary;
        public Peltelor.Common.UI.PeltelorEditGrid surveySalarysPeltelorEditGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSalary;
        private System.Windows.Forms.TabPage tpgSurveyEducation;
        public Peltelor.Common.UI.PeltelorEditGrid surveyEducationsPeltelorEditGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEducation;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveyPersonId;
        private DevExpress.XtraGrid.Columns.GridColumn colManagerRate;
        private DevExpress.XtraGrid.Columns.GridColumn colAveScale;
        private DevExpress.XtraGrid.Columns.GridColumn colProduceRate;
        private DevExpress.XtraGrid.Columns.GridColumn colAveAge;
        private DevExpress.XtraGrid.Columns.GridColumn colGenderRate;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveySalaryId;
        private DevExpress.XtraGrid.Columns.GridColumn colAveRewardAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAveReward;
        private DevExpress.XtraGrid.Columns.GridColumn colRewardExtend;
        private DevExpress.XtraGrid.Columns.GridColumn colManpowerCostRate;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveyEducationId;
        public Peltelor.Common.UI.DataEntityListView devSurveyEducation;
                private Peltelor.Common.UI.DataEntityListView.Column Education;
        private DevExpress.XtraGrid.Columns.GridColumn colEducation;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private System.Windows.Forms.BindingSource surveyPersonsBindingSource;
        private System.Windows.Forms.BindingSource surveySalarysBindingSource;

        private System.ComponentModel.IContainer components;
    }
}
