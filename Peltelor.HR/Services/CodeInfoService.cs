using System;
using System.Data;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Query;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// The code lists (CodeInfo).
    /// </summary>
    public interface ICodeInfoService
    {
        /// <summary>
        /// The codes whose column columnName holds value (as GetPickListDataSource("Education",
        /// "KindName")): columns CodeInfoId, Code, ScName, KindName, ordered by code.
        /// </summary>
        DataTable GetPickListDataSource(string value, string columnName);
    }

    public class CodeInfoService : PeltelorBusinessServiceEx<CodeInfo>, ICodeInfoService
    {
        public DataTable GetPickListDataSource(string value, string columnName)
        {
            // Only a column of CodeInfo may be named; the value goes in as a parameter.
            ISimpleProperty column = null;
            foreach (ISimpleProperty p in DataEntityType.SimpleProperties)
            {
                if (string.Equals(p.Name, columnName, StringComparison.OrdinalIgnoreCase))
                {
                    column = p;
                }
            }
            if (column == null)
            {
                throw new ArgumentOutOfRangeException("columnName", columnName, "Not a column of CodeInfo");
            }
            return CreateQueryBuilder().ExecuteSelect(TypeKey,
                new string[] { "CodeInfoId", "Code", "ScName", "KindName" },
                new string[] { "Code", "CodeInfoId" },
                new Expression(column.Name, ConditionType.Equal, value));
        }
    }
}
