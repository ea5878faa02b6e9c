using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using CommonClassLib;
using Server;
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

        /// <summary>The wrapper is static and, once registered, stays so for the process and keeps its
        /// operator: each test starts from an unregistered wrapper whatever ran before.</summary>
        internal static void Unregister()
        {
            typeof(StockCNWrapper).GetField("IsRegister", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            typeof(StockCNWrapper).GetMethod("ClearUserData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void AGatewayThatCannotBeReachedLeavesTheWrapperUnregistered()
        {
            Unregister();
            int port = FreePort();
            Assert.False(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", port, false));
            Assert.False(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", port, true));
            var replies = new List<NetInfo>();
            StockCNWrapper.OnMessageReturn += replies.Add;
            StockCNWrapper.SendMessage(new NetInfo { code = "HoldStLs", clientNo = "2", accountNo = "ashare" });
            StockCNWrapper.OnMessageReturn -= replies.Add;
            Assert.Empty(replies);
        }

        [Fact]
        public void APartFillAndThenTheWholeFillHoldTheOrderedSharesOnce()
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            var lib = typeof(StockCNWrapper).Assembly;
            ((System.Collections.IDictionary)typeof(StockCNWrapper).GetField("RequestRecord", flags).GetValue(null))[-7] = Activator.CreateInstance(lib.GetType("StockCNLib.NetInfoEx"), new NetInfo());
            var replies = new List<NetInfo>();
            StockCNWrapper.OnMessageReturn += replies.Add;
            // each notice of the order carries its totals so far
            foreach (var notice in new[] { new object[] { "PartTraded", 100, 1000.0 }, new object[] { "AllTraded", 300, 3000.0 } })
            {
                object order = Activator.CreateInstance(lib.GetType("StockCNLib.OrderRaw"));
                var values = new Dictionary<string, object> { { "OrderNo", 9 }, { "StockCode", "600009" }, { "Direction", "Buy" }, { "Status", notice[0] }, { "DealTotalVol", notice[1] }, { "DealTotalBalance", notice[2] } };
                foreach (var v in values)
                {
                    PropertyInfo p = order.GetType().GetProperty(v.Key);
                    p.SetValue(order, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, (string)v.Value) : v.Value);
                }
                typeof(StockCNWrapper).GetMethod("CountHold", flags).Invoke(null, new[] { -7, order });
            }
            StockCNWrapper.OnMessageReturn -= replies.Add;
            var hold = new HoldResponseInfoStock();
            hold.MyReadString(replies[replies.Count - 1].infoT);
            Assert.Equal(new[] { 300m, 3000m }, new[] { hold.FHoldVol, hold.FTotalBuyMoney });
        }

        static NetInfo Next(BlockingCollection<NetInfo> replies, string code)
        {
            NetInfo reply;
            while (replies.TryTake(out reply, 5000))
                if (reply.code == code) return reply;
            throw new Xunit.Sdk.XunitException("no " + code + " reply");
        }

        [Fact]
        public void ALoginAnOrderAndAHoldingsQueryAreAnsweredByTheBroker()
        {
            var broker = new StockCNBroker(0, new Data(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")), null);
            broker.Start();
            var replies = new BlockingCollection<NetInfo>();
            Action<NetInfo> handler = replies.Add;
            StockCNWrapper.OnMessageReturn += handler;
            try
            {
                Unregister();
                Assert.True(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", broker.Port, false));
                Func<string, NetInfo> login = password =>
                {
                    StockCNWrapper.SendMessage(new NetInfo { code = "LOGINHK1", clientNo = "2", accountNo = "ashare", infoT = new LoginInfo { userId = "ashare", userPwd = password }.MyToString() });
                    return Next(replies, "LOGINHK1");
                };
                // a wrong password is refused with the broker's error, as the client reads it
                NetInfo refused = login("ashare12");
                Assert.Equal(new[] { "10002", "密码输入错误" }, new[] { refused.errorCode, refused.errorMsg });
                Assert.Equal("00000", login("ashare123").errorCode);

                StockCNWrapper.SendMessage(new NetInfo { code = "OrdeStHK", clientNo = "2", accountNo = "ashare", localSystemCode = "L1",
                    infoT = new OrderInfo { exchangeCode = "SH", code = "600000.CN", buySale = "1", priceType = "1", orderPrice = "10.5", orderNumber = "200" }.MyToString() });
                var fill = new FilledResponseInfo();
                fill.MyReadString(Next(replies, "FillStHK").infoT);
                Assert.Equal(new[] { "L1", "600000.CN", "1", "200", "10.5" }, new[] { fill.localNo, fill.code, fill.buySale, fill.filledNumber, fill.filledPrice });

                StockCNWrapper.SendMessage(new NetInfo { code = "HoldStLs", clientNo = "2", accountNo = "ashare", infoT = new OpenSearchInfo { accountNo = "ashare" }.MyToString() });
                var hold = new HoldResponseInfoStock();
                hold.MyReadString(Next(replies, "HoldStLs").infoT.Split('^')[0]);
                Assert.Equal("600000.CN", hold.FCommodityNo);
                Assert.Equal(200, hold.FHoldVol);
                Assert.Equal(10.5m, hold.FHoldPrice);
            }
            finally
            {
                StockCNWrapper.OnMessageReturn -= handler;
                broker.Stop();
            }
        }
    }
}
