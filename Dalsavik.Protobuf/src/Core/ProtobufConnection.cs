/*
 * Sends ClientMessageDown and receives ClientMessageUp over a duplex TCP connection, with each
 * message framed as a varint length followed by its protobuf bytes. On the read side,
 * TryReadMessageSize reads the length, OnRead creates one BinaryReader on the first non-empty
 * message, and ReadMessageBytes fills the body before it is parsed with the extension registry. A
 * successful connect starts a stopwatch and a keep-alive timer, and BeforeDisconnect halts both.
 * The sent and received byte counts and the connected time are exposed as statistics.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Google.ProtocolBuffers;
using log4net;
using Pelmevel.DotNETKit.Network;
using Dalsavik.IM.Engine.Statistics;
using Dalsavik.Protobuf.Extensions;
using Dalsavik.Protobuf.Protocol;
using Exception = System.Exception;
using ClientMessageDown = Dalsavik.Protobuf.Protocol.ClientMessageDown;
using ClientMessageUp = Dalsavik.Protobuf.Protocol.ClientMessageUp;

namespace Dalsavik.Protobuf.Core
{
    [StatisticBean("TCPConnection")]
    internal class ProtobufConnection
        : DuplexTcpConnection<ClientMessageDown, ClientMessageUp>, IProtobufConnection
    {
        private readonly ExtensionRegistry m_extensionRegistry;
        private readonly Stopwatch m_connectionWatch;
        private readonly IClientMessageBuilder m_messageBuilder;
        private readonly IKeepAlive m_keepAlive;
        private Timer m_keepAliveTimer;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ProtobufConnection));
        /// <summary>
        /// Created lazily in OnRead and reused afterwards, so later reads go through this reader
        /// whatever stream is passed in.
        /// </summary>
        private BinaryReader m_streamReader;

        public ProtobufConnection(
            ExtensionRegistry extensionRegistry
            , IClientMessageBuilder messageBuilder
            , IKeepAlive keepAlive)
        {
            m_extensionRegistry = extensionRegistry;
            m_messageBuilder = messageBuilder;
            m_keepAlive = keepAlive;
            m_connectionWatch = new Stopwatch();
        }

        [Statistic("DataSent")]
        public long DataSent { get; private set; }

        [Statistic("DataReceived")]
        public long DataReceived { get; private set; }

        /// <summary>
        /// Milliseconds spent connected; Stopwatch.Start resumes without resetting, so the figure
        /// accumulates across reconnects.
        /// </summary>
        [Statistic("ElapsedTime")]
        public long ElapsedTime
        {
            get
            {
                return m_connectionWatch.ElapsedMilliseconds;
            }
        }

        protected override void OnWrite(Stream stream, ClientMessageDown messageDown, CancellationToken token)
        {
            messageDown.WriteDelimitedTo(stream);
            if (Logger.IsDebugEnabled)
            {
                Logger.DebugFormat("Message: {0} sent at: {1}", messageDown.ToDisplayableOutput(), DateTime.Now);
            }
            // Counts the message body only, without its varint length prefix.
            DataSent += messageDown.SerializedSize;
        }

        protected override ClientMessageUp OnRead(Stream stream, CancellationToken token)
        {
            int messageSize;
            if (TryReadMessageSize(stream, token, out messageSize))
            {
                // A zero-length frame yields null rather than an empty message, and so does a
                // length above Int32.MaxValue, which turns negative in the int cast.
                if (messageSize <= 0)
                {
                    return null;
                }
                if (m_streamReader == null)
                {
                    m_streamReader = new BinaryReader(stream);
                }
                var bytes = ReadMessageBytes(messageSize);
                // If the stream ended early, ParseFrom receives the shorter array; if no bytes
                // came at all, the result is null.
                var messageUp = bytes.Length > 0 ? ClientMessageUp.ParseFrom(bytes, m_extensionRegistry) : null;

                if (messageUp != null)
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Message: {0} received at: {1}", messageUp.ToDisplayableOutput(), DateTime.Now);
                    }
                    // Adds the re-serialized size of the parsed message, not the count of bytes
                    // taken from the stream.
                    DataReceived += messageUp.SerializedSize;
                }
                return messageUp;
            }
            return null;
        }
        
        public int KeepAliveInterval { get; set; }

        protected override void AfterConnect(string host, int port, Exception error = null)
        {
            base.AfterConnect(host, port, error);
            // The base hook runs before the error is rethrown, so the stopwatch and timer start
            // only after a successful connect.
            if (error != null)
            {
                throw error;
            }
            m_connectionWatch.Start();
            // KeepAliveInterval must be set before connecting; 0 sends one keep-alive at once and
            // none after, and -1 disables the timer.
            m_keepAliveTimer = new Timer(x => DoKeepAlive(), null, KeepAliveInterval, KeepAliveInterval);
        }

        protected override void BeforeDisconnect(int timeout)
        {
            base.BeforeDisconnect(timeout);
            m_connectionWatch.Stop();
            // Stops the timer without disposing it, so a later AfterConnect replaces it and
            // Dispose releases the last one.
            m_keepAliveTimer.Change(-1, -1);
        }

        protected override void OnFlush(Stream stream, ClientMessageDown messageDown)
        {
            base.OnFlush(stream, messageDown);
            // Unlike OnWrite, this path neither adds to DataSent nor logs.
            messageDown.WriteDelimitedTo(stream);
        }

        protected override void HandleError(Exception e)
        {
            base.HandleError(e);
            Logger.ErrorFormat("An error occurred in ProtobufConnection. Cause: {0}", e.Message);
        }

        protected virtual void DoKeepAlive()
        {
            if (!Connected)
            {
                return;
            }
            // Runs on a thread-pool timer callback, where an unhandled exception would end the
            // process, so every failure is caught and logged.
            try
            {
                var message = m_keepAlive.ForgeKeepAlive(m_messageBuilder);
                Logger.DebugFormat("Writing KeepAlive at: '{0}'", DateTime.Now);
                Send(message);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("An error occurred attempting to write KeepAlive: '{0}'", ex.Message);
            }
        }

        private byte[] ReadMessageBytes(int messageSize)
        {
            const int chunkSize = 4096;
            using (var buffer = new MemoryStream())
            {
                var remaining = messageSize;
                // For a 10000-byte message this reads 4096, 4096, then 1808; an empty chunk means
                // the stream ended, and whatever was read so far is returned.
                while (remaining > 0)
                {
                    var chunk = m_streamReader.ReadBytes(Math.Min(remaining, chunkSize));
                    if (chunk.Length == 0)
                    {
                        break;
                    }
                    buffer.Write(chunk, 0, chunk.Length);
                    remaining -= chunk.Length;
                }
                return buffer.ToArray();
            }
        }

        private static bool TryReadMessageSize(Stream stream, CancellationToken token, out int messageSize)
        {
            // Int32.MinValue marks "no size read"; the method returns false when it is left or
            // read as that value.
            messageSize = Int32.MinValue;
            try
            {
                messageSize = (int) CodedInputStream.ReadRawVarint32(stream);
            }
            catch (Exception e)
            {
                // An exception raised while cancellation is pending is treated as a normal
                // shutdown and reported as false; any other exception is thrown on.
                if (token.IsCancellationRequested)
                {
                    return false;
                }
                throw e;
            }
            return (messageSize != Int32.MinValue);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (m_streamReader != null)
                {
                    // Disposing a BinaryReader also closes the stream it wraps.
                    m_streamReader.Dispose();
                }
                if (m_keepAliveTimer != null)
                {
                    m_keepAliveTimer.Dispose();
                }
            }
        }
    }
}
