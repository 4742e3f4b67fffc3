/*
 * Defines the data entities for employees, roles, the levels and business units a role grants,
 * role-to-employee links, the business unit tree and the share-to-employee view. Each property
 * setter stores the value and then raises OnPropertyChanged with the property's name as a literal
 * string. That string must match the property name for change tracking to report the right member.
 * SimpleProperty and CollectionProperty mark the members that take part as entity metadata. Role's
 * two lists are collection properties whose items are separate entity types.
 */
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
        /// <summary>
        /// The name ends in "Id", so a QueryBuilder column path starting "BusinessUnitId." looks up
        /// the type key BusinessUnit and left joins its table.
        /// </summary>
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

    /// <summary>
    /// 角色：Accredits 是各业务对象上各操作的权限级别（0..4），BusinessUnits 是勾选的业务单元。
    /// </summary>
    [Serializable]
    public class Role : DataEntity
    {
        /// <summary>
        /// 内置的管理员角色。
        /// </summary>
        public static readonly Role Administrator = new Role { RoleId = "Administrator", Name = "Administrator" };

        private string _roleId;
        private string _name;
        /// <summary>
        /// Created in the constructor and readonly, so Accredits is never null and is never
        /// replaced; callers change its contents instead.
        /// </summary>
        private readonly DataEntityList<RoleAccredit> _accredits;
        /// <summary>
        /// Also created in the constructor; each row tells whether one business unit is selected
        /// for this role.
        /// </summary>
        private readonly DataEntityList<RoleBusinessUnit> _businessUnits;

        public Role()
        {
            _accredits = new DataEntityList<RoleAccredit>();
            _businessUnits = new DataEntityList<RoleBusinessUnit>();
        }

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

        /// <summary>
        /// In a QueryBuilder entity path, this collection's metadata Name is appended to the role
        /// table's name with "_" to form the child table.
        /// </summary>
        [CollectionProperty(typeof(RoleAccredit))]
        public DataEntityList<RoleAccredit> Accredits
        {
            get { return _accredits; }
        }

        [CollectionProperty(typeof(RoleBusinessUnit))]
        public DataEntityList<RoleBusinessUnit> BusinessUnits
        {
            get { return _businessUnits; }
        }
    }

    [Serializable]
    public class RoleAccredit : DataEntity
    {
        private string _roleAccreditId;
        /// <summary>
        /// BusinessObject and Action together name the operation that Level applies to.
        /// </summary>
        private string _businessObject;
        private string _action;
        /// <summary>
        /// An int with no check in its setter; a new accredit starts at 0.
        /// </summary>
        private int _level;

        [SimpleProperty]
        public string RoleAccreditId
        {
            get { return _roleAccreditId; }
            set { _roleAccreditId = value; OnPropertyChanged("RoleAccreditId"); }
        }

        [SimpleProperty]
        public string BusinessObject
        {
            get { return _businessObject; }
            set { _businessObject = value; OnPropertyChanged("BusinessObject"); }
        }

        [SimpleProperty]
        public string Action
        {
            get { return _action; }
            set { _action = value; OnPropertyChanged("Action"); }
        }

        [SimpleProperty]
        public int Level
        {
            get { return _level; }
            set { _level = value; OnPropertyChanged("Level"); }
        }
    }

    [Serializable]
    public class RoleBusinessUnit : DataEntity
    {
        private string _roleBusinessUnitId;
        private string _businessUnitId;
        /// <summary>
        /// A new row starts false, so a business unit is unselected until Checked is set.
        /// </summary>
        private bool _checked;

        [SimpleProperty]
        public string RoleBusinessUnitId
        {
            get { return _roleBusinessUnitId; }
            set { _roleBusinessUnitId = value; OnPropertyChanged("RoleBusinessUnitId"); }
        }

        [SimpleProperty]
        public string BusinessUnitId
        {
            get { return _businessUnitId; }
            set { _businessUnitId = value; OnPropertyChanged("BusinessUnitId"); }
        }

        [SimpleProperty]
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; OnPropertyChanged("Checked"); }
        }
    }

    /// <summary>
    /// Each row pairs one role with one employee by id, so several rows give a role many employees
    /// or an employee many roles.
    /// </summary>
    [Serializable]
    public class RoleEmployee : DataEntity
    {
        private string _roleEmployeeId;
        /// <summary>
        /// A QueryBuilder path "RoleId.X" resolves only if a type key Role exists; the join then
        /// uses this column.
        /// </summary>
        private string _roleId;
        private string _employeeId;

        [SimpleProperty]
        public string RoleEmployeeId
        {
            get { return _roleEmployeeId; }
            set { _roleEmployeeId = value; OnPropertyChanged("RoleEmployeeId"); }
        }

        [SimpleProperty]
        public string RoleId
        {
            get { return _roleId; }
            set { _roleId = value; OnPropertyChanged("RoleId"); }
        }

        [SimpleProperty]
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; OnPropertyChanged("EmployeeId"); }
        }
    }

    /// <summary>
    /// 业务单元树：TreeCode 是上级的 TreeCode 加上本级的编码。
    /// </summary>
    [Serializable]
    public class BusinessUnit : DataEntity, ITreeObject
    {
        private string _businessUnitId;
        private string _name;
        /// <summary>
        /// Each child's code starts with its parent's code, so every descendant of a unit shares
        /// that unit's TreeCode as a prefix.
        /// </summary>
        private string _treeCode;
        /// <summary>
        /// Because TreeCode includes the parent's TreeCode, changing ParentId also needs the
        /// TreeCodes of this unit and its descendants rebuilt to stay consistent.
        /// </summary>
        private string _parentId;

        [SimpleProperty]
        public string BusinessUnitId
        {
            get { return _businessUnitId; }
            set { _businessUnitId = value; OnPropertyChanged("BusinessUnitId"); }
        }

        [SimpleProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        [SimpleProperty]
        public string TreeCode
        {
            get { return _treeCode; }
            set { _treeCode = value; OnPropertyChanged("TreeCode"); }
        }

        [SimpleProperty]
        public string ParentId
        {
            get { return _parentId; }
            set { _parentId = value; OnPropertyChanged("ParentId"); }
        }
    }

    /// <summary>
    /// 共享对象（用户或角色）到职员的展开表，由 AccreditHelper.ReBuildShareToEmployeeView 重建。
    /// </summary>
    [Serializable]
    public class ShareToEmployeeView : DataEntity
    {
        /// <summary>
        /// Tells which kind of object ShareToId names, so a user and a role with the same id give
        /// separate rows.
        /// </summary>
        private string _shareToTypeKey;
        private string _shareToId;
        /// <summary>
        /// There is one row per employee that the shared object expands to.
        /// </summary>
        private string _employeeId;

        [SimpleProperty]
        public string ShareToTypeKey
        {
            get { return _shareToTypeKey; }
            set { _shareToTypeKey = value; OnPropertyChanged("ShareToTypeKey"); }
        }

        [SimpleProperty]
        public string ShareToId
        {
            get { return _shareToId; }
            set { _shareToId = value; OnPropertyChanged("ShareToId"); }
        }

        [SimpleProperty]
        public string EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; OnPropertyChanged("EmployeeId"); }
        }
    }
}
