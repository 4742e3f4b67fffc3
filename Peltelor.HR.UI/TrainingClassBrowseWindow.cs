/*
 * Shows training classes in the inherited browse tab control and keeps two lower tabs, exams and
 * teachers, in step with the row selected in the active browse grid. On each selection change, the
 * first selected class is read through the training class service into trainingClassBindingSource.
 * BindExamList then hands it as a one-item list to devTrainingClassExam, whose "Exams" member
 * fills the degExam grid. The teacher ids for the class become the "@Ids" parameter of brvTeacher
 * before it reloads. The constructor attaches the selection handler before binding the tab
 * control, and Dispose detaches it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Peltelor.HR.Business;
using Peltelor.HR.Services;
using Peltelor.HR.DataEntities;
using Peltelor.HR.UI.Utils;
using Peltelor.HR.UI.Common;
using Peltelor.Common;
using Peltelor.Common.Studio;
using Peltelor.Common.Querying;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.UI;
using Peltelor.Common.UI.Utils;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Permissions;
using Peltelor.Common.Services;
using Peltelor.Common.Services.DataConvert;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// Browse window for training classes; the lower tabs follow the row selected in the active
    /// browse grid.
    /// </summary>
    public class TrainingClassBrowseWindow : HRBrowseViewWindow
    {
        private PeltelorTabControl peltelorTabControl1;
        private TabPage tapTeacher;
        /// <summary>
        /// Read-only teacher grid, with add, edit and delete turned off, that runs the
        /// "GetTeacherByIds" query for the "TrainingTeacher" type.
        /// </summary>
        private PeltelorBrowseGridView brvTeacher;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateBy;
        private DevExpress.XtraGrid.Columns.GridColumn colLastModifiedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colTrainingClassExamId;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxScore;
        private DevExpress.XtraGrid.Columns.GridColumn colMinScore;
        private DevExpress.XtraGrid.Columns.GridColumn colPassScore;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyId;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colLastModifiedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExamWayId;
        private DevExpress.XtraGrid.Columns.GridColumn colFlag;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate;
        /// <summary>
        /// Holds the class read for the current selection. InitializeComponent gives it only the
        /// TrainingClass type; the selection handler replaces that with an instance or clears it.
        /// </summary>
        private BindingSource trainingClassBindingSource;
        /// <summary>
        /// Turns the selected class's "Exams" collection into TrainingClassExam rows for degExam.
        /// Its ExamWay and TypeName columns look up ScName in CodeInfo through ExamWayId and
        /// TypeId.
        /// </summary>
        private DataEntityListView devTrainingClassExam;
        private DataEntityListView.Column ExamWay;
        private DataEntityListView.Column TypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colExamWayName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxScore1;
        private DevExpress.XtraGrid.Columns.GridColumn colMinScore1;
        private DevExpress.XtraGrid.Columns.GridColumn colPassScore1;
        /// <summary>
        /// Exam grid on the detail tab. Its grid view is set not editable, and the constructor
        /// assigns its EditerView.
        /// </summary>
        private PeltelorEditGrid degExam;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colExamWayName1;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName1;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxScore2;
        private DevExpress.XtraGrid.Columns.GridColumn colMinScore2;
        private DevExpress.XtraGrid.Columns.GridColumn colPassScore2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private TabPage tapDetail;

        #region 构造函数
        public TrainingClassBrowseWindow()
        {
            InitializeComponent();
            base.TabControl.TypeKey = "TrainingClass";
            base.TabControl.CollectName = "Browse";
            // The handler must be attached before DataBind, since binding can raise the first
            // selection change.
            base.TabControl.ActiveGridSelectionChanged += new EventHandler(TabControl_ActiveGridSelectionChanged);
            base.TabControl.DataBind();
            // Set after InitializeComponent, because the grid it belongs to does not exist before
            // then.
            this.degExam.EditerView = new TrainingClassExamEditerView(); 
        }

        private void TabControl_ActiveGridSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A tab that is not a PeltelorTabPage fails this cast, and an empty selection
                // fails on the next line; both end in the catch below.
                PeltelorTabPage page = (PeltelorTabPage)this.TabControl.SelectedTab;
                IdsDataObject _selectIds = page.BrowseGridView.SelectIds;

                if (_selectIds.Ids.Length > 0)
                {
                    // Only the first selected id is used; with several rows selected, the exam and
                    // teacher tabs show the first one only.
                    string TrainingClassId = _selectIds.Ids[0].ToString();
                    IDocumentService<TrainingClass> svc = Factory.GetService<ITrainingClassService>();
                    svc.Read(TrainingClassId);

                    // The exam list binds to this BindingSource through the "Exams" data member,
                    // so its DataSource must be set before BindExamList wraps it.
                    this.trainingClassBindingSource.DataSource = svc.Read(TrainingClassId);
                    this.BindExamList();

                    ITrainingTeacherService trainTeacherService = Factory.GetService<ITrainingTeacherService>();
                    // Example: a class with teachers "T1" and "T2" yields the list ["T1", "T2"],
                    // which becomes the @Ids value for the teacher query.
                    List<string> lists = trainTeacherService.GetTrainTeacherIdsByClassId(TrainingClassId);

                    // The teacher grid runs the "GetTeacherByIds" query with the id list as the
                    // "@Ids" parameter; Reload must follow so the grid picks up the new parameter.
                    Parameter param = new Parameter();
                    param.Name = "@Ids";
                    param.Value = lists;
                    this.brvTeacher.Parameters = new Parameter[] { param };

                    this.brvTeacher.Reload();
                }
                else
                {
                    // With nothing selected the class binding and the exam list are cleared, and the
                    // teacher grid reloads with an empty "@Ids" list.
                    this.trainingClassBindingSource.Clear();
                    this.devTrainingClassExam.DataSource = null;
                    Parameter param = new Parameter();
                    param.Name = "@Ids";
                    param.Value = new List<string>();
                    this.brvTeacher.Parameters = new Parameter[] { param };
                    this.brvTeacher.Reload();
                }
            }
            catch (Exception ex)
            {
                // Errors from the services are shown to the user instead of escaping the selection
                // event.
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Called from the selection handler after trainingClassBindingSource holds a
        /// TrainingClass. Any error, including a failed cast, is shown to the user and leaves
        /// devTrainingClassExam on its previous source, because the failure comes before the
        /// assignment.
        /// </summary>
        private void BindExamList()
        {
            try
            {
                BindingList<TrainingClass> lists = new BindingList<TrainingClass>();
                // Wraps the single class in a one-item list so the list view can read its "Exams"
                // collection; the cast throws if DataSource is still the design-time type rather
                // than a TrainingClass.
                lists.Add((TrainingClass)this.trainingClassBindingSource.DataSource);
                if (lists != null)
                {
                    // This replaces the designer's link to trainingClassBindingSource. DataMember
                    // stays "Exams", so the view reads the Exams of the one class in the list.
                    this.devTrainingClassExam.DataSource = lists;
                }
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }

        }

        #endregion
        /// <summary>
        /// Must match the TypeKey given to the tab control in the constructor.
        /// </summary>
        public override string TypeKey
        {
            get
            {
                return "TrainingClass";
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds the detail tab holding degExam, fed by devTrainingClassExam, and the teacher tab
        /// holding brvTeacher. Both tabs sit in peltelorTabControl1, which goes into
        /// _spContainer.Panel2; layout and captions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingClassBrowseWindow));
            this.tapDetail = new System.Windows.Forms.TabPage();
            this.degExam = new Peltelor.Common.UI.PeltelorEditGrid();
            this.devTrainingClassExam = new Peltelor.Common.UI.DataEntityListView();
            this.ExamWay = new Peltelor.Common.UI.DataEntityListView.Column();
            this.TypeName = new Peltelor.Common.UI.DataEntityListView.Column();
            this.trainingClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExamWayName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxScore2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinScore2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassScore2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExamWayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxScore1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinScore1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassScore1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastModifiedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrainingClassExamId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastModifiedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExamWayId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.peltelorTabControl1 = new Peltelor.Common.UI.PeltelorTabControl();
            this.tapTeacher = new System.Windows.Forms.TabPage();
            this.brvTeacher = new Peltelor.Common.UI.PeltelorBrowseGridView();
            this._spContainer.Panel2.SuspendLayout();
            this._spContainer.SuspendLayout();
            this._splitContainerMain.Panel2.SuspendLayout();
            this._splitContainerMain.SuspendLayout();
            this.tapDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTrainingClassExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trainingClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.peltelorTabControl1.SuspendLayout();
            this.tapTeacher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brvTeacher.DataGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _spContainer
            // 
            this._spContainer.AccessibleDescription = null;
            this._spContainer.AccessibleName = null;
            resources.ApplyResources(this._spContainer, "_spContainer");
            this._spContainer.BackgroundImage = null;
            this._spContainer.Font = null;
            // 
            // _spContainer.Panel1
            // 
            this._spContainer.Panel1.AccessibleDescription = null;
            this._spContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(this._spContainer.Panel1, "_spContainer.Panel1");
            this._spContainer.Panel1.BackgroundImage = null;
            this._spContainer.Panel1.Font = null;
            // 
            // _spContainer.Panel2
            // 
            this._spContainer.Panel2.AccessibleDescription = null;
            this._spContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(this._spContainer.Panel2, "_spContainer.Panel2");
            this._spContainer.Panel2.BackgroundImage = null;
            this._spContainer.Panel2.Controls.Add(this.peltelorTabControl1);
            this._spContainer.Panel2.Font = null;
            // 
            // _peltelorTabControl
            // 
            this._peltelorTabControl.AccessibleDescription = null;
            this._peltelorTabControl.AccessibleName = null;
            resources.ApplyResources(this._peltelorTabControl, "_peltelorTabControl");
            this._peltelorTabControl.BackgroundImage = null;
            this._peltelorTabControl.Font = null;
            // 
            // _splitContainerMain
            // 
            this._splitContainerMain.AccessibleDescription = null;
            this._splitContainerMain.AccessibleName = null;
            resources.ApplyResources(this._splitContainerMain, "_splitContainerMain");
            this._splitContainerMain.BackgroundImage = null;
            this._splitContainerMain.Font = null;
            // 
            // _splitContainerMain.Panel1
            // 
            this._splitContainerMain.Panel1.AccessibleDescription = null;
            this._splitContainerMain.Panel1.AccessibleName = null;
            resources.ApplyResources(this._splitContainerMain.Panel1, "_splitContainerMain.Panel1");
            this._splitContainerMain.Panel1.BackgroundImage = null;
            this._splitContainerMain.Panel1.Font = null;
            // 
            // _splitContainerMain.Panel2
            // 
            this._splitContainerMain.Panel2.AccessibleDescription = null;
            this._splitContainerMain.Panel2.AccessibleName = null;
            resources.ApplyResources(this._splitContainerMain.Panel2, "_splitContainerMain.Panel2");
            this._splitContainerMain.Panel2.BackgroundImage = null;
            this._splitContainerMain.Panel2.Font = null;
            // 
            // tapDetail
            // 
            this.tapDetail.AccessibleDescription = null;
            this.tapDetail.AccessibleName = null;
            resources.ApplyResources(this.tapDetail, "tapDetail");
            this.tapDetail.BackgroundImage = null;
            this.tapDetail.Controls.Add(this.degExam);
            this.tapDetail.Font = null;
            this.tapDetail.Name = "tapDetail";
            this.tapDetail.UseVisualStyleBackColor = true;
            // 
            // degExam
            // 
            this.degExam.AccessibleDescription = null;
            this.degExam.AccessibleName = null;
            resources.ApplyResources(this.degExam, "degExam");
            this.degExam.BackgroundImage = null;
            this.degExam.DataSource = this.devTrainingClassExam;
            // 
            // degExam.EmbeddedNavigator
            // 
            this.degExam.EmbeddedNavigator.AccessibleDescription = null;
            this.degExam.EmbeddedNavigator.AccessibleName = null;
            this.degExam.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("degExam.EmbeddedNavigator.Anchor")));
            this.degExam.EmbeddedNavigator.BackgroundImage = null;
            this.degExam.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("degExam.EmbeddedNavigator.BackgroundImageLayout")));
            this.degExam.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("degExam.EmbeddedNavigator.ImeMode")));
            this.degExam.EmbeddedNavigator.Name = "";
            this.degExam.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("degExam.EmbeddedNavigator.TextLocation")));
            this.degExam.EmbeddedNavigator.ToolTip = resources.GetString("degExam.EmbeddedNavigator.ToolTip");
            this.degExam.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("degExam.EmbeddedNavigator.ToolTipIconType")));
            this.degExam.EmbeddedNavigator.ToolTipTitle = resources.GetString("degExam.EmbeddedNavigator.ToolTipTitle");
            this.degExam.Font = null;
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
            this.devTrainingClassExam.DataSource = this.trainingClassBindingSource;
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
            // trainingClassBindingSource
            // 
            this.trainingClassBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TrainingClass);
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
            // colMaxScore1
            // 
            resources.ApplyResources(this.colMaxScore1, "colMaxScore1");
            this.colMaxScore1.FieldName = "MaxScore";
            this.colMaxScore1.Name = "colMaxScore1";
            // 
            // colMinScore1
            // 
            resources.ApplyResources(this.colMinScore1, "colMinScore1");
            this.colMinScore1.FieldName = "MinScore";
            this.colMinScore1.Name = "colMinScore1";
            // 
            // colPassScore1
            // 
            resources.ApplyResources(this.colPassScore1, "colPassScore1");
            this.colPassScore1.FieldName = "PassScore";
            this.colPassScore1.Name = "colPassScore1";
            // 
            // colRemark
            // 
            resources.ApplyResources(this.colRemark, "colRemark");
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            // 
            // colCreateBy
            // 
            resources.ApplyResources(this.colCreateBy, "colCreateBy");
            this.colCreateBy.FieldName = "CreateBy";
            this.colCreateBy.Name = "colCreateBy";
            // 
            // colLastModifiedBy
            // 
            resources.ApplyResources(this.colLastModifiedBy, "colLastModifiedBy");
            this.colLastModifiedBy.FieldName = "LastModifiedBy";
            this.colLastModifiedBy.Name = "colLastModifiedBy";
            // 
            // colTrainingClassExamId
            // 
            resources.ApplyResources(this.colTrainingClassExamId, "colTrainingClassExamId");
            this.colTrainingClassExamId.FieldName = "TrainingClassExamId";
            this.colTrainingClassExamId.Name = "colTrainingClassExamId";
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
            // colCompanyId
            // 
            resources.ApplyResources(this.colCompanyId, "colCompanyId");
            this.colCompanyId.FieldName = "CompanyId";
            this.colCompanyId.Name = "colCompanyId";
            // 
            // colTypeId
            // 
            resources.ApplyResources(this.colTypeId, "colTypeId");
            this.colTypeId.FieldName = "TypeId";
            this.colTypeId.Name = "colTypeId";
            // 
            // colLastModifiedDate
            // 
            resources.ApplyResources(this.colLastModifiedDate, "colLastModifiedDate");
            this.colLastModifiedDate.FieldName = "LastModifiedDate";
            this.colLastModifiedDate.Name = "colLastModifiedDate";
            // 
            // colExamWayId
            // 
            resources.ApplyResources(this.colExamWayId, "colExamWayId");
            this.colExamWayId.FieldName = "ExamWayId";
            this.colExamWayId.Name = "colExamWayId";
            // 
            // colFlag
            // 
            resources.ApplyResources(this.colFlag, "colFlag");
            this.colFlag.FieldName = "Flag";
            this.colFlag.Name = "colFlag";
            // 
            // colCreateDate
            // 
            resources.ApplyResources(this.colCreateDate, "colCreateDate");
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Name = "colCreateDate";
            // 
            // peltelorTabControl1
            // 
            this.peltelorTabControl1.AccessibleDescription = null;
            this.peltelorTabControl1.AccessibleName = null;
            resources.ApplyResources(this.peltelorTabControl1, "peltelorTabControl1");
            this.peltelorTabControl1.BackgroundImage = null;
            this.peltelorTabControl1.CollectName = null;
            this.peltelorTabControl1.Controls.Add(this.tapDetail);
            this.peltelorTabControl1.Controls.Add(this.tapTeacher);
            this.peltelorTabControl1.Font = null;
            this.peltelorTabControl1.Name = "peltelorTabControl1";
            this.peltelorTabControl1.SelectedIndex = 0;
            this.peltelorTabControl1.TypeKey = null;
            // 
            // tapTeacher
            // 
            this.tapTeacher.AccessibleDescription = null;
            this.tapTeacher.AccessibleName = null;
            resources.ApplyResources(this.tapTeacher, "tapTeacher");
            this.tapTeacher.BackgroundImage = null;
            this.tapTeacher.Controls.Add(this.brvTeacher);
            this.tapTeacher.Font = null;
            this.tapTeacher.Name = "tapTeacher";
            this.tapTeacher.UseVisualStyleBackColor = true;
            // 
            // brvTeacher
            // 
            this.brvTeacher.AccessibleDescription = null;
            this.brvTeacher.AccessibleName = null;
            resources.ApplyResources(this.brvTeacher, "brvTeacher");
            this.brvTeacher.BackgroundImage = null;
            this.brvTeacher.CanDelete = false;
            this.brvTeacher.CanEdit = false;
            this.brvTeacher.CannAdd = false;
            // 
            // brvTeacher.DataGridControl
            // 
            this.brvTeacher.DataGridControl.AccessibleDescription = null;
            this.brvTeacher.DataGridControl.AccessibleName = null;
            this.brvTeacher.DataGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("brvTeacher.DataGridControl.Anchor")));
            this.brvTeacher.DataGridControl.BackgroundImage = null;
            this.brvTeacher.DataGridControl.EmbeddedNavigator.AccessibleDescription = null;
            this.brvTeacher.DataGridControl.EmbeddedNavigator.AccessibleName = null;
            this.brvTeacher.DataGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.Anchor")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.BackgroundImage = null;
            this.brvTeacher.DataGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.ImeMode")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.Name = "";
            this.brvTeacher.DataGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.TextLocation")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ToolTip = resources.GetString("brvTeacher.DataGridControl.EmbeddedNavigator.ToolTip");
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("brvTeacher.DataGridControl.EmbeddedNavigator.ToolTipTitle");
            this.brvTeacher.DataGridControl.Font = null;
            this.brvTeacher.DataGridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("brvTeacher.DataGridControl.ImeMode")));
            this.brvTeacher.DataGridControl.Location = ((System.Drawing.Point)(resources.GetObject("brvTeacher.DataGridControl.Location")));
            this.brvTeacher.DataGridControl.Name = "GridControl";
            this.brvTeacher.DataGridControl.Size = ((System.Drawing.Size)(resources.GetObject("brvTeacher.DataGridControl.Size")));
            this.brvTeacher.DataGridControl.TabIndex = ((int)(resources.GetObject("brvTeacher.DataGridControl.TabIndex")));
            this.brvTeacher.DataGridControl.DataMember = resources.GetString("brvTeacher.DataGridControl.DataMember");
            this.brvTeacher.DataGridControl.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("brvTeacher.DataGridControl.BackgroundImageLayout")));
            this.brvTeacher.DataGridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("brvTeacher.DataGridControl.Dock")));
            this.brvTeacher.DataGridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("brvTeacher.DataGridControl.RightToLeft")));
            this.brvTeacher.DataMember = "";
            this.brvTeacher.Dirty = false;
            this.brvTeacher.EnabledCustomQuery = true;
            this.brvTeacher.Font = null;
            this.brvTeacher.IsMenuSee = true;
            this.brvTeacher.Name = "brvTeacher";
            this.brvTeacher.OnlySchemaWhenNoCondition = true;
            this.brvTeacher.ProgramName = null;
            this.brvTeacher.QueryName = "GetTeacherByIds";
            this.brvTeacher.SpecialSecurityInfo = null;
            this.brvTeacher.TypeKey = "TrainingTeacher";
            // 
            // TrainingClassBrowseWindow
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "TrainingClassBrowseWindow";
            this._spContainer.Panel2.ResumeLayout(false);
            this._spContainer.ResumeLayout(false);
            this._splitContainerMain.Panel2.ResumeLayout(false);
            this._splitContainerMain.ResumeLayout(false);
            this.tapDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devTrainingClassExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trainingClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.peltelorTabControl1.ResumeLayout(false);
            this.tapTeacher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.brvTeacher.DataGridControl)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            // The handler is detached whether or not disposing is true, as long as the tab control
            // still exists.
            if (this.TabControl != null)
            {
                // Detaches the handler so the shared tab control does not keep this window alive
                // or call into it after disposal.
                this.TabControl.ActiveGridSelectionChanged -= new EventHandler(TabControl_ActiveGridSelectionChanged);
            }
            // components also contains trainingClassBindingSource, which was created with it in
            // InitializeComponent, so disposing the container releases the binding source too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Names this window as a program, separately from TypeKey; brvTeacher's own ProgramName
        /// stays null.
        /// </summary>
        public override string ProgramName
        {
            get
            {
                return "TrainingClassBrowse";
            }
        }
    }
}
