using System;
using System.IO;
using Xunit;

// The client's state is one per process (DemoConference.Current, as the program has one client):
// the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalsavikServer.Tests
{
    /// <summary>
    /// Starts the server stand-in on a free loopback port with the accounts of users.txt (alice and
    /// bob are contacts) for each test, and signs users in through 004's services.
    /// </summary>
    public abstract class StandInTests : IDisposable
    {
        internal readonly Dalsavik.Server.Server m_server;

        protected StandInTests()
        {
            m_server = new Dalsavik.Server.Server(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"));
            m_server.Start();
        }

        public virtual void Dispose()
        {
            m_server.Stop();
        }

        internal Client LoggedIn(string name)
        {
            Client client = new Client(m_server.Port);
            client.Login(name + "@dalsavik.test", name + "-pass");
            return client;
        }
    }
}
