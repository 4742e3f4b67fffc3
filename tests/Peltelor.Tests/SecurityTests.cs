/*
 * Checks that the course service enforces rights per action. It refuses an employee without them,
 * lets the administrator through, filters ids by the level a role grants, and narrows the browse
 * list and the employee report to what the reader may see. The constructor stores the units,
 * employees, one role membership and one course per owner, so each test starts from the same data.
 * GrantClerk then gives the Clerk role its rights before a test signs in. Manager reads rows that
 * the service itself would refuse, to set up or check data.
 */
using System.Data;
using System.Linq;
using System.Security;
using System.Text;
using Peltelor.Common;
using Peltelor.Common.Business;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.UI;
using Peltelor.HR;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;
using Xunit;
using Employee = Peltelor.HR.DataEntities.Employee;

namespace Peltelor.Tests
{
    /// <summary>
    /// Courses (TrainingClass, with the add-ins the program attaches) over the seed data: the
    /// units HeadOffice (01) > 0101 and 02; the administrator "admin", "user" (01, the role "Clerk"
    /// with HeadOffice checked), "alice" (01), "bob" (0101) and "carol" (02); one course owned by each.
    /// </summary>
    public class SecurityTests : DatabaseTest
    {
        private readonly ITrainingClassService _courses;

        public SecurityTests()
        {
            HRDatabase.Prepare();
            // Unit 0101 hangs under HeadOffice through ParentId, and its tree code extends
            // HeadOffice's 01. Unit 02 stands apart, and the level tests rely on this tree.
            Store("BusinessUnit", new BusinessUnit { BusinessUnitId = "bu0101", Name = "Sales", TreeCode = "0101", ParentId = "HeadOffice" },
                new BusinessUnit { BusinessUnitId = "bu02", Name = "Plant", TreeCode = "02" });
            Store("Employee", new Employee { EmployeeId = "user", BusinessUnitId = "HeadOffice" },
                new Employee { EmployeeId = "alice", BusinessUnitId = "HeadOffice" },
                new Employee { EmployeeId = "bob", BusinessUnitId = "bu0101" },
                new Employee { EmployeeId = "carol", BusinessUnitId = "bu02" });
            Store("RoleEmployee", new RoleEmployee { RoleEmployeeId = "re2", RoleId = "Clerk", EmployeeId = "user" });
            // Each course's key is c- followed by its owner, and its Name is the owner too, so a
            // copied course shows its source by name.
            Store("TrainingClass", new[] { "user", "alice", "bob", "carol" }.Select(owner => new TrainingClass { TrainingClassId = "c-" + owner, Name = owner, OwnerId = owner }).ToArray());
            _courses = Factory.GetService<ITrainingClassService>();
        }

        private void GrantClerk(AccreditLevels level, params string[] actions)
        {
            Role clerk = new Role { RoleId = "Clerk" };
            foreach (string action in actions)
            {
                // Each action gets its own accredit row, keyed by the action name, at the given
                // level.
                clerk.Accredits.Add(new RoleAccredit { RoleAccreditId = action, BusinessObject = "TrainingClass", Action = action, Level = (int)level });
            }
            // HeadOffice is checked and unit 02 is not, yet the Global case below still reaches
            // the course owned in unit 02.
            clerk.BusinessUnits.Add(new RoleBusinessUnit { RoleBusinessUnitId = "rb1", BusinessUnitId = "HeadOffice", Checked = true });
            clerk.BusinessUnits.Add(new RoleBusinessUnit { RoleBusinessUnitId = "rb2", BusinessUnitId = "bu02", Checked = false });
            Store("Role", clerk);
        }

        [Fact]
        public void EmployeeWithoutTheRightIsRefusedAndTheAdministratorIsNot()
        {
            SignIn("user");
            // Without an accredit for Read, the service refuses with a message naming the action,
            // the course and the business object.
            Assert.Equal("You do not have permission to Read user in TrainingClass.", Assert.Throws<SecurityException>(() => _courses.Read("c-user")).Message);
            TrainingClass own = Manager<TrainingClass>("TrainingClass").Read("c-user");
            own.Name = "changed";
            Assert.Throws<SecurityException>(() => _courses.Save(own));
            Assert.Throws<SecurityException>(() => _courses.Delete("c-user"));
            Assert.Throws<SecurityException>(() => _courses.Create());

            SignIn("admin");
            TrainingClass read = _courses.Read("c-carol");
            read.Name = "changed";
            _courses.Save(read);
            _courses.Delete("c-bob");
            Assert.Equal("changed", Manager<TrainingClass>("TrainingClass").Read("c-carol").Name);
            Assert.False(_courses.Contains("c-bob"));
            // Deleting a key that no longer exists fails with BusinessRuleException, even for the
            // administrator.
            Assert.Equal("The data does not exist.", Assert.Throws<BusinessRuleException>(() => _courses.Delete("c-bob")).Message);
            // Create sets the new course's OwnerId to the signed-in employee.
            Assert.Equal("admin", _courses.Create().OwnerId);
        }

