/*
 * Tests the TCP client and server connection classes over loopback: a request and its reply in
 * both framing versions, a reply that still arrives after the receive handler threw, a synchronous
 * read that ends at its timeout, and a reconnect after the server goes away. ReplyServer records
 * each request it gets and answers it with the same NetInfo, so a test can compare both sides of
 * the exchange. Each test takes a free port from FreePort. BlockingCollections with TryTake
 * timeouts carry data from the network threads to the test thread, so a missing message fails the
 * test after 5 seconds instead of hanging it.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommonClassLib;
using FilterCommom;
using Xunit;

namespace Tests.CommonClassLibTests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Answers each request with its own fields, a success code and infoT prefixed "ok:", so
        /// "u1@我" comes back as "ok:u1@我".
        /// </summary>
        private class ReplyServer : TELNORIOTcpServerBase
        {
            public readonly BlockingCollection<string> Received = new BlockingCollection<string>();

            public ReplyServer(int port) : base("127.0.0.1", port) { }

            public override void doReceivedOneData(TelnoRioServerClient client, string data)
            {
                Received.Add(data);
                var reply = new NetInfo();
                // Parsing the request and writing it out again keeps its command code, so the test
                // can check that the reply carries ORDERSEARCH.
                reply.MyReadString(data);
                reply.errorCode = ErrorCode.SUCCESS;
                reply.infoT = "ok:" + reply.infoT;
                SendData(reply.MyToString(), client);
            }
        }

        /// <summary>
        /// The client connection sends a request and gets the reply, framed as text (100) or with the
        /// length, sequence and flags header (200, whose version message the server keeps to itself).
        /// </summary>
        private static int FreePort()
        {
            // Port 0 lets the operating system choose a free port; the listener is stopped at once
            // so the server under test can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Theory]
        [InlineData(100)]
        [InlineData(200)]
        public void ClientRequestReachesServerAndReplyComesBack(int version)
        {
            int port = FreePort();
            var server = new ReplyServer(port);
            Assert.True(server.Start());
            var client = new ClientConnectionBase("127.0.0.1", port);
            var replies = new BlockingCollection<string>();
            client.OnReceived += replies.Add;
            try
            {
                client.setVersion(version);
                client.Connect();
                SpinWait.SpinUntil(() => client.connectedFlag, 5000);

                // The '@' and the Chinese character check that both framings carry the text
                // unchanged.
                var request = new NetInfo { code = CommandCode.ORDERSEARCH, accountNo = "A01", infoT = "u1@我" };
                Assert.True(client.sendData(request));

                Assert.True(server.Received.TryTake(out string got, 5000));
                // The server must see exactly the serialised request text.
                Assert.Equal(request.MyToString(), got);
                Assert.True(replies.TryTake(out string reply, 5000));
                var answer = new NetInfo();
                answer.MyReadString(reply);
                Assert.Equal(CommandCode.ORDERSEARCH, answer.code);
                Assert.Equal("ok:u1@我", answer.infoT);
            }
            finally
            {
                client.stop();
                server.Dispose();
            }
        }

        [Fact]
        public void ReplyAfterOneWhoseHandlerFailedStillComesBack()
        {
            int port = FreePort();
            var server = new ReplyServer(port);
            Assert.True(server.Start());
            var client = new ClientConnectionBase("127.0.0.1", port);
            var replies = new BlockingCollection<string>();
            int handled = 0;
            // Only the first reply makes the handler throw; the second must still arrive, so a
            // failing handler must not stop the receive loop.
            client.OnReceived += s => { replies.Add(s); if (Interlocked.Increment(ref handled) == 1) throw new InvalidOperationException(); };
            try
            {
                client.Connect();
                Assert.True(SpinWait.SpinUntil(() => client.connectedFlag, 5000));

                Assert.True(client.sendData(new NetInfo { code = CommandCode.ORDERSEARCH, infoT = "1" }));
                Assert.True(replies.TryTake(out string first, 5000));
                Assert.True(client.sendData(new NetInfo { code = CommandCode.ORDERSEARCH, infoT = "2" }));
                Assert.True(replies.TryTake(out string second, 5000));
                var answer = new NetInfo();
                answer.MyReadString(second);
                Assert.Equal("ok:2", answer.infoT);
            }
            finally
            {
                client.stop();
                server.Dispose();
            }
        }

        [Fact]
        public void SyncReadOfAClientWithNothingToSendEndsAtItsTimeout()
        {
            // The listener never accepts or sends anything, yet the socket's connect completes
            // through the listen backlog.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                socket.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                // The read runs on its own task so that a read that never returns fails the
                // 5-second wait instead of blocking the test.
                var read = System.Threading.Tasks.Task.Run(() => new Connection { isSocketBroken = false, read = new byte[64] }.readClientRequestMsg(socket, 200));
                Assert.True(read.Wait(5000));
                // A read that times out with no data is expected to return null.
                Assert.Null(read.Result);
            }
            listener.Stop();
        }

        [Fact]
        public void ConnectionLostToServerIsRestoredWhenReconnectIsOn()
        {
            int port = FreePort();
            // The client is set up before the server exists, with reconnect on and a
            // reconnectStepTime of 1000.
            var client = new ClientConnectionBase("127.0.0.1", port) { reconnectFlag = true, reconnectStepTime = 1000 };
            var server = new ReplyServer(port);
            try
            {
                Assert.True(server.Start());
                client.Connect();
                Assert.True(SpinWait.SpinUntil(() => client.connectedFlag, 5000));

                // Disposing the server drops the link; a new server on the same port must then be
                // reached without another call to Connect.
                server.Dispose();
                Assert.True(SpinWait.SpinUntil(() => !client.connectedFlag, 5000));
                server = new ReplyServer(port);
                Assert.True(server.Start());
                Assert.True(SpinWait.SpinUntil(() => client.connectedFlag, 5000));
            }
            finally
            {
                client.stop();
                // By now server holds the second server if one was started, so the instance still
                // running is the one disposed.
                server.Dispose();
            }
        }
    }
}
