/*
 * Shows a browse list of employees and, for the first selected employee, a detail panel with
 * education and training records and four training-class grids. Selection changes on the main tab
 * control go to TabControl_ActiveGridSelectionChanged, which reads the employee, loads each class
 * grid by class type and then sets Config visibility through IsSeeMenuStrip. Config entries on the
 * toolbar, on the main grid menu and on the class-grid menus open TrainingEmpClassConfig or
 * TrainingEmpClassEdit as modal dialogs. The Edited and Saved events of those dialogs call the
 * selection handler again, so the grids reload after a change. OnInitContextData turns off the
 * standard record-editing commands, so the window does not edit employees directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;
using Peltelor.HR.UI.Properties;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Peltelor.HR.UI
{
    public class TrainingEmpClassBrowseWindow : HRBrowseViewWindow
    {
        /// <summary>
        /// degMust, degOption, degOwn and degAll get no DataSource in InitializeComponent. Only the
        /// selection handler and ClearData assign them, and ResetContextMenu rewrites their context
        /// menus.
        /// </summary>
        private PeltelorEditGrid degMust;
        private IContainer components;
        private GridView gridView1;
        /// <summary>
        /// Holds the Employee read for the first selected id. elvEducation and elvTraining bind to
        /// its Educations and Trains members, so one assignment to its DataSource refreshes both
        /// the education tab and the training tab.
        /// </summary>
        private BindingSource empBindingSource;
        private DataEntityListView elvEducation;
        private GridColumn colJob;
        private GridColumn colTrainingClassKind;
        private GridColumn colTrainingClassCode;
        private GridColumn colTrainingClassName;
        private GridColumn colTrainingClassShortName;
        private GridColumn colTrainingClassHour;
        private GridColumn colTrainingClassDays;
        private GridColumn colRemark;
        private GridColumn colIsTrained;
        private PeltelorEditGrid degOption;
        private GridView gridView2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private PeltelorEditGrid degOwn;
        private GridView gridView3;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private PeltelorEditGrid degAll;
        private GridView gridView4;
        private GridColumn gridColumn19;
        private GridColumn colClassType;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private DataEntityListView elvTraining;
        private PeltelorEditGrid degEducation;
        private GridView gridView5;
        private PeltelorEditGrid degTrain;
        private GridView gridView6;
        private GridColumn colMajor;
        private GridColumn colPosition;
        private GridColumn colWitness;
        private GridColumn colName;
        private DataEntityListView.Column colCollegeKind;
        private GridColumn colBeginEndDate_BeginDate;
        private GridColumn colBeginEndDate_EndDate;
        private DataEntityListView.Column colGraduate;
        private DataEntityListView.Column colEducation;
        private DataEntityListView.Column colDegree;
        private GridColumn colcolCollegeKind;
        private GridColumn colcolGraduate;
        private GridColumn colcolEducation;
        private GridColumn colcolDegree;
        private GridColumn colRemark2;
        private GridColumn colTheme;
        private GridColumn colCertificate;
        private GridColumn colValidityDate;
        private GridColumn colRemark1;
        private GridColumn colName1;
        private GridColumn colBeginEndDate_BeginDate1;
        private GridColumn colBeginEndDate_EndDate1;
        private PeltelorTabControl peltelorTabControl1;
        private TabPage tpgEduction;
        private TabPage tpgTrain;
        private TabPage tpgMustClass;
        private TabPage tpgOptionClass;
        private TabPage tpgOwnClass;
        private TabPage tpgAll;
        private SplitContainer splitContainer1;
        private IMenuItem itemConfig;
        /// <summary>
        /// Resolved when the field is initialised, before the constructor body runs.
        /// OnInitContextData walks its Commands.
        /// </summary>
        private IMenuService _service = Factory.GetService<IMenuService>();

        public TrainingEmpClassBrowseWindow()
        {
            InitializeComponent();
            // TypeKey and CollectName must be set before DataBind so the main tab control binds
            // the employee collection.
            base.TabControl.TypeKey = "Employee";
            base.TabControl.CollectName = "BrowseAllStaff";
            // Runs after InitializeComponent, since it edits the context menus of grids created
            // there.
            ResetContextMenu();
            // Subscribed before DataBind, so a selection raised while binding already fills the
            // detail tabs.
            base.TabControl.ActiveGridSelectionChanged += new EventHandler(TabControl_ActiveGridSelectionChanged);
            base.TabControl.DataBind();
            // The window title and the labDoc label use the same resource. Find with
            // searchAllChildren true also searches nested controls, and indexing [0] throws if no
            // control named labDoc exists. The CustomContextMenu hook that follows applies only to
            // the tab page selected at this point.
            this.Text = Resources.TrainingEmpClass;
            ((Label)this.Controls.Find("labDoc", true)[0]).Text = Resources.TrainingEmpClass;
            (base.TabControl.SelectedTab as PeltelorTabPage).BrowseGridView.CustomContextMenu += new CustomContextMenuEventHandler(BrowseGridView_CustomContextMenu);
        }

        /// <summary>
        /// 已离职员工不显示配置菜单
        /// </summary>
        private void IsSeeMenuStrip(PeltelorTabPage pTabPage)
        {
            // The rows are cast to DataRowView, so the browse grid's rows must come from a
            // DataView that has a column named EmployeeStateId.EmployeeStateTypeId.
            object[] selectedRows = (object[])pTabPage.BrowseGridView.GetSelectedRows();
            // With no selected rows the items keep whatever visibility the previous selection
            // left.
            if (selectedRows.Length < 1)
                return;

            // A first selected row whose state type is EmployeeStateType_003 hides the Config item
            // on the three class grids; only the first selected row is checked, so a mixed
            // selection follows whichever row comes first.
            if (((DataRowView)selectedRows[0]).Row["EmployeeStateId.EmployeeStateTypeId"].Equals("EmployeeStateType_003"))
            {
                degMust.ContextMenuStrip.Items[0].Visible = false;
                degOption.ContextMenuStrip.Items[0].Visible = false;
                degOwn.ContextMenuStrip.Items[0].Visible = false;
                return;
            }
            // Any other state shows the items again, so a later selection of another employee
            // undoes the hiding.
            degMust.ContextMenuStrip.Items[0].Visible = true;
            degOption.ContextMenuStrip.Items[0].Visible = true;
            degOwn.ContextMenuStrip.Items[0].Visible = true;
        }

        /// <summary>
        /// Creates a new Config item on each call and keeps nothing between menus. Its command runs
        /// Config, the same handler as the toolbar item.
        /// </summary>
        private void BrowseGridView_CustomContextMenu(object sender, CustomContextMenuEventArgs args)
        {
            ICommandBar contextMenu = args.ContextMenu;
            if (contextMenu.CommandItems.Count > 0)
            {
                // Walks backwards and hides every command except Grid_ExportToExcel, then puts
                // Config at the top, so the main grid's menu shows only Config and Excel export.
                for (int i = contextMenu.CommandItems.Count - 1; i >= 0; i--)
                {
                    if (!contextMenu.CommandItems[i].Name.Equals("Grid_ExportToExcel"))
                        contextMenu.CommandItems[i].Visible = false;
                }
            }
            IMenuItem configItem = contextMenu.CreateMenu("mnuConfig", Resources.Menu_Config);
            HRCommand configCommand = new HRCommand("mnuEdit", "Config");
            configItem.Command = configCommand;
            configCommand.ExecuteHandler = new EventHandler(Config);
            // The item is inserted after the hiding loop, so the loop leaves it visible.
            contextMenu.CommandItems.Insert(0, configItem);
        }

        /// <summary>
        /// Matches the TypeKey given to the main tab control in the constructor.
        /// </summary>
        public override string TypeKey
        {
            get { return "Employee"; }
        }

        /// <summary>
        /// Also handles the Saved and Edited events of the dialogs. It ignores sender and reads the
        /// selection again from the selected tab, so it behaves the same whichever event calls it.
        /// </summary>
        private void TabControl_ActiveGridSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                PeltelorTabPage page = (PeltelorTabPage)base.TabControl.SelectedTab;
                object[] ids = page.BrowseGridView.SelectIds.Ids;
                // Only the first selected id drives the detail tabs; with no selection the class
                // grids are cleared, while empBindingSource keeps the last employee read.
                if (ids.Length > 0)
                {
                    string employeeId = ids[0].ToString();
                    IEmployeeServiceEx employeeService = Factory.GetService<IEmployeeServiceEx>();
                    // Assigning the Employee rebinds the education and training grids through
                    // their DataEntityListView members.
                    empBindingSource.DataSource = employeeService.Read(employeeId);
                    // ClassType_001, _002 and _003 fill the Must, Option and Own grids; the empty
                    // type fills the All grid with every class.
                    degMust.DataSource = employeeService.GetTrainingEmpClass(employeeId, "ClassType_001");
                    degOption.DataSource = employeeService.GetTrainingEmpClass(employeeId, "ClassType_002");
                    degOwn.DataSource = employeeService.GetTrainingEmpClass(employeeId, "ClassType_003");
                    degAll.DataSource = employeeService.GetTrainingEmpClass(employeeId, "");
                }
                else
                {
                    ClearData();
                }
                // Runs after the data reload and also on an empty selection, so the menu
                // visibility follows every selection change.
                IsSeeMenuStrip(page);
            }
            catch (Exception ex)
            {
                // Any exception from the service calls or from binding is shown to the user and
                // not passed on. Grids that were already assigned before the failure keep their
                // new data.
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        private void ResetContextMenu()
        {
            // Each grid's context menu loses the two items at index 3; the second RemoveAt(3)
            // takes the item that moved up into index 3, so this relies on the strip's default
            // item order and length.
            degMust.ContextMenuStrip.Items.RemoveAt(3);
            degMust.ContextMenuStrip.Items.RemoveAt(3);
            degOption.ContextMenuStrip.Items.RemoveAt(3);
            degOption.ContextMenuStrip.Items.RemoveAt(3);
            degOwn.ContextMenuStrip.Items.RemoveAt(3);
            degOwn.ContextMenuStrip.Items.RemoveAt(3);
            // degAll loses the same two items but gets no Config item. Its Items[0] stays the
            // default first entry, and IsSeeMenuStrip never touches it.
            degAll.ContextMenuStrip.Items.RemoveAt(3);
            degAll.ContextMenuStrip.Items.RemoveAt(3);

            // The item names are the keys mnuConfig_Click switches on to pick the class type;
            // renaming one makes that item open nothing.
            ToolStripMenuItem mnuConfigMust = new ToolStripMenuItem(Resources.Menu_Config, null, new EventHandler(mnuConfig_Click), "mnuConfigMust");
            ToolStripMenuItem mnuConfigOption = new ToolStripMenuItem(Resources.Menu_Config, null, new EventHandler(mnuConfig_Click), "mnuConfigOption");
            ToolStripMenuItem mnuConfigOwn = new ToolStripMenuItem(Resources.Menu_Config, null, new EventHandler(mnuConfig_Click), "mnuConfigOwn");
            // The Config item is inserted at index 0 of the Must, Option and Own grids only;
            // IsSeeMenuStrip hides Items[0] on these three grids, so nothing may be inserted ahead
            // of it.
            degMust.ContextMenuStrip.Items.Insert(0, mnuConfigMust);
            degOption.ContextMenuStrip.Items.Insert(0, mnuConfigOption);
            degOwn.ContextMenuStrip.Items.Insert(0, mnuConfigOwn);
        }

        /// <summary>
        /// The sender must be a ToolStripItem, and its Name picks the class type. For example,
        /// clicking mnuConfigOption sets ClassTypeId to ClassType_002 before the dialog opens.
        /// </summary>
        private void mnuConfig_Click(object sender, EventArgs e)
        {
            try
            {
                PeltelorTabPage page = (PeltelorTabPage)base.TabControl.SelectedTab;
                object[] ids = page.BrowseGridView.SelectIds.Ids;
                // With no selection this returns without a message, unlike Config, which shows
                // NullRecordToOperate.
                if (ids.Length <= 0)
                    return;

                string menuName = ((ToolStripItem)sender).Name;
                // The dialog is created before the switch, so one is built even when the item name
                // matches no case.
                TrainingEmpClassEdit editWin = new TrainingEmpClassEdit();
                // The dialog works on the first selected employee only, while Config passes every
                // selected id.
                editWin.EmpId = ids[0].ToString();
                // Saving in the dialog reruns the selection handler, so the grids reload for the
                // current employee.
                editWin.Saved += new EventHandler(TabControl_ActiveGridSelectionChanged);
                // An item name outside the three cases opens no dialog.
                switch (menuName)
                {
                    case "mnuConfigMust":
                        editWin.ClassTypeId = "ClassType_001";
                        editWin.ShowDialog();
                        break;
                    case "mnuConfigOption":
                        editWin.ClassTypeId = "ClassType_002";
                        editWin.ShowDialog();
                        break;
                    case "mnuConfigOwn":
                        editWin.ClassTypeId = "ClassType_003";
                        editWin.ShowDialog();
                        break;
                }
                // Runs after ShowDialog returns, and also when no case matched.
                editWin.Dispose();
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Adds Config after the base items. It sets the Action through IActionObject and uses the
        /// same Config handler as the main grid's context menu.
        /// </summary>
        protected override ICommandBar CreateCommandBar()
        {
            ICommandBar bar = base.CreateCommandBar();
            itemConfig = bar.CreateMenu("Config", Resources.Menu_Config);
            itemConfig.Image = Resources.HRCostBudget_16;
            ((IActionObject)itemConfig).Action = "Config";
            HRCommand configCommand = new HRCommand("Config", "Config");
            itemConfig.Command = configCommand;
            configCommand.ExecuteHandler = new EventHandler(Config);
            bar.CommandItems.Add(itemConfig);
            return bar;
        }

        /// <summary>
        /// Shared by the toolbar item and the main grid's context menu; with no selection it shows
        /// a message instead of opening the dialog.
        /// </summary>
        private void Config(object sender, EventArgs e)
        {
            PeltelorTabPage page = (PeltelorTabPage)base.TabControl.SelectedTab;
            // The selected ids are read here and again when passed to the dialog. Both reads
            // happen before the modal dialog opens.
            if (page.BrowseGridView.SelectIds.Ids.Length > 0)
            {
                TrainingEmpClassConfig configWin = new TrainingEmpClassConfig();
                // Subscribed before ShowDialog so the edit reloads the detail grids when the modal
                // dialog raises Edited.
                configWin.Edited += new EventHandler(TabControl_ActiveGridSelectionChanged);
                // The config dialog receives every selected id, unlike the edit dialog, which
                // receives one employee.
                configWin.Ids = page.BrowseGridView.SelectIds.Ids;
                configWin.ShowDialog();
                configWin.Dispose();
                return;
            }
            // Shown with an information (Asterisk) icon, and no dialog is created.
            MessageBox.Show(Resources.NullRecordToOperate, Resources.MsgBox_Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Setting each DataSource to null empties the four class grids. elvEducation and
        /// elvTraining are not touched, so the education and training tabs stay bound.
        /// </summary>
        private void ClearData()
        {
            degMust.DataSource = null;
            degOption.DataSource = null;
            degOwn.DataSource = null;
            degAll.DataSource = null;
        }

        /// <summary>
        /// components owns empBindingSource, which was created with this.components, so it is
        /// disposed here. Child controls are disposed through the control tree by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the inherited _peltelorTabControl in splitContainer1.Panel1 and the detail tab
        /// control in Panel2. Sizes and captions come from the resx through ApplyResources. The
        /// education and training grids bind through DataEntityListView to empBindingSource, and
        /// the four CodeInfo custom columns look up ScName by ids such as CollegeKindId. The four
        /// class grids show the fields Name, Name1, Code, Name2, ShortName, Hour, Days, Remark and
        /// IsLearn, and degAll also shows ScName. Every view is set to Editable false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TrainingEmpClassBrowseWindow));
            this.splitContainer1 = new SplitContainer();
            this.peltelorTabControl1 = new PeltelorTabControl();
            this.tpgEduction = new TabPage();
            this.degEducation = new PeltelorEditGrid();
            this.elvEducation = new DataEntityListView();
            this.colCollegeKind = new DataEntityListView.Column();
            this.colGraduate = new DataEntityListView.Column();
            this.colEducation = new DataEntityListView.Column();
            this.colDegree = new DataEntityListView.Column();
            this.empBindingSource = new BindingSource(this.components);
            this.gridView5 = new GridView();
            this.colBeginEndDate_BeginDate = new GridColumn();
            this.colBeginEndDate_EndDate = new GridColumn();
            this.colName = new GridColumn();
            this.colcolCollegeKind = new GridColumn();
            this.colMajor = new GridColumn();
            this.colcolGraduate = new GridColumn();
            this.colcolEducation = new GridColumn();
            this.colcolDegree = new GridColumn();
            this.colPosition = new GridColumn();
            this.colWitness = new GridColumn();
            this.colRemark2 = new GridColumn();
            this.tpgTrain = new TabPage();
            this.degTrain = new PeltelorEditGrid();
            this.elvTraining = new DataEntityListView();
            this.gridView6 = new GridView();
            this.colBeginEndDate_BeginDate1 = new GridColumn();
            this.colBeginEndDate_EndDate1 = new GridColumn();
            this.colName1 = new GridColumn();
            this.colTheme = new GridColumn();
            this.colCertificate = new GridColumn();
            this.colValidityDate = new GridColumn();
            this.colRemark1 = new GridColumn();
            this.tpgMustClass = new TabPage();
            this.degMust = new PeltelorEditGrid();
            this.gridView1 = new GridView();
            this.colJob = new GridColumn();
            this.colTrainingClassKind = new GridColumn();
            this.colTrainingClassCode = new GridColumn();
            this.colTrainingClassName = new GridColumn();
            this.colTrainingClassShortName = new GridColumn();
            this.colTrainingClassHour = new GridColumn();
            this.colTrainingClassDays = new GridColumn();
            this.colRemark = new GridColumn();
            this.colIsTrained = new GridColumn();
            this.tpgOptionClass = new TabPage();
            this.degOption = new PeltelorEditGrid();
            this.gridView2 = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.tpgOwnClass = new TabPage();
            this.degOwn = new PeltelorEditGrid();
            this.gridView3 = new GridView();
            this.gridColumn10 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.gridColumn13 = new GridColumn();
            this.gridColumn14 = new GridColumn();
            this.gridColumn15 = new GridColumn();
            this.gridColumn16 = new GridColumn();
            this.gridColumn17 = new GridColumn();
            this.gridColumn18 = new GridColumn();
            this.tpgAll = new TabPage();
            this.degAll = new PeltelorEditGrid();
            this.gridView4 = new GridView();
            this.gridColumn19 = new GridColumn();
            this.colClassType = new GridColumn();
            this.gridColumn20 = new GridColumn();
            this.gridColumn21 = new GridColumn();
            this.gridColumn22 = new GridColumn();
            this.gridColumn23 = new GridColumn();
            this.gridColumn24 = new GridColumn();
            this.gridColumn25 = new GridColumn();
            this.gridColumn26 = new GridColumn();
            this.gridColumn27 = new GridColumn();
            this._spContainer.Panel2.SuspendLayout();
            this._spContainer.SuspendLayout();
            this._splitContainerMain.Panel2.SuspendLayout();
            this._splitContainerMain.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.peltelorTabControl1.SuspendLayout();
            this.tpgEduction.SuspendLayout();
            ((ISupportInitialize)(this.degEducation)).BeginInit();
            ((ISupportInitialize)(this.elvEducation)).BeginInit();
            ((ISupportInitialize)(this.empBindingSource)).BeginInit();
            ((ISupportInitialize)(this.gridView5)).BeginInit();
            this.tpgTrain.SuspendLayout();
            ((ISupportInitialize)(this.degTrain)).BeginInit();
            ((ISupportInitialize)(this.elvTraining)).BeginInit();
            ((ISupportInitialize)(this.gridView6)).BeginInit();
            this.tpgMustClass.SuspendLayout();
            ((ISupportInitialize)(this.degMust)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.tpgOptionClass.SuspendLayout();
            ((ISupportInitialize)(this.degOption)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            this.tpgOwnClass.SuspendLayout();
            ((ISupportInitialize)(this.degOwn)).BeginInit();
            ((ISupportInitialize)(this.gridView3)).BeginInit();
            this.tpgAll.SuspendLayout();
            ((ISupportInitialize)(this.degAll)).BeginInit();
            ((ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // _spContainer
            // 
            this._spContainer.Panel2.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this._spContainer, "_spContainer");
            // 
            // _peltelorTabControl
            // 
            resources.ApplyResources(this._peltelorTabControl, "_peltelorTabControl");
            // 
            // _splitContainerMain
            // 
            resources.ApplyResources(this._splitContainerMain, "_splitContainerMain");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this._peltelorTabControl);
            this.splitContainer1.Panel2.Controls.Add(this.peltelorTabControl1);
            // 
            // peltelorTabControl1
            // 
            this.peltelorTabControl1.CollectName = null;
            this.peltelorTabControl1.Controls.Add(this.tpgEduction);
            this.peltelorTabControl1.Controls.Add(this.tpgTrain);
            this.peltelorTabControl1.Controls.Add(this.tpgMustClass);
            this.peltelorTabControl1.Controls.Add(this.tpgOptionClass);
            this.peltelorTabControl1.Controls.Add(this.tpgOwnClass);
            this.peltelorTabControl1.Controls.Add(this.tpgAll);
            resources.ApplyResources(this.peltelorTabControl1, "peltelorTabControl1");
            this.peltelorTabControl1.Name = "peltelorTabControl1";
            this.peltelorTabControl1.SelectedIndex = 0;
            this.peltelorTabControl1.TypeKey = null;
            // 
            // tpgEduction
            // 
            this.tpgEduction.Controls.Add(this.degEducation);
            resources.ApplyResources(this.tpgEduction, "tpgEduction");
            this.tpgEduction.Name = "tpgEduction";
            this.tpgEduction.UseVisualStyleBackColor = true;
            // 
            // degEducation
            // 
            this.degEducation.DataSource = this.elvEducation;
            resources.ApplyResources(this.degEducation, "degEducation");
            this.degEducation.EmbeddedNavigator.Name = "";
            this.degEducation.MainView = this.gridView5;
            this.degEducation.Name = "degEducation";
            this.degEducation.ReadOnly = false;
            this.degEducation.ViewCollection.AddRange(new BaseView[] {
            this.gridView5});
            // 
            // elvEducation
            // 
            this.elvEducation.CustomColumns.AddRange(new DataEntityListView.Column[] {
            this.colCollegeKind,
            this.colGraduate,
            this.colEducation,
            this.colDegree});
            this.elvEducation.DataMember = "Educations";
            this.elvEducation.DataSource = this.empBindingSource;
            this.elvEducation.SourceType = typeof(EmployeeEducation);
            // 
            // colCollegeKind
            // 
            this.colCollegeKind.ColumnName = "colCollegeKind";
            this.colCollegeKind.RefTo = "ScName";
            this.colCollegeKind.RefToTypeKey = "CodeInfo";
            this.colCollegeKind.SourceRefIdColumn = "CollegeKindId";
            // 
            // colGraduate
            // 
            this.colGraduate.ColumnName = "colGraduate";
            this.colGraduate.RefTo = "ScName";
            this.colGraduate.RefToTypeKey = "CodeInfo";
            this.colGraduate.SourceRefIdColumn = "GraduateId";
            // 
            // colEducation
            // 
            this.colEducation.ColumnName = "colEducation";
            this.colEducation.RefTo = "ScName";
            this.colEducation.RefToTypeKey = "CodeInfo";
            this.colEducation.SourceRefIdColumn = "EducationId";
            // 
            // colDegree
            // 
            this.colDegree.ColumnName = "colDegree";
            this.colDegree.RefTo = "ScName";
            this.colDegree.RefToTypeKey = "CodeInfo";
            this.colDegree.SourceRefIdColumn = "DegreeId";
            // 
            // empBindingSource
            // 
            this.empBindingSource.DataSource = typeof(Employee);
            // 
            // gridView5
            // 
            this.gridView5.Appearance.EvenRow.BackColor = Color.FromArgb(205, 226, 227);
            this.gridView5.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView5.Columns.AddRange(new GridColumn[] {
            this.colBeginEndDate_BeginDate,
            this.colBeginEndDate_EndDate,
            this.colName,
            this.colcolCollegeKind,
            this.colMajor,
            this.colcolGraduate,
            this.colcolEducation,
            this.colcolDegree,
            this.colPosition,
            this.colWitness,
            this.colRemark2});
            this.gridView5.GridControl = this.degEducation;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.Editable = false;
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ColumnAutoWidth = false;
            this.gridView5.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // colBeginEndDate_BeginDate
            // 
            resources.ApplyResources(this.colBeginEndDate_BeginDate, "colBeginEndDate_BeginDate");
            this.colBeginEndDate_BeginDate.FieldName = "BeginEndDate_BeginDate";
            this.colBeginEndDate_BeginDate.Name = "colBeginEndDate_BeginDate";
            // 
            // colBeginEndDate_EndDate
            // 
            resources.ApplyResources(this.colBeginEndDate_EndDate, "colBeginEndDate_EndDate");
            this.colBeginEndDate_EndDate.FieldName = "BeginEndDate_EndDate";
            this.colBeginEndDate_EndDate.Name = "colBeginEndDate_EndDate";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colcolCollegeKind
            // 
            resources.ApplyResources(this.colcolCollegeKind, "colcolCollegeKind");
            this.colcolCollegeKind.FieldName = "colCollegeKind";
            this.colcolCollegeKind.Name = "colcolCollegeKind";
            // 
            // colMajor
            // 
            resources.ApplyResources(this.colMajor, "colMajor");
            this.colMajor.FieldName = "Major";
            this.colMajor.Name = "colMajor";
            // 
            // colcolGraduate
            // 
            resources.ApplyResources(this.colcolGraduate, "colcolGraduate");
            this.colcolGraduate.FieldName = "colGraduate";
            this.colcolGraduate.Name = "colcolGraduate";
            // 
            // colcolEducation
            // 
            resources.ApplyResources(this.colcolEducation, "colcolEducation");
            this.colcolEducation.FieldName = "colEducation";
            this.colcolEducation.Name = "colcolEducation";
            // 
            // colcolDegree
            // 
            resources.ApplyResources(this.colcolDegree, "colcolDegree");
            this.colcolDegree.FieldName = "colDegree";
            this.colcolDegree.Name = "colcolDegree";
            // 
            // colPosition
            // 
            resources.ApplyResources(this.colPosition, "colPosition");
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            // 
            // colWitness
            // 
            resources.ApplyResources(this.colWitness, "colWitness");
            this.colWitness.FieldName = "Witness";
            this.colWitness.Name = "colWitness";
            // 
            // colRemark2
            // 
            resources.ApplyResources(this.colRemark2, "colRemark2");
            this.colRemark2.FieldName = "Remark";
            this.colRemark2.Name = "colRemark2";
            // 
            // tpgTrain
            // 
            this.tpgTrain.Controls.Add(this.degTrain);
            resources.ApplyResources(this.tpgTrain, "tpgTrain");
            this.tpgTrain.Name = "tpgTrain";
            this.tpgTrain.UseVisualStyleBackColor = true;
            // 
            // degTrain
            // 
            this.degTrain.DataSource = this.elvTraining;
            resources.ApplyResources(this.degTrain, "degTrain");
            this.degTrain.EmbeddedNavigator.Name = "";
            this.degTrain.MainView = this.gridView6;
            this.degTrain.Name = "degTrain";
            this.degTrain.ReadOnly = false;
            this.degTrain.ViewCollection.AddRange(new BaseView[] {
            this.gridView6});
            // 
            // elvTraining
            // 
            this.elvTraining.DataMember = "Trains";
            this.elvTraining.DataSource = this.empBindingSource;
            this.elvTraining.SourceType = typeof(EmployeeTrain);
            // 
            // gridView6
            // 
            this.gridView6.Appearance.EvenRow.BackColor = Color.FromArgb(205, 226, 227);
            this.gridView6.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView6.Columns.AddRange(new GridColumn[] {
            this.colBeginEndDate_BeginDate1,
            this.colBeginEndDate_EndDate1,
            this.colName1,
            this.colTheme,
            this.colCertificate,
            this.colValidityDate,
            this.colRemark1});
            this.gridView6.GridControl = this.degTrain;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsBehavior.Editable = false;
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ColumnAutoWidth = false;
            this.gridView6.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // colBeginEndDate_BeginDate1
            // 
            resources.ApplyResources(this.colBeginEndDate_BeginDate1, "colBeginEndDate_BeginDate1");
            this.colBeginEndDate_BeginDate1.FieldName = "BeginEndDate_BeginDate";
            this.colBeginEndDate_BeginDate1.Name = "colBeginEndDate_BeginDate1";
            // 
            // colBeginEndDate_EndDate1
            // 
            resources.ApplyResources(this.colBeginEndDate_EndDate1, "colBeginEndDate_EndDate1");
            this.colBeginEndDate_EndDate1.FieldName = "BeginEndDate_EndDate";
            this.colBeginEndDate_EndDate1.Name = "colBeginEndDate_EndDate1";
            // 
            // colName1
            // 
            resources.ApplyResources(this.colName1, "colName1");
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            // 
            // colTheme
            // 
            resources.ApplyResources(this.colTheme, "colTheme");
            this.colTheme.FieldName = "Theme";
            this.colTheme.Name = "colTheme";
            // 
            // colCertificate
            // 
            resources.ApplyResources(this.colCertificate, "colCertificate");
            this.colCertificate.FieldName = "Certificate";
            this.colCertificate.Name = "colCertificate";
            // 
            // colValidityDate
            // 
            resources.ApplyResources(this.colValidityDate, "colValidityDate");
            this.colValidityDate.FieldName = "ValidityDate";
            this.colValidityDate.Name = "colValidityDate";
            // 
            // colRemark1
            // 
            resources.ApplyResources(this.colRemark1, "colRemark1");
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            // 
            // tpgMustClass
            // 
            this.tpgMustClass.Controls.Add(this.degMust);
            resources.ApplyResources(this.tpgMustClass, "tpgMustClass");
            this.tpgMustClass.Name = "tpgMustClass";
            this.tpgMustClass.UseVisualStyleBackColor = true;
            // 
            // degMust
            // 
            resources.ApplyResources(this.degMust, "degMust");
            this.degMust.EmbeddedNavigator.Name = "";
            this.degMust.MainView = this.gridView1;
            this.degMust.Name = "degMust";
            this.degMust.ReadOnly = false;
            this.degMust.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = Color.FromArgb(205, 226, 227);
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colJob,
            this.colTrainingClassKind,
            this.colTrainingClassCode,
            this.colTrainingClassName,
            this.colTrainingClassShortName,
            this.colTrainingClassHour,
            this.colTrainingClassDays,
            this.colRemark,
            this.colIsTrained});
            this.gridView1.GridControl = this.degMust;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colJob
            // 
            resources.ApplyResources(this.colJob, "colJob");
            this.colJob.FieldName = "Name";
            this.colJob.Name = "colJob";
            // 
            // colTrainingClassKind
            // 
            resources.ApplyResources(this.colTrainingClassKind, "colTrainingClassKind");
            this.colTrainingClassKind.FieldName = "Name1";
            this.colTrainingClassKind.Name = "colTrainingClassKind";
            // 
            // colTrainingClassCode
            // 
            resources.ApplyResources(this.colTrainingClassCode, "colTrainingClassCode");
            this.colTrainingClassCode.FieldName = "Code";
            this.colTrainingClassCode.Name = "colTrainingClassCode";
            // 
            // colTrainingClassName
            // 
            resources.ApplyResources(this.colTrainingClassName, "colTrainingClassName");
            this.colTrainingClassName.FieldName = "Name2";
            this.colTrainingClassName.Name = "colTrainingClassName";
            // 
            // colTrainingClassShortName
            // 
            resources.ApplyResources(this.colTrainingClassShortName, "colTrainingClassShortName");
            this.colTrainingClassShortName.FieldName = "ShortName";
            this.colTrainingClassShortName.Name = "colTrainingClassShortName";
            // 
            // colTrainingClassHour
            // 
            resources.ApplyResources(this.colTrainingClassHour, "colTrainingClassHour");
            this.colTrainingClassHour.FieldName = "Hour";
            this.colTrainingClassHour.Name = "colTrainingClassHour";
            // 
            // colTrainingClassDays
            // 
            resources.ApplyResources(this.colTrainingClassDays, "colTrainingClassDays");
            this.colTrainingClassDays.FieldName = "Days";
            this.colTrainingClassDays.Name = "colTrainingClassDays";
            // 
            // colRemark
            // 
            resources.ApplyResources(this.colRemark, "colRemark");
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            // 
            // colIsTrained
            // 
            resources.ApplyResources(this.colIsTrained, "colIsTrained");
            this.colIsTrained.FieldName = "IsLearn";
            this.colIsTrained.Name = "colIsTrained";
            // 
            // tpgOptionClass
            // 
            this.tpgOptionClass.Controls.Add(this.degOption);
            resources.ApplyResources(this.tpgOptionClass, "tpgOptionClass");
            this.tpgOptionClass.Name = "tpgOptionClass";
            this.tpgOptionClass.UseVisualStyleBackColor = true;
            // 
            // degOption
            // 
            resources.ApplyResources(this.degOption, "degOption");
            this.degOption.EmbeddedNavigator.Name = "";
            this.degOption.MainView = this.gridView2;
            this.degOption.Name = "degOption";
            this.degOption.ReadOnly = false;
            this.degOption.ViewCollection.AddRange(new BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.EvenRow.BackColor = Color.FromArgb(205, 226, 227);
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView2.GridControl = this.degOption;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Name1";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "Code";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Name2";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "ShortName";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Hour";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "Days";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "Remark";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "IsLearn";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // tpgOwnClass
            // 
            this.tpgOwnClass.Controls.Add(this.degOwn);
            resources.ApplyResources(this.tpgOwnClass, "tpgOwnClass");
            this.tpgOwnClass.Name = "tpgOwnClass";
            this.tpgOwnClass.UseVisualStyleBackColor = true;
            // 
            // degOwn
            // 
            resources.ApplyResources(this.degOwn, "degOwn");
            this.degOwn.EmbeddedNavigator.Name = "";
            this.degOwn.MainView = this.gridView3;
            this.degOwn.Name = "degOwn";
            this.degOwn.ReadOnly = false;
            this.degOwn.ViewCollection.AddRange(new BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Appearance.EvenRow.BackColor = Color.FromArgb(205, 226, 227);
            this.gridView3.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView3.Columns.AddRange(new GridColumn[] {
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView3.GridControl = this.degOwn;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "Name";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "Name1";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "Code";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.FieldName = "Name2";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "ShortName";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "Hour";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            this.gridColumn16.FieldName = "Days";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.FieldName = "Remark";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            this.gridColumn18.FieldName = "IsLearn";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // tpgAll
            // 
            this.tpgAll.Controls.Add(this.degAll);
            resources.ApplyResources(this.tpgAll, "tpgAll");
            this.tpgAll.Name = "tpgAll";
            this.tpgAll.UseVisualStyleBackColor = true;
            // 
            // degAll
            // 
            resources.ApplyResources(this.degAll, "degAll");
            this.degAll.EmbeddedNavigator.Name = "";
            this.degAll.MainView = this.gridView4;
            this.degAll.Name = "degAll";
            this.degAll.ReadOnly = false;
            this.degAll.ViewCollection.AddRange(new BaseView[] {
            this.gridView4});
            // 
            // gridView4
            // 
            this.gridView4.Appearance.EvenRow.BackColor = Color.FromArgb(205, 226, 227);
            this.gridView4.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView4.Columns.AddRange(new GridColumn[] {
            this.gridColumn19,
            this.colClassType,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27});
            this.gridView4.GridControl = this.degAll;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ColumnAutoWidth = false;
            this.gridView4.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn19
            // 
            resources.ApplyResources(this.gridColumn19, "gridColumn19");
            this.gridColumn19.FieldName = "Name";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // colClassType
            // 
            resources.ApplyResources(this.colClassType, "colClassType");
            this.colClassType.FieldName = "ScName";
            this.colClassType.Name = "colClassType";
            // 
            // gridColumn20
            // 
            resources.ApplyResources(this.gridColumn20, "gridColumn20");
            this.gridColumn20.FieldName = "Name1";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            resources.ApplyResources(this.gridColumn21, "gridColumn21");
            this.gridColumn21.FieldName = "Code";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn22
            // 
            resources.ApplyResources(this.gridColumn22, "gridColumn22");
            this.gridColumn22.FieldName = "Name2";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            resources.ApplyResources(this.gridColumn23, "gridColumn23");
            this.gridColumn23.FieldName = "ShortName";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // gridColumn24
            // 
            resources.ApplyResources(this.gridColumn24, "gridColumn24");
            this.gridColumn24.FieldName = "Hour";
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn25
            // 
            resources.ApplyResources(this.gridColumn25, "gridColumn25");
            this.gridColumn25.FieldName = "Days";
            this.gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn26
            // 
            resources.ApplyResources(this.gridColumn26, "gridColumn26");
            this.gridColumn26.FieldName = "Remark";
            this.gridColumn26.Name = "gridColumn26";
            // 
            // gridColumn27
            // 
            resources.ApplyResources(this.gridColumn27, "gridColumn27");
            this.gridColumn27.FieldName = "IsLearn";
            this.gridColumn27.Name = "gridColumn27";
            // 
            // TrainingEmpClassBrowseWindow
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TrainingEmpClassBrowseWindow";
            this._spContainer.Panel2.ResumeLayout(false);
            this._spContainer.ResumeLayout(false);
            this._splitContainerMain.Panel2.ResumeLayout(false);
            this._splitContainerMain.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.peltelorTabControl1.ResumeLayout(false);
            this.tpgEduction.ResumeLayout(false);
            ((ISupportInitialize)(this.degEducation)).EndInit();
            ((ISupportInitialize)(this.elvEducation)).EndInit();
            ((ISupportInitialize)(this.empBindingSource)).EndInit();
            ((ISupportInitialize)(this.gridView5)).EndInit();
            this.tpgTrain.ResumeLayout(false);
            ((ISupportInitialize)(this.degTrain)).EndInit();
            ((ISupportInitialize)(this.elvTraining)).EndInit();
            ((ISupportInitialize)(this.gridView6)).EndInit();
            this.tpgMustClass.ResumeLayout(false);
            ((ISupportInitialize)(this.degMust)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.tpgOptionClass.ResumeLayout(false);
            ((ISupportInitialize)(this.degOption)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            this.tpgOwnClass.ResumeLayout(false);
            ((ISupportInitialize)(this.degOwn)).EndInit();
            ((ISupportInitialize)(this.gridView3)).EndInit();
            this.tpgAll.ResumeLayout(false);
            ((ISupportInitialize)(this.degAll)).EndInit();
            ((ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A fixed string, so renaming the class does not change it.
        /// </summary>
        public override string ProgramName
        {
            get { return "TrainingEmpClassBrowseWindow"; }
        }

        /// <summary>
        /// Turns off Save, DeleteRecord, AddRecord and EditRecord, leaving this window for browsing
        /// and class assignment.
        /// </summary>
        protected override void OnInitContextData(InitContextDataEventArgs e)
        {
            // The base runs first, so its context data is set before these four commands are
            // switched off.
            base.OnInitContextData(e);
            foreach (ICommand command in _service.Commands)
            {
                string name = command.Name;
                if (name == "Save" || name == "DeleteRecord" || name == "AddRecord" || name == "EditRecord")
                {
                    // SetData is keyed by command.GetType(), not by name. The name check only
                    // decides which command types are set to false.
                    e.Custom.SetData(command.GetType(), false);
                }
            }
        }
    }
}
