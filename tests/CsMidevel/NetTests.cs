/*
 * Checks the socket wrapper in its server, TCP client and UDP client roles over the loopback, and
 * the ping helper. Each case takes a free ephemeral port and registers callbacks that queue
 * received bytes as ASCII strings. Next reads them back, waiting at most ten seconds for each. The
 * server cases cover peer closure, the client limit, a throwing connect callback and an accepted
 * client that nothing else references. The ping case holds completions in a custom
 * SynchronizationContext to pin down the one-request-at-a-time rule.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CsMidevel.MidevelSocket;
using Xunit;

namespace VGAViewer.Tests.CsMidevel
{
    // Socket roles exchanging data on 127.0.0.1 (ephemeral ports), and ping.
    public class NetTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick a free port. The probe is closed on return, so
        /// the port is free again, though nothing reserves it in between.
        /// </summary>
        private static int FreePort(bool tcp)
        {
            using (var probe = new Socket(AddressFamily.InterNetwork, tcp ? SocketType.Stream : SocketType.Dgram, tcp ? ProtocolType.Tcp : ProtocolType.Udp))
            {
                probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)probe.LocalEndPoint).Port;
            }
        }

        /// <summary>
        /// The timeout turns a missing delivery into a failed assertion instead of a hang.
        /// </summary>
        private static string Next(BlockingCollection<string> received)
        {
            string text;
            Assert.True(received.TryTake(out text, 10000), "nothing received");
            return text;
        }

        [Fact]
        public unsafe void AServerAndAClientExchangeDataOverTcp()
        {
            int port = FreePort(true);
            var atServer = new BlockingCollection<string>();
            var atClient = new BlockingCollection<string>();
            var accepted = new BlockingCollection<MidevelSocket>();
            // The server wrapper takes its client limit first, here 2. The accept callback
            // receives a wrapper for each connection, which gives the case something to reply
            // through.
            var server = new MidevelSocket(2, "127.0.0.1", port, true, true);
            Assert.True(server.Listen(4, 256,
                (client, count) => { accepted.Add(client); return true; },
                (uint n, ref byte[] data) => { atServer.Add(Encoding.ASCII.GetString(data, 0, (int)n)); return true; }));
            var socket = new MidevelSocket("127.0.0.1", port, true, true);
            try
            {
                // With a length of 0 and no bytes, Connect sends nothing on connecting. Its
                // callback receives what the server sends back.
                Assert.True(socket.Connect(256, (uint n, ref byte[] data) => { atClient.Add(Encoding.ASCII.GetString(data, 0, (int)n)); return true; }, 0, null));
                MidevelSocket peer;
                Assert.True(accepted.TryTake(out peer, 10000));

                byte[] hello = Encoding.ASCII.GetBytes("hello");
                Assert.True(socket.SendBinary((uint)hello.Length, ref hello));
                Assert.Equal("hello", Next(atServer));
                byte[] reply = Encoding.ASCII.GetBytes("welcome");
                // The pointer overload of SendBinary needs the array pinned with fixed for the
                // call.
                fixed (byte* p = reply) Assert.True(peer.SendBinary((uint)reply.Length, p));
                Assert.Equal("welcome", Next(atClient));
                // A listening server has no peer of its own to send to.
                Assert.False(server.SendBinary((uint)hello.Length, ref hello));
            }
            finally
            {
                socket.Delete();
                server.Delete();
            }
        }

        // A TCP server on 127.0.0.1 whose received data, as text, goes to the collection.
        private static MidevelSocket Serve(int port, int maxClients, BlockingCollection<string> received, OnClientConnectCallback onConnect)
        {
            var server = new MidevelSocket(maxClients, "127.0.0.1", port, true, true);
            Assert.True(server.Listen(4, 256, onConnect, (uint n, ref byte[] data) => { received.Add(Encoding.ASCII.GetString(data, 0, (int)n)); return true; }));
            return server;
        }

        [Fact]
        public void APeerClosingItsConnectionEndsTheReceivesOnIt()
        {
            int port = FreePort(true);
            var atServer = new BlockingCollection<string>();
            MidevelSocket server = Serve(port, 2, atServer, (client, count) => true);

            using (var client = new TcpClient("127.0.0.1", port)) client.GetStream().Write(new byte[] { 65 }, 0, 1);
            Assert.Equal("A", Next(atServer));
            // The client's close arrives as a zero-length receive, which the callback turns into
            // an empty string. The half-second wait shows that no further callbacks follow on the
            // closed connection.
            Assert.Equal("", Next(atServer));
            Thread.Sleep(500);
            Assert.Empty(atServer);
            server.Delete();
        }

        [Fact]
        public void AServerAtItsClientLimitClosesNewcomersAndServesAgainOnceAClientLeaves()
        {
            int port = FreePort(true);
            var atServer = new BlockingCollection<string>();
            MidevelSocket server = Serve(port, 1, atServer, (client, count) => true);
            try
            {
                var first = new TcpClient("127.0.0.1", port);
                first.GetStream().Write(new byte[] { 65 }, 0, 1);
                Assert.Equal("A", Next(atServer));
                using (var refused = new TcpClient("127.0.0.1", port))
                {
                    refused.ReceiveTimeout = 10000;
                    // The surplus connection is accepted at the TCP level, but the server closes
                    // it. So Read sees the end of stream and returns 0 instead of waiting out the
                    // ten seconds.
                    Assert.Equal(0, refused.GetStream().Read(new byte[1], 0, 1));
                }

                first.Close();
                // The empty string shows the server saw the first client leave. The pause gives it
                // time to free the single place before the next client connects.
                Assert.Equal("", Next(atServer));
                Thread.Sleep(200);
                using (var next = new TcpClient("127.0.0.1", port)) next.GetStream().Write(new byte[] { 66 }, 0, 1);
                Assert.Equal("B", Next(atServer));
            }
            finally
            {
                server.Delete();
            }
        }

        [Fact]
        public void AConnectCallbackThatThrowsDoesNotStopTheServerAccepting()
        {
            int port = FreePort(true);
            var atServer = new BlockingCollection<string>();
            int calls = 0;
            MidevelSocket server = Serve(port, 2, atServer, (client, count) =>
            {
                // Only the first call throws. Interlocked keeps the count right if callbacks run
                // on different threads.
                if (Interlocked.Increment(ref calls) == 1) throw new InvalidOperationException("first client");
                return true;
            });

            using (var first = new TcpClient("127.0.0.1", port))
            using (var second = new TcpClient("127.0.0.1", port))
            {
                second.GetStream().Write(new byte[] { 66 }, 0, 1);
                // Data from the second client still arrives, so the exception did not end
                // accepting.
                Assert.Equal("B", Next(atServer));
            }
            server.Delete();
        }

        [Fact]
        public void AnAcceptedClientStaysConnectedWhenTheCallbackKeepsNoWrapper()
        {
            int port = FreePort(true);
            var atServer = new BlockingCollection<string>();
            var accepted = new ManualResetEvent(false);
            MidevelSocket server = Serve(port, 2, atServer, (client, count) => accepted.Set());

            using (var client = new TcpClient("127.0.0.1", port))
            {
                Assert.True(accepted.WaitOne(10000));
                Thread.Sleep(300);
                // The collection runs while nothing outside the server references the accepted
                // wrapper. The byte written afterwards must still reach the data callback.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                client.GetStream().Write(new byte[] { 67 }, 0, 1);
                Assert.Equal("C", Next(atServer));
            }
            server.Delete();
        }

        [Fact]
        public void AUdpClientHearsTheReplyAndAnswersTheLastSender()
        {
            int port = FreePort(false);
            var atClient = new BlockingCollection<string>();
            var echo = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            echo.Bind(new IPEndPoint(IPAddress.Loopback, port));
            echo.ReceiveTimeout = 10000;
            var client = new MidevelSocket("127.0.0.1", port, false, false);
            try
            {
                byte[] ping = Encoding.ASCII.GetBytes("ping");
                // For UDP, Connect's last two arguments go out as the first datagram, which tells
                // the echo socket where the client is.
                Assert.True(client.Connect(256, (uint n, ref byte[] data) => { atClient.Add(Encoding.ASCII.GetString(data, 0, (int)n)); return true; }, ping.Length, ping));
                var buffer = new byte[64];
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal("ping", Encoding.ASCII.GetString(buffer, 0, echo.ReceiveFrom(buffer, ref from)));

                echo.SendTo(Encoding.ASCII.GetBytes("pong"), from);
                Assert.Equal("pong", Next(atClient));
                byte[] again = Encoding.ASCII.GetBytes("again");
                Assert.True(client.SendBinary((uint)again.Length, ref again));
                // A later SendBinary needs no address of its own and reaches the echo socket
                // again.
                Assert.Equal("again", Encoding.ASCII.GetString(buffer, 0, echo.ReceiveFrom(buffer, ref from)));
            }
            finally
            {
                client.Delete();
                echo.Close();
            }
        }

        [Fact]
        public void ConnectingToAClosedPortFails()
        {
            var socket = new MidevelSocket("127.0.0.1", FreePort(true), true, true);
            // FreePort closed its probe, so nothing listens on this port and Connect returns
            // false.
            Assert.False(socket.Connect(256, (uint n, ref byte[] data) => true, 0, null));
            socket.Delete();
        }

        [Fact]
        public void PingOfTheLoopbackSucceedsOneRequestAtATime()
        {
            var ping = new MidevelPing(32);

            // The completion is posted to the caller's context: held there, the first request
            // stays pending however fast the loopback replies.
            var previous = SynchronizationContext.Current;
            var held = new HeldContext();
            SynchronizationContext.SetSynchronizationContext(held);
            Assert.True(ping.SendPingRequest("127.0.0.1", 3000));
            // While the first completion sits in the held context, a second request is refused.
            Assert.False(ping.SendPingRequest("127.0.0.1", 3000));
            SynchronizationContext.SetSynchronizationContext(previous);
            // The previous context is restored first. Release then runs the held completion on a
            // pool thread, which sets PingEvent.
            held.Release();
            Assert.True(ping.PingEvent.WaitOne(10000));

            Assert.Equal(IPStatus.Success, ping.PingStatus);
            // The reply carries back the 32 bytes the helper was built with.
            Assert.Equal(32, ping.PingReply.Buffer.Length);

            // A caller woken by the event can send the next request at once.
            for (int i = 0; i < 400; i++)
            {
                // Resetting before each send means the wait can only be ended by this request's
                // completion.
                ping.PingEvent.Reset();
                Assert.True(ping.SendPingRequest("127.0.0.1", 3000), "request " + i + " refused");
                Assert.True(ping.PingEvent.WaitOne(10000));
            }

            // A request that fails to start (the name cannot resolve) leaves none pending.
            Assert.False(ping.SendPingRequest("no-such-host.invalid", 3000));
            ping.PingEvent.Reset();
            // The largest timeout wraps to a negative one: the request fails, and its status is
            // not the earlier success.
            Assert.True(ping.SendPingRequest("127.0.0.1", uint.MaxValue));
            Assert.True(ping.PingEvent.WaitOne(10000));
            Assert.NotEqual(IPStatus.Success, ping.PingStatus);
        }

        // Keeps what is posted to it until Release runs it on a pool thread.
        private sealed class HeldContext : SynchronizationContext
        {
            private readonly BlockingCollection<Tuple<SendOrPostCallback, object>> _posted = new BlockingCollection<Tuple<SendOrPostCallback, object>>();

            /// <summary>
            /// Only Post is overridden, so each posted completion waits here until released.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state) => _posted.Add(Tuple.Create(callback, state));

            /// <summary>
            /// Each Release runs at most one held callback, waiting up to ten seconds for one to be
            /// posted.
            /// </summary>
            public void Release() => ThreadPool.QueueUserWorkItem(_ =>
            {
                Tuple<SendOrPostCallback, object> post;
                if (_posted.TryTake(out post, 10000))
                    post.Item1(post.Item2);
            });
        }
    }
}
