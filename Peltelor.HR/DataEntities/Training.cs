/*
 * Defines the training entities: a course (TrainingClass) that owns its exams, the per-employee
 * course assignment row, course kinds, and trainers with the courses they teach. Links between
 * them are plain string ids. TrainingClass.TrainingClassKindId matches
 * TrainingClassKind.TrainingClassKindId, and both TrainingEmpClass and TrainingTeacherClass reach
 * a course through TrainingClassId. Child lists are readonly, built in the constructor and exposed
 * only by a getter, so they are never null and are filled in place. Every scalar setter stores the
 * value and then raises OnPropertyChanged with the property's own name, even when the value is
 * unchanged.
 */
using System;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.HR.DataEntities
{
    /// <summary>
    /// Training course with its exams.
    /// </summary>
    [Serializable]
    public class TrainingClass : DataEntity, ICodeObject, IOwnerObject
    {
        /// <summary>
        /// _hour and _days are decimals, so fractional lengths such as 1.5 days can be stored; both
        /// start at 0.
        /// </summary>
        private string _trainingClassId;
        private string _trainingClassKindId;
        private string _code;
        private string _name;
        private string _shortName;
        private decimal _hour;
        private decimal _days;
        private string _remark;
        private string _ownerId;
        private string _assignReason;
        /// <summary>
        /// Readonly exam list; callers add exams to it rather than replace it.
        /// </summary>
        private readonly DataEntityList<TrainingClassExam> _exams;

        /// <summary>
        /// Only creates the empty exam list; all scalar fields keep their defaults.
        /// </summary>
        public TrainingClass()
        {
            _exams = new DataEntityList<TrainingClassExam>();
        }

        [SimpleProperty]
        public string TrainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; OnPropertyChanged("TrainingClassId"); }
        }

        /// <summary>
        /// Id of a TrainingClassKind, kept as a string with no existence check on assignment.
        /// </summary>
        [SimpleProperty]
        public string TrainingClassKindId
        {
            get { return _trainingClassKindId; }
            set { _trainingClassKindId = value; OnPropertyChanged("TrainingClassKindId"); }
        }

        /// <summary>
        /// Course code. Nothing in this class checks that it is unique among courses.
        /// </summary>
        [SimpleProperty]
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        [SimpleProperty]
        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; OnPropertyChanged("ShortName"); }
        }

        /// <summary>
        /// Hour and Days are set independently, so this class does not keep one consistent with the
        /// other.
        /// </summary>
        [SimpleProperty]
        public decimal Hour
        {
            get { return _hour; }
            set { _hour = value; OnPropertyChanged("Hour"); }
        }

        [SimpleProperty]
        public decimal Days
        {
            get { return _days; }
            set { _days = value; OnPropertyChanged("Days"); }
        }

        [SimpleProperty]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; OnPropertyChanged("Remark"); }
        }

        /// <summary>
        /// OwnerId and AssignReason use the same store-then-notify setter as the other fields.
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

        [CollectionProperty(typeof(TrainingClassExam))]
        public DataEntityList<TrainingClassExam> Exams
        {
            get { return _exams; }
        }
    }

    /// <summary>
    /// Exam of a course. TypeId is a CodeInfo of the kind LastType (LastType_001 has scores),
    /// ExamWayId one of the kind ExamWay.
    /// </summary>
    [Serializable]
    public class TrainingClassExam : DataEntity
    {
        /// <summary>
        /// The three score fields default to 0, so a new exam reads as minimum, pass and maximum
        /// all zero.
        /// </summary>
        private string _trainingClassExamId;
        private string _typeId;
        private string _examWayId;
        private decimal _minScore;
        private decimal _maxScore;
        private decimal _passScore;
        private string _remark;

        [SimpleProperty]
        public string TrainingClassExamId
        {
            get { return _trainingClassExamId; }
            set { _trainingClassExamId = value; OnPropertyChanged("TrainingClassExamId"); }
        }

        /// <summary>
        /// The score properties can be read and set whatever TypeId holds, so code that shows or
        /// checks scores must test the type itself.
        /// </summary>
        [SimpleProperty]
        public string TypeId
        {
            get { return _typeId; }
            set { _typeId = value; OnPropertyChanged("TypeId"); }
        }

        [SimpleProperty]
        public string ExamWayId
        {
            get { return _examWayId; }
            set { _examWayId = value; OnPropertyChanged("ExamWayId"); }
        }

        /// <summary>
        /// Each score setter stores its value alone, so the class does not keep MinScore, PassScore
        /// and MaxScore in order. Min 0, pass 60, max 100 and min 80, pass 60, max 100 are both
        /// accepted.
        /// </summary>
        [SimpleProperty]
        public decimal MinScore
        {
            get { return _minScore; }
            set { _minScore = value; OnPropertyChanged("MinScore"); }
        }

        [SimpleProperty]
        public decimal MaxScore
        {
            get { return _maxScore; }
            set { _maxScore = value; OnPropertyChanged("MaxScore"); }
        }

        [SimpleProperty]
        public decimal PassScore
        {
            get { return _passScore; }
            set { _passScore = value; OnPropertyChanged("PassScore"); }
        }

        [SimpleProperty]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; OnPropertyChanged("Remark"); }
        }
    }

    /// <summary>
    /// A course assigned to an employee (Employee.TrainingEmpClass). ClassTypeId is a CodeInfo of
    /// the kind ClassType (ClassType_001 compulsory, _002 elective, _003 self-study); IsLearn
    /// tells whether the employee has taken it.
    /// </summary>
    [Serializable]
    public class TrainingEmpClass : DataEntity
    {
        /// <summary>
        /// _flag and _isLearn start false, so a new assignment row is unticked and not yet taken.
        /// </summary>
        private string _trainingEmpClassId;
        private string _trainingClassId;
        private string _classTypeId;
        private bool _flag;
        private bool _isLearn;

        [SimpleProperty]
        public string TrainingEmpClassId
        {
            get { return _trainingEmpClassId; }
            set { _trainingEmpClassId = value; OnPropertyChanged("TrainingEmpClassId"); }
        }

        /// <summary>
        /// Course link by id only. The row does not hold the TrainingClass, so the course name must
        /// be looked up.
        /// </summary>
        [SimpleProperty]
        public string TrainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; OnPropertyChanged("TrainingClassId"); }
        }

        /// <summary>
        /// Stored as given; the setter does not check that the code is one of the ClassType values.
        /// </summary>
        [SimpleProperty]
        public string ClassTypeId
        {
            get { return _classTypeId; }
            set { _classTypeId = value; OnPropertyChanged("ClassTypeId"); }
        }

        /// <summary>
        /// Unlike Employee.Flag, this Flag carries [SimpleProperty].
        /// </summary>
        [SimpleProperty]
        public bool Flag
        {
            get { return _flag; }
            set { _flag = value; OnPropertyChanged("Flag"); }
        }

        /// <summary>
        /// Set independently of Flag; ticking a row does not change IsLearn.
        /// </summary>
        [SimpleProperty]
        public bool IsLearn
        {
            get { return _isLearn; }
            set { _isLearn = value; OnPropertyChanged("IsLearn"); }
        }
    }

    /// <summary>
    /// Lookup row for TrainingClass.TrainingClassKindId: an id and a name.
    /// </summary>
    [Serializable]
    public class TrainingClassKind : DataEntity
    {
        private string _trainingClassKindId;
        private string _name;

        [SimpleProperty]
        public string TrainingClassKindId
        {
            get { return _trainingClassKindId; }
            set { _trainingClassKindId = value; OnPropertyChanged("TrainingClassKindId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }
    }

    /// <summary>
    /// Trainer; Classes are the courses the trainer teaches.
    /// </summary>
    [Serializable]
    public class TrainingTeacher : DataEntity
    {
        /// <summary>
        /// Trainer id and name, plus the readonly list of taught courses.
        /// </summary>
        private string _trainingTeacherId;
        private string _name;
        private readonly DataEntityList<TrainingTeacherClass> _classes;

        /// <summary>
        /// Creates the empty Classes list so it is never null.
        /// </summary>
        public TrainingTeacher()
        {
            _classes = new DataEntityList<TrainingTeacherClass>();
        }

        [SimpleProperty]
        public string TrainingTeacherId
        {
            get { return _trainingTeacherId; }
            set { _trainingTeacherId = value; OnPropertyChanged("TrainingTeacherId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        /// <summary>
        /// Each item names one taught course by TrainingClassId. Nothing here stops the same course
        /// from being listed twice.
        /// </summary>
        [CollectionProperty(typeof(TrainingTeacherClass))]
        public DataEntityList<TrainingTeacherClass> Classes
        {
            get { return _classes; }
        }
    }

    /// <summary>
    /// Link row between a trainer and one course. It keeps only its own id and the course id; the
    /// trainer is the TrainingTeacher whose Classes list holds it.
    /// </summary>
    [Serializable]
    public class TrainingTeacherClass : DataEntity
    {
        private string _trainingTeacherClassId;
        private string _trainingClassId;

        [SimpleProperty]
        public string TrainingTeacherClassId
        {
            get { return _trainingTeacherClassId; }
            set { _trainingTeacherClassId = value; OnPropertyChanged("TrainingTeacherClassId"); }
        }

        [SimpleProperty]
        public string TrainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; OnPropertyChanged("TrainingClassId"); }
        }
    }
}
