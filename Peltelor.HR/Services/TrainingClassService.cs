using System;
using System.Data;
using Peltelor.Common;
using Peltelor.Common.Services;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// Business service of the training courses.
    /// </summary>
    public interface ITrainingClassService : IDocumentService<TrainingClass>
    {
        /// <summary>
        /// Every course: columns TrainingClassId, Code, Name (the course), Name1 (its kind), in
        /// that order, ordered by code.
        /// </summary>
        DataTable GetClasses();
    }

    public class TrainingClassService : PeltelorBusinessServiceEx<TrainingClass>, ITrainingClassService
    {
        public DataTable GetClasses()
        {
            DataTable table = CreateQueryBuilder().ExecuteSelect(TypeKey,
                new string[] { "TrainingClassId", "Code", "Name", "TrainingClassKindId.Name" },
                new string[] { "Code", "TrainingClassId" }, null);
            table.Columns["TrainingClassKindId.Name"].ColumnName = "Name1";
            return table;
        }
    }
}
