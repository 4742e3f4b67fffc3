/*
 * Holds the shared service locator, the exception types for business and design errors, and the
 * service contracts for documents, ownership, reports, descriptions and logging. Factory resolves
 * every service from one IServiceProvider that is set at startup. BusinessVerifyException carries
 * its list of collected errors through serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using Peltelor.Common.Torridity.Query;

namespace Peltelor.Common
{
    /// <summary>
    /// 全局服务定位器：所有服务都由 CurrentServiceProvider 提供。
    /// </summary>
    public static class Factory
    {
        private static IServiceProvider _currentServiceProvider;

        /// <summary>
        /// Must be set before any GetService call; until then GetService throws and
        /// GetServiceWithoutException returns null.
        /// </summary>
        public static IServiceProvider CurrentServiceProvider
        {
            get { return _currentServiceProvider; }
            set { _currentServiceProvider = value; }
        }

        public static T GetService<T>()
        {
            // The result is cast to T, so a provider that returns an object of another type raises
            // InvalidCastException here.
            return (T)GetService(typeof(T));
        }

        public static object GetService(Type serviceType)
        {
            object service = GetServiceWithoutException(serviceType);
            // A missing service becomes an InvalidOperationException that names the requested
            // type's full name.
            if (service == null)
            {
                throw new InvalidOperationException("Service not found: " + serviceType.FullName);
            }
            return service;
        }

        public static object GetServiceWithoutException(Type serviceType)
        {
            // Reads the field once, so the null check and the call use the same provider even if
            // the field is replaced in between.
            IServiceProvider provider = _currentServiceProvider;
            return provider == null ? null : provider.GetService(serviceType);
        }
    }

    [Serializable]
    public class BusinessRuleException : Exception
    {
        public BusinessRuleException(string message) : base(message) { }
        protected BusinessRuleException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class DesignException : Exception
    {
        public DesignException(string message) : base(message) { }
        public DesignException(string message, Exception inner) : base(message, inner) { }
        protected DesignException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// 一次保存或删除中收集的错误。
    /// </summary>
    [Serializable]
    public class ExceptionCollection : List<Exception>
    {
    }

    [Serializable]
    public class BusinessVerifyException : Exception
    {
        private readonly ExceptionCollection _exceptions;

        /// <summary>
        /// The message is each collected message on its own line, and a null or empty collection
        /// gives an empty message; the entity is stored in Data under MainData.
        /// </summary>
        public BusinessVerifyException(object dataEntity, ExceptionCollection exceptions)
            : base(JoinMessages(exceptions))
        {
            _exceptions = exceptions;
            Data["MainData"] = dataEntity;
        }

        protected BusinessVerifyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the list back under the same Exceptions key that GetObjectData writes; the two
            // keys must stay in step.
            _exceptions = (ExceptionCollection)info.GetValue("Exceptions", typeof(ExceptionCollection));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Exceptions", _exceptions);
        }

        public ExceptionCollection Exceptions
        {
            get { return _exceptions; }
        }

        private static string JoinMessages(ExceptionCollection exceptions)
        {
            List<string> messages = new List<string>();
            if (exceptions != null)
            {
                foreach (Exception ex in exceptions)
                {
                    messages.Add(ex.Message);
                }
            }
            // Environment.NewLine separates the messages, so two errors give two lines.
            return string.Join(Environment.NewLine, messages.ToArray());
        }
    }

    public class VerifyHelper
    {
        /// <summary>
        /// This is the caller's own collection, not a copy, so errors added through Exceptions show
        /// up in the caller's list.
        /// </summary>
        private readonly ExceptionCollection _exceptions;

        public VerifyHelper(ExceptionCollection exceptions)
        {
            _exceptions = exceptions;
        }

        public ExceptionCollection Exceptions
        {
            get { return _exceptions; }
        }
    }

    public interface IDocumentIdentification
    {
        object Oid { get; }
    }

    public interface IDocumentService
    {
        object Create();
        object Read(object pOid);
        object Read(object pOid, bool pReadonly);
        object Read(object id, bool readOnly, string extendCode);
        object[] Read(object[] pOids, bool pIgnoreException);
        object[] Read(object[] pOids, string extendCode, bool pIgnoreException);
        void Save(object pDataEntity);
        void Save(object dataEntity, string extendCode);
        void Save(object[] pDataEntities);
        void Save(object[] pDataEntities, string extendCode);
        void Delete(object pOid);
        void Delete(object[] pOids);
        bool Contains(object pOid);
        string RepairMetadata();
    }

    public interface IDocumentService<T>
    {
        T Create();
        T Read(object oid);
        T[] Read(object[] oids, bool ignoreException);
        void Save(T dataEntity);
        void Save(T[] dataEntities);
        void Delete(object oid);
        void Delete(object[] oids);
        bool Contains(object oid);
        void UnLock(object oid);
        string RepairMetadata();
    }

    /// <summary>
    /// 记录级权限。
    /// </summary>
    public interface IOwnerService
    {
        bool ActionEnabled(object[] ids, string action, string extendCode);
        string ReplaceWhereSql(string sql, string action);
        string ReplaceWhereSql(string sql, string action, string extendCode);
        object[] FilterIds(object[] ids, string action, string extendCode);
    }

    public interface IReportSvrService
    {
        object GetReport(string reportId, string exportType, Parameter[] parameters);
    }

    public interface IDocumentDescriptionService
    {
        string GetDocumentDescription(string childTypeKey, object oid);
        DataTable GetList(string childTypeKey, string[] columns, object[] oids);
    }

    public enum LogType
    {
        Debug,
        Info,
        Warn,
        Error
    }

    public interface ILogService
    {
        void Write(string message, LogType type, Type source);
    }

    public enum LogOperation
    {
        Insert,
        Update,
        Delete
    }

    public interface IDataLogService
    {
        void Write(string message, Type source, LogOperation operation, string typeKey, string parentId, string action, string remark);
    }
}
