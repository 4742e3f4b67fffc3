using System;
using System.IO;
using Peltelor.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peltelor.Tests
{
    /// <summary>
    /// The program's own service provider over a new stand-in database for each test class.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "peltelor-tests.db"));
            Factory.CurrentServiceProvider = new AssemblyLoader();
        }
    }
}
