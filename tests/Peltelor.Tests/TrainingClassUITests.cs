/*
 * Exercises the training course document and the exam editor view against the prepared HR
 * database, signed in as admin. The first test takes the business service from the document
 * provider, edits a course through the document's controls, saves from the toolbar and reads the
 * course back through the course service. The second test hosts the exam editor in a bare form and
 * checks which exams EndEdit refuses with BusinessRuleException.
 */
using System;
using System.Linq;
using System.Windows.Forms;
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
    /// The course document and its exam editor (issue 7), over the seed data. They make controls:
    /// run under xvfb-run.
    /// </summary>
    public class TrainingClassUITests : DatabaseTest
    {
        public TrainingClassUITests()
        {
            HRDatabase.Prepare();
            SignIn("admin");
        }

        [Fact]
        public void CourseDocumentSavesThroughTheProvidersBusinessService()
        {
            TrainingClassDocumentProvider provider = new TrainingClassDocumentProvider();
            // GetBusinessService is called with null. The same service creates the course and is
            // handed to the document, so Save goes through it.
            IDocumentService service = (IDocumentService)provider.GetBusinessService(null);
            TrainingClass course = (TrainingClass)service.Create();
            course.TrainingClassKindId = "TrainingClassKind_001";
            course.Name = "Team leadership";
            course.Hour = 16;
            using (TrainingClassDocument document = new TrainingClassDocument())
            {
                document.BusinessService = service;
                document.Open(course, EditState.Insert);
                document.Show();
                // Adding an exam marks the document as changed, which appears as a trailing
                // asterisk in its title.
                course.Exams.Add(new TrainingClassExam { ExamWayId = "ExamWay_001", TypeId = "LastType_001", MaxScore = 100, PassScore = 60 });
                Assert.EndsWith("*", document.Text);

                // The kind is cleared in its list, the hours are cleared, typed again and cleared on Save.
                ((ComboBox)document.Controls.Find("trainingClassKindIdSelectControl", true)[0].Controls[0]).SelectedIndex = 0;
                // The hours box is cleared, typed and cleared again. 24 still reads back below, so
                // the last typed number is what gets stored, not the final empty text.
                TextBox hours = (TextBox)document.Controls.Find("hourPeltelorTextEdit", true)[0];
                hours.Text = "";
                hours.Text = "2";
                hours.Text = "24";
                hours.Text = "";
                ((ToolStrip)document.Controls["toolStrip"]).Items["Save"].PerformClick();
                // A successful Save closes and disposes the document.
                Assert.True(document.IsDisposed);
            }

            TrainingClass read = Factory.GetService<ITrainingClassService>().Read(course.TrainingClassId);
            Assert.Equal("Team leadership", read.Name);
            // Index 0 of the kind list clears the kind, so it reads back as null.
            Assert.Null(read.TrainingClassKindId);
            Assert.Equal(24, read.Hour);
            Assert.Equal(60, read.Exams.Single().PassScore);
        }

        [Fact]
        public void ExamEditorRefusesAnEmptyWayAndTypeAPassScoreBelowTheMinimumAndAnEmptyScore()
        {
            TrainingClassExamEditerView editor = new TrainingClassExamEditerView();
            using (Form form = new Form())
            {
                form.Controls.Add(editor);
                form.Show();
                editor.DataSource = new TrainingClassExam();
                // The message is split on NewLine with empty entries dropped. An exam with nothing
                // set gives exactly two lines.
                string[] messages = Assert.Throws<BusinessRuleException>(() => editor.EndEdit()).Message
                    .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, messages.Length);

                // A pass score of 50, below the minimum of 60, is refused.
                TrainingClassExam exam = new TrainingClassExam { ExamWayId = "ExamWay_001", TypeId = "LastType_001", MinScore = 60, PassScore = 50, MaxScore = 100 };
                editor.DataSource = exam;
                Assert.Throws<BusinessRuleException>(() => editor.EndEdit());

                ((PeltelorCalcEdit)editor.Controls.Find("txtPassScore", true)[0]).Value = 70;
                editor.EndEdit();
                Assert.Equal(70, exam.PassScore);

                // An emptied score box is refused by the score rule.
                ((PeltelorCalcEdit)editor.Controls.Find("txtMinScore", true)[0]).Text = "";
                Assert.Throws<BusinessRuleException>(() => editor.EndEdit());
            }
        }
    }
}
