using System;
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
    /// The course list and the employees' class assignment (issue 8), over the seed data. They
    /// make controls: run under xvfb-run.
    /// </summary>
    public class TrainingEmpClassUITests : DatabaseTest
    {
        public TrainingEmpClassUITests()
        {
            HRDatabase.Prepare();
            SignIn("admin");
        }

        private static TrainingClass NewCourse(string name)
        {
            ITrainingClassService courses = Factory.GetService<ITrainingClassService>();
            TrainingClass course = courses.Create();
            course.Name = name;
            course.TrainingClassKindId = "TrainingClassKind_001";
            courses.Save(course);
            return course;
        }

        private static Employee NewEmployee(string code)
        {
            IEmployeeServiceEx employees = Factory.GetService<IEmployeeServiceEx>();
            Employee employee = employees.Create();
            employee.Code = code;
            employee.CnName = code;
            employees.Save(employee);
            return employee;
        }

        /// <summary>
        /// The inner grid of a list (the DevExpress stand-in's DataGridView), to select rows as a user does.
        /// </summary>
        private static DataGridView Rows(Control grid)
        {
            return (DataGridView)grid.Controls[0];
        }

        [Fact]
        public void ConfigAssignsTheSelectedClassesToTheTickedEmployees()
        {
            NewCourse("Team leadership");
            NewCourse("Fire safety");
            Employee alice = NewEmployee("E001");
            Employee bob = NewEmployee("E002");
            bool edited = false;
            using (TrainingEmpClassConfig config = new TrainingEmpClassConfig())
            {
                config.Ids = new object[] { alice.EmployeeId, bob.EmployeeId };
                config.Edited += delegate { edited = true; };
                config.Show();
                ((HRPickList)config.Controls.Find("typeHRPickList", true)[0]).Value = "ClassType_001";
                ((CheckBox)config.Controls.Find("selectCheckEdit", true)[0]).Checked = true;
                Rows(config.Controls.Find("degSelectingClass", true)[0]).SelectAll();
                ((Button)config.Controls.Find("btnToRight", true)[0]).PerformClick();
                ((Button)config.Controls.Find("btnOK", true)[0]).PerformClick();
            }

            Assert.True(edited);
            IEmployeeServiceEx employees = Factory.GetService<IEmployeeServiceEx>();
            Assert.Equal(2, employees.GetTrainingEmpClass(alice.EmployeeId, "ClassType_001").Rows.Count);
            Assert.Equal(2, employees.GetTrainingEmpClass(bob.EmployeeId, "ClassType_001").Rows.Count);
        }

        [Fact]
        public void CourseListShowsTheSelectedCourseAndABlankOneWithNoSelection()
        {
            TrainingClass course = NewCourse("Team leadership");
            Factory.GetService<IWorkbenchService>().Connect(new TrainingClassDocumentProvider());
            using (TrainingClassBrowseDocumentWindow window = new TrainingClassBrowseDocumentWindow())
            {
                window.Show();
                DataGridView rows = Rows(((PeltelorTabPage)window.TabControl.SelectedTab).BrowseGridView.DataGridControl);
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                Assert.Equal(course.TrainingClassId, ((TrainingClass)window.EditerView.DataSource).TrainingClassId);
                Assert.True(window.Controller.Enabled);

                rows.ClearSelection();
                Assert.Null(((TrainingClass)window.EditerView.DataSource).TrainingClassId);
                Assert.False(window.Controller.Enabled);
            }
        }
    }
}
