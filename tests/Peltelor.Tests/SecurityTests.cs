using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Peltelor.Common;
using Peltelor.Common.Business;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;
using Xunit;
using Employee = Peltelor.HR.DataEntities.Employee;

namespace Peltelor.Tests
{
    [Serializable]
    public class SecuredNote : DataEntity, IOwnerObject
    {
        [SimpleProperty] public string SecuredNoteId { get; set; }
        [SimpleProperty] public string Name { get; set; }
        [SimpleProperty] public string OwnerId { get; set; }
        [SimpleProperty] public string AssignReason { get; set; }
    }

    /// <summary>
    /// Business units 01 > 0101 and 02; the administrator "admin" (unit 01), "user" (unit 01, the role
    /// "Clerk" with unit 01 checked), "alice" (01), "bob" (0101) and "carol" (02); one note owned by each.
    /// </summary>
    public class SecurityTests : DatabaseTest
    {
        private readonly IDbSource _db;

        public SecurityTests()
        {
            _db = Factory.GetService<Peltelor.Common.Core.IDataSourceEntry>().GetCurrentDbSource();
            foreach (string typeKey in new[] { "Role", "RoleEmployee", "Employee", "BusinessUnit", "SecuredNote" })
            {
                Manager<DataEntity>(typeKey).RepairMetadata();
            }
            Store("BusinessUnit", new BusinessUnit { BusinessUnitId = "bu01", Name = "Head office", TreeCode = "01" },
                new BusinessUnit { BusinessUnitId = "bu0101", Name = "Sales", TreeCode = "0101", ParentId = "bu01" },
                new BusinessUnit { BusinessUnitId = "bu02", Name = "Plant", TreeCode = "02" });
            Store("Employee", new Employee { EmployeeId = "admin", BusinessUnitId = "bu01" },
                new Employee { EmployeeId = "user", BusinessUnitId = "bu01" },
                new Employee { EmployeeId = "alice", BusinessUnitId = "bu01" },
                new Employee { EmployeeId = "bob", BusinessUnitId = "bu0101" },
                new Employee { EmployeeId = "carol", BusinessUnitId = "bu02" });
            Store("Role", new Role { RoleId = Role.Administrator.RoleId });
            Store("RoleEmployee", new RoleEmployee { RoleEmployeeId = "re1", RoleId = Role.Administrator.RoleId, EmployeeId = "admin" },
                new RoleEmployee { RoleEmployeeId = "re2", RoleId = "Clerk", EmployeeId = "user" });
            Store("SecuredNote", new[] { "user", "alice", "bob", "carol" }.Select(owner => new SecuredNote { SecuredNoteId = "n-" + owner, OwnerId = owner }).ToArray());
        }

        private IDocumentService<T> Manager<T>(string typeKey) where T : IDataEntityBase
        {
            return OrmEntry.CreateManager<T>(_db, typeKey);
        }

        private void Store(string typeKey, params DataEntity[] entities)
        {
            Manager<DataEntity>(typeKey).Save(entities);
        }

        private void GrantClerk(AccreditLevels level, params string[] actions)
        {
            Role clerk = new Role { RoleId = "Clerk" };
            foreach (string action in actions)
            {
                clerk.Accredits.Add(new RoleAccredit { RoleAccreditId = action, BusinessObject = "SecuredNote", Action = action, Level = (int)level });
            }
            clerk.BusinessUnits.Add(new RoleBusinessUnit { RoleBusinessUnitId = "rb1", BusinessUnitId = "bu01", Checked = true });
            clerk.BusinessUnits.Add(new RoleBusinessUnit { RoleBusinessUnitId = "rb2", BusinessUnitId = "bu02", Checked = false });
            Store("Role", clerk);
        }

        [Fact]
        public void EmployeeWithoutTheRightIsRefusedAndTheAdministratorIsNot()
        {
            PeltelorBusinessServiceEx<SecuredNote> notes = new PeltelorBusinessServiceEx<SecuredNote>();
            SignIn("user");
            Assert.Throws<SecurityException>(() => notes.Read("n-user"));
            SecuredNote own = Manager<SecuredNote>("SecuredNote").Read("n-user");
            own.Name = "changed";
            Assert.Throws<SecurityException>(() => notes.Save(own));
            Assert.Throws<SecurityException>(() => notes.Delete("n-user"));
            Assert.Throws<SecurityException>(() => notes.Create());

            SignIn("admin");
            notes = new PeltelorBusinessServiceEx<SecuredNote>();
            SecuredNote read = notes.Read("n-carol");
            read.Name = "changed";
            notes.Save(read);
            notes.Delete("n-bob");
            Assert.Equal("changed", Manager<SecuredNote>("SecuredNote").Read("n-carol").Name);
            Assert.False(notes.Contains("n-bob"));
        }

        [Theory]
        [InlineData(AccreditLevels.Owner, "n-user")]
        [InlineData(AccreditLevels.My_BU, "n-alice n-user")]
        [InlineData(AccreditLevels.My_BU_And_UnderBU, "n-alice n-bob n-user")]
        [InlineData(AccreditLevels.Global, "n-alice n-bob n-carol n-user")]
        public void FilterIdsKeepsTheRowsOfTheLevel(AccreditLevels level, string expected)
        {
            GrantClerk(level, "Read");
            SignIn("user");
            PeltelorBusinessServiceEx<SecuredNote> notes = new PeltelorBusinessServiceEx<SecuredNote>();

            object[] allowed = notes.FilterIds(new object[] { "n-user", "n-alice", "n-bob", "n-carol" }, "Read", null);

            Assert.Equal(expected, string.Join(" ", allowed.Select(id => (string)id).OrderBy(id => id)));
            Assert.Equal(level == AccreditLevels.Global, notes.ActionEnabled(new object[] { "n-carol" }, "Read", null));
        }

        [Fact]
        public void ReportHoldsTheRowsTheUserMaySee()
        {
            Manager<DataEntity>("Employee").Save(new[] { new Employee { EmployeeId = "dave", Name = "Dave Smith", BusinessUnitId = "bu02" } });
            SignIn("admin");

            byte[] report = (byte[])new PeltelorBusinessServiceEx<Employee>().GetReport("Employee", "PDF", null);

            string text = Encoding.UTF8.GetString(report);
            Assert.Contains("Employees", text);
            Assert.Contains("dave\tDave Smith", text);
            Assert.Contains("carol\t", text);
        }
    }
}
