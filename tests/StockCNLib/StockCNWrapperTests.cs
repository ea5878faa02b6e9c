/*
 * Tests drive the static StockCNWrapper through its public Register, SendMessage and
 * OnMessageReturn, and reach its private state (IsRegister, RequestRecord, RequestID, HoldBuffer)
 * and its CountHold method by reflection. The wrapper is static, so every test shares its state.
 * Tests that register call Unregister first, and each test attaches its OnMessageReturn handler
 * only around its own calls so that replies do not reach another test's list. The last test starts
 * a StockCNBroker, registers against that broker's port and reads the replies from a blocking
 * collection, taking them by message code.
 */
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
        /// <summary>
        /// Binds loopback port 0 so the system picks a port, reads that port back, then stops
        /// listening. Nothing is left listening there, so a connection to the returned port is
        /// refused.
        /// </summary>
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
            // Register is tried with both values of its last flag. Each attempt must return false,
            // because nothing listens on the port.
            Assert.False(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", port, false));
            Assert.False(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", port, true));
            var replies = new List<NetInfo>();
            StockCNWrapper.OnMessageReturn += replies.Add;
            // SendMessage on the unregistered wrapper must raise no OnMessageReturn reply, which
            // the empty list below checks.
            StockCNWrapper.SendMessage(new NetInfo { code = "HoldStLs", clientNo = "2", accountNo = "ashare" });
            StockCNWrapper.OnMessageReturn -= replies.Add;
            Assert.Empty(replies);
        }

        /// <summary>Passes CountHold an order notice with the given property values, as each notice of the gateway is.</summary>
        static void CountHold(params object[] values)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            var lib = typeof(StockCNWrapper).Assembly;
            ((System.Collections.IDictionary)typeof(StockCNWrapper).GetField("RequestRecord", flags).GetValue(null))[-7] = Activator.CreateInstance(lib.GetType("StockCNLib.NetInfoEx"), new NetInfo());
            object order = Activator.CreateInstance(lib.GetType("StockCNLib.OrderRaw"));
            // The values alternate a property name and its value, so i steps by 2. ("Direction",
            // "Buy") is parsed into the enum property. ("DealTotalVol", 100) is set as given.
            for (int i = 0; i < values.Length; i += 2)
            {
                PropertyInfo p = order.GetType().GetProperty((string)values[i]);
                p.SetValue(order, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, (string)values[i + 1]) : values[i + 1]);
            }
            typeof(StockCNWrapper).GetMethod("CountHold", flags).Invoke(null, new[] { -7, order });
        }

        [Fact]
        public void APartFillAndThenTheWholeFillHoldTheOrderedSharesOnce()
        {
            var replies = new List<NetInfo>();
            StockCNWrapper.OnMessageReturn += replies.Add;
            // each notice of the order carries its totals so far
            CountHold("OrderNo", 9, "StockCode", "600009", "Direction", "Buy", "Status", "PartTraded", "DealTotalVol", 100, "DealTotalBalance", 1000.0);
            CountHold("OrderNo", 9, "StockCode", "600009", "Direction", "Buy", "Status", "AllTraded", "DealTotalVol", 300, "DealTotalBalance", 3000.0);
            StockCNWrapper.OnMessageReturn -= replies.Add;
            var hold = new HoldResponseInfoStock();
            // The last reply is the holding after the AllTraded notice. The expected 300 shares
            // and 3000 money are that notice's totals. Adding both notices would give 400 and
            // 4000.
            hold.MyReadString(replies[replies.Count - 1].infoT);
            Assert.Equal(new[] { 300m, 3000m }, new[] { hold.FHoldVol, hold.FTotalBuyMoney });
        }

        [Fact]
        public void ARestingSellTakesItsSharesOffTheSellableOnceThoughACancelRequestQueuesItAgain()
        {
            var lib = typeof(StockCNWrapper).Assembly;
            object hold = Activator.CreateInstance(lib.GetType("StockCNLib.HoldRaw"));
            // The holding for 600010 starts with 300 sellable. It is put in HoldBuffer under the
            // stock code that the notices below carry.
            hold.GetType().GetProperty("Enable").SetValue(hold, 300);
            ((System.Collections.IDictionary)typeof(StockCNWrapper).GetField("HoldBuffer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))["600010"] = hold;
            // accepted, then pending cancel: both notices map to queued
            CountHold("OrderNo", 10, "StockCode", "600010", "Direction", "Sell", "Status", "Submitted", "Vol", 100);
            CountHold("OrderNo", 10, "StockCode", "600010", "Direction", "Sell", "Status", "WaitToCancel", "Vol", 100);
            // 300 - 100 = 200: the 100 shares of order 10 come off the sellable once, even though
            // two queued notices arrive for it.
            Assert.Equal(200, hold.GetType().GetProperty("Enable").GetValue(hold));
        }

        [Fact]
        public void TheRequestAfterThe65536thIsKeptUnderItsOwnID()
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            var record = (System.Collections.IDictionary)typeof(StockCNWrapper).GetField("RequestRecord", flags).GetValue(null);
            // Key 1 is filled beforehand, so a request placed under key 1 would meet an existing
            // entry. The counter is set to 65536, and the assertion expects the next key, 65537.
            record[1] = Activator.CreateInstance(typeof(StockCNWrapper).Assembly.GetType("StockCNLib.NetInfoEx"), new NetInfo());
            typeof(StockCNWrapper).GetField("RequestID", flags).SetValue(null, 65536);
            Unregister();
            // IsRegister is forced true without any Register call, so SendMessage goes on as if a
            // gateway were connected.
            typeof(StockCNWrapper).GetField("IsRegister", flags).SetValue(null, true);
            try
            {
                // a modify of no listed order is kept and then dropped without reaching the gateway
                StockCNWrapper.SendMessage(new NetInfo { code = "ModiStHK", clientNo = "2", accountNo = "ashare", infoT = new ModifyInfo().MyToString() });
            }
            finally
            {
                // Runs even if SendMessage throws, so later tests start from an unregistered
                // wrapper.
                Unregister();
            }
            Assert.True(record.Contains(65537));
        }

        [Fact]
        public unsafe void AnOrderNoticeWithAnEmptyPriceTypeIsLoggedInsideTheGatewayCallback()
        {
            // The handler is built by reflection with a host and port, and is used only through
            // the gateway's callback interface.
            var notify = (hundsun.mcapi.CT2SubCallbackInterface)Activator.CreateInstance(typeof(StockCNWrapper).Assembly.GetType("StockCNLib.UFXNotifyHandler"), "127.0.0.1", 8012);
            // a pack is "fields \x2 values", each list split by \x1
            Func<string, byte[]> pack = text => System.Text.Encoding.UTF8.GetBytes(text.Replace(',', '\x1').Replace(';', '\x2'));
            // In the head, "a", "ashare" and "1" fill msgtype, operator_no and market_no. In the
            // body, the empty text between two commas leaves price_type empty. The test has no
            // assertion, so it passes when OnReceived returns without throwing.
            byte[] head = pack("msgtype,operator_no,market_no;a,ashare,1"), body = pack("entrust_direction,price_type,entrust_state;1,,2");
            // fixed pins both arrays, so the pointers handed to OnReceived stay valid for the
            // whole call.
            fixed (byte* h = head, b = body)
                notify.OnReceived(null, 1, b, body.Length, new hundsun.mcapi.tagSubscribeRecvData { lpFilterData = h, iFilterDataLen = head.Length });
        }

        /// <summary>
        /// Takes replies until one has the wanted code and discards the others on the way. Each
        /// take waits up to 5000 ms, and the test fails once a take times out.
        /// </summary>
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
            // The broker is given 0 and reads its data from the data folder under the test's base
            // directory. Its Port, read after Start, is the port used for Register.
            var broker = new StockCNBroker(0, new Data(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")), null);
            broker.Start();
            var replies = new BlockingCollection<NetInfo>();
            // The handler is kept in a variable so that the same delegate can be removed in the
            // finally block.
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
                // The right password gives error code 00000.
                Assert.Equal("00000", login("ashare123").errorCode);

                // localSystemCode L1 is expected back as the fill's localNo. The whole 200 should
                // fill at the 10.5 limit price.
                StockCNWrapper.SendMessage(new NetInfo { code = "OrdeStHK", clientNo = "2", accountNo = "ashare", localSystemCode = "L1",
                    infoT = new OrderInfo { exchangeCode = "SH", code = "600000.CN", buySale = "1", priceType = "1", orderPrice = "10.5", orderNumber = "200" }.MyToString() });
                var fill = new FilledResponseInfo();
                fill.MyReadString(Next(replies, "FillStHK").infoT);
                Assert.Equal(new[] { "L1", "600000.CN", "1", "200", "10.5" }, new[] { fill.localNo, fill.code, fill.buySale, fill.filledNumber, fill.filledPrice });

                StockCNWrapper.SendMessage(new NetInfo { code = "HoldStLs", clientNo = "2", accountNo = "ashare", infoT = new OpenSearchInfo { accountNo = "ashare" }.MyToString() });
                var hold = new HoldResponseInfoStock();
                // The holdings reply is split on '^', and only the first record is read.
                hold.MyReadString(Next(replies, "HoldStLs").infoT.Split('^')[0]);
                Assert.Equal("600000.CN", hold.FCommodityNo);
                Assert.Equal(200, hold.FHoldVol);
                Assert.Equal(10.5m, hold.FHoldPrice);
            }
            finally
            {
                StockCNWrapper.OnMessageReturn -= handler;
                // Stops the broker even if an assertion failed, after the handler has been
                // detached.
                broker.Stop();
            }
        }
    }
}
