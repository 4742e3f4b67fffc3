/*
 * Holds the HR employee record together with its child rows (EmployeeEducation and EmployeeTrain)
 * and the lookup entities it refers to (Corporation, Department, Job and EmployeeState). Every
 * scalar property stores into a private field and then raises OnPropertyChanged with the
 * property's own name. There is no equality check, so each assignment notifies even when the value
 * is unchanged. The employee refers to the lookup entities only through plain string ids that
 * match their id properties, for example CorporationId to Corporation.CorporationId. Its three
 * child lists are created once in the constructor and exposed only through getters.
 */
using System;
using System.Xml.Serialization;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.HR.DataEntities
{
    /// <summary>
    /// The HR employee: the framework's employee (EmployeeId, Name, BusinessUnitId) with the
    /// personnel data, education and training history, and the assigned courses.
    /// GenderId and EducationId are CodeInfo codes (kinds Gender and Education).
    /// Its XML type name differs from the base class's, which XmlSerializer requires.
    /// </summary>
    [Serializable]
    [XmlType("HREmployee")]
    [XmlRoot("Employee")]
    public class Employee : Peltelor.Common.DataEntities.Employee, ICodeObject, IOwnerObject
    {
        /// <summary>
        /// Backing fields for the scalar properties. Strings and the nullable dates start as null,
        /// and _flag starts as false, until a setter runs.
        /// </summary>
        private string _code;
        private string _cnName;
        private DateTime? _birthDate;
        private DateTime? _date;
        private string _corporationId;
        private string _departmentId;
        private string _jobId;
        private string _genderId;
        private string _educationId;
        private string _employeeStateId;
        private bool _flag;
        private string _ownerId;
        private string _assignReason;
        /// <summary>
        /// The child lists are readonly and built in the constructor, so Educations, Trains and
        /// TrainingEmpClass are never null. Callers add or remove items in place instead of
        /// swapping the list.
        /// </summary>
        private readonly DataEntityList<EmployeeEducation> _educations;
        private readonly DataEntityList<EmployeeTrain> _trains;
        private readonly DataEntityList<TrainingEmpClass> _trainingEmpClass;

        /// <summary>
        /// Only creates the three empty child lists; every scalar property keeps its default until
        /// it is set.
        /// </summary>
        public Employee()
        {
            _educations = new DataEntityList<EmployeeEducation>();
            _trains = new DataEntityList<EmployeeTrain>();
            _trainingEmpClass = new DataEntityList<TrainingEmpClass>();
        }

        /// <summary>
        /// Each setter stores and then notifies. The string passed to OnPropertyChanged must equal
        /// the property name, so renaming a property means changing that literal too, or listeners
        /// hear an old name.
        /// </summary>
        [SimpleProperty]
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }

        [SimpleProperty]
        public string CnName
        {
            get { return _cnName; }
            set { _cnName = value; OnPropertyChanged("CnName"); }
        }

        /// <summary>
        /// BirthDate and Date are nullable, and null means no date was entered. Nothing here checks
        /// that BirthDate comes before Date.
        /// </summary>
        [SimpleProperty]
        public DateTime? BirthDate
        {
            get { return _birthDate; }
            set { _birthDate = value; OnPropertyChanged("BirthDate"); }
        }

        /// <summary>
        /// Date of joining.
        /// </summary>
        [SimpleProperty]
        public DateTime? Date
        {
            get { return _date; }
            set { _date = value; OnPropertyChanged("Date"); }
        }

        /// <summary>
        /// CorporationId, DepartmentId and JobId hold the ids of the Corporation, Department and
        /// Job classes further down as plain strings. No object link or existence check is made on
        /// assignment.
        /// </summary>
        [SimpleProperty]
        public string CorporationId
        {
            get { return _corporationId; }
            set { _corporationId = value; OnPropertyChanged("CorporationId"); }
        }

        [SimpleProperty]
        public string DepartmentId
        {
            get { return _departmentId; }
            set { _departmentId = value; OnPropertyChanged("DepartmentId"); }
        }

        [SimpleProperty]
        public string JobId
        {
            get { return _jobId; }
            set { _jobId = value; OnPropertyChanged("JobId"); }
        }

        /// <summary>
        /// GenderId and EducationId keep whatever code string is assigned; the setter does not
        /// check that the code belongs to the expected CodeInfo kind.
        /// </summary>
        [SimpleProperty]
        public string GenderId
        {
            get { return _genderId; }
            set { _genderId = value; OnPropertyChanged("GenderId"); }
        }

        /// <summary>
        /// This is the employee-level education code, separate from EducationId on each
        /// EmployeeEducation row. Nothing here keeps the two in step.
        /// </summary>
        [SimpleProperty]
        public string EducationId
        {
            get { return _educationId; }
            set { _educationId = value; OnPropertyChanged("EducationId"); }
        }

        /// <summary>
        /// Holds an EmployeeState id. Whether the employee has resigned is read from that state's
        /// EmployeeStateTypeId, not from any field of this class.
        /// </summary>
        [SimpleProperty]
        public string EmployeeStateId
        {
            get { return _employeeStateId; }
            set { _employeeStateId = value; OnPropertyChanged("EmployeeStateId"); }
        }

        /// <summary>
        /// OwnerId and AssignReason are plain strings with the same store-then-notify setter as the
        /// other fields.
        /// </summary>
        [SimpleProperty]
        public string OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; OnPropertyChanged("OwnerId"); }
        }

        [SimpleProperty]
        public string AssignReason
        {
            get { return _assignReason; }
            set { _assignReason = value; OnPropertyChanged("AssignReason"); }
        }

        /// <summary>
        /// Tick mark of the course assignment dialog; not stored.
        /// </summary>
        public bool Flag
        {
            // Unlike the other scalar properties, Flag has no [SimpleProperty] attribute. Its
            // setter still raises OnPropertyChanged, so listeners see the tick change.
            get { return _flag; }
            set { _flag = value; OnPropertyChanged("Flag"); }
        }

        /// <summary>
        /// The attribute names the item type EmployeeEducation, describing this list as a
        /// collection of that entity. The property has no setter.
        /// </summary>
        [CollectionProperty(typeof(EmployeeEducation))]
        public DataEntityList<EmployeeEducation> Educations
        {
            get { return _educations; }
        }

        /// <summary>
        /// Training history rows of type EmployeeTrain, kept in a readonly list that is filled in
        /// place.
        /// </summary>
        [CollectionProperty(typeof(EmployeeTrain))]
        public DataEntityList<EmployeeTrain> Trains
        {
            get { return _trains; }
        }

        /// <summary>
        /// The courses assigned to this employee. Each row points to a course only by its
        /// TrainingClassId string, not by holding the TrainingClass itself.
        /// </summary>
        [CollectionProperty(typeof(TrainingEmpClass))]
        public DataEntityList<TrainingEmpClass> TrainingEmpClass
        {
            get { return _trainingEmpClass; }
        }
    }

    /// <summary>
    /// A school of the employee. CollegeKindId, GraduateId, EducationId and DegreeId are CodeInfo
    /// codes (kinds CollegeKind, Graduate, Education, Degree).
    /// </summary>
    [Serializable]
    public class EmployeeEducation : DataEntity
    {
        /// <summary>
        /// Backing fields. _beginDate and _endDate serve the BeginEndDate_BeginDate and
        /// BeginEndDate_EndDate properties, and the change notices use those property names, not
        /// the field names.
        /// </summary>
        private string _employeeEducationId;
        private DateTime? _beginDate;
        private DateTime? _endDate;
        private string _name;
        private string _collegeKindId;
        private string _major;
        private string _graduateId;
        private string _educationId;
        private string _degreeId;
        private string _position;
        private string _witness;
        private string _remark;

        [SimpleProperty]
        public string EmployeeEducationId
        {
            get { return _employeeEducationId; }
            set { _employeeEducationId = value; OnPropertyChanged("EmployeeEducationId"); }
        }

        /// <summary>
        /// Both dates are nullable and are not checked against each other, so an end date earlier
        /// than the begin date is stored as given.
        /// </summary>
        [SimpleProperty]
        public DateTime? BeginEndDate_BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; OnPropertyChanged("BeginEndDate_BeginDate"); }
        }

        [SimpleProperty]
        public DateTime? BeginEndDate_EndDate
        {
            get { return _endDate; }
            set { _endDate = value; OnPropertyChanged("BeginEndDate_EndDate"); }
        }

        /// <summary>
        /// The school.
        /// </summary>
        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        /// <summary>
        /// CollegeKindId, GraduateId, EducationId and DegreeId are stored as plain strings; the
        /// setters don't check which CodeInfo kind a value belongs to.
        /// </summary>
        [SimpleProperty]
        public string CollegeKindId
        {
            get { return _collegeKindId; }
            set { _collegeKindId = value; OnPropertyChanged("CollegeKindId"); }
        }

        [SimpleProperty]
        public string Major
        {
            get { return _major; }
            set { _major = value; OnPropertyChanged("Major"); }
        }

        [SimpleProperty]
        public string GraduateId
        {
            get { return _graduateId; }
            set { _graduateId = value; OnPropertyChanged("GraduateId"); }
        }

        [SimpleProperty]
        public string EducationId
        {
            get { return _educationId; }
            set { _educationId = value; OnPropertyChanged("EducationId"); }
        }

        [SimpleProperty]
        public string DegreeId
        {
            get { return _degreeId; }
            set { _degreeId = value; OnPropertyChanged("DegreeId"); }
        }

        /// <summary>
        /// Position, Witness and Remark are free text with no length or format check in this class.
        /// </summary>
        [SimpleProperty]
        public string Position
        {
            get { return _position; }
            set { _position = value; OnPropertyChanged("Position"); }
        }

        [SimpleProperty]
        public string Witness
        {
            get { return _witness; }
            set { _witness = value; OnPropertyChanged("Witness"); }
        }

        [SimpleProperty]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; OnPropertyChanged("Remark"); }
        }
    }

    /// <summary>
    /// Training the employee took before or outside the company courses.
    /// </summary>
    [Serializable]
    public class EmployeeTrain : DataEntity
    {
        /// <summary>
        /// Same field-to-property pattern as EmployeeEducation, with the date pair again exposed
        /// under the BeginEndDate_ prefixed property names.
        /// </summary>
        private string _employeeTrainId;
        private DateTime? _beginDate;
        private DateTime? _endDate;
        private string _name;
        private string _theme;
        private string _certificate;
        private DateTime? _validityDate;
        private string _remark;

        [SimpleProperty]
        public string EmployeeTrainId
        {
            get { return _employeeTrainId; }
            set { _employeeTrainId = value; OnPropertyChanged("EmployeeTrainId"); }
        }

        [SimpleProperty]
        public DateTime? BeginEndDate_BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; OnPropertyChanged("BeginEndDate_BeginDate"); }
        }

        [SimpleProperty]
        public DateTime? BeginEndDate_EndDate
        {
            get { return _endDate; }
            set { _endDate = value; OnPropertyChanged("BeginEndDate_EndDate"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        [SimpleProperty]
        public string Theme
        {
            get { return _theme; }
            set { _theme = value; OnPropertyChanged("Theme"); }
        }

        [SimpleProperty]
        public string Certificate
        {
            get { return _certificate; }
            set { _certificate = value; OnPropertyChanged("Certificate"); }
        }

        /// <summary>
        /// Nullable; null means no validity date is set. It is independent of the begin and end
        /// dates.
        /// </summary>
        [SimpleProperty]
        public DateTime? ValidityDate
        {
            get { return _validityDate; }
            set { _validityDate = value; OnPropertyChanged("ValidityDate"); }
        }

        [SimpleProperty]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; OnPropertyChanged("Remark"); }
        }
    }

    /// <summary>
    /// Lookup row for Employee.CorporationId: only an id and a name, both notifying on every set.
    /// </summary>
    [Serializable]
    public class Corporation : DataEntity
    {
        private string _corporationId;
        private string _name;

        [SimpleProperty]
        public string CorporationId
        {
            get { return _corporationId; }
            set { _corporationId = value; OnPropertyChanged("CorporationId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }
    }

    /// <summary>
    /// Lookup row matched by Employee.DepartmentId through equal id strings.
    /// </summary>
    [Serializable]
    public class Department : DataEntity
    {
        private string _departmentId;
        private string _name;

        [SimpleProperty]
        public string DepartmentId
        {
            get { return _departmentId; }
            set { _departmentId = value; OnPropertyChanged("DepartmentId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }
    }

    /// <summary>
    /// Lookup row matched by Employee.JobId through equal id strings.
    /// </summary>
    [Serializable]
    public class Job : DataEntity
    {
        private string _jobId;
        private string _name;

        [SimpleProperty]
        public string JobId
        {
            get { return _jobId; }
            set { _jobId = value; OnPropertyChanged("JobId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }
    }

    /// <summary>
    /// Employment state; EmployeeStateTypeId is a CodeInfo of the kind EmployeeStateType
    /// (EmployeeStateType_003: resigned).
    /// </summary>
    [Serializable]
    public class EmployeeState : DataEntity
    {
        /// <summary>
        /// EmployeeStateId is what Employee.EmployeeStateId points at. The type code, not the id or
        /// Name, carries the resigned meaning, so two states with different names can share one
        /// type.
        /// </summary>
        private string _employeeStateId;
        private string _name;
        private string _employeeStateTypeId;

        [SimpleProperty]
        public string EmployeeStateId
        {
            get { return _employeeStateId; }
            set { _employeeStateId = value; OnPropertyChanged("EmployeeStateId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        [SimpleProperty]
        public string EmployeeStateTypeId
        {
            get { return _employeeStateTypeId; }
            set { _employeeStateTypeId = value; OnPropertyChanged("EmployeeStateTypeId"); }
        }
    }
}
