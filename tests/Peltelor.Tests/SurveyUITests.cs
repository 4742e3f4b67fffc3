/*
 * Drives the survey record, the browse window, the three row dialogs and the analysis window
 * against the prepared HR database, signed in as admin, and checks what each saves, refuses or
 * draws. The class implements IShowExceptionService, and its ShowException appends each message to
 * Shown, so the tests assert on Shown by index or as a whole array. NewSurvey saves and reloads a
 * survey with one blank staffing row, one blank pay row and one education row at rate 1, and the
 * dialog tests bind to it through a BindingSource. Type sets an editor's value and then validates
 * the form, which plays the part of leaving the box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;
using Peltelor.HR.UI;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// The Survey module (issue 9), over the seed data: the record, the list, the three dialogs and
    /// the analysis. They make controls: run under xvfb-run. Messages the windows show are kept in
    /// Shown instead of message boxes.
    /// </summary>
    public class SurveyUITests : DatabaseTest, IShowExceptionService
    {
        /// <summary>
        /// Messages are kept in the order they were reported. Each test's indexes, such as Shown[1]
        /// in the analysis test, therefore depend on how many messages the earlier steps produced.
        /// </summary>
        private readonly List<string> Shown = new List<string>();

        public SurveyUITests()
        {
            // xUnit builds a new instance for every test, so the database is prepared and admin
            // signed in before each one.
            HRDatabase.Prepare();
            SignIn("admin");
        }

        void IShowExceptionService.ShowException(Exception ex)
        {
            // Only the text is kept, not the exception or its type, so the asserts can match the
            // message and nothing else.
            Shown.Add(ex.Message);
        }

        private static ISurveyService Service
        {
            // The service is resolved from Factory on every access rather than held in a field.
            get { return Factory.GetService<ISurveyService>(); }
        }

        /// <summary>
        /// A saved survey of the type and year with its blank rows (as the record makes them).
        /// </summary>
        private static Survey NewSurvey(string typeId, string yearId, decimal unitAmt)
        {
            Survey survey = Service.Create();
            survey.SurveyTypeId = typeId;
            survey.FiscalYearId = yearId;
            survey.UnitAmt = unitAmt;
            // AddNew gives one blank row in each child list, the same shape the record produces
            // for a new survey.
            survey.SurveyPersons.AddNew();
            survey.SurveySalarys.AddNew();
            // A single education row at rate 1 already sums to 1, so the education dialog starts
            // from a valid state.
            survey.SurveyEducations.Add(new SurveyEducation { EducationId = "Education_001", Rate = 1 });
            Service.Save(survey);
            // The survey is read back by its id, so the dialogs work on the stored rows and not on
            // the objects built above.
            return Service.Read(survey.SurveyId);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match. A missing name throws
            // IndexOutOfRangeException and a wrong type throws InvalidCastException, so the test
            // fails at the lookup.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Sets an editor as a user does: the value, then leaving the box.
        /// </summary>
        private static void Type(Form form, string name, decimal value)
        {
            Find<PeltelorCalcEdit>(form, name).Value = value;
            // The asserts after every Type call rely on this validation step to move the value
            // into the bound row and to set the form's error marks.
            form.ValidateChildren();
        }

        [Fact]
        public void NewSurveyGetsItsBlankRowsAndIsSavedWithTheHeader()
        {
            Survey survey = Service.Create();
            using (SurveyDocument document = new SurveyDocument())
            {
                document.BusinessService = (IDocumentService)Service;
                // Opening in Insert state fills the new survey's lists, checked just below: one
                // staffing row, one pay row, and one education row for each of Education_001 to
                // Education_006.
                document.Open(survey, EditState.Insert);
                document.Show();
                Assert.Single(survey.SurveyPersons);
                Assert.Single(survey.SurveySalarys);
                Assert.Equal(new[] { "Education_001", "Education_002", "Education_003", "Education_004", "Education_005", "Education_006" },
                    Array.ConvertAll(new List<SurveyEducation>(survey.SurveyEducations).ToArray(), e => e.EducationId));

                // The values are set on the controls, not on survey, so Save has to carry them
                // from the bound controls into the entity.
                Find<HRPickList>(document, "surveyTypeIdHRPickList").Value = "HRAnalyseObject_001";
                Find<SelectControl>(document, "slcFiscalYear").Value = "FiscalYear_2007";
                Find<PeltelorCalcEdit>(document, "clcUnitAmount").Value = 1200;
                ((ToolStrip)document.Controls["toolStrip"]).Items["Save"].PerformClick();
            }

            // Reading back by id shows that the header and all six education rows were stored by
            // the same Save.
            Survey read = Service.Read(survey.SurveyId);
            Assert.Equal("FiscalYear_2007", read.FiscalYearId);
            Assert.Equal(1200, read.UnitAmt);
            Assert.Equal(6, read.SurveyEducations.Count);
        }

        [Fact]
        public void ListShowsTheSelectedSurveysRowsAfterAnEmptySelection()
        {
            Factory.GetService<IWorkbenchService>().Connect(new SurveyDocumentProvider());
            using (SurveyBrowseWindow window = new SurveyBrowseWindow())
            {
                window.Show();
                // The survey is saved after the window is shown, so the grid stays empty until
                // RefreshData reloads it. Row 0 is then this survey.
                NewSurvey("HRAnalyseObject_001", "FiscalYear_2007", 1200);
                window.RefreshData();
                DataGridView rows = (DataGridView)((PeltelorTabPage)window.TabControl.SelectedTab).BrowseGridView.DataGridControl.Controls[0];
                // Clearing first and then selecting row 0 raises a selection change, which is what
                // loads the two detail grids.
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                // The list shows the type's display text, Our company, not the id
                // HRAnalyseObject_001.
                Assert.Equal("Our company", rows.Rows[0].Cells["SurveyTypeId"].Value);

                DataGridView persons = (DataGridView)Find<PeltelorEditGrid>(window, "surveyPersonsPeltelorEditGrid").Controls[0];
                DataGridView salaries = (DataGridView)Find<PeltelorEditGrid>(window, "surveySalarysPeltelorEditGrid").Controls[0];
                // Each grid has one row, the blank row NewSurvey added, and the staffing grid's
                // rows are bound to SurveyPerson objects.
                Assert.Single(persons.Rows);
                Assert.Single(salaries.Rows);
                Assert.IsType<SurveyPerson>(persons.Rows[0].DataBoundItem);
            }
        }

        [Fact]
        public void ListOpensThePayDialogOfASurveyWithoutStaffRows()
        {
            Factory.GetService<IWorkbenchService>().Connect(new SurveyDocumentProvider());
            // Only a pay row is added, so this survey has no staffing rows, and the pay dialog
            // must still open.
            Survey survey = Service.Create();
            survey.SurveyTypeId = "HRAnalyseObject_001";
            survey.FiscalYearId = "FiscalYear_2007";
            survey.SurveySalarys.AddNew();
            Service.Save(survey);
            using (SurveyBrowseWindow window = new SurveyBrowseWindow())
            {
                window.Show();
                DataGridView rows = (DataGridView)((PeltelorTabPage)window.TabControl.SelectedTab).BrowseGridView.DataGridControl.Controls[0];
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                PeltelorEditGrid salaries = Find<PeltelorEditGrid>(window, "surveySalarysPeltelorEditGrid");
                ((TabControl)salaries.Parent.Parent).SelectedTab = (TabPage)salaries.Parent;
                // Stays null if no modal form is ever seen, and the IsType assert then fails.
                Form opened = null;
                // PerformClick below does not return while a modal dialog is open. This timer
                // ticks every 100 ms inside the dialog's message loop, records the first modal
                // open form, closes it and stops, which lets the click return.
                Timer close = new Timer { Interval = 100 };
                close.Tick += delegate
                {
                    opened = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (opened != null)
                    {
                        close.Stop();
                        opened.Close();
                    }
                };
                close.Start();
                // Item 1 of the pay grid's context menu opens the pay editor. The pay grid's tab
                // is selected first so that its menu belongs to the visible grid.
                salaries.ContextMenuStrip.Items[1].PerformClick();
                // Stops the timer again in case no modal form appeared.
                close.Stop();
                Assert.IsType<SurveySalaryEditerForm>(opened);
            }
        }

        [Fact]
        public void StaffingDialogRefusesRatesOutOfRangeAndCancelKeepsTheSurvey()
        {
            Survey survey = NewSurvey("HRAnalyseObject_001", "FiscalYear_2007", 1200);
            BindingSource source = new BindingSource();
            source.DataSource = survey;
            // Kept so the test can check that Cancel leaves this very row object in the survey.
            SurveyPerson person = survey.SurveyPersons[0];
            using (SurveyPersonEditerForm form = new SurveyPersonEditerForm())
            {
                form.SurveyBindingSource = source;
                form.ReadOnly = false;
                form.Show();
                // Both ratios are 1.5, outside 0 to 1. OK puts the manager message into Shown and
                // marks the gender box with its own text.
                Type(form, "clcManagerRate", 1.5m);
                Type(form, "clcGenderRate", 1.5m);
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Contains("Manager ratio must be between 0 and 1.", Shown[0]);
                // The private errorProvider field is read by reflection to get the per-box error
                // text.
                ErrorProvider marks = (ErrorProvider)typeof(SurveyPersonEditerForm).GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal("Gender ratio must be between 0 and 1.", marks.GetError(Find<PeltelorCalcEdit>(form, "clcGenderRate")));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                // AveScale is typed and then cancelled. The row still holds 0, so nothing typed
                // before Cancel reaches the survey.
                Type(form, "clcAveScale", 120);
                Find<Button>(form, "btnCanael").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.Same(person, survey.SurveyPersons[0]);
                Assert.Equal(0, person.AveScale);

                // The same form is used again after Cancel. With 0.2, 0.8 and 0.5, all within
                // range, OK is accepted.
                Type(form, "clcManagerRate", 0.2m);
                Type(form, "clcProduceRate", 0.8m);
                Type(form, "clcGenderRate", 0.5m);
                Type(form, "clcAveScale", 120);
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Checked after the form is disposed, which shows that OK wrote 120 and 0.8 into the
            // survey's own row.
            Assert.Equal(120, survey.SurveyPersons[0].AveScale);
            Assert.Equal(0.8m, survey.SurveyPersons[0].ProduceRate);
        }

        [Fact]
        public void PayDialogRefusesANegativeValueWithItsMessage()
        {
            Survey survey = NewSurvey("HRAnalyseObject_001", "FiscalYear_2007", 1200);
            BindingSource source = new BindingSource();
            source.DataSource = survey;
            using (SurveySalaryEditerForm form = new SurveySalaryEditerForm())
            {
                form.SurveyBindingSource = source;
                // With ReadOnly true, OK is disabled before the form is even shown. Setting it
                // back to false allows editing.
                form.ReadOnly = true;
                Assert.False(Find<Button>(form, "btnOK").Enabled);
                form.ReadOnly = false;
                form.Show();
                // A negative average pay gives exactly one message, ending in a newline. The row
                // keeps 0 and the dialog stays open.
                Type(form, "clcAveReward", -100);
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(new[] { "Average pay must not be negative.\n" }, Shown.ToArray());
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal(0, survey.SurveySalarys[0].AveReward);

                // A value of 4500 passes and is written to the row when OK is clicked.
                Type(form, "clcAveReward", 4500);
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(4500, survey.SurveySalarys[0].AveReward);
        }

        [Fact]
        public void EducationDialogRefusesRatesThatDoNotAddUpToOne()
        {
            Survey survey = NewSurvey("HRAnalyseObject_001", "FiscalYear_2007", 1200);
            // Adds a second row with no rate. The cells are then set to 0.5 and 0.3, which sum to
            // 0.8 and are refused.
            survey.SurveyEducations.Add(new SurveyEducation { EducationId = "Education_002" });
            BindingSource source = new BindingSource();
            source.DataSource = survey;
            using (SurveyEducationEditerForm form = new SurveyEducationEditerForm())
            {
                form.SurveyBindingSource = source;
                form.ReadOnly = false;
                form.Show();
                DataGridView rates = (DataGridView)Find<PeltelorEditGrid>(form, "surveyEducationsPeltelorEditGrid").Controls[0];
                // Row 0 is Education_001, and the grid shows its display name, Doctorate.
                Assert.Equal("Doctorate", rates.Rows[0].Cells["colEducation"].FormattedValue);
                rates.Rows[0].Cells["colRate"].Value = 0.5m;
                rates.Rows[1].Cells["colRate"].Value = 0.3m;
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(new[] { "The education rates must add up to 1." }, Shown.ToArray());
                // The refused OK leaves the bound survey untouched, so the first row still has
                // rate 1, not the 0.5 typed into the grid.
                Assert.Equal(1, survey.SurveyEducations[0].Rate);

                // 0.5 + 0.5 = 1, so OK is accepted and both rates reach the survey.
                rates.Rows[1].Cells["colRate"].Value = 0.5m;
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(0.5m, survey.SurveyEducations[1].Rate);
        }

        [Fact]
        public void AnalysisDrawsTheMeasurePerYearAndRefusesAMissingChoiceOrAnEndBeforeTheBegin()
        {
            // Two surveys of type HRAnalyseObject_001 (2007 at 1200, 2008 at 1350) and one of
            // HRAnalyseObject_002 (2008 at 1000). Only the first two should reach the chart.
            NewSurvey("HRAnalyseObject_001", "FiscalYear_2007", 1200);
            NewSurvey("HRAnalyseObject_001", "FiscalYear_2008", 1350);
            NewSurvey("HRAnalyseObject_002", "FiscalYear_2008", 1000);
            using (SurveyAnalyseBrowseWindow window = new SurveyAnalyseBrowseWindow())
            {
                window.Show();
                Button analyse = Find<Button>(window, "btnAnalyse");
                // With nothing chosen, the three missing choices come back as one message, one
                // line each.
                analyse.PerformClick();
                Assert.Equal("Analysis type is required.\nDisplay type is required.\nAnalysis item is required.\n", Shown[0]);

                Find<HRPickList>(window, "pikAnalyseType").Value = "HRAnalyseType_001";
                Find<HRPickList>(window, "pikShowType").Value = "GraphType_001";
                Find<HRPickList>(window, "pikAnalyseProject").Value = "HRAnlyseProject_010";
                Find<HRPickList>(window, "pikAnalyseObject").Value = "HRAnalyseObject_001";
                Find<SelectControl>(window, "slcBeginDate").Value = "FiscalYear_2008";
                // The begin year 2008 is after the end year 2007, so a second message is added at
                // Shown[1].
                Find<SelectControl>(window, "slcEndDate").Value = "FiscalYear_2007";
                analyse.PerformClick();
                Assert.Equal("Start year must be earlier than End year.\n", Shown[1]);

                Find<SelectControl>(window, "slcBeginDate").Value = "FiscalYear_2007";
                Find<SelectControl>(window, "slcEndDate").Value = "FiscalYear_2008";
                // With a valid range no new message appears and the count stays 2. The chart table
                // holds one row per year for the chosen type: type text, year text and UnitAmt.
                // The 1000 survey of the other type is left out.
                analyse.PerformClick();
                Assert.Equal(2, Shown.Count);
                ChartControl chart = Find<ChartControl>(window, "newChart");
                DataTable data = (DataTable)chart.DataSource;
                Assert.Equal(new object[] { "Our company", "2007", 1200m }, data.Rows[0].ItemArray);
                Assert.Equal(new object[] { "Our company", "2008", 1350m }, data.Rows[1].ItemArray);
                Assert.Equal(2, data.Rows.Count);
                // Series are split on the Type column, and GraphType_001 gives a side-by-side bar
                // view.
                Assert.Equal("Type", chart.SeriesDataMember);
                Assert.IsType<SideBySideBarSeriesView>(chart.SeriesTemplate.View);

                // The display type is changed to GraphType_002 and a different analysis type is
                // drawn, then the first type again. The view is no longer a bar view, and the
                // series and argument members are Type and year.
                Find<HRPickList>(window, "pikShowType").Value = "GraphType_002";
                Find<HRPickList>(window, "pikAnalyseType").Value = "HRAnalyseType_002";
                analyse.PerformClick();
                Find<HRPickList>(window, "pikAnalyseType").Value = "HRAnalyseType_001";
                analyse.PerformClick();
                Assert.IsNotType<SideBySideBarSeriesView>(chart.SeriesTemplate.View);
                Assert.Equal(new[] { "Type", "year" }, new[] { chart.SeriesDataMember, chart.SeriesTemplate.ArgumentDataMember });
            }
        }
    }
}
