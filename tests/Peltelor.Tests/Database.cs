using System;
using System.IO;
using Peltelor.Common;
using Peltelor.Common.Core.Security;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peltelor.Tests
{
    /// <summary>
    /// The program's own service provider over a new stand-in database for each test class; the
    /// signed-in employee is the test's own choice. Errors the windows show are thrown to the test.
    /// </summary>
    public abstract class DatabaseTest : IServiceProvider, ILoginService, IShowExceptionService
    {
        private readonly AssemblyLoader _loader = new AssemblyLoader();
        private string _userId;

        protected DatabaseTest()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "peltelor-tests.db"));
            _loader.Load("Peltelor.HR");
            Factory.CurrentServiceProvider = this;
        }

        protected static IDbSource Db
        {
            get { return Factory.GetService<Peltelor.Common.Core.IDataSourceEntry>().GetCurrentDbSource(); }
        }

        /// <summary>
        /// The ORM's own store of a TypeKey, with no business rules.
        /// </summary>
        protected static IDocumentService<T> Manager<T>(string typeKey) where T : IDataEntityBase
        {
            return OrmEntry.CreateManager<T>(Db, typeKey);
        }

        protected static void Store(string typeKey, params DataEntity[] entities)
        {
            Manager<DataEntity>(typeKey).Save(entities);
        }

        protected void SignIn(string employeeId)
        {
            _userId = employeeId;
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(ILoginService) || serviceType == typeof(IShowExceptionService) ? this : _loader.GetService(serviceType);
        }

        void IShowExceptionService.ShowException(Exception ex)
        {
            throw new InvalidOperationException(ex.Message, ex);
        }

        LoginState ILoginService.LoginState
        {
            get { return _userId == null ? LoginState.NotLogin : LoginState.LogIned; }
        }

        ICurrentUser ILoginService.CurrentUser
        {
            get { return new CurrentUser(_userId); }
        }
    }
}
