/*
 * Finds the ids of the trainers linked to one training course through the Classes child rows of
 * TrainingTeacher, returning each id once, in the order the query returns them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.Query;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// Business service of the trainers.
    /// </summary>
    public interface ITrainingTeacherService
    {
        /// <summary>
        /// The ids of the trainers who teach the course (none for a course without an id).
        /// </summary>
        List<string> GetTrainTeacherIdsByClassId(string trainingClassId);
    }

    public class TrainingTeacherService : PeltelorBusinessServiceEx<TrainingTeacher>, ITrainingTeacherService
    {
        public List<string> GetTrainTeacherIdsByClassId(string trainingClassId)
        {
            List<string> ids = new List<string>();
            if (string.IsNullOrEmpty(trainingClassId))
            {
                return ids;
            }
            // Reads only TrainingTeacherId from the Classes collection under this service's
            // TypeKey, filtered on the course id; a trainer listed more than once for the course
            // comes back in several rows.
            DataTable table = CreateQueryBuilder().ExecuteSelect(TypeKey + ".Classes",
                new string[] { "TrainingTeacherId" }, new string[] { "TrainingTeacherId" },
                new Expression("TrainingClassId", ConditionType.Equal, trainingClassId));
            foreach (DataRow row in table.Rows)
            {
                // A DBNull id converts to an empty string here, and the Contains check below keeps
                // only the first of any repeated id.
                string id = Convert.ToString(row[0]);
                if (!ids.Contains(id))
                {
                    ids.Add(id);
                }
            }
            return ids;
        }
    }
}
