using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;
using Peltelor.Common.Core.Security;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.DataSource.OleDb;
using Peltelor.Common.Torridity.DataSource.SQLServer;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.Core
{
    /// <summary>
    /// Enters a database scope on the current driver when it is constructed, and leaves that scope
    /// once, on Dispose, passing whether Complete was called; a service disposed without Complete
    /// leaves the scope with false.
    /// </summary>
    public class TransactionService : ITransactionService
    {
        private readonly DbScope _scope;
        private bool _completed;
        /// <summary>
        /// Makes sure the scope is left at most once, even when Dispose is called again.
        /// </summary>
        private bool _disposed;

        public TransactionService()
        {
            // The driver is looked up at construction, so the scope belongs to whatever source
            // DataSourceEntry returns at that moment.
            _scope = DbScope.Enter(Factory.GetService<IDataSourceEntry>().GetCurrentDbSource().DbDriver);
        }

        /// <summary>
        /// Only records the outcome; the scope sees it at Dispose, so a call after Dispose has no
        /// effect.
        /// </summary>
        public void Complete()
        {
            _completed = true;
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _scope.Leave(_completed);
            }
        }
    }

    /// <summary>
    /// 每个命令都在自己打开的连接上；释放服务时释放这些命令并关闭其连接。
    /// </summary>
    public class ConnectionService : IConnectionService
    {
        /// <summary>
        /// Every command handed out, kept so that Dispose can close the connection each one was
        /// created on.
        /// </summary>
        private readonly List<DbCommand> _commands = new List<DbCommand>();

        public IDbCommand CreateDbCommand()
        {
            // Each call asks the driver for a connection and creates the command on it; the
            // command is recorded before it is returned, so Dispose can release both.
            DbCommand command = Factory.GetService<IDataSourceEntry>().GetCurrentDbSource().DbDriver.OpenConnection().CreateCommand();
            _commands.Add(command);
            return command;
        }

        public void Dispose()
        {
            foreach (DbCommand command in _commands)
            {
                // Read before the command is disposed, so that the connection is still at hand to
                // close afterwards.
                DbConnection connection = command.Connection;
                command.Dispose();
                connection.Close();
            }
            // After clearing, a second Dispose does nothing, and commands created later are
            // tracked anew.
            _commands.Clear();
        }
    }

    /// <summary>
    /// 当前数据库：App.config 中名为 CurrentDbSource 的连接字符串及其提供程序。
    /// </summary>
    public class DataSourceEntry : IDataSourceEntry
    {
        /// <summary>
        /// Built on first use and kept for the life of this object, so later configuration changes
        /// are not picked up.
        /// </summary>
        private IDbSource _dbSource;

        public IDbSource GetCurrentDbSource()
        {
            if (_dbSource == null)
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[Peltelor.Common.Services.Constant.LOCAL_DB_CONFIG_SECTION_KEY];
                if (settings == null)
                {
                    // Nothing is cached on failure, so every call throws until the setting exists.
                    throw new ConfigurationErrorsException("Missing connection string " + Peltelor.Common.Services.Constant.LOCAL_DB_CONFIG_SECTION_KEY);
                }
                DbDriver driver;
                // The provider name chooses the driver: "System.Data.OleDb" contains "OleDb" (case
                // is ignored) and gets OleDbDriver, while "System.Data.SqlClient" or any other
                // name gets SqlServerDriver.
                if (settings.ProviderName.IndexOf("OleDb", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    driver = new OleDbDriver(settings.ProviderName, settings.ConnectionString);
                }
                else
                {
                    driver = new SqlServerDriver(settings.ProviderName, settings.ConnectionString);
                }
                _dbSource = new DbSource(driver);
            }
            return _dbSource;
        }
    }

    public class ApplicationStateService : IApplicationStateService
    {
        /// <summary>
        /// One table shared by all users and threads; each single read or write is locked, and
        /// reading a missing key gives null.
        /// </summary>
        private readonly Hashtable _values = Hashtable.Synchronized(new Hashtable());

        public object this[string key]
        {
            get { return _values[key]; }
            set { _values[key] = value; }
        }
    }

    /// <summary>
    /// 会话状态：每个登录用户一份。
    /// </summary>
    public class SessionStateService : ISessionStateService
    {
        /// <summary>
        /// Maps a user id to that user's own synchronized table of values.
        /// </summary>
        private readonly Hashtable _sessions = Hashtable.Synchronized(new Hashtable());

        private Hashtable Values
        {
            get
            {
                // The current user is read on every access; a null id becomes the empty string
                // because a Hashtable key cannot be null, so all such requests share one table.
                string userId = Factory.GetService<ILoginService>().CurrentUser.UserId ?? string.Empty;
                Hashtable values = (Hashtable)_sessions[userId];
                // Created on a user's first access and never removed.
                if (values == null)
                {
                    values = Hashtable.Synchronized(new Hashtable());
                    _sessions[userId] = values;
                }
                return values;
            }
        }

        public object this[string key]
        {
            get { return Values[key]; }
            set { Values[key] = value; }
        }
    }

    /// <summary>
    /// 按 TypeKey 读取附加组件设置文件（AppSettings 的 AddinSettings，默认 Addins.xml）：
    /// &lt;Addin TypeKey="..." Type="泛型附加组件类型"/&gt;，附加组件对实体类型 DT 和
    /// 其属主约束所要求的服务类型 OW 封闭。
    /// </summary>
    public class AddinService : IAddinService
    {
        /// <summary>
        /// Loaded on the first GetList and then reused; if the load throws, this stays null and the
        /// next call tries again.
        /// </summary>
        private XmlDocument _settings;

        public IComponent[] GetList(string typeKey)
        {
            if (_settings == null)
            {
                string file = ConfigurationManager.AppSettings["AddinSettings"] ?? "Addins.xml";
                XmlDocument settings = new XmlDocument();
                settings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
                _settings = settings;
            }
            List<IComponent> result = new List<IComponent>();
            // Every Addin element whose TypeKey matches gives one component; with no match the
            // result is an empty array.
            foreach (XmlElement addin in _settings.SelectNodes("/Addins/Addin[@TypeKey='" + typeKey + "']"))
            {
                // The Type attribute must name an open generic type with two parameters; the true
                // argument makes an unknown name throw instead of returning null.
                Type definition = Type.GetType(addin.GetAttribute("Type"), true);
                Type dt = Factory.GetService<IDataEntityTypeService>().DataEntityTypes[typeKey].ClrType;
                Type ow = null;
                // A class constraint on the add-in's second type parameter, such as
                // Service<TEntity>, is taken back to its generic definition and closed over dt to
                // give ow; if there are several class constraints, the last one wins.
                foreach (Type constraint in definition.GetGenericArguments()[1].GetGenericParameterConstraints())
                {
                    if (constraint.IsClass) ow = constraint.GetGenericTypeDefinition().MakeGenericType(dt);
                }
                // The closed type, such as Addin<Order, Service<Order>>, is built through its
                // parameterless constructor and must implement IComponent.
                result.Add((IComponent)Activator.CreateInstance(definition.MakeGenericType(dt, ow)));
            }
            return result.ToArray();
        }
    }
}

