using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// The stand-in servers, started in-process on free ports, reached through the client's own socket
    /// (BaseLib's ClientSocket, which the program's server objects connect through) and its NetInfo messages.
    /// </summary>
    public class ServerTests : IDisposable
    {
        private readonly global::Server.Program servers = new global::Server.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 0, 0);

        public void Dispose()
        {
            servers.Stop();
        }

        private class Probe
        {
            public readonly BlockingCollection<NetInfo> Received = new BlockingCollection<NetInfo>();
            private readonly ClientSocket client;

            public Probe(int port)
            {
                System.Threading.ManualResetEventSlim connected = new System.Threading.ManualResetEventSlim();
                client = new ClientSocket("127.0.0.1", port.ToString());
                client.OnConnect += (o, e) => connected.Set();
                client.OnReceived += (o, data) =>
                {
                    NetInfo info = new NetInfo();
                    info.MyReadString(data);
                    Received.Add(info);
                };
                client.Connect();
                Assert.True(connected.Wait(5000));
            }

            public bool sendData(NetInfo request)
            {
                return client.sendData(request);
            }

            public void stop()
            {
                client.Stop();
            }

            public NetInfo Ask(NetInfo request, string code = null)
            {
                Assert.True(sendData(request));
                return Next(code ?? request.code);
            }

            public NetInfo Next(string code)
            {
                NetInfo info;
                do
                {
                    Assert.True(Received.TryTake(out info, 5000), "no " + code);
                } while (info.code != code);
                return info;
            }
        }

        private static NetInfo Login(string code, string userId, string pwd)
        {
            return new NetInfo { code = code, todayCanUse = "C", clientNo = "0", infoT = new LoginInfo { userId = userId, userPwd = pwd, userType = "0" }.MyToString() };
        }

        [Fact]
        public void LoginChainListsTheServersAndContractsAndTheFrontChecksThePassword()
        {
            Probe all = new Probe(servers.All.Port);
            NetInfo list = all.Ask(new NetInfo { code = CommandCode.GetServerInfoList, compress = "2" });
            var entries = global::CommonClassLib.CommonFunction.ObjectListFromString<ServerResponseInfo>(ServerResponseInfo.MyPropToString(), list.infoT);
            Assert.Equal(servers.Trade.Port.ToString(), entries.Single(e => e.type == 1).serverPort);
            Assert.Equal(servers.FuturesQuotes.Port.ToString(), entries.Single(e => e.type == 3).serverPort);

            NetInfo page = all.Ask(new NetInfo { code = CommandCode.GETTCONTRACT, clientNo = "0", systemCode = "0", compress = "2" });
            Assert.Equal("0", page.systemCode);
            UseContract es = global::CommonClassLib.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), page.infoT).Single(c => c.code == "ES2712");
            Assert.Equal("CME", es.FExchangeNo);
            Assert.Equal(0.25m, es.FUpperTick);

            Probe front = new Probe(servers.Trade.Port);
            NetInfo wrong = front.Ask(Login(CommandCode.LOGIN, "demo", "nope"));
            Assert.Equal(ErrorCode.ERR_LOGIN_0002, wrong.errorCode);
            Assert.Equal(ErrorCode.ERR_LOGIN_0002_MSG, wrong.errorMsg);
            NetInfo ok = front.Ask(Login(CommandCode.LOGIN, "demo", "demo123"));
            Assert.Equal(ErrorCode.SUCCESS, ok.errorCode);
            Assert.Equal("0", ok.clientNo);
            LoginResponseInfo user = new LoginResponseInfo();
            user.MyReadString(ok.infoT);
            Assert.Equal("demo", user.userId);
            Assert.Equal("0", user.isFirstLogin);
            front.stop();
            all.stop();
        }

        private static NetInfo Order(string localNo, string buySale, int number, decimal price)
        {
            OrderInfo order = new OrderInfo { userId = "demo", accountNo = "demo", exchangeCode = "CME", code = "ES2712", buySale = buySale, orderNumber = number.ToString(), orderPrice = price.ToString(System.Globalization.CultureInfo.InvariantCulture), priceType = "1", tradeType = "1" };
            return new NetInfo { code = CommandCode.ORDER, localSystemCode = localNo, exchangeCode = "CME", accountNo = "demo", clientNo = "demo", todayCanUse = "0", infoT = order.MyToString() };
        }

        [Fact]
        public void LimitOrderFillsAtItsOwnPriceIntoPositionsWhileAWorkingOrderCancelsOnce()
        {
            Probe front = new Probe(servers.Trade.Port);
            front.Ask(Login(CommandCode.LOGIN, "demo", "demo123"));
            decimal last = servers.Market.Last("CME", "ES2712").Value;

            // a buy limit above the market is as good as the market: it fills, at the limit
            front.sendData(Order("L1", "1", 2, last + 5));
            Assert.Equal("L1", front.Next(CommandCode.SYSTEMNOGET).localSystemCode);
            FilledResponseInfo fill = new FilledResponseInfo();
            fill.MyReadString(front.Next(CommandCode.FILLEDCAST).infoT);
            Assert.Equal("2", fill.filledNumber);
            Assert.Equal(last + 5, decimal.Parse(fill.filledPrice, System.Globalization.CultureInfo.InvariantCulture));

            HoldDetailResponseInfo hold = global::CommonClassLib.CommonFunction.ObjectListFromString<HoldDetailResponseInfo>(HoldDetailResponseInfo.MyPropToString(), front.Ask(new NetInfo { code = CommandCode.OPENDETAIL }).infoT).Single();
            Assert.Equal(2, hold.FHoldVol);
            Assert.Equal(last + 5, hold.FHoldPrice);
            AccountResponseInfo funds = global::CommonClassLib.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), front.Ask(new NetInfo { code = CommandCode.ACCOUNTSEARCH }).infoT).Single(f => f.currencyNo == "USD");
            Assert.Equal("5", funds.commission);
            Assert.Equal("24000", funds.margin);

            // a buy limit under the market waits; it cancels once, a second cancel is refused
            NetInfo working = front.Ask(Order("L2", "1", 1, last - 50), CommandCode.ORDER);
            CancelInfo cancel = new CancelInfo { systemNo = working.systemCode, exchangeCode = "CME", code = "ES2712" };
            NetInfo cancelRequest = new NetInfo { code = CommandCode.CANCEL, exchangeCode = "CME", infoT = cancel.MyToString() };
            front.sendData(cancelRequest);
            CancelResponseInfo cancelled = new CancelResponseInfo();
            cancelled.MyReadString(front.Next(CommandCode.CANCELCAST).infoT);
            Assert.Equal("1", cancelled.cancelNumber);
            Assert.Equal(ErrorCode.ERR_ORDER_0014, front.Ask(cancelRequest).errorCode);
            front.stop();
        }

        // The strategy server keeps one strategy an id a user: a modify replaces it (answered "userId@fCode", as
        // StrategyServerObj reads it), and each user lists only their own (asked through the strategy connection's
        // base, as StrategyServerObj asks).
        [Fact]
        public void StrategyServerKeepsOneStrategyAnIdAUser()
        {
            var client = new CommonClassLib.ClientConnectionBase("127.0.0.1", servers.Strategies.listenPort);
            var replies = new BlockingCollection<NetInfo>();
            client.OnReceived += data => { NetInfo info = new NetInfo(); info.MyReadString(data); replies.Add(info); };
            Func<NetInfo, NetInfo> ask = request =>
            {
                Assert.True(client.sendData(request));
                NetInfo reply;
                Assert.True(replies.TryTake(out reply, 5000));
                return reply;
            };
            Func<string, string, string, NetInfo> set = (user, code, name) => new NetInfo { code = CommandCode.setStrategy, clientNo = user,
                infoT = new global::IxviVel.StrategyInfo { userId = user, fCode = code, fKeyId = user + "~" + code, fName = name, priceFormula = "p1-p2" }.MyToString() };
            try
            {
                client.Connect();
                Assert.True(System.Threading.SpinWait.SpinUntil(() => client.connectedFlag, 5000));
                ask(set("1,demo", "ES_GC", "first"));
                Assert.Equal("1,demo@ES_GC", ask(set("1,demo", "ES_GC", "modified")).infoT);
                ask(set("1,other", "ES_GC", "theirs"));
                string[] mine = ask(new NetInfo { code = CommandCode.GetStrategyList, clientNo = "1,demo" }).infoT.Split('^');
                global::IxviVel.StrategyInfo kept = new global::IxviVel.StrategyInfo();
                kept.MyReadString(mine.Single());
                Assert.Equal("modified", kept.fName);
            }
            finally
            {
                client.stop();
            }
        }
    }
}
