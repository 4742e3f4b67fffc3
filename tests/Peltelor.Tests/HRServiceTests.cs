/*
 * Runs the HR services against a freshly prepared database holding the seed data, signed in as the
 * seeded administrator, and checks what their queries return. Each test builds entities through a
 * service's Create and stores them with Save. It then compares the query's DataTable with an
 * expected string built by Rows, which joins a row's chosen columns with slashes and separates
 * rows with semicolons. Code lists, job names and class names come from the seed data or from
 * StoreAssignedEmployees, which two tests share. Xml serialises an entity by its data entity type,
 * so an employee read back can be compared whole.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Peltelor.Common;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Query;
using Peltelor.HR;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// The HR services over a new database with the seed data, signed in as the seeded administrator.
    /// </summary>
    public class HRServiceTests : DatabaseTest
    {
        /// <summary>
        /// The database is prepared before signing in, because the administrator account is part of
        /// the seed data.
        /// </summary>
        public HRServiceTests()
        {
            HRDatabase.Prepare();
            SignIn("admin");
        }

        private static string Xml(IDataEntity entity)
        {
            return OrmEntry.CreateXmlSerializer().Serialize(entity.GetDataEntityType(), entity);
        }

        private static string[] Columns(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        private static string Rows(DataTable table, params string[] columns)
        {
            // Decimals print with at most two places and no trailing zeros, so 25.00 reads as 25
            // and 25.50 as 25.5. Other values go through Convert.ToString, so DBNull becomes an
            // empty string.
            return string.Join("; ", table.Rows.Cast<DataRow>().Select(row => string.Join("/", columns.Select(c => row[c] is decimal ? ((decimal)row[c]).ToString("0.##") : Convert.ToString(row[c])))));
        }

        /// <summary>
        /// Builds the fiscal year key from the year, so "2009" becomes FiscalYear_2009.
        /// </summary>
        private static Survey NewSurvey(ISurveyService surveys, string year, string type, decimal unitAmt)
        {
            Survey survey = surveys.Create();
            survey.FiscalYearId = "FiscalYear_" + year;
            survey.SurveyTypeId = type;
            survey.UnitAmt = unitAmt;
            return survey;
        }

        private static TrainingClass NewClass(ITrainingClassService classes, string code, string name, string kind)
        {
            TrainingClass course = classes.Create();
            course.Code = code;
            course.Name = name;
            course.TrainingClassKindId = kind;
            return course;
        }

        [Fact]
        public void AnalyseDataAveragesTheMeasurePerTypeAndYear()
        {
            ISurveyService surveys = Factory.GetService<ISurveyService>();
            Survey ours2008 = NewSurvey(surveys, "2008", "HRAnalyseObject_001", 10);
            ours2008.SurveyPersons.Add(new SurveyPerson { AveScale = 100 });
            Survey ours2009 = NewSurvey(surveys, "2009", "HRAnalyseObject_001", 20);
            ours2009.SurveyPersons.Add(new SurveyPerson { AveScale = 110 });
            ours2009.SurveySalarys.Add(new SurveySalary { AveReward = 7 });
            Survey ours2009b = NewSurvey(surveys, "2009", "HRAnalyseObject_001", 30);
            Survey industry2009 = NewSurvey(surveys, "2009", "HRAnalyseObject_002", 40);
            industry2009.SurveyPersons.Add(new SurveyPerson { AveScale = 90 });
            Survey industry2010 = NewSurvey(surveys, "2010", "HRAnalyseObject_002", 50);
            // Two surveys of the first object type in 2009 carry 20 and 30, so their UnitAmt
            // averages to 25. The second of them has no persons or salaries, so it adds nothing to
            // those measures.
            surveys.Save(new[] { ours2008, ours2009, ours2009b, industry2009, industry2010 });

            // The first analyse type compares one object over 2008 to 2010. The object has surveys
            // only in 2008 and 2009, which give 10 and the average 25. The columns are named Type,
            // year and Analyse.
            DataTable compare = surveys.GetAnyalseData("HRAnalyseType_001", "HRAnalyseObject_001", "UnitAmt", "2008", "2010");
            Assert.Equal(new[] { "Type", "year", "Analyse" }, Columns(compare));
            Assert.Equal("Our company/2008/10; Our company/2009/25", Rows(compare, "Type", "year", "Analyse"));

            DataTable oneYear = surveys.GetAnyalseData("HRAnalyseType_002", "HRAnalyseObject_001", "AveScale", "2009", "2010");
            // The second type lists the industry average beside the object for AveScale. Only 2009
            // surveys have persons, so 2010 gives no row.
            Assert.Equal("Industry average/2009/90; Our company/2009/110", Rows(oneYear, "Type", "year", "Analyse"));

            Assert.Equal("Our company/2009/7", Rows(surveys.GetAnyalseData("HRAnalyseType_001", "HRAnalyseObject_001", "AveReward", "2008", "2010"), "Type", "year", "Analyse"));

            // With no object given, the third type covers both object types. Bounds 2009 and 2010
            // are both kept and 2008 drops out. Rows run by year, then type.
            DataTable trend = surveys.GetAnyalseData("HRAnalyseType_003", null, "UnitAmt", "2009", "2010");
            Assert.Equal("Industry average/2009/40; Our company/2009/25; Industry average/2010/50", Rows(trend, "Type", "year", "Analyse"));

            // An object with no surveys gives an empty table. A measure the query does not accept,
            // such as Name, throws ArgumentOutOfRangeException.
            Assert.Equal(0, surveys.GetAnyalseData("HRAnalyseType_001", "HRAnalyseObject_003", "UnitAmt", "2008", "2010").Rows.Count);
            Assert.Throws<ArgumentOutOfRangeException>(() => surveys.GetAnyalseData("HRAnalyseType_001", "HRAnalyseObject_001", "Name", "2008", "2010"));
        }

        [Fact]
        public void PickListGivesTheCodesOfAKindIdFirst()
        {
            ICodeInfoService codes = Factory.GetService<ICodeInfoService>();
            // The code service is also a document service, and the cast uses that to store codes.
            // They are saved out of key order, so the result shows the sort comes from the query.
            IDocumentService<CodeInfo> store = (IDocumentService<CodeInfo>)codes;
            store.Save(new[] {
                new CodeInfo { CodeInfoId = "Shift_002", KindName = "Shift", Code = "002", ScName = "Night" },
                new CodeInfo { CodeInfoId = "Shift_001", KindName = "Shift", Code = "001", ScName = "Day" } });

            // The first argument is the value and the second the column it is matched on. The
            // result puts CodeInfoId first and is sorted by it.
            DataTable shifts = codes.GetPickListDataSource("Shift", "KindName");

            Assert.Equal("CodeInfoId", shifts.Columns[0].ColumnName);
            Assert.Equal("Shift_001/Day; Shift_002/Night", Rows(shifts, "CodeInfoId", "ScName"));
            DataTable education = codes.GetPickListDataSource("Education", "KindName");
            Assert.Equal(6, education.Rows.Count);
            Assert.Equal("Education_001", education.Rows[0][0]);
            // A column argument that is more than a plain column name is refused with
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => codes.GetPickListDataSource("Shift", "KindName = KindName OR 1"));
        }

        [Fact]
        public void TeacherIdsOfAClassAndTheTeacherQuery()
        {
            ITrainingTeacherService teachers = Factory.GetService<ITrainingTeacherService>();
            IDocumentService<TrainingTeacher> store = (IDocumentService<TrainingTeacher>)teachers;
            TrainingTeacher grace = new TrainingTeacher { TrainingTeacherId = "t1", Name = "Grace Hill" };
            grace.Classes.Add(new TrainingTeacherClass { TrainingClassId = "c1" });
            grace.Classes.Add(new TrainingTeacherClass { TrainingClassId = "c2" });
            TrainingTeacher adam = new TrainingTeacher { TrainingTeacherId = "t2", Name = "Adam Cole" };
            adam.Classes.Add(new TrainingTeacherClass { TrainingClassId = "c1" });
            TrainingTeacher ruth = new TrainingTeacher { TrainingTeacherId = "t3", Name = "Ruth Park" };
            ruth.Classes.Add(new TrainingTeacherClass { TrainingClassId = "c2" });
            // Two teachers teach c1 and two teach c2, so the lookup for c1 must return t1 and t2
            // and skip t3.
            store.Save(new[] { grace, adam, ruth });

            List<string> ids = teachers.GetTrainTeacherIdsByClassId("c1");

            Assert.Equal(new[] { "t1", "t2" }, ids);
            // An unknown class id and a null class id both give an empty list rather than an
            // exception.
            Assert.Empty(teachers.GetTrainTeacherIdsByClassId("c9"));
            Assert.Empty(teachers.GetTrainTeacherIdsByClassId(null));
            IBrowseService browse = Factory.GetService<IBrowseService>();
            // The id list is passed to the browse query as the @Ids parameter. Names come back
            // sorted alphabetically, not in id order, and an empty list gives no rows.
            DataTable list = browse.ReadDataTable("TrainingTeacher", "GetTeacherByIds", new[] { new Parameter { Name = "@Ids", Value = ids } }, null, null).DataTable;
            Assert.Equal("Adam Cole; Grace Hill", Rows(list, "Name"));
            Assert.Equal(0, browse.ReadDataTable("TrainingTeacher", "GetTeacherByIds", new[] { new Parameter { Name = "@Ids", Value = new List<string>() } }, null, null).DataTable.Rows.Count);
        }

        /// <summary>
        /// Ann (a clerk) has c1 compulsory (taken) and c2 elective; Bob has c1 elective.
        /// </summary>
        private void StoreAssignedEmployees()
        {
            Store("Job", new Job { JobId = "j1", Name = "Clerk" });
            ITrainingClassService classes = Factory.GetService<ITrainingClassService>();
            TrainingClass leadership = NewClass(classes, "TC-01", "Team leadership", "TrainingClassKind_001");
            leadership.TrainingClassId = "c1";
            leadership.ShortName = "Leadership";
            leadership.Hour = 16;
            leadership.Days = 2;
            TrainingClass safety = NewClass(classes, "TC-02", "Fire safety", "TrainingClassKind_003");
            safety.TrainingClassId = "c2";
            safety.Remark = "Yearly";
            classes.Save(new[] { leadership, safety });

            IEmployeeServiceEx employees = Factory.GetService<IEmployeeServiceEx>();
            Employee ann = employees.Create();
            ann.EmployeeId = "ann";
            ann.Code = "E001";
            ann.CnName = "Ann Lee";
            ann.JobId = "j1";
            ann.Date = new DateTime(2008, 3, 1);
            ann.TrainingEmpClass.Add(new TrainingEmpClass { TrainingClassId = "c1", ClassTypeId = "ClassType_001", Flag = true, IsLearn = true });
            ann.TrainingEmpClass.Add(new TrainingEmpClass { TrainingClassId = "c2", ClassTypeId = "ClassType_002", Flag = true });
            Employee bob = employees.Create();
            bob.EmployeeId = "bob";
            bob.Code = "E002";
            bob.TrainingEmpClass.Add(new TrainingEmpClass { TrainingClassId = "c1", ClassTypeId = "ClassType_002", Flag = true });
            employees.Save(new[] { ann, bob });
        }

        [Fact]
        public void ClassesOfAnEmployeeByClassType()
        {
            StoreAssignedEmployees();
            IEmployeeServiceEx employees = Factory.GetService<IEmployeeServiceEx>();

            // With a class type given, only classes of that type come back and there is no ScName
            // column. The unset Hour and Days read as 0 and the unset ShortName as empty.
            DataTable elective = employees.GetTrainingEmpClass("ann", "ClassType_002");
            Assert.Equal(new[] { "Name", "Name1", "Code", "Name2", "ShortName", "Hour", "Days", "Remark", "IsLearn" }, Columns(elective));
            Assert.Equal("Clerk/Safety/TC-02/Fire safety//0/0/Yearly/False", Rows(elective, Columns(elective)));

            // An empty class type returns every assigned class and adds ScName after Name. Null
            // behaves the same, so the second employee's one class comes back.
            DataTable all = employees.GetTrainingEmpClass("ann", "");
            Assert.Equal(new[] { "Name", "ScName", "Name1", "Code", "Name2", "ShortName", "Hour", "Days", "Remark", "IsLearn" }, Columns(all));
            Assert.Equal("Compulsory/TC-01/Leadership/16/2/True; Elective/TC-02//0/0/False", Rows(all, "ScName", "Code", "ShortName", "Hour", "Days", "IsLearn"));
            Assert.Equal(1, employees.GetTrainingEmpClass("bob", null).Rows.Count);
        }

        [Fact]
        public void EmployeeSaveReadsBackItsListsAndReadGivesAnEmployeeArray()
        {
            StoreAssignedEmployees();
            IDocumentService<Employee> employees = Factory.GetService<IEmployeeServiceEx>();
            Employee ann = employees.Read("ann");
            ann.Educations.Add(new EmployeeEducation { Name = "City University", Major = "Economics", EducationId = "Education_003", DegreeId = "Degree_003", BeginEndDate_BeginDate = new DateTime(2000, 9, 1), BeginEndDate_EndDate = new DateTime(2004, 7, 1) });
            ann.Trains.Add(new EmployeeTrain { Name = "First aid", Theme = "Safety", Certificate = "FA-1", ValidityDate = new DateTime(2012, 1, 1) });
            employees.Save(new[] { ann });

            // Read with several ids returns a typed Employee array in the order the ids were asked
            // for. The employee asked for second is therefore at index 1.
            object[] read = employees.Read(new object[] { "bob", "ann" }, true);

            Assert.IsType<Employee[]>(read);
            Employee annRead = (Employee)read[1];
            // Comparing serialised XML checks every field and detail list at once, including the
            // education and training rows added before the save.
            Assert.Equal(Xml(ann), Xml(annRead));
            Assert.Equal(2, annRead.TrainingEmpClass.Count);
            Assert.Equal("City University", annRead.Educations[0].Name);
        }
    }
}
