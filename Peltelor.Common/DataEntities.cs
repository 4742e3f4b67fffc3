/*
 * Declares marker interfaces for tree, coded and owned entities, and two stored entities. Config
 * keeps serialized option values; BusinessObject's name and type key fall back to its id.
 * BusinessObjectService only hands out new, unsaved BusinessObject instances.
 */
using System;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.DataEntities
{
    public interface ITreeObject
    {
        string ParentId { get; }
    }

    public interface ICodeObject
    {
        string Code { get; set; }
    }

    public interface IOwnerObject
    {
        string OwnerId { get; }
        string AssignReason { get; }
    }

    /// <summary>
    /// 选项设置的存储：ConfigId 是选项类型的全名（按用户时再加 "/用户Id"），ObjectValue 是其 XML。
    /// </summary>
    [Serializable]
    public class Config : DataEntity
    {
        private string _configId;
        private string _objectType;
        private string _objectValue;

        [SimpleProperty]
        public string ConfigId
        {
            get { return _configId; }
            set { _configId = value; OnPropertyChanged("ConfigId"); }
        }

        [SimpleProperty]
        public string ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; OnPropertyChanged("ObjectType"); }
        }

        [SimpleProperty]
        public string ObjectValue
        {
            get { return _objectValue; }
            set { _objectValue = value; OnPropertyChanged("ObjectValue"); }
        }
    }

    /// <summary>
    /// 业务对象：每个 TypeKey 一行，是权限（Role_Accredits.BusinessObject）所指的对象。
    /// 未设置时，名称和 TypeKey 就是 BusinessObjectId。
    /// </summary>
    [Serializable]
    public class BusinessObject : DataEntity
    {
        private string _businessObjectId;
        private string _name;
        private string _typeKey;

        [SimpleProperty]
        public string BusinessObjectId
        {
            get { return _businessObjectId; }
            set { _businessObjectId = value; OnPropertyChanged("BusinessObjectId"); }
        }

        [SimpleProperty]
        public string Name
        {
            // A null name falls back to the id, so an object with id Employee and no name reads
            // Employee; setting null brings the fallback back.
            get { return _name ?? _businessObjectId; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        /// <summary>
        /// Declared with new, so a call through a base-class reference does not reach this getter
        /// or its fallback to the id.
        /// </summary>
        [SimpleProperty]
        public new string TypeKey
        {
            get { return _typeKey ?? _businessObjectId; }
            set { _typeKey = value; OnPropertyChanged("TypeKey"); }
        }
    }
}

namespace Peltelor.Common.Services
{
    using Peltelor.Common.DataEntities;

    public interface IBusinessObjectService
    {
        BusinessObject Create();
    }

    public class BusinessObjectService : IBusinessObjectService
    {
        public BusinessObject Create()
        {
            // Returns a blank entity; nothing is saved and the id is left null.
            return new BusinessObject();
        }
    }
}