namespace Peltelor.Common.Core.Security
{
    /// <summary>
    /// Holds a single user id, which is fixed at construction and is null when no CurrentUserId is
    /// configured.
    /// </summary>
    [Serializable]
    public class CurrentUser : ICurrentUser
    {
        private readonly string _userId;

        public CurrentUser(string userId)
        {
            _userId = userId;
        }

        public string UserId
        {
            get { return _userId; }
        }
    }

    /// <summary>
    /// 登录的替身：当前用户是 App.config 的 CurrentUserId 所指的职员。
    /// </summary>
    public class LoginService : ILoginService
    {
        public LoginState LoginState
        {
            // Counts as logged in exactly when the CurrentUserId setting is present and not empty;
            // the setting is read on every call.
            get { return string.IsNullOrEmpty(ConfigurationManager.AppSettings["CurrentUserId"]) ? LoginState.NotLogin : LoginState.LogIned; }
        }

        public ICurrentUser CurrentUser
        {
            // Returns a new object on every read, carrying the raw setting, which is null when the
            // setting is absent.
            get { return new CurrentUser(ConfigurationManager.AppSettings["CurrentUserId"]); }
        }
    }
}

namespace Peltelor.Common
{
    public class LogService : ILogService
    {
        public void Write(string message, LogType type, Type source)
        {
            // Writes a single trace line: the type, the short name of the source class, then the
            // message; source must not be null.
            System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}: {2}", type, source.Name, message));
        }
    }

    /// <summary>
    /// 数据修改日志，逐行追加到 DataLog.txt。在事务中写的行等最外层范围提交后才追加，回滚则丢弃。
    /// </summary>
    public class DataLogService : IDataLogService
    {
        public void Write(string message, Type source, LogOperation operation, string typeKey, string parentId, string action, string remark)
        {
            // The fields are tab-separated in a fixed order, starting with the local time in
            // sortable "s" format; Join turns null fields into empty strings.
            string line = string.Join("\t", new string[] { DateTime.Now.ToString("s"), operation.ToString(), typeKey, parentId, action, remark, message, source.Name });
            // Inside a scope the line waits for the Committed event; outside any scope it is
            // appended at once.
            if (DbScope.Current != null)
            {
                // 提交之后写不成日志也不让保存报错，如同 DataLogAddin 吞掉写日志的异常。
                DbScope.Current.Committed += delegate { try { Append(line); } catch { } };
            }
            else
            {
                Append(line);
            }
        }

        private static void Append(string line)
        {
            // Locking on the type serializes appends from all instances and threads in the
            // process, so that lines don't interleave.
            lock (typeof(DataLogService))
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataLog.txt"), line + Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// 服务提供者：框架和所加载程序集中的 Peltelor 接口，由实现它的具体类（非实体）提供
    /// （该类自己声明的接口）。接口本身可释放的服务每次请求都新建，其余的只保留一个实例。
    /// 这些程序集中名为 ...Service 的具体类（如 TreeNavigationWindowService）按类本身提供。
    /// </summary>
    public class AssemblyLoader : IServiceProvider
    {
        /// <summary>
        /// Maps each service interface to the class that provides it; a later assembly that
        /// registers the same interface replaces the earlier class.
        /// </summary>
        private readonly Dictionary<Type, Type> _types = new Dictionary<Type, Type>();
        /// <summary>
        /// The single shared instance of each class whose service is not disposable.
        /// </summary>
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        /// <summary>
        /// A concrete ...Service class that was never mapped is served only if its assembly is in
        /// this list.
        /// </summary>
        private readonly List<System.Reflection.Assembly> _assemblies = new List<System.Reflection.Assembly>();

        public AssemblyLoader()
        {
            // The framework assembly is always registered first, so classes from assemblies loaded
            // later can replace its mappings.
            Register(typeof(AssemblyLoader).Assembly);
        }

        public void Load(string assemblyName)
        {
            Register(System.Reflection.Assembly.Load(assemblyName));
        }

        private void Register(System.Reflection.Assembly assembly)
        {
            lock (_types) _assemblies.Add(assembly);
            foreach (Type type in assembly.GetTypes())
            {
                // Skips anything that can't be created without arguments, generic definitions and
                // data entities.
                if (!type.IsClass || type.IsAbstract || type.IsGenericTypeDefinition || type.GetConstructor(Type.EmptyTypes) == null
                    || typeof(Peltelor.Common.Torridity.IDataEntityBase).IsAssignableFrom(type))
                {
                    continue;
                }
                // Interfaces the base class already implements are left out, so a subclass doesn't
                // take over the interfaces of its base class.
                List<Type> inherited = new List<Type>(type.BaseType == null ? Type.EmptyTypes : type.BaseType.GetInterfaces());
                foreach (Type service in type.GetInterfaces())
                {
                    if (service.Namespace.StartsWith("Peltelor") && !inherited.Contains(service))
                    {
                        lock (_types) _types[service] = type;
                    }
                }
            }
        }

        public object GetService(Type serviceType)
        {
            Type type;
            object instance;
            // The interface asked for decides how instances are made: one that extends IDisposable
            // gets a new object on every call, and the caller owns and disposes it.
            bool perRequest = typeof(IDisposable).IsAssignableFrom(serviceType);
            lock (_types)
            {
                if (!_types.TryGetValue(serviceType, out type))
                {
                    // A class that isn't mapped is served by itself only if it is concrete, named
                    // ...Service, comes from a registered assembly and has a parameterless
                    // constructor; otherwise the result is null.
                    if (!serviceType.IsClass || serviceType.IsAbstract || !serviceType.Name.EndsWith("Service")
                        || !_assemblies.Contains(serviceType.Assembly) || serviceType.GetConstructor(Type.EmptyTypes) == null)
                    {
                        return null;
                    }
                    type = serviceType;
                }
                if (!perRequest && _instances.TryGetValue(type, out instance))
                {
                    return instance;
                }
            }
            // 在锁外创建：构造函数可能等待数据库（如开始事务），而持有数据库锁的线程可能正在请求服务。
            instance = Activator.CreateInstance(type);
            if (perRequest)
            {
                return instance;
            }
            lock (_types)
            {
                object stored;
                // Another thread may have created the same class while this one was outside the
                // lock; its instance is kept and this one is dropped, so all callers share one
                // instance.
                if (_instances.TryGetValue(type, out stored))
                {
                    return stored;
                }
                _instances[type] = instance;
                return instance;
            }
        }
    }
}
