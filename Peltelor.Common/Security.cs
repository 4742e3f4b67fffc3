using System;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.DataEntities
{
    /// <summary>
    /// 职员：登录用户的 UserId 就是其 EmployeeId。
    /// </summary>
    [Serializable]
    public class Employee : DataEntity
    {
        private string _employeeId;
        private string _name;
        private string _businessUnitId;

        [SimpleProperty]
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; OnPropertyChanged("EmployeeId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        [SimpleProperty]
        public string BusinessUnitId
        {
            get { return _businessUnitId; }
            set { _businessUnitId = value; OnPropertyChanged("BusinessUnitId"); }
        }
    }

    [Serializable]
    public class Role : DataEntity
    {
        /// <summary>
        /// 内置的管理员角色。
        /// </summary>
        public static readonly Role Administrator = new Role { RoleId = "Administrator", Name = "Administrator" };

        private string _roleId;
        private string _name;

        [SimpleProperty]
        public string RoleId
        {
            get { return _roleId; }
            set { _roleId = value; OnPropertyChanged("RoleId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }
    }

    [Serializable]
    public class QueryProject : DataEntity
    {
        private string _queryProjectId;
        private string _refToTypeKey;

        [SimpleProperty]
        public string QueryProjectId
        {
            get { return _queryProjectId; }
            set { _queryProjectId = value; OnPropertyChanged("QueryProjectId"); }
        }

        [SimpleProperty]
        public string RefToTypeKey
        {
            get { return _refToTypeKey; }
            set { _refToTypeKey = value; OnPropertyChanged("RefToTypeKey"); }
        }
    }

    [Serializable]
    public class QueryView : DataEntity
    {
        private string _queryViewId;

        [SimpleProperty]
        public string QueryViewId
        {
            get { return _queryViewId; }
            set { _queryViewId = value; OnPropertyChanged("QueryViewId"); }
        }
    }
}
