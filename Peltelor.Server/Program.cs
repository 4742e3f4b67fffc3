using System;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Peltelor.Common;
using Peltelor.Common.Business;

namespace Peltelor.Server
{
    /// <summary>
    /// 服务器：按 App.config 启动 PeltelorServerApplication，直到进程被终止（Ctrl+C 或 kill）。
    /// </summary>
    static class Program
    {
        static void Main()
        {
            PeltelorServerApplication application = new PeltelorServerApplication();
            application.ServerAssembly = ConfigurationManager.AppSettings["ServerAssembly"];
            // The database is made ready with the services before Start opens the channel (Start loads them anew).
            AssemblyLoader loader = new AssemblyLoader();
            Factory.CurrentServiceProvider = loader;
            loader.Load(application.ServerAssembly);
            Peltelor.HR.HRDatabase.Prepare();
            application.Started += delegate
            {
                IChannelReceiver channel = (IChannelReceiver)ChannelServices.GetChannel("CompressChannel");
                string[] urls = ((ChannelDataStore)channel.ChannelData).ChannelUris;
                Console.WriteLine("Peltelor server listening on {0} (Ctrl+C to stop)", string.Join(", ", urls));
            };
            application.Start();

            // The channel's own threads serve the calls.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
