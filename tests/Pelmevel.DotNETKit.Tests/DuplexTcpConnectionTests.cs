/*
 * Tests StringConnection pairs joined by a relay that pipes each accepted socket into the other.
 * Strings cross in both directions in send order, and when one side disconnects the other records
 * an EndOfStreamException and drops its connection. Connecting to a port whose listener was
 * stopped must throw SocketException.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Pelmevel.DotNETKit.Tests
{
    public class DuplexTcpConnectionTests
    {
        [Fact]
        public void PairExchangesMessagesAndSeesDisconnect()
        {
            // A relay joins the two connections: a's bytes go to b and back.
            var listener = StringConnection.Listen();
            Task.Run(() =>
            {
                // It does not matter which accepted socket belongs to a or to b, because the pipes
                // run both ways.
                var x = listener.AcceptTcpClient();
                var y = listener.AcceptTcpClient();
                StringConnection.Pipe(x, y);
                StringConnection.Pipe(y, x);
            });

            using (var a = new StringConnection())
            using (var b = new StringConnection())
            {
                a.Connect("127.0.0.1", StringConnection.PortOf(listener), 30000);
                b.Connect("127.0.0.1", StringConnection.PortOf(listener), 30000);
                Assert.True(a.Connected && b.Connected);

                a.Send("ping");
                Assert.Equal("ping", b.Next());
                b.Send("pong é");
                b.Send("second");
                Assert.Equal("pong é", a.Next());
                Assert.Equal("second", a.Next());

                a.Disconnect(1000);
                Assert.False(a.Connected);
                Exception error;
                // Closing a's socket ends the relay's copy, which then closes b's side, so b's
                // reader hits end of stream; the wait allows up to 30 seconds.
                Assert.True(b.Errors.TryTake(out error, 30000));
                Assert.IsType<EndOfStreamException>(error);
                Assert.False(b.Connected);
            }
            listener.Stop();
        }

        [Fact]
        public void ConnectFailsWhenNothingListens()
        {
            var listener = StringConnection.Listen();
            var port = StringConnection.PortOf(listener);
            listener.Stop();

            using (var connection = new StringConnection())
            {
                Assert.Throws<SocketException>(() => connection.Connect("127.0.0.1", port, 5000));
                Assert.False(connection.Connected);
            }
        }
    }
}
