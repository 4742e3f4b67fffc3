/*
 * Starts a server process by raising the starting event, exposing exactly one remoting channel
 * built from appSettings, loading the server assembly, then raising the started event. The channel
 * is TCP or HTTP, and incoming messages pass through a compression sink and then a binary
 * formatter. Loading the server assembly installs an AssemblyLoader as the global service
 * provider.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Ipc;

namespace Peltelor.Common.Business
{
    public class PeltelorServerApplication : PeltelorApplication
    {
        public override void Start()
        {
            OnStarting(EventArgs.Empty);
            // The channel is registered before LoadAssembly replaces
            // Factory.CurrentServiceProvider.
            InitServer();
            LoadAssembly(_ServerAssembly);
            OnStarted(EventArgs.Empty);
        }

        private string _ServerAssembly;
        public string ServerAssembly
        {
            get { return _ServerAssembly; }
            set { _ServerAssembly = value; }
        }

        #region ChannelServices
        private void InitServer()
        {
            string configPath = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            // Remoting settings from the exe config are applied first, and then every registered
            // channel is removed, so only the channel built below stays active.
            RemotingConfiguration.Configure(configPath, false);

            IChannel[] channels = ChannelServices.RegisteredChannels;

            foreach (IChannel channel in channels)
            {
                ChannelServices.UnregisterChannel(channel);
            }

            string port = ConfigurationManager.AppSettings.Get("BindToPort");
            string ip = ConfigurationManager.AppSettings.Get("BindToIP");
            string channelRef = ConfigurationManager.AppSettings.Get("ChannelRef");

            if (string.IsNullOrEmpty(channelRef))
            {
                channelRef = "tcp";
            }

            IDictionary props = new Hashtable();
            props["machineName"] = string.IsNullOrEmpty(ip) ? "127.0.0.1" : ip;
            props["bindTo"] = props["machineName"];
            props["port"] = string.IsNullOrEmpty(port) ? "8044" : port;
            props["name"] = "CompressChannel";

            string threshold = ConfigurationManager.AppSettings.Get("CompressionThreshold");

            if (string.IsNullOrEmpty(threshold))
            {
                // The threshold is handed to the compression provider as a string, defaulting to
                // "1024".
                threshold = "1024";
            }

            IDictionary providerProps = new Hashtable();
            providerProps["compressionThreshold"] = threshold;

            CompressionServerChannelSinkProvider serverProvider = new CompressionServerChannelSinkProvider(providerProps, null);
            // Incoming data goes through the compression sink first and then the binary formatter,
            // which is limited to TypeFilterLevel.Low.
            serverProvider.Next = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low };

            IChannel serverChannel;

            // The comparison ignores case, and any value other than "http" (for example "ipc")
            // falls back to TCP.
            switch (channelRef.ToLower())
            {
                case "tcp":
                    serverChannel = new TcpChannel(props,
                        new BinaryClientFormatterSinkProvider(),
                        serverProvider);
                    break;
                case "http":
                    serverChannel = new HttpChannel(props,
                        new BinaryClientFormatterSinkProvider(),
                        serverProvider);
                    break;
                default:
                    serverChannel = new TcpChannel(props,
                        new BinaryClientFormatterSinkProvider(),
                        serverProvider);
                    break;
            }

            ChannelServices.RegisterChannel(serverChannel, false);
        }
        #endregion

        protected virtual void LoadAssembly(string pServerAssembly)
        {
            AssemblyLoader loader = new AssemblyLoader();

            // The provider is set before Load, so services resolved while the assembly loads
            // already go through this loader.
            Factory.CurrentServiceProvider = loader;
            loader.Load(pServerAssembly);
        }
    }
}
