/*
 * Lets the user pick an analysis type, subject, measure, chart style and a fiscal-year range, then
 * draws the survey figures a service returns as a bar or line chart. Each picker's and year
 * control's change handler copies its value into a private field, so those fields hold the inputs
 * sent to the service, and each change must fire before Analyse is clicked. The Analyse click
 * calls CheckData, then ISurveyService.GetAnyalseData, then binds the returned DataTable to the
 * DevExpress chart. The chart-style handler remaps the data already bound without fetching again.
 * Errors from any handler go to IShowExceptionService instead of escaping the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Peltelor.HR.Services;
using Peltelor.Common;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// The chart and the filter panel are placed in the base window's _spContainer.Panel2, and the
    /// base split containers and tab control get their layout from this class's resources.
    /// </summary>
    public class SurveyAnalyseBrowseWindow : HRBrowseViewWindow
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Label labEndDate;
        private Label labStartDate;
        private Label labAnlyseProject;
        private Label labAnalyseObject;
        private Label labShowType;
        private DevExpress.XtraEditors.SimpleButton btnAnalyse;
        private DevExpress.XtraCharts.ChartControl newChart;
        private HRPickList pikAnalyseObject;
        private HRPickList pikAnalyseType;
        private HRPickList pikAnalyseProject;
        private HRPickList pikShowType;
        private Label labAnalyseType;
        /// <summary>
        /// Analysis-type code copied from pikAnalyseType. btnAnalyse_Click and
        /// pikShowType_ValueChanged also read it to decide whether the staff-level trend mapping
        /// applies.
        /// </summary>
        private string _analyseType;
        /// <summary>
        /// Subject code from pikAnalyseObject, stored exactly as the picker gives it, with no
        /// translation.
        /// </summary>
        private string _analyseObject;
        /// <summary>
        /// Holds a data column name, not the picker code: pikAnalyseProject_ValueChanged translates
        /// the code, so HRAnlyseProject_004 is stored as AveAge.
        /// </summary>
        private string _analyProject;
        /// <summary>
        /// Begin fiscal year as the control's display text. It is null until slcBeginDate raises
        /// ValueChanged, and it is passed to the service as text, not as a number.
        /// </summary>
        private string _beginDate;
        /// <summary>
        /// Both year controls use TypeKey FiscalYear, so they hold years, not calendar dates,
        /// despite the date-style names of their handlers.
        /// </summary>
        private SelectControl slcEndDate;
        private SelectControl slcBeginDate;
        /// <summary>
        /// Owned by the components container, so disposing components also disposes it. CheckData
        /// sets its icons on the individual controls.
        /// </summary>
        private ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        /// <summary>
        /// End fiscal year as display text, filled by dteEndDate_EditValueChanged and sent to the
        /// service as the last argument.
        /// </summary>
        private string _EndDate;

        public SurveyAnalyseBrowseWindow()
        {
            // Must run first: it creates the controls and wires every change handler that keeps
            // the private fields in step.
            InitializeComponent();
            // Both the window title and the "labDoc" label, which the base layout is expected to
            // provide, use the survey-analysis caption. Find(...)[0] throws if no such label
            // exists.
            this.Text = string.Format(Peltelor.HR.UI.Properties.Resources.BrowseViewDisplayName, Peltelor.HR.UI.Properties.Resources.HR_AnalyseHRSurvey);
            ((Label)this.Controls.Find("labDoc", true)[0]).Text = Peltelor.HR.UI.Properties.Resources.HR_AnalyseHRSurvey;
        }
        public override string TypeKey
        {
            get
            {
                // Ties this window to the "Survey" kind in the HR browse framework.
                return "Survey";
            }
        }

        /// <summary>
        /// Layout is suspended on the base containers and the new controls, each control gets its
        /// bounds and text through ApplyResources, the handlers are wired, and layout is resumed at
        /// the end. The chart starts with a single series named yearSeries and a side-by-side bar
        /// template with shadows, and that template is what btnAnalyse_Click later remaps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyAnalyseBrowseWindow));
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labAnalyseType = new System.Windows.Forms.Label();
            this.slcEndDate = new Peltelor.Common.UI.SelectControl();
            this.labShowType = new System.Windows.Forms.Label();
            this.slcBeginDate = new Peltelor.Common.UI.SelectControl();
            this.labAnalyseObject = new System.Windows.Forms.Label();
            this.pikAnalyseObject = new HRPickList();
            this.labAnlyseProject = new System.Windows.Forms.Label();
            this.pikAnalyseType = new HRPickList();
            this.labStartDate = new System.Windows.Forms.Label();
            this.pikAnalyseProject = new HRPickList();
            this.labEndDate = new System.Windows.Forms.Label();
            this.pikShowType = new HRPickList();
            this.btnAnalyse = new DevExpress.XtraEditors.SimpleButton();
            this.newChart = new DevExpress.XtraCharts.ChartControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._spContainer.Panel2.SuspendLayout();
            this._spContainer.SuspendLayout();
            this._splitContainerMain.Panel2.SuspendLayout();
            this._splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _spContainer.Panel2
            // 
            this._spContainer.Panel2.Controls.Add(this.newChart);
            this._spContainer.Panel2.Controls.Add(this.panelControl1);
            resources.ApplyResources(this._spContainer, "_spContainer");
            resources.ApplyResources(this._peltelorTabControl, "_peltelorTabControl");
            // 
            // _splitContainerMain
            // 
            resources.ApplyResources(this._splitContainerMain, "_splitContainerMain");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labAnalyseType);
            this.groupBox1.Controls.Add(this.slcEndDate);
            this.groupBox1.Controls.Add(this.labShowType);
            this.groupBox1.Controls.Add(this.slcBeginDate);
            this.groupBox1.Controls.Add(this.labAnalyseObject);
            this.groupBox1.Controls.Add(this.pikAnalyseObject);
            this.groupBox1.Controls.Add(this.labAnlyseProject);
            this.groupBox1.Controls.Add(this.pikAnalyseType);
            this.groupBox1.Controls.Add(this.labStartDate);
            this.groupBox1.Controls.Add(this.pikAnalyseProject);
            this.groupBox1.Controls.Add(this.labEndDate);
            this.groupBox1.Controls.Add(this.pikShowType);
            this.groupBox1.Controls.Add(this.btnAnalyse);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labAnalyseType
            // 
            resources.ApplyResources(this.labAnalyseType, "labAnalyseType");
            this.labAnalyseType.Name = "labAnalyseType";
            // 
            // slcEndDate
            // 
            this.slcEndDate.AutoDisplayText = true;
            this.slcEndDate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.slcEndDate, "slcEndDate");
            this.slcEndDate.Name = "slcEndDate";
            this.slcEndDate.TypeKey = "FiscalYear";
            this.slcEndDate.ValueChanged += new System.EventHandler(this.dteEndDate_EditValueChanged);
            // 
            // labShowType
            // 
            resources.ApplyResources(this.labShowType, "labShowType");
            this.labShowType.Name = "labShowType";
            // 
            // slcBeginDate
            // 
            this.slcBeginDate.AutoDisplayText = true;
            this.slcBeginDate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.slcBeginDate, "slcBeginDate");
            this.slcBeginDate.Name = "slcBeginDate";
            this.slcBeginDate.TypeKey = "FiscalYear";
            this.slcBeginDate.ValueChanged += new System.EventHandler(this.dteBeginDate_EditValueChanged);
            // 
            // labAnalyseObject
            // 
            resources.ApplyResources(this.labAnalyseObject, "labAnalyseObject");
            this.labAnalyseObject.Name = "labAnalyseObject";
            // 
            // pikAnalyseObject
            // 
            this.pikAnalyseObject.AutoDisplayText = true;
            this.pikAnalyseObject.BackColor = System.Drawing.SystemColors.Control;
            this.pikAnalyseObject.ControlDataSource = null;
            this.pikAnalyseObject.DisplayColumn = "ScName";
            resources.ApplyResources(this.pikAnalyseObject, "pikAnalyseObject");
            this.pikAnalyseObject.KindName = "HRAnalyseObject";
            this.pikAnalyseObject.Name = "pikAnalyseObject";
            this.pikAnalyseObject.ValueChanged += new System.EventHandler(this.pikAnalyseObject_ValueChanged);
            // 
            // labAnlyseProject
            // 
            resources.ApplyResources(this.labAnlyseProject, "labAnlyseProject");
            this.labAnlyseProject.Name = "labAnlyseProject";
            // 
            // pikAnalyseType
            // 
            this.pikAnalyseType.AutoDisplayText = true;
            this.pikAnalyseType.BackColor = System.Drawing.SystemColors.Control;
            this.pikAnalyseType.ControlDataSource = null;
            this.pikAnalyseType.DisplayColumn = "ScName";
            this.pikAnalyseType.KindName = "HRAnalyseType";
            resources.ApplyResources(this.pikAnalyseType, "pikAnalyseType");
            this.pikAnalyseType.Name = "pikAnalyseType";
            this.pikAnalyseType.ValueChanged += new System.EventHandler(this.pikAnalyseType_ValueChanged);
            // 
            // labStartDate
            // 
            resources.ApplyResources(this.labStartDate, "labStartDate");
            this.labStartDate.Name = "labStartDate";
            // 
            // pikAnalyseProject
            // 
            this.pikAnalyseProject.AutoDisplayText = true;
            this.pikAnalyseProject.BackColor = System.Drawing.SystemColors.Control;
            this.pikAnalyseProject.ControlDataSource = null;
            this.pikAnalyseProject.DisplayColumn = "ScName";
            this.pikAnalyseProject.KindName = "HRAnlyseProject";
            resources.ApplyResources(this.pikAnalyseProject, "pikAnalyseProject");
            this.pikAnalyseProject.Name = "pikAnalyseProject";
            this.pikAnalyseProject.ValueChanged += new System.EventHandler(this.pikAnalyseProject_ValueChanged);
            // 
            // labEndDate
            // 
            resources.ApplyResources(this.labEndDate, "labEndDate");
            this.labEndDate.Name = "labEndDate";
            // 
            // pikShowType
            // 
            this.pikShowType.AutoDisplayText = true;
            this.pikShowType.BackColor = System.Drawing.SystemColors.Control;
            this.pikShowType.ControlDataSource = null;
            this.pikShowType.DisplayColumn = "ScName";
            this.pikShowType.KindName = "GraphType";
            resources.ApplyResources(this.pikShowType, "pikShowType");
            this.pikShowType.Name = "pikShowType";
            this.pikShowType.ValueChanged += new System.EventHandler(this.pikShowType_ValueChanged);
            // 
            // btnAnalyse
            // 
            resources.ApplyResources(this.btnAnalyse, "btnAnalyse");
            this.btnAnalyse.Name = "btnAnalyse";
            this.btnAnalyse.Click += new System.EventHandler(this.btnAnalyse_Click);
            // 
            // newChart
            // 
            resources.ApplyResources(this.newChart, "newChart");
            this.newChart.Name = "newChart";
            pointOptions1.HiddenSerializableString = "to be serialized";
            pointOptions1.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            series1.PointOptions = pointOptions1;
            series1.PointOptionsTypeName = "PointOptions";
            series1.Name = "yearSeries";
            this.newChart.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series1});
            this.newChart.SeriesTemplate.PointOptionsTypeName = "PointOptions";
            sideBySideBarSeriesLabel1.Shadow.Visible = true;
            sideBySideBarSeriesLabel1.HiddenSerializableString = "to be serialized";
            this.newChart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            sideBySideBarSeriesView1.Shadow.Visible = true;
            this.newChart.SeriesTemplate.View = sideBySideBarSeriesView1;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SurveyAnalyseBrowseWindow
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SurveyAnalyseBrowseWindow";
            this._spContainer.Panel2.ResumeLayout(false);
            this._spContainer.ResumeLayout(false);
            this._splitContainerMain.Panel2.ResumeLayout(false);
            this._splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Unhooks the handlers wired in InitializeComponent and disposes the components (the
        /// error provider) before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each removal builds a new delegate to the same method and target. Delegates with
                // the same target and method are equal, so this removes the handler added in
                // InitializeComponent.
                this.slcEndDate.ValueChanged -= new System.EventHandler(this.dteEndDate_EditValueChanged);
                this.slcBeginDate.ValueChanged -= new System.EventHandler(this.dteBeginDate_EditValueChanged);
                this.pikAnalyseObject.ValueChanged -= new System.EventHandler(this.pikAnalyseObject_ValueChanged);
                this.pikAnalyseType.ValueChanged -= new System.EventHandler(this.pikAnalyseType_ValueChanged);
                this.pikAnalyseProject.ValueChanged -= new System.EventHandler(this.pikAnalyseProject_ValueChanged);
                this.pikShowType.ValueChanged -= new System.EventHandler(this.pikShowType_ValueChanged);
                this.btnAnalyse.Click -= new System.EventHandler(this.btnAnalyse_Click);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base class always does its own
            // cleanup.
            base.Dispose(disposing);
        }
        /// <summary>
        /// A failure at any stage, whether validation, the service call or the chart mapping, stops
        /// the run there and is reported through IShowExceptionService.
        /// </summary>
        private void btnAnalyse_Click(object sender, EventArgs e)
        {

            try
            {
                // CheckData throws when any input is missing or out of order, so the catch below
                // shows the collected messages and nothing is fetched or drawn.
                CheckData();
                // Resolved from Factory on each click rather than held in a field.
                ISurveyService service = Factory.GetService<ISurveyService>();
                // Either branch below overwrites this with the service's result, so the null check
                // further down tests what the service returned.
                DataTable dt = new DataTable();
                if (string.Equals(pikShowType.Value, "GraphType_001"))
                {
                    // Both chart styles fetch the same data; only the series mapping below differs
                    // by chart style. The fields passed here are filled by the picker and
                    // year-control change handlers, not read from the controls at this point.
                    dt = service.GetAnyalseData(_analyseType, _analyseObject, _analyProject, _beginDate, _EndDate);
                }
                else
                {
                    dt = service.GetAnyalseData(_analyseType, _analyseObject, _analyProject, _beginDate, _EndDate);
                }
                
                // An empty or null result leaves the chart with no series mapping, so it shows
                // nothing rather than the previous run's figures.
                if (dt == null || dt.Rows.Count < 1)
                {
                    // DataSource keeps the previous table here. A later chart-style change
                    // therefore still finds a non-null DataSource and changes the view.
                    newChart.SeriesDataMember = null;
                    newChart.Refresh();
                }
                else
                {
                    
                    // The table is bound first. The chart then creates one series for each
                    // distinct value in the column named by SeriesDataMember.
                    newChart.DataSource = dt;
                    if (string.Equals(pikShowType.Value, "GraphType_001"))//具体分析
                    {
                        newChart.SeriesDataMember = "Type";
                        newChart.SeriesTemplate.ArgumentDataMember = "year";
                        // A bar chart maps one series per "Type", with years on the argument axis
                        // and "Analyse" as the value.
                        newChart.SeriesTemplate.ValueDataMembers[0] = "Analyse";

                        // GraphType_001 selects bars. Any other non-empty style value falls
                        // through to the line branch below.
                        newChart.SeriesTemplate.ChangeView(DevExpress.XtraCharts.ViewType.Bar);
                        // Bar labels use the General number format, while the line branch uses
                        // Scientific.
                        newChart.SeriesTemplate.PointOptions.ValueNumericOptions.Format = NumericFormat.General;
                    }
                    else//趋势分析
                    {              
                        // For example, a table with Type values A and B over the years 2018 and
                        // 2019 gives two lines, each with two points.
                        newChart.SeriesDataMember = "Type";
                        newChart.SeriesTemplate.ArgumentDataMember = "year";
                        if (string.Equals(_analyseType,"HRAnalyseType_002"))//员工层次趋势分析
                        {
                            // For the staff-level trend (HRAnalyseType_002), these assignments
                            // replace the Type/year mapping above. Series are then split per year
                            // and the argument axis is "Analyse". Other trend analyses keep the
                            // Type/year mapping, as a style change gives them.
                            newChart.SeriesDataMember = "year";
                            newChart.SeriesTemplate.ArgumentDataMember = "Analyse";
                            
                        }
                        newChart.SeriesTemplate.ChangeView(DevExpress.XtraCharts.ViewType.Line);
                        newChart.SeriesTemplate.PointOptions.ValueNumericOptions.Format = NumericFormat.Scientific;
                    }
                    // Both styles label every point with its argument and its value.
                    newChart.SeriesTemplate.PointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
                    newChart.Refresh();
                }
            }
            catch (Exception ex)
            {

                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }

        }

        /// <summary>
        /// Only stores the type and enables the inputs to match it. It does not rerun the analysis
        /// or touch the chart.
        /// </summary>
        private void pikAnalyseType_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                _analyseType = pikAnalyseType.Value;

                // HRAnalyseType_002 uses only a begin year and no subject. HRAnalyseType_003 uses
                // a year range but no subject. Every other type, including a cleared value,
                // enables all inputs. Disabling a control leaves its stored value in place, so the
                // earlier subject or end year is still sent to the service.
                switch (_analyseType)
                {
                    case "HRAnalyseType_002":
                        pikAnalyseObject.Enabled = false;//分析对象
                        slcBeginDate.Enabled = true;
                        slcEndDate.Enabled = false;
                        break;
                    case "HRAnalyseType_003":
                        pikAnalyseObject.Enabled = false;
                        slcEndDate.Enabled = true;
                        slcBeginDate.Enabled = true;
                        break;
                    default:
                        slcBeginDate.Enabled = true;
                        slcEndDate.Enabled = true;
                        pikAnalyseObject.Enabled = true;
                        break;
                }
            }
            catch (Exception ex)
            {

                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// The number format is not set here. It stays as the last analysis left it, Scientific
        /// after a trend run or General after a bar run.
        /// </summary>
        private void pikShowType_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The default mapping is reset on every style change. Without this, a switch back
                // to bar after a staff-level trend would keep "year" as the series member.
                newChart.SeriesDataMember = "Type";
                newChart.SeriesTemplate.ArgumentDataMember = "year";
                newChart.SeriesTemplate.ValueDataMembers[0] = "Analyse";
                // The view is changed only once data has been bound; before the first analysis
                // only the mappings are set.
                if(newChart.DataSource!=null)
                {
                    if (string.Equals(pikShowType.Value, "GraphType_001"))
                    {                      
                        newChart.SeriesTemplate.ChangeView(DevExpress.XtraCharts.ViewType.Bar);
                    }
                    else
                    {
                        // Same staff-level trend remapping as in btnAnalyse_Click, kept in step so
                        // that switching style on loaded data draws the same way as a fresh
                        // analysis.
                        if (string.Equals(_analyseType, "HRAnalyseType_002"))//员工层次趋势分析
                        {
                            newChart.SeriesDataMember = "year";
                            newChart.SeriesTemplate.ArgumentDataMember = "Analyse";

                        }                       
                        newChart.SeriesTemplate.ChangeView(DevExpress.XtraCharts.ViewType.Line);                       
                    } 
                }               
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }

        }

        /// <summary>
        /// The subject picker can be disabled by the type handler, and while it is disabled this
        /// handler does not run for user edits.
        /// </summary>
        private void pikAnalyseObject_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                _analyseObject = pikAnalyseObject.Value;
                
            }
            catch (Exception ex)
            {

                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        private void pikAnalyseProject_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A cleared measure keeps the previous column name. CheckData still rejects the
                // run because it reads the picker value, not this field.
                if (!string.IsNullOrEmpty(pikAnalyseProject.Value))
                {
                    // Maps each measure code to the data column name the service expects. A code
                    // not listed here leaves the previous value unchanged.
                    switch (pikAnalyseProject.Value)
                    {
                        // For example, picking HRAnlyseProject_009 makes the next analysis send
                        // ManpowerCostRate as the project argument.
                        case "HRAnlyseProject_001":
                            _analyProject = "AveScale";
                            break;
                        case "HRAnlyseProject_002":
                            _analyProject = "ManagerRate";
                            break;
                        case "HRAnlyseProject_003":
                            _analyProject = "ProduceRate";
                            break;
                        case "HRAnlyseProject_004":
                            _analyProject = "AveAge";
                            break;
                        case "HRAnlyseProject_005":
                            _analyProject = "GenderRate";
                            break;
                        case "HRAnlyseProject_006":
                            _analyProject = "AveRewardAmount";
                            break;
                        case "HRAnlyseProject_007":
                            _analyProject = "AveReward";
                            break;
                        case "HRAnlyseProject_008":
                            _analyProject = "RewardExtend";
                            break;
                        case "HRAnlyseProject_009":
                            _analyProject = "ManpowerCostRate";
                            break;
                        case "HRAnlyseProject_010":
                            _analyProject = "UnitAmt";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }
        private void dteBeginDate_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The fiscal-year text is stored as shown. CheckData later parses it with
                // Convert.ToInt32, so non-numeric text throws a FormatException, which is reported
                // through the catch in btnAnalyse_Click.
                _beginDate = slcBeginDate.DisplayText;
                
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the begin-year handler: the end year's display text goes into _EndDate
        /// for the next analysis.
        /// </summary>
        private void dteEndDate_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                _EndDate = slcEndDate.DisplayText;
            }
            catch (Exception ex)
            {

                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first. Each problem is marked on its
        /// control and added to one message, which is thrown as a single exception. Earlier marks
        /// are cleared first, so fixed fields lose their icons.
        /// </summary>
        private void CheckData()
        {
            errorProvider.Clear();
            StringBuilder errorInfo = new StringBuilder();

            // Each failed check appends one line ending in a newline to the message and sets the
            // same text as that control's error icon.
            if (string.IsNullOrEmpty(pikAnalyseType.Value))
            {
                errorInfo.Append(string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseType) + "\n");
                errorProvider.SetError(pikAnalyseType, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseType));
            }
            // The chart style is checked by display text, while the other pickers are checked by
            // value.
            if (string.IsNullOrEmpty(pikShowType.DisplayText))
            {
                errorInfo.Append(string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseShowType) + "\n");
                errorProvider.SetError(pikShowType, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseShowType));
            }
            if (string.IsNullOrEmpty(pikAnalyseProject.Value))
            {
                errorInfo.Append(string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseProject) + "\n");
                errorProvider.SetError(pikAnalyseProject, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseProject));
            }
            
            // The required inputs follow the analysis type. An empty or unknown type checks no
            // dates, but the missing-type error above still applies.
            switch (pikAnalyseType.Value)
            {
                case "HRAnalyseType_001":
                    if (string.IsNullOrEmpty(pikAnalyseObject.Value))
                    {                       
                        errorInfo.Append(string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseObject) + "\n");
                        errorProvider.SetError(pikAnalyseObject, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.AnalyseObject));
                    }
                    errorInfo.Append(CheckDateNull(slcBeginDate, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate));               
                    errorInfo.Append(CheckDateNull(slcEndDate, Peltelor.HR.UI.Properties.Resources.Survey_EndDate));                 
                    // The begin year must be strictly before the end year. For example, 2019 to
                    // 2019 is rejected, and 2018 to 2019 passes. The check is skipped while the
                    // end control is disabled or either year is blank; blanks are already reported
                    // above.
                    if (!string.IsNullOrEmpty(slcEndDate.DisplayText) && !string.IsNullOrEmpty(slcBeginDate.DisplayText) && slcEndDate.Enabled)
                    {
                        // The years are compared as integers, not as text.
                        if (Convert.ToInt32(slcBeginDate.DisplayText) >= Convert.ToInt32(slcEndDate.DisplayText))
                        {
                            errorInfo.Append(string.Format(Peltelor.HR.UI.Properties.Resources.Error_Value3, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate , Peltelor.HR.UI.Properties.Resources.Survey_EndDate) + "\n");
                            errorProvider.SetError(slcEndDate, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Value3, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate,Peltelor.HR.UI.Properties.Resources.Survey_EndDate));
                        }
                    }
                    break;
                // The staff-level type needs only the begin year, matching the single year control
                // its type handler leaves enabled.
                case "HRAnalyseType_002":
                    errorInfo.Append(CheckDateNull(slcBeginDate, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate));
                    break;
                // The year-range type uses the same date rules as HRAnalyseType_001 but has no
                // subject check.
                case "HRAnalyseType_003":
                    errorInfo.Append(CheckDateNull(slcBeginDate, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate));
                    errorInfo.Append(CheckDateNull(slcEndDate, Peltelor.HR.UI.Properties.Resources.Survey_EndDate));
                    if (!string.IsNullOrEmpty(slcEndDate.DisplayText) && !string.IsNullOrEmpty(slcBeginDate.DisplayText) && slcEndDate.Enabled)
                    {
                        if (Convert.ToInt32(slcBeginDate.DisplayText) >= Convert.ToInt32(slcEndDate.DisplayText))
                        {
                            errorInfo.Append(string.Format(Peltelor.HR.UI.Properties.Resources.Error_Value3, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate, Peltelor.HR.UI.Properties.Resources.Survey_EndDate) + "\n");
                            errorProvider.SetError(slcEndDate, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Value3, Peltelor.HR.UI.Properties.Resources.Survey_BeginDate, Peltelor.HR.UI.Properties.Resources.Survey_EndDate));
                        }
                    }
                    break;
                default:
                    break;
            }
            // For example, a missing type and a missing measure give two lines in one exception,
            // and btnAnalyse_Click shows them together.
            if (!string.IsNullOrEmpty(errorInfo.ToString()))
            {
                throw new Exception(errorInfo.ToString());
            }
        }
        /// <summary>
        /// Returns null when the control has text. StringBuilder.Append(null) adds nothing, so
        /// callers can append the result without testing it.
        /// </summary>
        private string CheckDateNull(SelectControl pDateControl,string pResources)
        {
            // Tests the control's current display text, not the field its change handler fills.
            if (string.IsNullOrEmpty(pDateControl.DisplayText))
            {
                // The same message marks the control and is returned with a trailing newline.
                errorProvider.SetError(pDateControl, string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, pResources));                
                return string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, pResources) + "\n";
            }
            return null;
        }

        /// <summary>
        /// The window reports this name through the base ProgramName property. It differs from the
        /// "Survey" TypeKey.
        /// </summary>
        public override string ProgramName
        {
            get
            {
                return "SurveyBrowseAnalyse";
            }
        }        
    }
}
