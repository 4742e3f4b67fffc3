using System;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.HR.DataEntities
{
    /// <summary>
    /// An entry of a code list: KindName is the list (Education, ClassType, ...), the id is the
    /// kind and the code ("ClassType_001"), ScName the short name shown.
    /// </summary>
    [Serializable]
    public class CodeInfo : DataEntity
    {
        private string _codeInfoId;
        private string _kindName;
        private string _code;
        private string _scName;

        [SimpleProperty]
        public string CodeInfoId
        {
            get { return _codeInfoId; }
            set { _codeInfoId = value; OnPropertyChanged("CodeInfoId"); }
        }

        [SimpleProperty]
        public string KindName
        {
            get { return _kindName; }
            set { _kindName = value; OnPropertyChanged("KindName"); }
        }

        [SimpleProperty]
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }

        [SimpleProperty]
        public string ScName
        {
            get { return _scName; }
            set { _scName = value; OnPropertyChanged("ScName"); }
        }
    }

    /// <summary>
    /// Fiscal year; Name is the year as shown ("2008"), which the survey analysis reads as a number.
    /// </summary>
    [Serializable]
    public class FiscalYear : DataEntity
    {
        private string _fiscalYearId;
        private string _name;

        [SimpleProperty]
        public string FiscalYearId
        {
            get { return _fiscalYearId; }
            set { _fiscalYearId = value; OnPropertyChanged("FiscalYearId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }
    }
}
