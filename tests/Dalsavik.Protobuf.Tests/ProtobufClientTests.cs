/*
 * Tests the protobuf client built by the Windsor container, with the test itself playing the
 * server side over a TCP connection on a loopback port that the system picks. xUnit creates a new
 * instance for each test, so each test gets its own container, listener and received queue, and
 * Dispose tears them down afterwards. Connect links the client to the listener and starts a
 * background reader that parses every delimited ClientMessageDown into m_received, which the tests
 * drain through NextRequest or TryTake. Replies and pushes go back through Send, which writes one
 * delimited ClientMessageUp at a time under a lock on the stream.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.Windsor;
using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Factories;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.Protobuf.Windsor;
using Xunit;

namespace Dalsavik.Protobuf.Tests
{
    /// <summary>
    /// A client from the container that ProtobufInstaller fills talks to a peer on 127.0.0.1 played by the test.
    /// </summary>
    public class ProtobufClientTests : IDisposable
    {
        private readonly WindsorContainer m_container = new WindsorContainer();
        /// <summary>
        /// Port 0 lets the system choose a free port, which is read back from LocalEndpoint after
        /// the listener starts.
        /// </summary>
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Filled by the reader thread and drained by the tests. Every message the client writes
        /// lands here in arrival order, keep-alives included.
        /// </summary>
        private readonly BlockingCollection<ClientMessageDown> m_received = new BlockingCollection<ClientMessageDown>();
        /// <summary>
        /// Null until Connect runs; Dispose disconnects the client only when it is set.
        /// </summary>
        private IProtobufClient m_client;
        /// <summary>
        /// The accepted end of the connection: the reader thread reads from it and Send writes to
        /// it.
        /// </summary>
        private NetworkStream m_peer;

        public ProtobufClientTests()
        {
            // As IMInstaller prepares the container before it installs ProtobufInstaller.
            m_container.Kernel.Resolver.AddSubResolver(new CollectionResolver(m_container.Kernel, false));
            m_container.AddFacility<TypedFactoryFacility>();
            m_container.Install(new ProtobufInstaller());
        }

        [Fact]
        public void ResponseWithRequestIdIsReturnedAndOthersIgnored()
        {
            // A 60000 keep-alive interval keeps keep-alive pushes out of m_received for the length
            // of the test, so the next message taken is the request.
            var grabber = Connect(60000);
            // The peer runs on its own thread because MandatorySendAndExpect blocks the test
            // thread until a matching response arrives.
            var peer = new Thread(() =>
            {
                var id = NextRequest().MessageId;
                // A reply under another message id comes first. If the grabber matched on anything
                // but the id, it would return "other" and the assertion would fail.
                Reply(id + 1, VersionChecked("other"));
                Reply(id, VersionChecked("127.0.0.1"));
            });
            peer.Start();

            var answer = grabber.MandatorySendAndExpect(RequestBuilder.CheckProtocolVersion(), DalsavikResponse.VersionCheckedResponse);

            Assert.Equal("127.0.0.1", answer.SessionManagerPublicAddress);
        }

        [Fact]
        public void RequestWithoutAnswerTimesOut()
        {
            var grabber = Connect(60000);

            // No peer thread answers, so the request can only end through the timeout given as the
            // last argument, 300.
            Assert.Throws<RequestTimeoutException>(() => grabber.MandatorySendAndExpect(RequestBuilder.Logout(), DalsavikResponse.AckResponse, 300));
        }

        [Fact]
        public void ErrorReplySurfacesAsExpectationException()
        {
            var grabber = Connect(60000);
            // The peer answers with an ErrorResponse instead of the expected Ack, and the
            // exception must carry that response.
            new Thread(() => Reply(NextRequest().MessageId, Response.CreateBuilder()
                .SetExtension(DalsavikResponse.ErrorResponse, ErrorResponse.CreateBuilder().Build()))).Start();

            var e = Assert.Throws<RequestExpectationException>(() => grabber.MandatorySendAndExpect(RequestBuilder.Logout(), DalsavikResponse.AckResponse));

            Assert.True(e.Response.HasExtension(DalsavikResponse.ErrorResponse));
        }

        [Fact]
        public void PushReachesSubscribedHandler()
        {
            Connect(60000);
            var handler = new PresenceHandler();
            // The aggregator is resolved from the same container that built the client.
            m_container.Resolve<IPushAggregator>().Subscribe(handler);

            // The push carries an empty PresenceUpdatedPushUp, and the handler is chosen by that
            // extension's type.
            Send(ClientMessageUp.CreateBuilder().SetPushUp(PushUp.CreateBuilder()
                .SetExtension(DalsavikPushUp.PresenceUpdatedPushUp, PresenceUpdatedPushUp.CreateBuilder().Build())
                .Build()).Build());

            Assert.True(handler.Received.Wait(5000));
        }

        [Fact]
        public void KeepAliveIsSentOnItsInterval()
        {
            // With an interval of 100 and nothing else sent, the next two messages from the client
            // must both be keep-alive pushes, each arriving within 5 seconds.
            Connect(100);

            for (var i = 0; i < 2; i++)
            {
                ClientMessageDown message;
                Assert.True(m_received.TryTake(out message, 5000));
                Assert.True(message.PushDown.HasExtension(DalsavikPushDown.KeepAlivePushDown));
            }
        }

        private IRequestGrabber Connect(int keepAliveInterval)
        {
            m_listener.Start();
            // Accepting starts before the client connects, and accept.Result below blocks until
            // the connection has been accepted.
            var accept = m_listener.AcceptTcpClientAsync();
            m_client = m_container.Resolve<IProtobufClientFactory>().Create();
            m_client.Connect(new ConnectionConfiguration
            {
                Host = "127.0.0.1",
                Port = ((IPEndPoint) m_listener.LocalEndpoint).Port,
                ConnectionTimeout = 5000,
                KeepAliveInterval = keepAliveInterval
            });
            m_peer = accept.Result.GetStream();
            // The reader loops until parsing throws. IsBackground keeps this thread from holding
            // the test process open.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        m_received.Add(ClientMessageDown.ParseDelimitedFrom(m_peer));
                    }
                }
                catch
                {
                    // The connection closed.
                }
            }) { IsBackground = true }.Start();
            // The returned grabber is bound to this client, and the tests send their requests
            // through it.
            return m_container.Resolve<IRequestGrabberFactory>().Create(m_client);
        }

        private Request NextRequest()
        {
            ClientMessageDown message;
            // Fails after 5 seconds without a message. A message that carries no request would
            // give its default Request here rather than fail.
            Assert.True(m_received.TryTake(out message, 5000));
            return message.Request;
        }

        /// <summary>
        /// Returns an unbuilt builder, so Reply can still set the message id before building.
        /// </summary>
        private static Response.Builder VersionChecked(string address)
        {
            return Response.CreateBuilder().SetExtension(DalsavikResponse.VersionCheckedResponse,
                VersionCheckedResponse.CreateBuilder().SetSessionManagerPublicAddress(address).Build());
        }

        private void Reply(int id, Response.Builder response)
        {
            Send(ClientMessageUp.CreateBuilder().SetResponse(response.SetMessageId(id).Build()).Build());
        }

        private void Send(ClientMessageUp message)
        {
            // The lock stops writes from the peer thread and the test thread from interleaving
            // inside one delimited frame.
            lock (m_peer)
            {
                message.WriteDelimitedTo(m_peer);
            }
        }

        /// <summary>
        /// Disconnects the client first, then stops the listener and disposes the container that
        /// built the client.
        /// </summary>
        public void Dispose()
        {
            if (m_client != null)
            {
                m_client.Disconnect();
            }
            m_listener.Stop();
            m_container.Dispose();
        }

        /// <summary>
        /// Sets Received once a PresenceUpdatedPushUp is handled, which releases the test's wait.
        /// </summary>
        private class PresenceHandler : IPushHandler<PresenceUpdatedPushUp>
        {
            public readonly ManualResetEventSlim Received = new ManualResetEventSlim();

            public void Handle(PresenceUpdatedPushUp push)
            {
                Received.Set();
            }
        }
    }
}
