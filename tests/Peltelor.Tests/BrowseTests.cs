/*
 * Tests the browse service over three stored courses: which query projects it lists, how it fills
 * their data tables, and how a list parameter, a top count and a row range cut the rows. The
 * constructor builds the QueryProject and TrainingClass tables and stores the rows that every test
 * starts from.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Peltelor.Common;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Query;
using Peltelor.HR.DataEntities;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// Two query projects over the courses (TrainingClass): "All", and "ByIds" with the parameter @Ids.
    /// </summary>
    public class BrowseTests : DatabaseTest
    {
        private readonly IBrowseService _browse;

        public BrowseTests()
        {
            foreach (string typeKey in new[] { "QueryProject", "TrainingClass" })
            {
                Manager<DataEntity>(typeKey).RepairMetadata();
            }
            Store("TrainingClass", new TrainingClass { TrainingClassId = "n1", Name = "Charlie", OwnerId = "alice" },
                new TrainingClass { TrainingClassId = "n2", Name = "Alpha", OwnerId = "bob" },
                new TrainingClass { TrainingClassId = "n3", Name = "Bravo", OwnerId = "alice" });
            // ByIds has order 1 and All has order 2, so ByIds is listed first; both projects sort
            // by Name, which is why the rows come back as Alpha, Bravo, Charlie rather than in id
            // order.
            Store("QueryProject", Project("All", 2, null), Project("ByIds", 1, "[TrainingClass].[TrainingClassId] IN (@Ids)"));
            _browse = Factory.GetService<IBrowseService>();
        }

        private static QueryProject Project(string name, int order, string condition)
        {
            QueryProject project = new QueryProject { QueryProjectId = name, Name = name, RefToTypeKey = "TrainingClass", CollectName = "Browse", OrderNumber = order, Condition = condition, OrderBy = "Name" };
            QueryView view = new QueryView { QueryViewId = name + "View" };
            // View and column ids carry the project name as a prefix, so the rows of the two
            // projects stay distinct.
            view.Columns.Add(new QueryViewColumn { QueryViewColumnId = name + "Name", FieldName = "Name", Caption = "Course" });
            view.Columns.Add(new QueryViewColumn { QueryViewColumnId = name + "Owner", FieldName = "OwnerId", Caption = "Owner" });
            project.Views.Add(view);
            return project;
        }

        private static string Names(DataTable table)
        {
            // Joins the Name values of all rows with spaces, for example "Alpha Bravo Charlie"; a
            // DBNull Name would make the string cast throw.
            return string.Join(" ", table.Rows.Cast<DataRow>().Select(row => (string)row["Name"]));
        }

        [Fact]
        public void ProjectListsTheStoredRowsInOrderAndAParameterListNarrowsThem()
        {
            Assert.Equal(new[] { "ByIds", "All" }, _browse.GetQueryProjects("TrainingClass", "Browse").Select(p => p.Name));

            ClientQueryProject all = _browse.ReadDataTable("TrainingClass", "All", null, null, null);
            Assert.Equal("Alpha Bravo Charlie", Names(all.DataTable));
            // The key column comes first even though the view lists only Name and OwnerId, and the
            // view column's Caption is carried onto the DataTable column.
            Assert.Equal("TrainingClassId", all.DataTable.Columns[0].ColumnName);
            Assert.Equal("Course", all.DataTable.Columns["Name"].Caption);

            Parameter ids = new Parameter { Name = "Ids", Value = new List<string> { "n1", "n2" } };
            // The list value of @Ids expands to n1 and n2, so Bravo (n3) drops out of the result.
            Assert.Equal("Alpha Charlie", Names(_browse.ReadDataTable("TrainingClass", "ByIds", new[] { ids }, null, null).DataTable));
        }

        [Fact]
        public void TopAndRowRangeCutTheResultAndTheSchemaHasNoRows()
        {
            ClientQueryProject all = _browse.ReadDataTable("TrainingClass", "All", null, null, null);

            // A top of 2 keeps the first two names; the range 2 to 3 keeps the second and third,
            // so the range counts from 1 and includes both ends.
            Assert.Equal("Alpha Bravo", Names(_browse.ExecuteAccreditQueryProject(2, all.QueryProject, all.QueryView, null, null, null)));
            Assert.Equal("Bravo Charlie", Names(_browse.ExecuteAccreditQueryProject(2, 3, all.QueryProject, all.QueryView, null, null, null)));
            DataTable schema = _browse.GetDataTableSchema(all.QueryProject, all.QueryView);
            Assert.Equal(new[] { "TrainingClassId", "Name", "OwnerId" }, schema.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(0, schema.Rows.Count);
        }
    }
}
