using System;
using System.Data;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.Query;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// Lists records of a type through the browse service with a query project made on the spot:
    /// the key first, then the columns. The condition takes its values as @parameters.
    /// </summary>
    internal static class QueryHelper
    {
        public static DataTable Select(string typeKey, string[] columns, string orderBy, string condition, Parameter[] parameters)
        {
            QueryProject project = new QueryProject();
            project.RefToTypeKey = typeKey;
            project.OrderBy = orderBy;
            project.Condition = condition;
            QueryView view = new QueryView();
            foreach (string column in columns)
            {
                QueryViewColumn viewColumn = new QueryViewColumn();
                viewColumn.FieldName = column;
                view.Columns.Add(viewColumn);
            }
            return Factory.GetService<IBrowseService>().ExecuteAccreditQueryProject(project, view, parameters, null, null);
        }
    }
}
