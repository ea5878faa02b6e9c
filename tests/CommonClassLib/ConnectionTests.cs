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
        private class ReplyServer : TELNORIOTcpServerBase
        {
            public readonly BlockingCollection<string> Received = new BlockingCollection<string>();

            public ReplyServer(int port) : base("127.0.0.1", port) { }

            public override void doReceivedOneData(TelnoRioServerClient client, string data)
            {
                Received.Add(data);
                var reply = new NetInfo();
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
        [Theory]
        [InlineData(100)]
        [InlineData(200)]
        public void ClientRequestReachesServerAndReplyComesBack(int version)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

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

                var request = new NetInfo { code = CommandCode.ORDERSEARCH, accountNo = "A01", infoT = "u1@我" };
                Assert.True(client.sendData(request));

                Assert.True(server.Received.TryTake(out string got, 5000));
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
    }
}
