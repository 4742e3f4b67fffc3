/*
 * Defines the core service contracts for connections, data sources, session and application state,
 * transactions, add-ins and login. It also defines a second Factory that forwards every call to
 * Peltelor.Common.Factory.
 */
using System;
using System.ComponentModel;
using System.Data;
using Peltelor.Common.Torridity.DataSource;

namespace Peltelor.Common.Core
{
    /// <summary>
    /// 与 Peltelor.Common.Factory 是同一个服务注册表。
    /// </summary>
    public static class Factory
    {
        public static T GetService<T>()
        {
            // Because of the forwarding there is only one registry: setting
            // Peltelor.Common.Factory.CurrentServiceProvider changes what both classes return.
            return Peltelor.Common.Factory.GetService<T>();
        }

        public static object GetService(Type serviceType)
        {
            return Peltelor.Common.Factory.GetService(serviceType);
        }
    }

    /// <summary>
    /// 每次请求都是新的实例；释放时关闭它打开的连接。
    /// </summary>
    public interface IConnectionService : IDisposable
    {
        IDbCommand CreateDbCommand();
    }

    public interface IDataSourceEntry
    {
        IDbSource GetCurrentDbSource();
    }

    public interface ISessionStateService
    {
        object this[string key] { get; set; }
    }

    public interface IApplicationStateService
    {
        object this[string key] { get; set; }
    }

    /// <summary>
    /// 可嵌套的事务范围：只有完成的最外层范围才提交。每次请求都是新的实例。
    /// </summary>
    public interface ITransactionService : IDisposable
    {
        void Complete();
    }

    public interface IAddinService
    {
        IComponent[] GetList(string typeKey);
    }
}

namespace Peltelor.Common.Core.Security
{
    public enum LoginState
    {
        NotLogin,
        LogIned
    }

    public interface ICurrentUser
    {
        string UserId { get; }
    }

    public interface ILoginService
    {
        LoginState LoginState { get; }
        ICurrentUser CurrentUser { get; }
    }
}
