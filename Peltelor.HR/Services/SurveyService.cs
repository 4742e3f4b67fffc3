using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Peltelor.Common;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.Query;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// Business service of the HR surveys.
    /// </summary>
    public interface ISurveyService : IDocumentService<Survey>
    {
        /// <summary>
        /// Figures of the stored surveys for the analysis window: columns Type (the survey type's
        /// name), year (the fiscal year's name) and Analyse (the mean of the measure column
        /// analyseProject over the surveys of that type and year), ordered by year and type.
        /// HRAnalyseType_002 takes the begin year only and every survey type; HRAnalyseType_003
        /// takes the years from begin to end and every survey type; any other type takes the years
        /// from begin to end and the surveys of the type analyseObject.
        /// </summary>
        DataTable GetAnyalseData(string analyseType, string analyseObject, string analyseProject, string beginDate, string endDate);
    }

    public class SurveyService : PeltelorBusinessServiceEx<Survey>, ISurveyService
    {
        /// <summary>
        /// The measure columns the analysis knows, by the entity that holds them.
        /// </summary>
        private static readonly string[] PersonColumns = { "AveScale", "ManagerRate", "ProduceRate", "AveAge", "GenderRate" };
        private static readonly string[] SalaryColumns = { "AveRewardAmount", "AveReward", "RewardExtend", "ManpowerCostRate" };
        private const string SurveyColumn = "UnitAmt";

        public DataTable GetAnyalseData(string analyseType, string analyseObject, string analyseProject, string beginDate, string endDate)
        {
            if (analyseProject != SurveyColumn && Array.IndexOf(PersonColumns, analyseProject) < 0 && Array.IndexOf(SalaryColumns, analyseProject) < 0)
            {
                throw new ArgumentOutOfRangeException("analyseProject", analyseProject, "Unknown analysis measure");
            }
            int begin = ParseYear(beginDate, "beginDate");
            int end = analyseType == "HRAnalyseType_002" || string.IsNullOrEmpty(endDate) ? begin : ParseYear(endDate, "endDate");
            bool oneType = analyseType != "HRAnalyseType_002" && analyseType != "HRAnalyseType_003";

            DataTable result = new DataTable("Analyse");
            result.Columns.Add("Type", typeof(string));
            result.Columns.Add("year", typeof(string));
            result.Columns.Add("Analyse", typeof(decimal));

            // The fiscal years in the range, by id.
            Dictionary<string, string> years = new Dictionary<string, string>();
            foreach (DataRow row in CreateQueryBuilder().ExecuteSelect("FiscalYear", new string[] { "FiscalYearId", "Name" }, null, null).Rows)
            {
                int year;
                string name = Convert.ToString(row["Name"]);
                if (int.TryParse(name, NumberStyles.Integer, CultureInfo.InvariantCulture, out year) && year >= begin && year <= end)
                {
                    years[Convert.ToString(row["FiscalYearId"])] = name;
                }
            }
            if (years.Count == 0)
            {
                return result;
            }

            List<IQueryItem> conditions = new List<IQueryItem>();
            conditions.Add(new Expression("FiscalYearId", ConditionType.In, new List<string>(years.Keys)));
            if (oneType)
            {
                conditions.Add(new Expression("SurveyTypeId", ConditionType.Equal, analyseObject));
            }
            List<object> ids = new List<object>();
            foreach (DataRow row in CreateQueryBuilder().ExecuteSelect(TypeKey, new string[] { "SurveyId" }, null, new Group(LogicOperateSymbol.AND, conditions.ToArray())).Rows)
            {
                ids.Add(row[0]);
            }
            if (ids.Count == 0)
            {
                return result;
            }

            // Sum and count of the measure per (year, survey type).
            Dictionary<string, decimal[]> totals = new Dictionary<string, decimal[]>();
            List<string> keys = new List<string>();
            List<string> typeIds = new List<string>();
            foreach (Survey survey in Read(ids.ToArray(), true))
            {
                if (string.IsNullOrEmpty(survey.SurveyTypeId))
                {
                    continue;
                }
                decimal sum = 0;
                int count = 0;
                AddMeasure(survey, analyseProject, ref sum, ref count);
                if (count == 0)
                {
                    continue;
                }
                string key = years[survey.FiscalYearId] + "\n" + survey.SurveyTypeId;
                decimal[] total;
                if (!totals.TryGetValue(key, out total))
                {
                    total = new decimal[2];
                    totals[key] = total;
                    keys.Add(key);
                }
                total[0] += sum;
                total[1] += count;
                if (!typeIds.Contains(survey.SurveyTypeId))
                {
                    typeIds.Add(survey.SurveyTypeId);
                }
            }

            Dictionary<string, string> typeNames = new Dictionary<string, string>();
            if (typeIds.Count > 0)
            {
                foreach (DataRow row in CreateQueryBuilder().ExecuteSelect("CodeInfo", new string[] { "CodeInfoId", "ScName" }, null, new Expression("CodeInfoId", ConditionType.In, typeIds)).Rows)
                {
                    typeNames[Convert.ToString(row[0])] = Convert.ToString(row[1]);
                }
            }
            foreach (string key in keys)
            {
                string[] parts = key.Split('\n');
                string typeName;
                if (!typeNames.TryGetValue(parts[1], out typeName) || string.IsNullOrEmpty(typeName))
                {
                    typeName = parts[1];
                }
                decimal[] total = totals[key];
                result.Rows.Add(typeName, parts[0], total[0] / total[1]);
            }
            DataView view = new DataView(result, null, "year, Type", DataViewRowState.CurrentRows);
            DataTable sorted = view.ToTable("Analyse");
            sorted.AcceptChanges();
            return sorted;
        }

        private static int ParseYear(string text, string name)
        {
            int year;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out year))
            {
                throw new ArgumentException("Not a year: " + text, name);
            }
            return year;
        }

        /// <summary>
        /// Adds the measure's values of one survey (one value per staffing or pay row), read from
        /// the property that the column names.
        /// </summary>
        private static void AddMeasure(Survey survey, string column, ref decimal sum, ref int count)
        {
            IEnumerable rows = column == SurveyColumn ? new object[] { survey }
                : Array.IndexOf(PersonColumns, column) >= 0 ? (IEnumerable)survey.SurveyPersons : survey.SurveySalarys;
            foreach (object row in rows)
            {
                sum += (decimal)row.GetType().GetProperty(column).GetValue(row, null);
                count++;
            }
        }
    }
}
