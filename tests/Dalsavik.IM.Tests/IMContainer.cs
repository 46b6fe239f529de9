/*
 * Builds the client's real container and provides FakeSessionStore, which stands between it and
 * any server. Tests queue replies, and the store records each request sent and whether the session
 * ended. The sessions it opens are real Session objects whose grabber is the store itself, so
 * every request they send ends up in MandatorySendAndExpect.
 */
using System;
using System.Collections.Generic;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dalsavik.IM.Configuration;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;

namespace Dalsavik.IM.Tests
{
    /// <summary>
    /// The container the client builds (IMInstaller, which installs ProtobufInstaller), optionally
    /// with a session store whose sessions answer from a list of replies instead of a server.
    /// </summary>
    internal static class IMContainer
    {
        public static IWindsorContainer Create(ISessionStore sessionStore = null)
        {
            WindsorContainer container = new WindsorContainer();
            if (sessionStore != null)
            {
                // IsDefault makes this instance the default ISessionStore even though IMInstaller
                // registers its own one afterwards.
                container.Register(Component.For<ISessionStore>().Instance(sessionStore).IsDefault());
            }
            container.Install(new IMInstaller(new IMSettings { ServerPort = 4000 }));
            return container;
        }
    }

    /// <summary>
    /// Hands out real Sessions over a grabber that answers each request with the next queued reply
    /// (an AckResponse when none is left), as the server would.
    /// </summary>
    internal class FakeSessionStore : ISessionStore, IRequestGrabber
    {
        /// <summary>
        /// Replies are consumed first in, first out, one per request. Sent keeps every request in
        /// order, so index 0 holds the first request made.
        /// </summary>
        public readonly Queue<Response> Replies = new Queue<Response>();
        public readonly List<Request> Sent = new List<Request>();
        public bool Ended;

        public static Response Reply<T>(GeneratedExtensionBase<T> extension, T content)
        {
            return Response.CreateBuilder().SetExtension(extension, content).Build();
        }

        public string ServerHost { get; set; }
        public bool isAnonymousSession { get { return false; } }
        public ISession OpenSession() { return new Session(null, this); }
        public ISession OpenAnonymousSession() { return OpenSession(); }
        public ISession OpenAnonymousRequest() { return OpenSession(); }
        public void EndSession() { Ended = true; }

        /// <summary>
        /// Records the request, then takes the next reply, or a bare ack when the queue is empty.
        /// If that reply lacks the expected extension, it throws RequestExpectationException
        /// carrying the reply, for example when an error reply arrives where a login response is
        /// expected.
        /// </summary>
        public TContent MandatorySendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension) where TContent : class
        {
            Sent.Add(request);
            Response response = Replies.Count > 0 ? Replies.Dequeue() : Reply(DalsavikResponse.AckResponse, AckResponse.CreateBuilder().Build());
            if (!response.HasExtension(extension))
            {
                throw new RequestExpectationException("Unexpected response", response);
            }
            return response.GetExtension(extension);
        }

        /// <summary>
        /// The timeout is ignored because replies come back at once.
        /// </summary>
        public TContent MandatorySendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension, int timeout) where TContent : class
        {
            return MandatorySendAndExpect(request, extension);
        }

        /// <summary>
        /// The other send paths are not served here, so any code that uses them fails with
        /// NotSupportedException.
        /// </summary>
        public Response Send(Request request) { throw new NotSupportedException(); }
        public Response Send(Request request, int timeout) { throw new NotSupportedException(); }
        public TContent SendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension) where TContent : class { throw new NotSupportedException(); }
        public TContent SendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension, int timeout) where TContent : class { throw new NotSupportedException(); }
        public Response MandatorySend(Request request) { throw new NotSupportedException(); }
        public Response MandatorySend(Request request, int timeout) { throw new NotSupportedException(); }
    }
}
