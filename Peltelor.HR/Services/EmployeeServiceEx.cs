/*
 * Reads training assignments from the Employee_TrainingEmpClass table, either by course
 * (GetEmpTrainInfo) or by employee (GetTrainingEmpClass), joining in names from the lookup tables.
 * Both methods build their SQL text in a StringBuilder, opening a command scope through
 * CreateCommand and appending the placeholder that AddParameter returns wherever a value goes. An
 * empty or null class type drops the class type filter and adds the class type name as an extra
 * column, which shifts the column aliases that follow it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Peltelor.Common;
using Peltelor.Common.Core;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// Business service of the HR employees.
    /// </summary>
    public interface IEmployeeServiceEx : IDocumentService<Employee>
    {
        /// <summary>
        /// The employees assigned the course with the class type classTypeId (null or empty: any
        /// type). Columns: Code, CnName, Name (corporation), Name1 (department), Name2 (job),
        /// ScName (gender), ScName1 (education), Date, IsLearn; for any type the class type comes
        /// first: ScName (class type), Code, CnName, Name, Name1, Name2, ScName1 (gender),
        /// ScName2 (education), Date, IsLearn.
        /// </summary>
        DataTable GetEmpTrainInfo(string trainingClassId, string classTypeId);

        /// <summary>
        /// The courses assigned to the employee with the class type classTypeId (null or empty:
        /// any type). Columns: Name (the employee's job), Name1 (course kind), Code, Name2 (course),
        /// ShortName, Hour, Days, Remark, IsLearn; for any type ScName (class type) follows Name.
        /// </summary>
        DataTable GetTrainingEmpClass(string employeeId, string classTypeId);
    }

    public class EmployeeServiceEx : PeltelorBusinessServiceEx<Employee>, IEmployeeServiceEx
    {
        public DataTable GetEmpTrainInfo(string trainingClassId, string classTypeId)
        {
            // Null and empty are treated alike, so for example either "" or null lists every class
            // type of the course.
            bool anyType = string.IsNullOrEmpty(classTypeId);
            using (DbCommandScope scope = CreateCommand())
            {
                StringBuilder sql = new StringBuilder("SELECT ");
                // The class type name leads the columns only when types are mixed, and it takes
                // the alias ScName. Gender and education then move to ScName1 and ScName2 so that
                // no alias repeats.
                if (anyType)
                {
                    sql.Append("[ClassType].[ScName] AS [ScName], ");
                }
                // The INNER JOIN drops assignments whose employee row is missing. The LEFT JOINs
                // keep an employee who has no corporation, department, job, gender or education,
                // with NULL in those columns.
                sql.Append("[Employee].[Code] AS [Code], [Employee].[CnName] AS [CnName], [Corporation].[Name] AS [Name], ")
                    .Append("[Department].[Name] AS [Name1], [Job].[Name] AS [Name2], ")
                    .Append(anyType ? "[Gender].[ScName] AS [ScName1], [Education].[ScName] AS [ScName2], " : "[Gender].[ScName] AS [ScName], [Education].[ScName] AS [ScName1], ")
                    .Append("[Employee].[Date] AS [Date], [Assigned].[IsLearn] AS [IsLearn]")
                    .Append(" FROM [Employee_TrainingEmpClass] AS [Assigned]")
                    .Append(" INNER JOIN [Employee] ON [Employee].[EmployeeId] = [Assigned].[EmployeeId]")
                    .Append(" LEFT JOIN [Corporation] ON [Corporation].[CorporationId] = [Employee].[CorporationId]")
                    .Append(" LEFT JOIN [Department] ON [Department].[DepartmentId] = [Employee].[DepartmentId]")
                    .Append(" LEFT JOIN [Job] ON [Job].[JobId] = [Employee].[JobId]")
                    .Append(" LEFT JOIN [CodeInfo] AS [Gender] ON [Gender].[CodeInfoId] = [Employee].[GenderId]")
                    .Append(" LEFT JOIN [CodeInfo] AS [Education] ON [Education].[CodeInfoId] = [Employee].[EducationId]")
                    .Append(" LEFT JOIN [CodeInfo] AS [ClassType] ON [ClassType].[CodeInfoId] = [Assigned].[ClassTypeId]")
                    .Append(" WHERE [Assigned].[TrainingClassId] = ").Append(scope.AddParameter(trainingClassId));
                // With a type given, the gender column keeps the alias ScName, since no class type
                // column was selected.
                if (!anyType)
                {
                    sql.Append(" AND [Assigned].[ClassTypeId] = ").Append(scope.AddParameter(classTypeId));
                }
                // Under any type, an employee holding the course under two class types gives two
                // adjacent rows.
                sql.Append(" ORDER BY [Employee].[Code], [Assigned].[ClassTypeId]");
                // The table is read inside the using block, before the scope is disposed.
                return scope.Select(sql.ToString());
            }
        }

        public DataTable GetTrainingEmpClass(string employeeId, string classTypeId)
        {
            bool anyType = string.IsNullOrEmpty(classTypeId);
            using (DbCommandScope scope = CreateCommand())
            {
                StringBuilder sql = new StringBuilder("SELECT [Job].[Name] AS [Name], ");
                if (anyType)
                {
                    // Here the class type name goes right after the job name. The later aliases
                    // are unaffected, because Name1 and Name2 never collide with ScName.
                    sql.Append("[ClassType].[ScName] AS [ScName], ");
                }
                // An assignment whose course is missing is dropped by the INNER JOIN, while a
                // missing course kind or job only leaves NULL.
                sql.Append("[Kind].[Name] AS [Name1], [TrainingClass].[Code] AS [Code], [TrainingClass].[Name] AS [Name2], ")
                    .Append("[TrainingClass].[ShortName] AS [ShortName], [TrainingClass].[Hour] AS [Hour], [TrainingClass].[Days] AS [Days], ")
                    .Append("[TrainingClass].[Remark] AS [Remark], [Assigned].[IsLearn] AS [IsLearn]")
                    .Append(" FROM [Employee_TrainingEmpClass] AS [Assigned]")
                    .Append(" INNER JOIN [TrainingClass] ON [TrainingClass].[TrainingClassId] = [Assigned].[TrainingClassId]")
                    .Append(" LEFT JOIN [TrainingClassKind] AS [Kind] ON [Kind].[TrainingClassKindId] = [TrainingClass].[TrainingClassKindId]")
                    .Append(" INNER JOIN [Employee] ON [Employee].[EmployeeId] = [Assigned].[EmployeeId]")
                    .Append(" LEFT JOIN [Job] ON [Job].[JobId] = [Employee].[JobId]")
                    .Append(" LEFT JOIN [CodeInfo] AS [ClassType] ON [ClassType].[CodeInfoId] = [Assigned].[ClassTypeId]")
                    .Append(" WHERE [Assigned].[EmployeeId] = ").Append(scope.AddParameter(employeeId));
                if (!anyType)
                {
                    sql.Append(" AND [Assigned].[ClassTypeId] = ").Append(scope.AddParameter(classTypeId));
                }
                // Under any type, a course assigned under several class types is listed once per
                // type, in adjacent rows.
                sql.Append(" ORDER BY [TrainingClass].[Code], [Assigned].[ClassTypeId]");
                return scope.Select(sql.ToString());
            }
        }

        /// <summary>
        /// The command is created for the driver of the current data source, so both queries run
        /// against that database.
        /// </summary>
        private DbCommandScope CreateCommand()
        {
            return DbScope.CreateCommand(GetService<IDataSourceEntry>().GetCurrentDbSource().DbDriver);
        }
    }
}
