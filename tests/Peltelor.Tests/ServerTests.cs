/*
 * Runs the server application inside the test process and calls it over .NET Remoting, both
 * through its TCP channel and by feeding its compression sink directly. The constructor starts the
 * server and publishes a Config service on the channel named CompressChannel. It then reads the
 * address that channel actually bound and registers a binary client channel with no compression;
 * Dispose undoes all of this so the next test can start again. The sink's rule: a gzip-marked
 * request is inflated, and a reply is gzipped only when the client accepts gzip and the reply
 * reaches the threshold.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading.Tasks;
using Peltelor.Common;
using Peltelor.Common.Business;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.HR;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// The server application on a free loopback port (BindToPort 0 in App.config), called by a plain
    /// binary remoting client that has no compression sink.
    /// </summary>
    public class ServerTests : DatabaseTest, IDisposable
    {
        private readonly BusinessServiceEx<Config> _service;
        private readonly TcpClientChannel _client;
        private readonly string _url;

        public ServerTests()
        {
            PeltelorServerApplication server = new PeltelorServerApplication();
            server.ServerAssembly = ConfigurationManager.AppSettings["ServerAssembly"];
            // ServerAssembly is read from the test's App.config before Start.
            server.Start();

            _service = new BusinessServiceEx<Config>();
            _service.RepairMetadata();
            // The test's own service instance is published under this URI, so a remote save can be
            // checked locally through _service.
            RemotingServices.Marshal(_service, "ServerTests/Config");

            IChannelReceiver channel = (IChannelReceiver)ChannelServices.GetChannel("CompressChannel");
            // ChannelUris holds the address with the port actually bound, and the first test
            // checks that it is not 0.
            _url = ((ChannelDataStore)channel.ChannelData).ChannelUris[0] + "/ServerTests/Config";

            IDictionary props = new Hashtable();
            props["name"] = "ServerTests client";
            // Priority 100 makes this client channel preferred over other registered client
            // channels when a tcp URL is resolved.
            props["priority"] = 100;
            _client = new TcpClientChannel(props, new BinaryClientFormatterSinkProvider());
            ChannelServices.RegisterChannel(_client, false);
        }

        public void Dispose()
        {
            // Reverses the constructor. It removes the published object, the client channel and
            // then the server's channel, freeing the port and the channel names.
            RemotingServices.Disconnect(_service);
            ChannelServices.UnregisterChannel(_client);
            ChannelServices.UnregisterChannel(ChannelServices.GetChannel("CompressChannel"));
        }

        [Fact]
        public void PlainClientSavesConfigsAndReadsThemBackInOneLargeReply()
        {
            Assert.StartsWith("tcp://127.0.0.1:", _url);
            Assert.NotEqual("tcp://127.0.0.1:0/ServerTests/Config", _url);
            IDocumentService<Config> remote = (IDocumentService<Config>)Activator.GetObject(typeof(IDocumentService<Config>), _url);
            // Activator.GetObject returns a proxy, so every call below crosses the channel.
            Assert.True(RemotingServices.IsTransparentProxy(remote));

            // Thirty courses' worth of text in one reply, far above the threshold (1024 bytes).
            object[] ids = new object[30];
            string[] values = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                StringBuilder value = new StringBuilder();
                // Each value counts up from i, comma after comma, until it holds at least 3000
                // characters. Value 0 begins "0,1,2," and value 1 begins "1,2,3,", so all thirty
                // differ.
                for (int n = i; value.Length < 3000; n++)
                {
                    value.Append(n).Append(',');
                }
                Config config = remote.Create();
                config.ObjectType = "Option";
                config.ObjectValue = values[i] = value.ToString();
                remote.Save(config);
                ids[i] = config.ConfigId;
            }

            // Read returns the entities in the order of the ids, and the loop below relies on that
            // order.
            Config[] read = remote.Read(ids, false);
            Assert.Equal(ids.Length, read.Length);
            for (int i = 0; i < ids.Length; i++)
            {
                Assert.Equal(values[i], read[i].ObjectValue);
            }
            Assert.True(_service.Contains(ids[0]));
        }

        [Fact]
        public async Task ClientsSaveCoursesAtOnceThroughTheServiceAsTheServersConfigPublishesIt()
        {
            HRDatabase.Prepare();
            SignIn("admin");
            Factory.CurrentServiceProvider = this;
            // As Peltelor.Server's App.config: <wellknown mode="Singleton" type="...TrainingClassService" objectUri="TrainingClassService" />
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(TrainingClassService), "TrainingClassService", WellKnownObjectMode.Singleton);
            string url = _url.Replace("ServerTests/Config", "TrainingClassService");

            // Each save holds the database's write lock while its add-ins ask for services; another
            // client's request begins a transaction meanwhile.
            Task<TrainingClass>[] clients = Enumerable.Range(0, 4).Select(i => Task.Run(() =>
            {
                ITrainingClassService courses = (ITrainingClassService)Activator.GetObject(typeof(ITrainingClassService), url);
                TrainingClass course = courses.Create();
                course.Name = "Course " + i;
                courses.Save(course);
                return courses.Read(course.TrainingClassId);
            })).ToArray();

            Task all = Task.WhenAll(clients);
            // The race must finish within 20 seconds; if the saves block each other, the delay
            // wins and the assertion fails.
            Assert.Same(all, await Task.WhenAny(all, Task.Delay(TimeSpan.FromSeconds(20))));
            Assert.Equal(new[] { "Course 0", "Course 1", "Course 2", "Course 3" }, clients.Select(c => c.Result.Name));
            // Each save is given its own Code, so the four codes must all differ.
            Assert.Equal(4, clients.Select(c => c.Result.Code).Distinct().Count());
        }

        [Fact]
        public void SinkDecompressesMarkedRequestsAndCompressesLargeRepliesOnlyForClientsThatTakeThem()
        {
            // EchoSink returns the request as the reply, so the sink's output is the inflated
            // request, compressed again or not. 1024 bytes is the threshold.
            CompressionServerChannelSink sink = new CompressionServerChannelSink(new EchoSink(), 1024);
            byte[] large = Encoding.UTF8.GetBytes(new string('a', 5000));

            TransportHeaders headers = new TransportHeaders();
            headers[CompressionServerChannelSink.CompressHeader] = "gzip";
            headers[CompressionServerChannelSink.AcceptCompressHeader] = "gzip";
            ITransportHeaders replyHeaders;
            // The request body is gzipped and marked, and the client accepts gzip, so the
            // 5000-byte reply comes back gzipped with the header set.
            Stream reply = Process(sink, headers, new MemoryStream(Gzip(large)), out replyHeaders);
            Assert.Equal("gzip", replyHeaders[CompressionServerChannelSink.CompressHeader]);
            Assert.Equal(large, ReadAll(new GZipStream(reply, CompressionMode.Decompress)));

            // A plain client, and a small reply, pass through unchanged.
            reply = Process(sink, new TransportHeaders(), new MemoryStream(large), out replyHeaders);
            Assert.Null(replyHeaders[CompressionServerChannelSink.CompressHeader]);
            Assert.Equal(large, ReadAll(reply));

            headers = new TransportHeaders();
            headers[CompressionServerChannelSink.AcceptCompressHeader] = "gzip";
            // A three-byte reply is under the 1024-byte threshold, so it stays plain even though
            // the client accepts gzip.
            reply = Process(sink, headers, new MemoryStream(new byte[] { 1, 2, 3 }), out replyHeaders);
            Assert.Null(replyHeaders[CompressionServerChannelSink.CompressHeader]);
            Assert.Equal(new byte[] { 1, 2, 3 }, ReadAll(reply));
        }

        private static Stream Process(IServerChannelSink sink, ITransportHeaders headers, Stream request, out ITransportHeaders replyHeaders)
        {
            IMessage replyMessage;
            Stream reply;
            // EchoSink never reads the request message, so null is passed for it.
            sink.ProcessMessage(new ServerChannelSinkStack(), null, headers, request, out replyMessage, out replyHeaders, out reply);
            return reply;
        }

        private static byte[] Gzip(byte[] data)
        {
            MemoryStream compressed = new MemoryStream();
            // Disposing the GZipStream writes the final block, so ToArray must run after the using
            // block. MemoryStream.ToArray still works once the stream is closed.
            using (GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress))
            {
                gzip.Write(data, 0, data.Length);
            }
            return compressed.ToArray();
        }

        private static byte[] ReadAll(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        /// <summary>Stands in for the formatter: the reply is the request.</summary>
        private class EchoSink : IServerChannelSink
        {
            public IServerChannelSink NextChannelSink { get { return null; } }
            public IDictionary Properties { get { return null; } }

            public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders,
                Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                responseMsg = null;
                // A fresh header set is returned so the sink above can add its compress header to
                // it.
                responseHeaders = new TransportHeaders();
                responseStream = requestStream;
                return ServerProcessing.Complete;
            }

            public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
            {
            }

            public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
            {
                return null;
            }
        }
    }
}
