/*
 * Holds an HR survey as one parent entity with three child lists, each created in the constructor
 * and exposed only through a getter, so they are never null. Every scalar property stores its
 * field and then raises OnPropertyChanged with its own name, with no equality check. The staffing
 * and pay lists use the generic DataEntityList. The education mix uses the
 * SurveyEducationCollection subclass declared at the end of this file.
 */
using System;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.HR.DataEntities
{
    /// <summary>
    /// HR survey of one fiscal year: the staffing profile (SurveyPersons), the pay profile
    /// (SurveySalarys) and the education mix (SurveyEducations).
    /// SurveyTypeId is a CodeInfo code of the kind HRAnalyseObject.
    /// </summary>
    [Serializable]
    public class Survey : DataEntity, IOwnerObject
    {
        /// <summary>
        /// _unitAmt is a decimal that starts at 0, so an unset survey reads as a zero amount rather
        /// than as a missing one.
        /// </summary>
        private string _surveyId;
        private string _fiscalYearId;
        private decimal _unitAmt;
        private string _surveyTypeId;
        private string _remark;
        private string _ownerId;
        private string _assignReason;
        /// <summary>
        /// Readonly child lists; callers fill them in place because no property lets them be
        /// replaced.
        /// </summary>
        private readonly DataEntityList<SurveyPerson> _surveyPersons;
        private readonly DataEntityList<SurveySalary> _surveySalarys;
        private readonly SurveyEducationCollection _surveyEducations;

        /// <summary>
        /// Builds the three empty lists. SurveyEducations has to be created as a
        /// SurveyEducationCollection, since that is the property's declared type.
        /// </summary>
        public Survey()
        {
            _surveyPersons = new DataEntityList<SurveyPerson>();
            _surveySalarys = new DataEntityList<SurveySalary>();
            _surveyEducations = new SurveyEducationCollection();
        }

        [SimpleProperty]
        public string SurveyId
        {
            get { return _surveyId; }
            set { _surveyId = value; OnPropertyChanged("SurveyId"); }
        }

        /// <summary>
        /// The fiscal year is kept as a plain string id, and nothing in this class stops two
        /// surveys from naming the same year.
        /// </summary>
        [SimpleProperty]
        public string FiscalYearId
        {
            get { return _fiscalYearId; }
            set { _fiscalYearId = value; OnPropertyChanged("FiscalYearId"); }
        }

        [SimpleProperty]
        public decimal UnitAmt
        {
            get { return _unitAmt; }
            set { _unitAmt = value; OnPropertyChanged("UnitAmt"); }
        }

        /// <summary>
        /// Stored as given; the setter does not check that the code is of the HRAnalyseObject kind.
        /// </summary>
        [SimpleProperty]
        public string SurveyTypeId
        {
            get { return _surveyTypeId; }
            set { _surveyTypeId = value; OnPropertyChanged("SurveyTypeId"); }
        }

        [SimpleProperty]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; OnPropertyChanged("Remark"); }
        }

        /// <summary>
        /// OwnerId and AssignReason are plain strings with the same store-then-notify setter.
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

        [CollectionProperty(typeof(SurveyPerson))]
        public DataEntityList<SurveyPerson> SurveyPersons
        {
            get { return _surveyPersons; }
        }

        [CollectionProperty(typeof(SurveySalary))]
        public DataEntityList<SurveySalary> SurveySalarys
        {
            get { return _surveySalarys; }
        }

        /// <summary>
        /// The attribute names the item type SurveyEducation even though the property's own type is
        /// the collection subclass.
        /// </summary>
        [CollectionProperty(typeof(SurveyEducation))]
        public SurveyEducationCollection SurveyEducations
        {
            get { return _surveyEducations; }
        }
    }

    /// <summary>
    /// Staffing profile of a survey (rates are fractions of 1).
    /// </summary>
    [Serializable]
    public class SurveyPerson : DataEntity
    {
        /// <summary>
        /// All measures are decimals that default to 0, so a new profile reads as zero scale, zero
        /// rates and zero average age until set.
        /// </summary>
        private string _surveyPersonId;
        private decimal _aveScale;
        private decimal _managerRate;
        private decimal _produceRate;
        private decimal _aveAge;
        private decimal _genderRate;

        [SimpleProperty]
        public string SurveyPersonId
        {
            get { return _surveyPersonId; }
            set { _surveyPersonId = value; OnPropertyChanged("SurveyPersonId"); }
        }

        [SimpleProperty]
        public decimal AveScale
        {
            get { return _aveScale; }
            set { _aveScale = value; OnPropertyChanged("AveScale"); }
        }

        /// <summary>
        /// Stored as a fraction, so 0.15 means 15 percent. The setter does not limit the value to 0
        /// to 1, so 1.2 would be kept as is.
        /// </summary>
        [SimpleProperty]
        public decimal ManagerRate
        {
            get { return _managerRate; }
            set { _managerRate = value; OnPropertyChanged("ManagerRate"); }
        }

        [SimpleProperty]
        public decimal ProduceRate
        {
            get { return _produceRate; }
            set { _produceRate = value; OnPropertyChanged("ProduceRate"); }
        }

        [SimpleProperty]
        public decimal AveAge
        {
            get { return _aveAge; }
            set { _aveAge = value; OnPropertyChanged("AveAge"); }
        }

        /// <summary>
        /// Another fraction; like ManagerRate and ProduceRate, any decimal is kept, including
        /// values outside 0 to 1.
        /// </summary>
        [SimpleProperty]
        public decimal GenderRate
        {
            get { return _genderRate; }
            set { _genderRate = value; OnPropertyChanged("GenderRate"); }
        }
    }

    /// <summary>
    /// Pay profile of a survey.
    /// </summary>
    [Serializable]
    public class SurveySalary : DataEntity
    {
        /// <summary>
        /// Pay measures default to 0. They are held as decimal, so amounts keep exact decimal
        /// digits rather than binary floating-point rounding.
        /// </summary>
        private string _surveySalaryId;
        private decimal _aveRewardAmount;
        private decimal _aveReward;
        private decimal _rewardExtend;
        private decimal _manpowerCostRate;

        [SimpleProperty]
        public string SurveySalaryId
        {
            get { return _surveySalaryId; }
            set { _surveySalaryId = value; OnPropertyChanged("SurveySalaryId"); }
        }

        [SimpleProperty]
        public decimal AveRewardAmount
        {
            get { return _aveRewardAmount; }
            set { _aveRewardAmount = value; OnPropertyChanged("AveRewardAmount"); }
        }

        [SimpleProperty]
        public decimal AveReward
        {
            get { return _aveReward; }
            set { _aveReward = value; OnPropertyChanged("AveReward"); }
        }

        [SimpleProperty]
        public decimal RewardExtend
        {
            get { return _rewardExtend; }
            set { _rewardExtend = value; OnPropertyChanged("RewardExtend"); }
        }

        /// <summary>
        /// Stored exactly as given. Nothing in this class derives it from AveRewardAmount or from
        /// the survey's UnitAmt.
        /// </summary>
        [SimpleProperty]
        public decimal ManpowerCostRate
        {
            get { return _manpowerCostRate; }
            set { _manpowerCostRate = value; OnPropertyChanged("ManpowerCostRate"); }
        }
    }

    /// <summary>
    /// Share of one education level (EducationId: CodeInfo of the kind Education) in a survey.
    /// </summary>
    [Serializable]
    public class SurveyEducation : DataEntity
    {
        /// <summary>
        /// _rate defaults to 0. Nothing here stops two rows with the same EducationId or checks
        /// what the rates of one survey add up to.
        /// </summary>
        private string _surveyEducationId;
        private string _educationId;
        private decimal _rate;

        [SimpleProperty]
        public string SurveyEducationId
        {
            get { return _surveyEducationId; }
            set { _surveyEducationId = value; OnPropertyChanged("SurveyEducationId"); }
        }

        [SimpleProperty]
        public string EducationId
        {
            get { return _educationId; }
            set { _educationId = value; OnPropertyChanged("EducationId"); }
        }

        /// <summary>
        /// The rate is set on its own, with no range check and no link to the other rows' rates.
        /// </summary>
        [SimpleProperty]
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; OnPropertyChanged("Rate"); }
        }
    }

    /// <summary>
    /// The education mix of a survey (the type the education dialog expects).
    /// </summary>
    [Serializable]
    public class SurveyEducationCollection : DataEntityList<SurveyEducation>
    {
    }
}
