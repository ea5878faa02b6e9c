using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CommonClassLib;
using StockCNLib;
using Xunit;

namespace Tests.StockCNLib
{
    public class StockCNWrapperTests
    {
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void AGatewayThatCannotBeReachedLeavesTheWrapperUnregistered()
        {
            int port = FreePort();
            Assert.False(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", port, false));
            Assert.False(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", port, true));
            var replies = new List<NetInfo>();
            StockCNWrapper.OnMessageReturn += replies.Add;
            StockCNWrapper.SendMessage(new NetInfo { code = "HoldStLs", clientNo = "2", accountNo = "u" });
            StockCNWrapper.OnMessageReturn -= replies.Add;
            Assert.Empty(replies);
        }

        [Fact]
        public void ALoginTheServerDoesNotAnswerComesBackAsANetError()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                Assert.True(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, true));
                var replies = new List<NetInfo>();
                StockCNWrapper.OnMessageReturn += replies.Add;
                StockCNWrapper.SendMessage(new NetInfo { code = "LOGINHK1", clientNo = "2", accountNo = "u", infoT = new LoginInfo { userId = "u", userPwd = "p" }.MyToString() });
                StockCNWrapper.OnMessageReturn -= replies.Add;
                var reply = Assert.Single(replies);
                Assert.Equal("NETERROR", reply.code);
                Assert.Equal("OnSending", reply.errorCode);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
