// Stand-in for the Dalsavik server: listens on loopback, reads varint-framed ClientMessageDown and
// answers each request with the response the client waits for. The work is split per domain over
// the partial class (Sessions.cs, Contacts.cs, Profiles.cs, Chat.cs, Events.cs, ...): each file keeps
// its own state and adds its routes in a method named Register<Domain>(), which the constructor calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;
using Exception = System.Exception;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private static readonly AckResponse Ack = AckResponse.CreateBuilder().Build();

        /// <summary>All state is read and changed under this lock, one message at a time.</summary>
        private readonly object m_sync = new object();
        private readonly List<Route> m_routes = new List<Route>();
        private readonly List<Action<Connection, PushDown>> m_notices = new List<Action<Connection, PushDown>>();
        private readonly List<Connection> m_connections = new List<Connection>();
        private readonly TcpListener m_listener;

        public Server(int port, string accountsFile)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            LoadAccounts(accountsFile);
            foreach (MethodInfo register in typeof(Server).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(m => m.Name.StartsWith("Register") && m.GetParameters().Length == 0))
            {
                register.Invoke(this, null);
            }
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(AcceptAll) { IsBackground = true, Name = "accept" }.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
            Drop();
        }

        /// <summary>Closes every client connection but keeps listening, as a network failure would.</summary>
        public void Drop()
        {
            lock (m_sync)
            {
                foreach (Connection connection in m_connections.ToList())
                {
                    connection.Close();
                }
            }
        }

        private void AcceptAll()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Connection connection = new Connection(client);
                lock (m_sync)
                {
                    m_connections.Add(connection);
                }
                new Thread(() => Serve(connection)) { IsBackground = true, Name = "connection" }.Start();
            }
        }

        private void Serve(Connection connection)
        {
            try
            {
                while (true)
                {
                    ClientMessageDown message = ClientMessageDown.ParseDelimitedFrom(connection.Stream);
                    lock (m_sync)
                    {
                        connection.ProtocolVersion = message.ProtocolVersion;
                        if (message.HasRequest)
                        {
                            Answer(connection, message.Request);
                        }
                        if (message.HasPushDown)
                        {
                            Notice(connection, message.PushDown);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The client closed the connection or sent bytes that are no message.
            }
            lock (m_sync)
            {
                m_connections.Remove(connection);
                EndSession(connection);
            }
            connection.Close();
        }

        private void Answer(Connection connection, Request request)
        {
            Response.Builder reply = Response.CreateBuilder().SetMessageId(request.MessageId);
            Route route = m_routes.FirstOrDefault(r => r.Matches(request));
            try
            {
                if (route == null)
                {
                    // Requests no route serves (they need nothing back but an acknowledgement).
                    reply.SetExtension(DalsavikResponse.AckResponse, Ack);
                }
                else if (!route.Anonymous && connection.User == null)
                {
                    throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("not logged in").Build());
                }
                else
                {
                    route.Handle(connection, request, reply);
                }
            }
            catch (Refusal refusal)
            {
                reply = Response.CreateBuilder().SetMessageId(request.MessageId).SetExtension(DalsavikResponse.ErrorResponse, refusal.Error);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Protobuf.Protocol.Exception exception = Protobuf.Protocol.Exception.CreateBuilder().SetMessage(e.Message).Build();
                ErrorResponse error = ErrorResponse.CreateBuilder().SetExtension(DalsavikResponse.InternalServerErrorResponse,
                    InternalServerError.CreateBuilder().AddException(exception).Build()).Build();
                reply = Response.CreateBuilder().SetMessageId(request.MessageId).SetExtension(DalsavikResponse.ErrorResponse, error);
            }
            connection.Send(ClientMessageUp.CreateBuilder().SetResponse(reply.Build()).Build());
        }

        private void Notice(Connection connection, PushDown push)
        {
            foreach (Action<Connection, PushDown> notice in m_notices)
            {
                notice(connection, push);
            }
        }

        /// <summary>Hands a notice the client pushes down (it gets no answer) to a handler.</summary>
        private void OnNotice<TPush>(GeneratedExtensionBase<TPush> kind, Action<Connection, TPush> handle)
        {
            m_notices.Add((c, p) =>
            {
                if (p.HasExtension(kind))
                {
                    handle(c, p.GetExtension(kind));
                }
            });
        }

        /// <summary>Routes a request to a handler whose result goes back as the given response.</summary>
        private void On<TRequest, TResponse>(GeneratedExtensionBase<TRequest> request, GeneratedExtensionBase<TResponse> response,
            Func<Connection, TRequest, TResponse> handle, bool anonymous = false)
        {
            m_routes.Add(new Route
            {
                Matches = r => r.HasExtension(request),
                Handle = (c, r, reply) => reply.SetExtension(response, handle(c, r.GetExtension(request))),
                Anonymous = anonymous
            });
        }

        /// <summary>Routes a request answered by an acknowledgement once the handler has run.</summary>
        private void On<TRequest>(GeneratedExtensionBase<TRequest> request, Action<Connection, TRequest> handle, bool anonymous = false)
        {
            On(request, DalsavikResponse.AckResponse, (c, r) => { handle(c, r); return Ack; }, anonymous);
        }

        private static Refusal Refuse<TError>(GeneratedExtensionBase<TError> kind, TError detail)
        {
            return new Refusal(ErrorResponse.CreateBuilder().SetExtension(kind, detail).Build());
        }

        private static Refusal NotFound(string what)
        {
            return Refuse(DalsavikResponse.NotFoundErrorResponse, NotFoundError.CreateBuilder().SetMessage(what).Build());
        }

        private static void Push<TPush>(IEnumerable<Connection> to, GeneratedExtensionBase<TPush> kind, TPush push)
        {
            ClientMessageUp message = ClientMessageUp.CreateBuilder()
                .SetPushUp(PushUp.CreateBuilder().SetExtension(kind, push).Build()).Build();
            foreach (Connection connection in to.ToList())
            {
                connection.Send(message);
            }
        }

        /// <summary>The sessions of a user, but for the one given (which gets its answer instead).</summary>
        private static IEnumerable<Connection> SessionsOf(Account account, Connection except = null)
        {
            return account.Sessions.Where(c => c != except);
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        private static ByteString Bytes(Guid id)
        {
            return ByteString.CopyFrom(id.ToByteArray());
        }

        private static Guid ToGuid(ByteString bytes)
        {
            return bytes.Length == 16 ? new Guid(bytes.ToByteArray()) : Guid.Empty;
        }

        private sealed class Route
        {
            public Func<Request, bool> Matches;
            public Action<Connection, Request, Response.Builder> Handle;
            public bool Anonymous;
        }

        private sealed class Refusal : Exception
        {
            public readonly ErrorResponse Error;

            public Refusal(ErrorResponse error)
            {
                Error = error;
            }
        }
    }
}
