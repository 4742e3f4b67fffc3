using System.Collections.Generic;
using System.Data;
using System.Linq;
using Peltelor.Common;
using Peltelor.Common.Business;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.Query;
using Xunit;
using Employee = Peltelor.HR.DataEntities.Employee;

namespace Peltelor.Tests
{
    /// <summary>
    /// Two query projects over the notes (SecuredNote): "All", and "ByIds" with the parameter @Ids.
    /// </summary>
    public class BrowseTests : DatabaseTest
    {
        private readonly IDbSource _db;
        private readonly IBrowseService _browse;

        public BrowseTests()
        {
            _db = Factory.GetService<Peltelor.Common.Core.IDataSourceEntry>().GetCurrentDbSource();
            foreach (string typeKey in new[] { "QueryProject", "SecuredNote", "Employee", "BusinessUnit", "Role", "RoleEmployee" })
            {
                OrmEntry.CreateManager<DataEntity>(_db, typeKey).RepairMetadata();
            }
            OrmEntry.CreateManager<DataEntity>(_db, "SecuredNote").Save(new[] {
                new SecuredNote { SecuredNoteId = "n1", Name = "Charlie", OwnerId = "alice" },
                new SecuredNote { SecuredNoteId = "n2", Name = "Alpha", OwnerId = "bob" },
                new SecuredNote { SecuredNoteId = "n3", Name = "Bravo", OwnerId = "alice" } });
            OrmEntry.CreateManager<DataEntity>(_db, "Employee").Save(new[] { new Employee { EmployeeId = "alice" }, new Employee { EmployeeId = "bob" } });
            OrmEntry.CreateManager<DataEntity>(_db, "QueryProject").Save(new[] { Project("All", 2, null), Project("ByIds", 1, "[SecuredNote].[SecuredNoteId] IN (@Ids)") });
            _browse = Factory.GetService<IBrowseService>();
        }

        private static QueryProject Project(string name, int order, string condition)
        {
            QueryProject project = new QueryProject { QueryProjectId = name, Name = name, RefToTypeKey = "SecuredNote", CollectName = "Browse", OrderNumber = order, Condition = condition, OrderBy = "Name" };
            QueryView view = new QueryView { QueryViewId = name + "View" };
            view.Columns.Add(new QueryViewColumn { QueryViewColumnId = name + "Name", FieldName = "Name", Caption = "Note" });
            view.Columns.Add(new QueryViewColumn { QueryViewColumnId = name + "Owner", FieldName = "OwnerId", Caption = "Owner" });
            project.Views.Add(view);
            return project;
        }

        private static string Names(DataTable table)
        {
            return string.Join(" ", table.Rows.Cast<DataRow>().Select(row => (string)row["Name"]));
        }

        [Fact]
        public void ProjectListsTheStoredRowsInOrderAndAParameterListNarrowsThem()
        {
            Assert.Equal(new[] { "ByIds", "All" }, _browse.GetQueryProjects("SecuredNote", "Browse").Select(p => p.Name));

            ClientQueryProject all = _browse.ReadDataTable("SecuredNote", "All", null, null, null);
            Assert.Equal("Alpha Bravo Charlie", Names(all.DataTable));
            Assert.Equal("SecuredNoteId", all.DataTable.Columns[0].ColumnName);
            Assert.Equal("Note", all.DataTable.Columns["Name"].Caption);

            Parameter ids = new Parameter("Ids", new List<string> { "n1", "n2" });
            Assert.Equal("Alpha Charlie", Names(_browse.ReadDataTable("SecuredNote", "ByIds", new[] { ids }, null, null).DataTable));
        }

        [Fact]
        public void OwnerLevelLeavesTheEmployeesOwnRows()
        {
            Role clerk = new Role { RoleId = "Clerk" };
            clerk.Accredits.Add(new RoleAccredit { RoleAccreditId = "a1", BusinessObject = "SecuredNote", Action = "Read", Level = (int)AccreditLevels.Owner });
            OrmEntry.CreateManager<DataEntity>(_db, "Role").Save(new[] { clerk });
            OrmEntry.CreateManager<DataEntity>(_db, "RoleEmployee").Save(new[] { new RoleEmployee { RoleEmployeeId = "r1", RoleId = "Clerk", EmployeeId = "alice" } });
            SignIn("alice");

            ClientQueryProject result = new PeltelorBusinessServiceEx<SecuredNote>().ReadClientQueryProject("All", "SecuredNote", null, null);

            Assert.Equal("Bravo Charlie", Names(result.DataTable));
        }

        [Fact]
        public void TopAndRowRangeCutTheResultAndTheSchemaHasNoRows()
        {
            ClientQueryProject all = _browse.ReadDataTable("SecuredNote", "All", null, null, null);

            Assert.Equal("Alpha Bravo", Names(_browse.ExecuteAccreditQueryProject(2, all.QueryProject, all.QueryView, null, null, null)));
            Assert.Equal("Bravo Charlie", Names(_browse.ExecuteAccreditQueryProject(2, 3, all.QueryProject, all.QueryView, null, null, null)));
            DataTable schema = _browse.GetDataTableSchema(all.QueryProject, all.QueryView);
            Assert.Equal(new[] { "SecuredNoteId", "Name", "OwnerId" }, schema.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(0, schema.Rows.Count);
        }
    }
}
