/*
 * Stores one settings object of type DT per key as an XML string inside a Config record, and
 * persists it through the Config service base class. Read builds the key from DT's full type name,
 * appending "/" and a user id when the service is user level. It then loads and deserializes the
 * record, or falls back to Reset when no record exists. Save serializes the entity together with
 * its assembly and type name under the same key, and swaps any Config in a verification
 * exception's "MainData" for the deserialized DT. The base class's generic create and delete
 * members are disabled, and RepairMetadata registers or renames this service's BusinessObject row
 * in the current data source.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Peltelor.Common.Services;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity.Query;
using System.Data;
using Peltelor.Common.Torridity;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using Peltelor.Common.Core;
using Peltelor.Common.Torridity.DataSource;
using System.Reflection;
using Peltelor.Common.Torridity.DataSource.OleDb;
using Peltelor.Common.Core.Security;

namespace Peltelor.Common.Business
{
    /// <summary>
    /// DT is built with Activator.CreateInstance in Reset and round-tripped through XmlSerializer,
    /// so it needs a public parameterless constructor and XML-serializable members.
    /// </summary>
    public abstract class OptionSettingService<DT> : BusinessServiceEx<Peltelor.Common.DataEntities.Config>, IOptionSettingService<DT>
        where DT : IDataEntity
    {
        /// <summary>
        /// 默认取值和保存值的范围是应用程序级，为false则默认以用户级
        /// </summary>
        public virtual bool IsApplication
        {
            // Because this returns true, Read and Save use the bare type-name key and ignore any
            // user passed in; an override returning false gives each user a separate record.
            get { return true; }
        }

        /// <summary>
        /// 获取当前用户的配置信息
        /// </summary>
        /// <returns>选项设置记录</returns>
        public virtual DT Read()
        {
            return Read(null);
        }

        /// <summary>
        /// 获取指定用户的配置信息
        /// </summary>
        /// <param name="pUser">用户对象</param>
        /// <returns>选项设置记录</returns>
        public virtual DT Read(Employee pUser)
        {
            Type type = typeof(DT);
            string keyName = type.FullName;
            DT setting = default(DT);

            // At application level the key is just the type name, such as "A.B.Opts". At user
            // level the user id is appended, so user 42 reads "A.B.Opts/42".
            if (!this.IsApplication)
            {
                if (pUser == null)
                {
                    // With no user given, the logged-in user's UserId is used, so CurrentUser must
                    // be set before a user-level Read.
                    ILoginService loginService = Factory.GetService<ILoginService>();

                    setting = InnerRead(keyName, this.IsApplication, loginService.CurrentUser.UserId);
                }
                else
                {
                    setting = InnerRead(keyName, this.IsApplication, pUser.EmployeeId);
                }
            }
            else
            {
                setting = InnerRead(keyName, this.IsApplication, null);
            }

            //配置信息中没有指定数据所以创建一个
            if (setting == null)
            {
                // The default instance is only returned, not saved, so each Read rebuilds defaults
                // until Save writes a record.
                setting = Reset();
            }

            return setting;
        }

        /// <summary>
        /// 选项设置不支持这个API
        /// </summary>
        /// <param name="pDataEntities"></param>
        public void Save(DT[] pDataEntities)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 选项设置不支持这个API
        /// </summary>
        /// <returns></returns>
        public override Config Create()
        {
            // Config records are only written through Save(DT), which computes the key and
            // serialized value; direct creation and deletion of Config rows is blocked.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 选项设置不支持这个API
        /// </summary>
        /// <param name="pOid"></param>
        public override void Delete(object pOid)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 选项设置不支持这个API
        /// </summary>
        /// <param name="pOids"></param>
        public override void Delete(object[] pOids)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 更新当前用户的配置信息
        /// 应用程序级的配置信息（登陆后）
        /// </summary>
        /// <param name="pDataEntity">选项设置记录</param>
        public void Save(DT pDataEntity)
        {
            this.Save(pDataEntity, null);
        }

        /// <summary>
        /// 更新当前用户的配置信息
        /// </summary>
        /// <param name="pDataEntity">选项设置记录</param>
        /// <param name="pUser">用户对象</param>
        public void Save(DT pDataEntity, Employee pUser)
        {
            ExceptionCollection exceptions = new ExceptionCollection();

            if (exceptions.Count > 0)
            {
                throw new BusinessVerifyException(pDataEntity, exceptions);
            }

            // Save always passes a user id, even at application level; InnerSave discards it when
            // IsApplication is true.
            if (pUser == null)
            {
                try
                {
                    ILoginService loginService = Factory.GetService<ILoginService>();

                    InnerSave(pDataEntity, this.IsApplication, loginService.CurrentUser.UserId);
                }
                catch (BusinessVerifyException ex)
                {
                    // base.Save can report verification errors carrying the Config it tried to
                    // write. That Config is replaced by the deserialized DT so callers see their
                    // own entity type. The old entry is removed first because Add on an existing
                    // key throws.
                    Config config = ex.Data["MainData"] as Config;

                    if (config != null)
                    {
                        DT entity = GetEntityByConfig(config);
                        ex.Data.Remove("MainData");
                        ex.Data.Add("MainData", entity);

                        throw ex;
                    }
                    // Exceptions without a Config in "MainData" are rethrown untouched.
                    throw;
                }
            }
            else
            {
                try
                {
                    this.InnerSave(pDataEntity, this.IsApplication, pUser.EmployeeId);
                }
                catch (BusinessVerifyException ex)
                {
                    Config config = ex.Data["MainData"] as Config;

                    if (config != null)
                    {
                        DT entity = GetEntityByConfig(config);
                        ex.Data.Remove("MainData");
                        ex.Data.Add("MainData", entity);

                        throw ex;
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// 还原到默认值
        /// </summary>
        public virtual DT Reset()
        {
            DT setting = Activator.CreateInstance<DT>();

            // OnResetAfter is the hook where a subclass fills real defaults into the freshly
            // created instance.
            this.OnResetAfter(setting);

            return setting;
        }

        /// <summary>
        /// 还原到默认值结束事件.
        /// </summary>
        /// <param name="pOptionSetting">选项设置记录</param>
        public virtual void OnResetAfter(DT pOptionSetting)
        {
        }

        /// <summary>
        /// The record's key is computed exactly as in InnerRead, so a value saved here is found
        /// again by Read with the same level and user.
        /// </summary>
        private void InnerSave(DT pDataEntity, bool pIsApplicationLevel, string pUserId)
        {
            string keyName = typeof(DT).FullName;
            Config configEntry = new Config();

            // The type string comes from the entity's runtime type rather than DT, so a derived
            // instance is stored and later deserialized as that derived type.
            configEntry.ObjectType = this.ObjectTypeToString(pDataEntity);
            configEntry.ObjectValue = this.Serialize(pDataEntity).ToString();

            if (pIsApplicationLevel)
            {
                //应用级别取值和保存不用取当前用户（ILoginService中也有配置）
                configEntry.ConfigId = this.GetConfigID(keyName, "");
            }
            else
            {
                ILoginService loginService = GetService<ILoginService>();
                configEntry.ConfigId = GetConfigID(keyName, pUserId);
            }

            base.Save(configEntry);
        }

        private DT InnerRead(string pKeyName, bool pIsApplicationLevel, string pUserId)
        {
            string configID = string.Empty;

            if (pIsApplicationLevel)
            {
                //应用级别取值和保存不用取当前用户（ILoginService中也有配置）
                configID = GetConfigID(pKeyName, "");
            }
            else
            {
                configID = GetConfigID(pKeyName, pUserId);
            }

            // Checking Contains first avoids reading a missing record. The default(DT) returned
            // then makes Read fall back to Reset.
            if (Contains(configID))
            {
                Config config = base.Read(configID);

                return GetEntityByConfig(config);
            }

            return default(DT);
        }

        #region IOptionSettingService 成员
        /// <summary>
        /// The non-generic interface lets callers handle settings without knowing DT. Save casts
        /// the object back to DT, so an object of another type throws InvalidCastException.
        /// </summary>
        object IOptionSettingService.Read()
        {
            return this.Read();
        }

        object IOptionSettingService.Read(Employee pUser)
        {
            return this.Read(pUser);
        }

        void IOptionSettingService.Save(object pDataEntity)
        {
            this.Save((DT)pDataEntity);
        }

        object IOptionSettingService.Reset()
        {
            return this.Reset();
        }
        #endregion

        /// <summary>
        /// Looks up BusinessObject rows by TypeKey: more than one match throws, no match inserts
        /// BusinessObject, and a single match is renamed only when its Name differs. The method
        /// always returns an empty string.
        /// </summary>
        public override string RepairMetadata()
        {
            //创建BusinessObject对象
            if (BusinessObject != null && !string.IsNullOrEmpty(BusinessObject.Name))
            {
                //先查询有没有内建类
                IQueryBuilder qb = this.CreateQueryBuilder();
                IQueryItem queryItem = new Expression("TypeKey", ConditionType.Equal, BusinessObject.TypeKey);
                DataTable dTable = qb.ExecuteSelect("BusinessObject",
                    new string[2] { "BusinessObjectId", "Name" }, null,
                    queryItem);

                if (dTable.Rows.Count > 1)
                {
                    throw new BusinessRuleException(string.Format(Properties.Resources.DataBase_RepairErrorText,
                        BusinessObject.TypeKey, ""));
                }

                //定位到系统默认的MD数据库
                IDataSourceEntry dSourceEntry = (IDataSourceEntry)Factory.GetService(typeof(IDataSourceEntry));
                IDbSource dbSource = dSourceEntry.GetCurrentDbSource();

                //设置不生成数据库级别的约束（外键）
                OleDbDriver oledbDriver = dbSource.DbDriver as OleDbDriver;
                if (oledbDriver != null)
                {
                    oledbDriver.BuildDatabaseRelation = false;
                }

                IDocumentService<BusinessObject> entityManager = OrmEntry.CreateManager<BusinessObject>(dbSource, "BusinessObject");

                if (dTable.Rows.Count == 0)
                {
                    entityManager.Save(BusinessObject);
                }
                else if (dTable.Rows.Count == 1)
                {
                    string name = dTable.Rows[0]["Name"].ToString();

                    if (name != BusinessObject.Name)
                    {
                        BusinessObject storedObject = entityManager.Read(dTable.Rows[0]["BusinessObjectId"].ToString());
                        storedObject.Name = BusinessObject.Name;
                        entityManager.Save(storedObject);
                    }  
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// A null Config yields default(DT). Otherwise the stored type string picks the class that
        /// XmlSerializer reconstructs.
        /// </summary>
        public DT GetEntityByConfig(Config pConfigEntity)
        {
            if (pConfigEntity != null)
            {
                Type type = this.StringToObjectType(pConfigEntity.ObjectType);

                return (DT)this.DeSerialize(pConfigEntity.ObjectValue, type);
            }

            return default(DT);
        }

        #region 辅助方法
        private string Serialize(object obj)
        {
            // The serializer is built for the object's runtime type, matching the type string that
            // ObjectTypeToString records.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            StringBuilder sBuilder = new StringBuilder();

            using (TextWriter writer = new StringWriter(sBuilder))
            {
                serializer.Serialize(writer, obj);
            }

            return sBuilder.ToString();
        }

        private object DeSerialize(string serialStr, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            XmlTextReader reader = new XmlTextReader(new StringReader(serialStr));
            // The reader rejects any DTD and has no resolver, so stored XML never makes the parser
            // fetch external resources.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.XmlResolver = null;

            return serializer.Deserialize(reader);
        }

        /// <summary>
        /// An empty or null user id yields the bare key, so ("A.B.Opts", "") gives "A.B.Opts" and
        /// ("A.B.Opts", "42") gives "A.B.Opts/42".
        /// </summary>
        private string GetConfigID(string pKey, string pUserId)
        {
            if (string.IsNullOrEmpty(pUserId))
            {
                return pKey;
            }

            return pKey + '/' + pUserId;
        }

        private string ObjectTypeToString(object pObj)
        {
            // Produces "<assembly full name>/<type name>", which StringToObjectType splits on '/'
            // to load the type again.
            return Assembly.GetAssembly(pObj.GetType()).FullName + '/' +
                pObj.GetType().ToString();
        }

        private Type StringToObjectType(string pStr)
        {
            // parts[0] and parts[1] rely on the single '/' written by ObjectTypeToString. The
            // assembly must be loadable by its full name, and GetType returns null for a type that
            // is not found.
            string[] parts = pStr.Split(new char[] { '/' });

            Assembly assembly = Assembly.Load(parts[0]);

            return assembly.GetType(parts[1]);
        }
        #endregion
    }
}