        [Theory]
        [InlineData(AccreditLevels.Owner, "c-user")]
        [InlineData(AccreditLevels.My_BU, "c-alice c-user")]
        [InlineData(AccreditLevels.My_BU_And_UnderBU, "c-alice c-bob c-user")]
        [InlineData(AccreditLevels.Global, "c-alice c-bob c-carol c-user")]
        public void FilterIdsKeepsTheRowsOfTheLevel(AccreditLevels level, string expected)
        {
            GrantClerk(level, "Read");
            SignIn("user");
            IOwnerService courses = (IOwnerService)_courses;

            // Owner keeps only the signed-in employee's course. My_BU adds courses owned in the
            // same unit, My_BU_And_UnderBU adds those in units below it, and Global keeps all
            // four.
            object[] allowed = courses.FilterIds(new object[] { "c-user", "c-alice", "c-bob", "c-carol" }, "Read", null);

            Assert.Equal(expected, string.Join(" ", allowed.Select(id => (string)id).OrderBy(id => id)));
            // ActionEnabled on the course owned in unit 02 is true only at Global, matching the
            // filter.
            Assert.Equal(level == AccreditLevels.Global, courses.ActionEnabled(new object[] { "c-carol" }, "Read", null));
        }

        [Fact]
        public void CourseConvertedByTheClerkIsHis()
        {
            GrantClerk(AccreditLevels.Owner, "Create", "Read");
            SignIn("user");

            // The copy becomes owned by the converting employee but keeps the source's name.
            // Create must be granted, and Read is needed to fetch it afterwards.
            TrainingClass copy = ((TrainingClassService)_courses).ConvertFrom(Manager<TrainingClass>("TrainingClass").Read("c-alice"));
            _courses.Save(copy);

            Assert.Equal("user", copy.OwnerId);
            Assert.Equal("alice", _courses.Read(copy.TrainingClassId).Name);
        }

        [Fact]
        public void CourseListShowsTheCoursesTheReaderMayRead()
        {
            SignIn("user");
            // Before any grant the list is empty rather than refused.
            Assert.Equal("", ListedCourses());

            GrantClerk(AccreditLevels.My_BU, "Read");
            Assert.Equal("c-alice c-user", ListedCourses());
        }

        /// <summary>
        /// The keys in the course list, loaded as the course window's tab control loads it.
        /// </summary>
        private static string ListedCourses()
        {
            // The control is bound as the course window binds it. The grid's data source holds the
            // keys in its first column.
            using (PeltelorTabControl list = new PeltelorTabControl { TypeKey = "TrainingClass", CollectName = "Browse" })
            {
                list.DataBind();
                DataTable table = (DataTable)((PeltelorTabPage)list.TabPages[0]).BrowseGridView.DataGridControl.DataSource;
                return string.Join(" ", table.Rows.Cast<DataRow>().Select(row => (string)row[0]).OrderBy(id => id));
            }
        }

        [Fact]
        public void ShareToEmployeeViewIsRebuiltFromTheEmployeesAndTheirRoles()
        {
            Store("RoleEmployee", new RoleEmployee { RoleEmployeeId = "re3", RoleId = "Trainer", EmployeeId = "alice" });

            // Rebuilding twice must leave the same rows as rebuilding once, and the exact lists
            // below check that.
            AccreditHelper.ReBuildShareToEmployeeView();
            AccreditHelper.ReBuildShareToEmployeeView();

            DataTable view = OrmEntry.CreateQuery(Db).ExecuteSelect("ShareToEmployeeView", new[] { "ShareToTypeKey", "ShareToId", "EmployeeId" }, new[] { "ShareToTypeKey", "ShareToId" }, null);
            string[] rows = view.Rows.Cast<DataRow>().Select(row => string.Join("/", row.ItemArray)).ToArray();
            // Each role is paired with its member employees, and every stored employee also gets a
            // User row naming itself.
            Assert.Equal("Role/Administrator/admin Role/Clerk/user Role/Trainer/alice", string.Join(" ", rows.Where(row => row.StartsWith("Role/"))));
            DataTable employees = OrmEntry.CreateQuery(Db).ExecuteSelect("Employee", new[] { "EmployeeId" }, new[] { "EmployeeId" }, null);
            Assert.Equal(employees.Rows.Cast<DataRow>().Select(row => "User/" + row[0] + "/" + row[0]), rows.Where(row => row.StartsWith("User/")));
        }

        [Fact]
        public void ReportHoldsTheRowsTheUserMaySee()
        {
            Store("Employee", new Employee { EmployeeId = "dave", Name = "Dave Smith", BusinessUnitId = "bu02" });
            SignIn("admin");

            // The report bytes are read as UTF-8 text. The administrator's report includes
            // employees in every unit, each row giving the key and name separated by a tab.
            byte[] report = (byte[])new PeltelorBusinessServiceEx<Employee>().GetReport("Employee", "PDF", null);

            string text = Encoding.UTF8.GetString(report);
            Assert.Contains("Employees", text);
            Assert.Contains("dave\tDave Smith", text);
            Assert.Contains("carol\t", text);
        }
    }
}
