// The server's remoting side: the application base and the compression sink.
//
// Transport headers of the compression sink (a client without a compression sink sends neither,
// and gets plain replies):
//   request  "X-Peltelor-Compress: gzip"         the request body is gzip-compressed
//   request  "X-Peltelor-Accept-Compress: gzip"  the client takes a gzip-compressed reply
//   reply    "X-Peltelor-Compress: gzip"         the reply body is gzip-compressed (sent only to a
//                                                client that said it takes it, and only above
//                                                compressionThreshold bytes)
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace Peltelor.Common
{
    /// <summary>
    /// 宿主应用程序：Start 启动，启动前后引发 Starting、Started。
    /// </summary>
    public abstract class PeltelorApplication
    {
        public event EventHandler Starting;
        public event EventHandler Started;

        public abstract void Start();

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed between the check and the
        /// call cannot leave a null to invoke.
        /// </summary>
        protected virtual void OnStarting(EventArgs e)
        {
            EventHandler handler = Starting;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnStarted(EventArgs e)
        {
            EventHandler handler = Started;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// 服务端压缩信道接收器的提供程序；compressionThreshold 为字节数（默认 1024）。
    /// </summary>
    public class CompressionServerChannelSinkProvider : IServerChannelSinkProvider
    {
        private IServerChannelSinkProvider _next;
        /// <summary>
        /// Used when the property is absent. Only replies longer than this many bytes are
        /// compressed.
        /// </summary>
        private readonly int _threshold = 1024;

        public CompressionServerChannelSinkProvider(IDictionary properties, ICollection providerData)
        {
            if (properties != null && properties["compressionThreshold"] != null)
            {
                // Convert.ToInt32 takes the string read from configuration; a non-numeric value
                // throws while the provider is being built.
                _threshold = Convert.ToInt32(properties["compressionThreshold"]);
            }
        }

        public IServerChannelSinkProvider Next
        {
            get { return _next; }
            set { _next = value; }
        }

        public IServerChannelSink CreateSink(IChannelReceiver channel)
        {
            // The rest of the chain is created first, so this sink wraps it and sees both the
            // request and the reply around it.
            IServerChannelSink next = _next == null ? null : _next.CreateSink(channel);
            return new CompressionServerChannelSink(next, _threshold);
        }

        public void GetChannelData(IChannelDataStore channelData)
        {
            // No channel data of its own.
        }
    }

    /// <summary>
    /// 解压客户端标记为已压缩的请求；客户端接受压缩时，压缩超过阈值的应答；其余原样传递。
    /// </summary>
    public class CompressionServerChannelSink : IServerChannelSink
    {
        public const string CompressHeader = "X-Peltelor-Compress";
        public const string AcceptCompressHeader = "X-Peltelor-Accept-Compress";
        public const string Gzip = "gzip";

        private readonly IServerChannelSink _next;
        private readonly int _threshold;

        public CompressionServerChannelSink(IServerChannelSink next, int threshold)
        {
            _next = next;
            _threshold = threshold;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return _next; }
        }

        public IDictionary Properties
        {
            get { return null; }
        }

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg,
            ITransportHeaders requestHeaders, Stream requestStream,
            out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            // An exact, case-sensitive match with "gzip". A missing header yields null, which
            // never matches.
            bool accepts = Gzip.Equals(requestHeaders[AcceptCompressHeader]);
            if (requestStream != null && Gzip.Equals(requestHeaders[CompressHeader]))
            {
                // The whole request body is decompressed into memory before it is passed on, so
                // later sinks read a plain stream positioned at its start.
                requestStream = Copy(new GZipStream(requestStream, CompressionMode.Decompress));
            }

            // The accept flag is pushed as state; if the call completes asynchronously, it returns
            // as the state argument of AsyncProcessResponse.
            sinkStack.Push(this, accepts);
            ServerProcessing processing = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream,
                out responseMsg, out responseHeaders, out responseStream);
            // Only replies completed here are compressed here; asynchronous replies are compressed
            // in AsyncProcessResponse.
            if (processing == ServerProcessing.Complete)
            {
                CompressReply(accepts, responseHeaders, ref responseStream);
            }
            return processing;
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg,
            ITransportHeaders headers, Stream stream)
        {
            // state is the bool pushed in ProcessMessage.
            CompressReply((bool)state, headers, ref stream);
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg,
            ITransportHeaders headers)
        {
            // The reply is written to a stream of its own, so that it can be compressed afterwards.
            return null;
        }

        private void CompressReply(bool accepts, ITransportHeaders headers, ref Stream stream)
        {
            if (!accepts || stream == null || headers == null)
            {
                return;
            }
            // Copying into memory gives a known Length to compare with the threshold, whatever
            // stream the reply came in.
            MemoryStream reply = Copy(stream);
            // With a threshold of 1024, a 1024-byte reply goes out plain as the copy, while a
            // 1025-byte reply is gzipped.
            if (reply.Length <= _threshold)
            {
                stream = reply;
                return;
            }
            MemoryStream compressed = new MemoryStream();
            // leaveOpen is true, so disposing the gzip stream writes its final block without
            // closing the buffer it wrote to.
            using (GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress, true))
            {
                reply.CopyTo(gzip);
            }
            // Rewound so the next sink reads the compressed reply from its first byte.
            compressed.Position = 0;
            // The header is set only when the body really is compressed; it tells the client to
            // decompress it.
            headers[CompressHeader] = Gzip;
            stream = compressed;
        }

        private static MemoryStream Copy(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            // CopyTo reads from the source's current position to its end.
            stream.CopyTo(copy);
            copy.Position = 0;
            return copy;
        }
    }
}
