/*
 * Checks the course browse window and the two dialogs that assign training classes to employees,
 * against the prepared HR database as admin. NewCourse and NewEmployee save fixtures through the
 * course and employee services, and Assigned builds a flagged employee-class link to pass to
 * NewEmployee. Rows reaches a grid's inner DataGridView so rows can be selected the way a user
 * selects them. Table flattens a PeltelorEditGrid's DataTable into one string so a whole grid can
 * be compared in one assert. Assignments are checked by reading back through IEmployeeServiceEx
 * after the dialogs close.
 */
using System;
using System.Data;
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
            // Returned after Save so its TrainingClassId can be used in links.
            return course;
        }

        private static Employee NewEmployee(string code, params TrainingEmpClass[] classes)
        {
            IEmployeeServiceEx employees = Factory.GetService<IEmployeeServiceEx>();
            Employee employee = employees.Create();
            employee.Code = code;
            employee.CnName = code;
            // Each link is added to the employee's list before the single Save, which stores the
            // links with the employee.
            Array.ForEach(classes, employee.TrainingEmpClass.Add);
            employees.Save(employee);
            return employee;
        }

        /// <summary>
        /// The inner grid of a list (the DevExpress stand-in's DataGridView), to select rows as a user does.
        /// </summary>
        private static DataGridView Rows(Control grid)
        {
            // Assumes the grid's first child control is its DataGridView. Anything else throws
            // InvalidCastException.
            return (DataGridView)grid.Controls[0];
        }

        /// <summary>
        /// The given columns of a grid's table, a row a line.
        /// </summary>
        private static string Table(Control form, string grid, params string[] columns)
        {
            // The grid's DataSource must be a DataTable. For example, columns Name and ClassType
            // over two rows give "Team leadership/ClassType_001; Fire safety/ClassType_002", and
            // an empty table gives "".
            DataTable table = (DataTable)((PeltelorEditGrid)form.Controls.Find(grid, true)[0]).DataSource;
            return string.Join("; ", table.Rows.Cast<DataRow>().Select(row => string.Join("/", columns.Select(c => row[c]))));
        }

        private static TrainingEmpClass Assigned(TrainingClass course, string classTypeId)
        {
            return new TrainingEmpClass { TrainingClassId = course.TrainingClassId, ClassTypeId = classTypeId, Flag = true };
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
                // The two employees the chosen classes will be assigned to.
                config.Ids = new object[] { alice.EmployeeId, bob.EmployeeId };
                config.Edited += delegate { edited = true; };
                config.Show();
                Button toRight = (Button)config.Controls.Find("btnToRight", true)[0];
                // Moving classes before a class type is chosen throws InvalidOperationException
                // out of the click, with this text.
                Assert.Equal("Please select a class type.", Assert.Throws<InvalidOperationException>(() => toRight.PerformClick()).Message);
                ((HRPickList)config.Controls.Find("typeHRPickList", true)[0]).Value = "ClassType_001";
                ((CheckBox)config.Controls.Find("selectCheckEdit", true)[0]).Checked = true;
                // Selects every row of the selecting grid, which here holds the two saved courses,
                // before moving them right.
                Rows(config.Controls.Find("degSelectingClass", true)[0]).SelectAll();
                toRight.PerformClick();
                ((Button)config.Controls.Find("btnOK", true)[0]).PerformClick();
            }

            // Edited is raised once the dialog has applied the assignment.
            Assert.True(edited);
            IEmployeeServiceEx employees = Factory.GetService<IEmployeeServiceEx>();
            // Each employee gets both classes under ClassType_001, so 2 rows each.
            Assert.Equal(2, employees.GetTrainingEmpClass(alice.EmployeeId, "ClassType_001").Rows.Count);
            Assert.Equal(2, employees.GetTrainingEmpClass(bob.EmployeeId, "ClassType_001").Rows.Count);
        }

        [Fact]
        public void EditDialogStartsWithTheEmployeesClassesAndOKKeepsThoseOfTheOtherTypes()
        {
            TrainingClass leadership = NewCourse("Team leadership");
            TrainingClass safety = NewCourse("Fire safety");
            NewCourse("First aid");
            // Alice starts with leadership as ClassType_001 and safety as ClassType_002.
            Employee alice = NewEmployee("E001", Assigned(leadership, "ClassType_001"), Assigned(safety, "ClassType_002"));
            using (TrainingEmpClassEdit edit = new TrainingEmpClassEdit())
            {
                edit.EmpId = alice.EmployeeId;
                edit.ClassTypeId = "ClassType_001";
                edit.Show();
                // The selected grid starts with all of her classes, of both types, not only the
                // edited ClassType_001.
                Assert.Equal("Team leadership/ClassType_001; Fire safety/ClassType_002", Table(edit, "degSelectedClass", "Name", "ClassType"));
                Rows(edit.Controls.Find("degSelectingClass", true)[0]).SelectAll();
                ((Button)edit.Controls.Find("btnToRight", true)[0]).PerformClick();
                ((Button)edit.Controls.Find("btnOK", true)[0]).PerformClick();
            }

            Employee read = Factory.GetService<IEmployeeServiceEx>().Read(alice.EmployeeId);
            // After OK the links read 001, 002, 001. The safety link of the other type keeps
            // second place, and one new ClassType_001 link follows it.
            Assert.Equal(new[] { "ClassType_001", "ClassType_002", "ClassType_001" }, read.TrainingEmpClass.Select(c => c.ClassTypeId));
            Assert.Equal(safety.TrainingClassId, read.TrainingEmpClass[1].TrainingClassId);
        }

        [Fact]
        public void CourseListShowsTheSelectedCourseAndABlankOneWithNoSelection()
        {
            TrainingClass course = NewCourse("Team leadership");
            TrainingClass safety = NewCourse("Safety basics");
            NewCourse("Fire drill");
            // E001 takes the course as ClassType_001 and E002 as ClassType_002. The grids list
            // them as Compulsory and Elective.
            NewEmployee("E001", Assigned(course, "ClassType_001"));
            NewEmployee("E002", Assigned(course, "ClassType_002"));
            Factory.GetService<IWorkbenchService>().Connect(new TrainingClassDocumentProvider());
            using (TrainingClassBrowseDocumentWindow window = new TrainingClassBrowseDocumentWindow())
            {
                window.Show();
                DataGridView rows = Rows(((PeltelorTabPage)window.TabControl.SelectedTab).BrowseGridView.DataGridControl);
                rows.ClearSelection();
                // Selecting row 0, the first saved course, loads it into the editer view and
                // enables the controller.
                rows.Rows[0].Selected = true;
                Assert.Equal(course.TrainingClassId, ((TrainingClass)window.EditerView.DataSource).TrainingClassId);
                Assert.True(window.Controller.Enabled);
                Assert.Equal("E001", Table(window, "peltelorEditGridCompulsory", "Code"));
                Assert.Equal("E002", Table(window, "peltelorEditGridElective", "Code"));
                Assert.Equal("Compulsory/E001; Elective/E002", Table(window, "peltelorEditGridAll", "ScName", "Code"));

                // With no row selected, the editer view holds a blank course whose id is null, the
                // controller is disabled and the employee grids are empty.
                rows.ClearSelection();
                Assert.Null(((TrainingClass)window.EditerView.DataSource).TrainingClassId);
                Assert.False(window.Controller.Enabled);
                Assert.Equal("", Table(window, "peltelorEditGridCompulsory", "Code") + Table(window, "peltelorEditGridAll", "Code"));

                // The list's own Delete of the first and the third, answered Yes: the middle course stays, with every column.
                int columns = rows.Columns.Count;
                rows.Rows[0].Selected = true;
                rows.Rows[2].Selected = true;
                // The delete asks for confirmation in a modal box. This timer finds the box and
                // answers Yes so that the click can return.
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box != null)
                    {
                        answer.Stop();
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                answer.Start();
                ((ToolStrip)window.Controls.Find("toolStrip", true)[0]).Items["DeleteRecord"].PerformClick();
                // Only the middle course, Safety basics, remains, compared by its Code.
                Assert.Equal(safety.Code, rows.Rows.Cast<DataGridViewRow>().Single().Cells["Code"].Value);
                Assert.Equal(columns, rows.Columns.Count);
            }
        }
    }
}
