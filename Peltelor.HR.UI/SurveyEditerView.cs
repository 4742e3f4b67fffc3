/*
 * Edits one Survey: surveyBindingSource carries the Survey handed in as DataSource, and the header
 * controls bind to its fields. The SurveyPersons, SurveySalarys and SurveyEducations lists appear
 * in read-only grids through two child binding sources and the dlvEducation list view. When a
 * survey with no salary rows arrives, OnDataSourceChanged seeds it with blank salary and staffing
 * rows and one education row per education code. Rows change only through modal dialogs opened
 * from each grid's context menu. EndEdit and OnReadonlyChanged extend the base view's commit and
 * lock steps to these controls.
 */
using System;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;
using System.Data;
using Peltelor.HR.Services;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// Editor for one Survey: the header fields are on the general tab, and the staffing, pay and
    /// education detail lists sit on DetailTabControl. The grids themselves are not editable; rows
    /// are opened through the context-menu dialogs.
    /// </summary>
    public class SurveyEditerView : HREditerView
    {
        /// <summary>
        /// 绑定数据
        /// </summary>
        private BindingSource surveyBindingSource;
        /// <summary>
        /// Its Value is bound to FiscalYearId, and it picks among records of the "FiscalYear" type
        /// key.
        /// </summary>
        private SelectControl slcFiscalYear;
        private DataEntityListView.Column EducationName;
        /// <summary>
        /// Its Value is bound to UnitAmt; the mask and prompt settings come from the resources.
        /// </summary>
        private PeltelorCalcEdit clcUnitAmount;
        /// <summary>
        /// Owns the binding sources created with it and is disposed with the view in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Its Text is bound to the Survey's Remark.
        /// </summary>
        private PeltelorMemoEdit remarkPeltelorMemoEdit;
        /// <summary>
        /// The Name strings of these three tab pages are what Edit_Click and Read_Click match on.
        /// </summary>
        private TabPage tpgSurveyPerson;
        private TabPage tpgSurveySalary;
        private TabPage tpgSurveyEducation;
        /// <summary>
        /// Its Value is bound to SurveyTypeId, and its choices come from the pick-list kind
        /// "HRAnalyseObject".
        /// </summary>
        private HRPickList surveyTypeIdHRPickList;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveyPersonId;
        private DevExpress.XtraGrid.Columns.GridColumn colAveScale;
        private DevExpress.XtraGrid.Columns.GridColumn colManagerRate;
        private DevExpress.XtraGrid.Columns.GridColumn colProduceRate;
        private DevExpress.XtraGrid.Columns.GridColumn colAveAge;
        private DevExpress.XtraGrid.Columns.GridColumn colGenderRate;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveySalaryId;
        private DevExpress.XtraGrid.Columns.GridColumn colAveRewardAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAveReward;
        private DevExpress.XtraGrid.Columns.GridColumn colRewardExtend;
        private DevExpress.XtraGrid.Columns.GridColumn colManpowerCostRate;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveyEducationId;
        private DevExpress.XtraGrid.Columns.GridColumn colEducationName;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        /// <summary>
        /// Shows surveyPersonsBindingSource through gridViewPerson; its context menu is extended in
        /// CustomDetailContextMenu.
        /// </summary>
        private PeltelorEditGrid surveyPersonsPeltelorEditGrid;
        /// <summary>
        /// Follows the SurveyPersons list of whatever Survey surveyBindingSource holds, so
        /// replacing the DataSource switches the grid's rows too.
        /// </summary>
        private BindingSource surveyPersonsBindingSource;
        private PeltelorEditGrid surveySalarysPeltelorEditGrid;
        /// <summary>
        /// Same arrangement for the SurveySalarys list, feeding surveySalarysPeltelorEditGrid.
        /// </summary>
        private BindingSource surveySalarysBindingSource;
        private PeltelorEditGrid surveyEducationsPeltelorEditGrid;
        private BindingSource surveyEducationsBindingSource;
        /// <summary>
        /// Not editable in place; Edit_Click refreshes it after a dialog returns OK.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveySalaryId1;
        private DevExpress.XtraGrid.Columns.GridColumn colAveReward1;
        private DevExpress.XtraGrid.Columns.GridColumn colRewardExtend1;
        /// <summary>
        /// The education grid reads from this list view rather than from
        /// surveyEducationsBindingSource, so it can show the Education column resolved from
        /// EducationId to ScName of CodeInfo.
        /// </summary>
        private DataEntityListView dlvEducation;
        /// <summary>
        /// Looks up ScName of the CodeInfo record whose id is the row's EducationId, and exposes it
        /// as the "Education" field that colEducation shows.
        /// </summary>
        private DataEntityListView.Column Education;
        /// <summary>
        /// Shows SurveyEducationId, the looked-up Education text and Rate from dlvEducation.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEducation;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveyEducationId1;
        private DevExpress.XtraGrid.Columns.GridColumn colEducation;
        private DevExpress.XtraGrid.Columns.GridColumn colRate1;
        /// <summary>
        /// Lists six staffing fields from SurveyPersons and is refreshed by Edit_Click after a
        /// dialog returns OK.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colSurveyPersonId1;
        private DevExpress.XtraGrid.Columns.GridColumn colManagerRate1;
        private DevExpress.XtraGrid.Columns.GridColumn colAveScale1;
        private DevExpress.XtraGrid.Columns.GridColumn colAveAge1;
        private DevExpress.XtraGrid.Columns.GridColumn colProduceRate1;
        private DevExpress.XtraGrid.Columns.GridColumn colGenderRate1;
        private DevExpress.XtraGrid.Columns.GridColumn colManpowerCostRate1;
        private DevExpress.XtraGrid.Columns.GridColumn colAveRewardAmount1;

        public SurveyEditerView()
        {
            // Must run first, because AddDataSource and CustomDetailContextMenu use controls it
            // creates.
            InitializeComponent();
            // The binding source is registered with the base view before the menus are built, so
            // the base can manage it as part of the view's data.
            AddDataSource(surveyBindingSource);
            // Inserting at positions 0 to 2 pushes any items already on each grid's menu below the
            // three added here.
            CustomDetailContextMenu();
        }

        /// <summary>
        /// 自定义查看侧上下文弹出菜单
        /// </summary>
        private void CustomDetailContextMenu()
        {
            // Menu positions are fixed: Add at 0 (disabled), Edit at 1, Read at 2. Each insert
            // relies on the one before it, so reordering these calls shifts the indexes used here.
            surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items.Insert(0, new ToolStripMenuItem(Properties.Resources.Menu_Add));
            // The Add items get no click handler and are disabled below, so new rows cannot be
            // created from these menus.
            surveySalarysPeltelorEditGrid.ContextMenuStrip.Items.Insert(0, new ToolStripMenuItem(Properties.Resources.Menu_Add));
            surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items.Insert(0, new ToolStripMenuItem(Properties.Resources.Menu_Add));
            surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items[0].Enabled = false;
            surveySalarysPeltelorEditGrid.ContextMenuStrip.Items[0].Enabled = false;
            surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items[0].Enabled = false;
            // All three grids share Edit_Click and Read_Click, so the handler picks the dialog
            // from the selected detail tab, not from the grid whose menu was used.
            surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items.Insert(1, new ToolStripMenuItem(Properties.Resources.Menu_EditText, null, Edit_Click));
            surveySalarysPeltelorEditGrid.ContextMenuStrip.Items.Insert(1, new ToolStripMenuItem(Properties.Resources.Menu_EditText, null, Edit_Click));
            surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items.Insert(1, new ToolStripMenuItem(Properties.Resources.Menu_EditText, null, Edit_Click));
            surveyPersonsPeltelorEditGrid.ContextMenuStrip.Items.Insert(2, new ToolStripMenuItem(Properties.Resources.Menu_ReadText, null, Read_Click));
            surveySalarysPeltelorEditGrid.ContextMenuStrip.Items.Insert(2, new ToolStripMenuItem(Properties.Resources.Menu_ReadText, null, Read_Click));
            surveyEducationsPeltelorEditGrid.ContextMenuStrip.Items.Insert(2, new ToolStripMenuItem(Properties.Resources.Menu_ReadText, null, Read_Click));
        }

        /// <summary>
        /// 编辑节点
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            // This switches on the tab Name strings set in InitializeComponent; renaming a tab
            // page silently turns the menu item into a no-op. A selected tab that matches no case
            // opens nothing.
            switch (DetailTabControl.SelectedTab.Name)
            {
                case "tpgSurveyPerson":
                    // A new dialog is made per click and disposed after it closes, since a form
                    // shown with ShowDialog is not disposed when it closes.
                    SurveyPersonEditerForm surveyPersonEditerForm = new SurveyPersonEditerForm();
                    // The dialog gets the parent binding source, so its changes land on the same
                    // Survey that this view saves.
                    surveyPersonEditerForm.SurveyBindingSource = surveyBindingSource;
                    // ReadOnly false lets the dialog change the row; Read_Click opens the same
                    // dialog with ReadOnly true.
                    surveyPersonEditerForm.ReadOnly = false;
                    surveyPersonEditerForm.ShowDialog();
                    // The grid is refreshed only when the dialog returns OK; any other result
                    // leaves the displayed rows as they were.
                    if (surveyPersonEditerForm.DialogResult == DialogResult.OK)
                    {
                        gridViewPerson.RefreshData();
                    }
                    surveyPersonEditerForm.Dispose();
                    break;
                case "tpgSurveySalary":
                    SurveySalaryEditerForm surveySalaryEditerForm = new SurveySalaryEditerForm();
                    surveySalaryEditerForm.SurveyBindingSource = surveyBindingSource;
                    surveySalaryEditerForm.ReadOnly = false;
                    surveySalaryEditerForm.ShowDialog();
                    if (surveySalaryEditerForm.DialogResult == DialogResult.OK)
                    {
                        // Only the salary view is redrawn; the other tabs keep their rows as
                        // shown.
                        gridViewSalary.RefreshData();
                    }
                    surveySalaryEditerForm.Dispose();
                    break;
                case "tpgSurveyEducation":
                    SurveyEducationEditerForm surveyEducationEditerForm = new SurveyEducationEditerForm();
                    surveyEducationEditerForm.SurveyBindingSource = surveyBindingSource;
                    surveyEducationEditerForm.ReadOnly = false;
                    surveyEducationEditerForm.ShowDialog();
                    if (surveyEducationEditerForm.DialogResult == DialogResult.OK)
                    {
                        // Redraws from dlvEducation, which is where this grid takes its rows.
                        gridViewEducation.RefreshData();
                    }
                    surveyEducationEditerForm.Dispose();
                    break;
            }
        }

        /// <summary>
        /// 读取节点
        /// </summary>
        private void Read_Click(object sender, EventArgs e)
        {
            // This dispatches on the same tab names as Edit_Click. No refresh follows, whatever
            // the dialog result.
            switch (DetailTabControl.SelectedTab.Name)
            {
                case "tpgSurveyPerson":
                    SurveyPersonEditerForm surveyPersonEditerForm = new SurveyPersonEditerForm();
                    surveyPersonEditerForm.SurveyBindingSource = surveyBindingSource;
                    surveyPersonEditerForm.ReadOnly = true;
                    surveyPersonEditerForm.ShowDialog();
                    surveyPersonEditerForm.Dispose();
                    break;
                case "tpgSurveySalary":
                    SurveySalaryEditerForm surveySalaryEditerForm = new SurveySalaryEditerForm();
                    surveySalaryEditerForm.SurveyBindingSource = surveyBindingSource;
                    surveySalaryEditerForm.ReadOnly = true;
                    surveySalaryEditerForm.ShowDialog();
                    surveySalaryEditerForm.Dispose();
                    break;
                case "tpgSurveyEducation":
                    SurveyEducationEditerForm surveyEducationEditerForm = new SurveyEducationEditerForm();
                    surveyEducationEditerForm.SurveyBindingSource = surveyBindingSource;
                    surveyEducationEditerForm.ReadOnly = true;
                    surveyEducationEditerForm.ShowDialog();
                    surveyEducationEditerForm.Dispose();
                    break;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the binding sources, so they are released only on an explicit
            // dispose, not from a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyEditerView));
            this.surveyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EducationName = new Peltelor.Common.UI.DataEntityListView.Column();
            this.slcFiscalYear = new Peltelor.Common.UI.SelectControl();
            this.clcUnitAmount = new Peltelor.Common.UI.PeltelorCalcEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.surveyTypeIdHRPickList = new Peltelor.HR.UI.HRPickList();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.remarkPeltelorMemoEdit = new Peltelor.Common.UI.PeltelorMemoEdit();
            this.tpgSurveyPerson = new System.Windows.Forms.TabPage();
            this.surveyPersonsPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.surveyPersonsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveyPersonId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManagerRate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveScale1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveAge1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduceRate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenderRate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSurveyPersonId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveScale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManagerRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduceRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenderRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgSurveySalary = new System.Windows.Forms.TabPage();
            this.surveySalarysPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.surveySalarysBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSalary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveySalaryId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveReward1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRewardExtend1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManpowerCostRate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveRewardAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSurveySalaryId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveRewardAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAveReward = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRewardExtend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManpowerCostRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpgSurveyEducation = new System.Windows.Forms.TabPage();
            this.surveyEducationsPeltelorEditGrid = new Peltelor.Common.UI.PeltelorEditGrid();
            this.dlvEducation = new Peltelor.Common.UI.DataEntityListView();
            this.Education = new Peltelor.Common.UI.DataEntityListView.Column();
            this.gridViewEducation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSurveyEducationId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.surveyEducationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colSurveyEducationId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEducationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            Label labFiscalYear = new Label();
            Label labUnitAmount = new Label();
            Label typeLabel = new Label();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.DetailTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remarkPeltelorMemoEdit.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dlvEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsBindingSource)).BeginInit();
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
            // 
            // MainTabControl
            // 
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            // 
            // GeneralTabPage
            // 
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            this.GeneralTabPage.Controls.Add(this.groupBox2);
            this.GeneralTabPage.Controls.Add(this.groupBox1);
            // 
            // DetailTabControl
            // 
            resources.ApplyResources(this.DetailTabControl, "DetailTabControl");
            this.DetailTabControl.Controls.Add(this.tpgSurveyPerson);
            this.DetailTabControl.Controls.Add(this.tpgSurveySalary);
            this.DetailTabControl.Controls.Add(this.tpgSurveyEducation);
            // 
            // labFiscalYear
            // 
            resources.ApplyResources(labFiscalYear, "labFiscalYear");
            labFiscalYear.ForeColor = System.Drawing.Color.Red;
            labFiscalYear.Name = "labFiscalYear";
            // 
            // labUnitAmount
            // 
            resources.ApplyResources(labUnitAmount, "labUnitAmount");
            labUnitAmount.ForeColor = System.Drawing.Color.Red;
            labUnitAmount.Name = "labUnitAmount";
            // 
            // typeLabel
            // 
            resources.ApplyResources(typeLabel, "typeLabel");
            typeLabel.ForeColor = System.Drawing.Color.Red;
            typeLabel.Name = "typeLabel";
            // 
            // surveyBindingSource
            // 
            this.surveyBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.Survey);
            // 
            // EducationName
            // 
            this.EducationName.ColumnName = "EducationName";
            this.EducationName.RefTo = "ScName";
            this.EducationName.RefToTypeKey = "CodeInfo";
            this.EducationName.SourceRefIdColumn = "EducationId";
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
            this.clcUnitAmount.EditValue = null;
            resources.ApplyResources(this.clcUnitAmount, "clcUnitAmount");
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.surveyTypeIdHRPickList);
            this.groupBox1.Controls.Add(labFiscalYear);
            this.groupBox1.Controls.Add(typeLabel);
            this.groupBox1.Controls.Add(this.slcFiscalYear);
            this.groupBox1.Controls.Add(this.clcUnitAmount);
            this.groupBox1.Controls.Add(labUnitAmount);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // surveyTypeIdHRPickList
            // 
            this.surveyTypeIdHRPickList.AutoDisplayText = true;
            this.surveyTypeIdHRPickList.BackColor = System.Drawing.SystemColors.Control;
            this.surveyTypeIdHRPickList.ControlDataSource = null;
            this.surveyTypeIdHRPickList.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.surveyBindingSource, "SurveyTypeId", true));
            resources.ApplyResources(this.surveyTypeIdHRPickList, "surveyTypeIdHRPickList");
            this.surveyTypeIdHRPickList.KindName = "HRAnalyseObject";
            this.surveyTypeIdHRPickList.Name = "surveyTypeIdHRPickList";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.remarkPeltelorMemoEdit);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;

            // 
            // remarkPeltelorMemoEdit
            // 
            this.remarkPeltelorMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.surveyBindingSource, "Remark", true));
            this.remarkPeltelorMemoEdit.EditValue = null;
            resources.ApplyResources(this.remarkPeltelorMemoEdit, "remarkPeltelorMemoEdit");
            this.remarkPeltelorMemoEdit.Name = "remarkPeltelorMemoEdit";
            this.remarkPeltelorMemoEdit.Properties.AccessibleDescription = null;
            this.remarkPeltelorMemoEdit.Properties.AccessibleName = null;
            this.remarkPeltelorMemoEdit.Properties.NullValuePrompt = resources.GetString("remarkPeltelorMemoEdit.Properties.NullValuePrompt");
            this.remarkPeltelorMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("remarkPeltelorMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tpgSurveyPerson
            // 
            resources.ApplyResources(this.tpgSurveyPerson, "tpgSurveyPerson");
            this.tpgSurveyPerson.Controls.Add(this.surveyPersonsPeltelorEditGrid);
            this.tpgSurveyPerson.Name = "tpgSurveyPerson";
            this.tpgSurveyPerson.UseVisualStyleBackColor = true;
            // 
            // surveyPersonsPeltelorEditGrid
            // 
            this.surveyPersonsPeltelorEditGrid.DataSource = this.surveyPersonsBindingSource;
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.AccessibleDescription = null;
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.AccessibleName = null;
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.Anchor")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ImeMode")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.TextLocation")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTip = resources.GetString("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTip");
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType")));
            this.surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("surveyPersonsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle");
            resources.ApplyResources(this.surveyPersonsPeltelorEditGrid, "surveyPersonsPeltelorEditGrid");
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
            this.gridViewPerson.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(205, 226, 227);
            this.gridViewPerson.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewPerson, "gridViewPerson");
            this.gridViewPerson.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveyPersonId1,
            this.colManagerRate1,
            this.colAveScale1,
            this.colAveAge1,
            this.colProduceRate1,
            this.colGenderRate1});
            this.gridViewPerson.GridControl = this.surveyPersonsPeltelorEditGrid;
            this.gridViewPerson.Name = "gridViewPerson";
            this.gridViewPerson.OptionsBehavior.Editable = false;
            this.gridViewPerson.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPerson.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewPerson.OptionsView.ShowGroupPanel = false;
            // 
            // colSurveyPersonId1
            // 
            resources.ApplyResources(this.colSurveyPersonId1, "colSurveyPersonId1");
            this.colSurveyPersonId1.FieldName = "SurveyPersonId";
            this.colSurveyPersonId1.Name = "colSurveyPersonId1";
            // 
            // colManagerRate1
            // 
            resources.ApplyResources(this.colManagerRate1, "colManagerRate1");
            this.colManagerRate1.FieldName = "ManagerRate";
            this.colManagerRate1.Name = "colManagerRate1";
            // 
            // colAveScale1
            // 
            resources.ApplyResources(this.colAveScale1, "colAveScale1");
            this.colAveScale1.FieldName = "AveScale";
            this.colAveScale1.Name = "colAveScale1";
            // 
            // colAveAge1
            // 
            resources.ApplyResources(this.colAveAge1, "colAveAge1");
            this.colAveAge1.FieldName = "AveAge";
            this.colAveAge1.Name = "colAveAge1";
            // 
            // colProduceRate1
            // 
            resources.ApplyResources(this.colProduceRate1, "colProduceRate1");
            this.colProduceRate1.FieldName = "ProduceRate";
            this.colProduceRate1.Name = "colProduceRate1";
            // 
            // colGenderRate1
            // 
            resources.ApplyResources(this.colGenderRate1, "colGenderRate1");
            this.colGenderRate1.FieldName = "GenderRate";
            this.colGenderRate1.Name = "colGenderRate1";
            // 
            // colSurveyPersonId
            // 
            resources.ApplyResources(this.colSurveyPersonId, "colSurveyPersonId");
            this.colSurveyPersonId.FieldName = "SurveyPersonId";
            this.colSurveyPersonId.Name = "colSurveyPersonId";
            // 
            // colAveScale
            // 
            resources.ApplyResources(this.colAveScale, "colAveScale");
            this.colAveScale.FieldName = "AveScale";
            this.colAveScale.Name = "colAveScale";
            // 
            // colManagerRate
            // 
            resources.ApplyResources(this.colManagerRate, "colManagerRate");
            this.colManagerRate.FieldName = "ManagerRate";
            this.colManagerRate.Name = "colManagerRate";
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
            resources.ApplyResources(this.tpgSurveySalary, "tpgSurveySalary");
            this.tpgSurveySalary.Controls.Add(this.surveySalarysPeltelorEditGrid);
            this.tpgSurveySalary.Name = "tpgSurveySalary";
            this.tpgSurveySalary.UseVisualStyleBackColor = true;
            // 
            // surveySalarysPeltelorEditGrid
            // 
            this.surveySalarysPeltelorEditGrid.DataSource = this.surveySalarysBindingSource;
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.AccessibleDescription = null;
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.AccessibleName = null;
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.Anchor")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ImeMode")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.TextLocation")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTip = resources.GetString("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTip");
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType")));
            this.surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("surveySalarysPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle");
            resources.ApplyResources(this.surveySalarysPeltelorEditGrid, "surveySalarysPeltelorEditGrid");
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
            this.gridViewSalary.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(205, 226, 227);
            this.gridViewSalary.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewSalary, "gridViewSalary");
            this.gridViewSalary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveySalaryId1,
            this.colAveReward1,
            this.colRewardExtend1,
            this.colManpowerCostRate1,
            this.colAveRewardAmount1});
            this.gridViewSalary.GridControl = this.surveySalarysPeltelorEditGrid;
            this.gridViewSalary.Name = "gridViewSalary";
            this.gridViewSalary.OptionsBehavior.Editable = false;
            this.gridViewSalary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSalary.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSalary.OptionsView.ShowGroupPanel = false;
            // 
            // colSurveySalaryId1
            // 
            resources.ApplyResources(this.colSurveySalaryId1, "colSurveySalaryId1");
            this.colSurveySalaryId1.FieldName = "SurveySalaryId";
            this.colSurveySalaryId1.Name = "colSurveySalaryId1";
            // 
            // colAveReward1
            // 
            resources.ApplyResources(this.colAveReward1, "colAveReward1");
            this.colAveReward1.FieldName = "AveReward";
            this.colAveReward1.Name = "colAveReward1";
            // 
            // colRewardExtend1
            // 
            resources.ApplyResources(this.colRewardExtend1, "colRewardExtend1");
            this.colRewardExtend1.FieldName = "RewardExtend";
            this.colRewardExtend1.Name = "colRewardExtend1";
            // 
            // colManpowerCostRate1
            // 
            resources.ApplyResources(this.colManpowerCostRate1, "colManpowerCostRate1");
            this.colManpowerCostRate1.FieldName = "ManpowerCostRate";
            this.colManpowerCostRate1.Name = "colManpowerCostRate1";
            // 
            // colAveRewardAmount1
            // 
            resources.ApplyResources(this.colAveRewardAmount1, "colAveRewardAmount1");
            this.colAveRewardAmount1.FieldName = "AveRewardAmount";
            this.colAveRewardAmount1.Name = "colAveRewardAmount1";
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
            resources.ApplyResources(this.tpgSurveyEducation, "tpgSurveyEducation");
            this.tpgSurveyEducation.Controls.Add(this.surveyEducationsPeltelorEditGrid);
            this.tpgSurveyEducation.Name = "tpgSurveyEducation";
            this.tpgSurveyEducation.UseVisualStyleBackColor = true;
            // 
            // surveyEducationsPeltelorEditGrid
            // 
            this.surveyEducationsPeltelorEditGrid.DataSource = this.dlvEducation;
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.AccessibleDescription = null;
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.AccessibleName = null;
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.Anchor")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ImeMode")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.TextLocation")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTip = resources.GetString("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTip");
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipIconType")));
            this.surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("surveyEducationsPeltelorEditGrid.EmbeddedNavigator.ToolTipTitle");
            resources.ApplyResources(this.surveyEducationsPeltelorEditGrid, "surveyEducationsPeltelorEditGrid");
            this.surveyEducationsPeltelorEditGrid.MainView = this.gridViewEducation;
            this.surveyEducationsPeltelorEditGrid.Name = "surveyEducationsPeltelorEditGrid";
            this.surveyEducationsPeltelorEditGrid.ReadOnly = false;
            this.surveyEducationsPeltelorEditGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEducation});
            // 
            // dlvEducation
            // 
            this.dlvEducation.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.Education});
            this.dlvEducation.DataMember = "SurveyEducations";
            this.dlvEducation.DataSource = this.surveyBindingSource;
            this.dlvEducation.SourceType = typeof(Peltelor.HR.DataEntities.SurveyEducation);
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
            this.gridViewEducation.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(205, 226, 227);
            this.gridViewEducation.Appearance.EvenRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewEducation, "gridViewEducation");
            this.gridViewEducation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSurveyEducationId1,
            this.colEducation,
            this.colRate1});
            this.gridViewEducation.GridControl = this.surveyEducationsPeltelorEditGrid;
            this.gridViewEducation.Name = "gridViewEducation";
            this.gridViewEducation.OptionsBehavior.Editable = false;
            this.gridViewEducation.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewEducation.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewEducation.OptionsView.ShowGroupPanel = false;
            // 
            // colSurveyEducationId1
            // 
            resources.ApplyResources(this.colSurveyEducationId1, "colSurveyEducationId1");
            this.colSurveyEducationId1.FieldName = "SurveyEducationId";
            this.colSurveyEducationId1.Name = "colSurveyEducationId1";
            // 
            // colEducation
            // 
            resources.ApplyResources(this.colEducation, "colEducation");
            this.colEducation.FieldName = "Education";
            this.colEducation.Name = "colEducation";
            // 
            // colRate1
            // 
            resources.ApplyResources(this.colRate1, "colRate1");
            this.colRate1.FieldName = "Rate";
            this.colRate1.Name = "colRate1";
            // 
            // surveyEducationsBindingSource
            // 
            this.surveyEducationsBindingSource.DataMember = "SurveyEducations";
            this.surveyEducationsBindingSource.DataSource = this.surveyBindingSource;
            // 
            // colSurveyEducationId
            // 
            resources.ApplyResources(this.colSurveyEducationId, "colSurveyEducationId");
            this.colSurveyEducationId.FieldName = "SurveyEducationId";
            this.colSurveyEducationId.Name = "colSurveyEducationId";
            // 
            // colEducationName
            // 
            resources.ApplyResources(this.colEducationName, "colEducationName");
            this.colEducationName.FieldName = "EducationName";
            this.colEducationName.Name = "colEducationName";
            // 
            // colRate
            // 
            resources.ApplyResources(this.colRate, "colRate");
            this.colRate.FieldName = "Rate";
            this.colRate.Name = "colRate";
            // 
            // SurveyEditerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SurveyEditerView";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            this.DetailTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.surveyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clcUnitAmount.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.remarkPeltelorMemoEdit.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dlvEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surveyEducationsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 触发绑定数据事件
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // The hosted data source must be a Survey; anything else leaves theSurvey null and the
            // count check below throws. All three dialogs and grids bind through
            // surveyBindingSource, so they share this same Survey instance.
            this.surveyBindingSource.DataSource = this.DataSource;
            Survey theSurvey = this.surveyBindingSource.DataSource as Survey;
            // An empty salary list marks a new survey. Only then are the blank salary and staffing
            // rows and the education rows added, so a loaded survey keeps its saved rows
            // untouched.
            if (theSurvey.SurveySalarys.Count < 1)
            {
                // AddNew on each list creates one blank row, so the salary and staffing grids each
                // start with a single row to fill in through the dialogs.
                theSurvey.SurveySalarys.AddNew();
                theSurvey.SurveyPersons.AddNew();

                // The codes are read from the code-info service with the arguments "Education" and
                // "KindName".
                ICodeInfoService svc = Factory.GetService<ICodeInfoService>();
                DataTable educationList = svc.GetPickListDataSource("Education", "KindName");
                // If the education code list is null or empty, the new survey gets no education
                // rows at all.
                if (educationList != null && educationList.Rows.Count > 0)
                {
                    SurveyEducation theSurveyEducation;
                    // One SurveyEducation per code row: a list of 4 education codes gives 4 rows,
                    // each with only EducationId assigned here.
                    for (int i = 0; i < educationList.Rows.Count; i++)
                    {
                        theSurveyEducation = new SurveyEducation();
                        // The first column of each pick-list row is stored as the EducationId. The
                        // Education column of dlvEducation looks up its display text through this
                        // id.
                        theSurveyEducation.EducationId = educationList.Rows[i][0].ToString();
                        // Add appends the ready-made row, unlike AddNew above, which creates a
                        // blank one.
                        theSurvey.SurveyEducations.Add(theSurveyEducation);
                    }
                }
            }
            // The base call comes after the rows are added, so the base sees the filled lists.
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// 结束编辑
        /// </summary>
        public override void EndEdit()
        {
            // The base view's pending edits are committed first, then the header fields (fiscal
            // year, unit amount, type, remark) are pushed from their bound controls into the
            // Survey.
            base.EndEdit();
            surveyBindingSource.EndEdit();
        }

        /// <summary>
        /// 触发只读事件
        /// </summary>
        protected override void OnReadonlyChanged(EventArgs e)
        {
            // The base handles its own controls first; this override then locks the controls that
            // belong to this view.
            base.OnReadonlyChanged(e);
            // Controls are only locked here; nothing turns them back on when Readonly becomes
            // false again.
            if (this.Readonly)
            {
                // The type pick list is disabled outright, so its value can neither be changed nor
                // dropped down.
                surveyTypeIdHRPickList.Enabled = false;
                // Chained assignment clears CanAdd, CanDelete and CanEdit together for each grid.
                surveyEducationsPeltelorEditGrid.CanAdd = surveyEducationsPeltelorEditGrid.CanDelete = surveyEducationsPeltelorEditGrid.CanEdit = false;
                surveyPersonsPeltelorEditGrid.CanAdd = surveyPersonsPeltelorEditGrid.CanDelete = surveyPersonsPeltelorEditGrid.CanEdit = false;
                surveySalarysPeltelorEditGrid.CanAdd = surveySalarysPeltelorEditGrid.CanDelete = surveySalarysPeltelorEditGrid.CanEdit = false;
            }
        }
    }
}
