using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BaseLib;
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

            public Probe(int port, bool compressed = false)
            {
                System.Threading.ManualResetEventSlim connected = new System.Threading.ManualResetEventSlim();
                client = new ClientSocket("127.0.0.1", port.ToString(), compressed);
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
        public void ACrossingLimitOrderFillsAtTheMarketIntoPositionsWhileAWorkingOrderCancelsOnce()
        {
            Probe front = new Probe(servers.Trade.Port);
            front.Ask(Login(CommandCode.LOGIN, "demo", "demo123"));
            decimal last = servers.Market.Last("CME", "ES2712").Value;

            // a buy limit above the market crosses it: it fills, at the market's price
            front.sendData(Order("L1", "1", 2, last + 5));
            Assert.Equal("L1", front.Next(CommandCode.SYSTEMNOGET).localSystemCode);
            FilledResponseInfo fill = new FilledResponseInfo();
            fill.MyReadString(front.Next(CommandCode.FILLEDCAST).infoT);
            Assert.Equal("2", fill.filledNumber);
            Assert.Equal(last, decimal.Parse(fill.filledPrice, System.Globalization.CultureInfo.InvariantCulture));

            HoldDetailResponseInfo hold = global::CommonClassLib.CommonFunction.ObjectListFromString<HoldDetailResponseInfo>(HoldDetailResponseInfo.MyPropToString(), front.Ask(new NetInfo { code = CommandCode.OPENDETAIL }).infoT).Single();
            Assert.Equal(2, hold.FHoldVol);
            Assert.Equal(last, hold.FHoldPrice);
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

        [Fact]
        public void AMessageLoginIsFollowedByTheSystemAndInstantNoticesAndTheAccountsOwn()
        {
            Probe messages = new Probe(servers.Messages.Port);
            messages.Ask(new NetInfo { code = CommandCode.LOGIN, accountNo = "demo" });
            var pushed = Enumerable.Range(0, 4).Select(i => messages.Next(CommandCode.SENDMSG)).ToList();
            var notices = pushed.Select(n => { ZDMessage m = new ZDMessage(); m.MyReadString(n.infoT); return m; }).ToList();
            Assert.Equal(new[] { "0", "0", "1", "P" }, notices.Select(m => m.msgType));
            // the last system notice ends the batch, which tells the client to show them
            Assert.Equal(new[] { "", "end", "", "" }, pushed.Select(n => n.exchangeCode ?? ""));
            Assert.Equal("demo", notices[3].msgLength);
            Assert.False(messages.Received.TryTake(out _, 500));
            messages.stop();
        }

        [Fact]
        public void AQuoteCarriesTenLevelsATickApartWithTheSeriesDepth()
        {
            global::Server.Market.State es = servers.Market.All.Single(s => s.series.code == "ES2712");
            MarketInfo quote = servers.Market.Quote(es, 0.25m, MarketTypeConst.TRADE);
            string[] depth = es.series.depth.Split(',');
            Assert.Equal(es.Last - 0.25m, decimal.Parse(quote.buyPrice, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(es.Last + 2.5m, decimal.Parse(quote.salePrice10, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(es.Last - 2.5m, decimal.Parse(quote.buyPrice10, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(depth[0], quote.buyNumber);
            Assert.Equal(depth[9], quote.buyNumber10);
        }

        [Fact]
        public void TheStockHistoryServerGivesTheHongKongAndUSSessions()
        {
            Probe history = new Probe(servers.StockHistory.Port, true);
            ZDMessage ask = new ZDMessage { msgType = "M", insertTime = "XX", msgID = MarketConst.TRADE_TIME_INFO, msgTitle = "REQ", msgDetail = ",," + MarketConst.TRADE_TIME_INFO };
            ZDMessage answer = new ZDMessage();
            answer.MyReadString(history.Ask(new NetInfo { code = CommandCode.SENDMSG, infoT = ask.MyToString() }).infoT);
            GlobalFunctions.createAllTradeTimeInfoStock(answer.msgDetail);
            Assert.Equal(new[] { "0930-1200", "1300-1600" }, GlobalValues.lstTradeTimeInfoStockHK.Select(t => t.open + "-" + t.close));
            Assert.Equal("2130-0400", GlobalValues.lstTradeTimeInfoStockAM.Select(t => t.open + "-" + t.close).Single());
            history.stop();
        }

        [Fact]
        public void TheContractListsCarryAnOptionChainSpreadsAndBullAndBearCertificates()
        {
            Probe all = new Probe(servers.All.Port);
            var futures = global::CommonClassLib.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), all.Ask(new NetInfo { code = CommandCode.GETTCONTRACT, systemCode = "0" }).infoT);
            var options = futures.Where(c => c.FCommodityType == "O").ToList();
            // a call (R) and a put (F) at each strike of the month, on a contract of the list
            Assert.All(options.GroupBy(o => o.FOptionStrikePrice), g => Assert.Equal(new[] { "F", "R" }, g.Select(o => o.FOptionType).OrderBy(t => t)));
            Assert.All(options, o => Assert.Contains(futures, c => c.code == o.FOptionContractNo && o.FOptionMonth == "2712"));
            Assert.Equal(2, futures.Count(c => c.FCommodityType == "S"));
            var stocks = global::CommonClassLib.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), all.Ask(new NetInfo { code = CommandCode.GetContractStock, systemCode = "0" }).infoT);
            var certificates = stocks.Where(c => c.FCommodityType == StockInfo.TRADE_HEYUE_TYPE_XG).ToList();
            Assert.Equal(new[] { "C", "P" }, certificates.Select(c => c.FCallPutFlag).Distinct().OrderBy(f => f));
            Assert.All(certificates, c => Assert.Contains(stocks, s => s.FCommodityNo == c.FStrikeCommodityNo));
            all.stop();
        }

        private Probe Front(string userId = "demo", string pwd = "demo123")
        {
            Probe front = new Probe(servers.Trade.Port);
            Assert.Equal(ErrorCode.SUCCESS, front.Ask(Login(CommandCode.LOGIN, userId, pwd)).errorCode);
            return front;
        }

        private static List<T> Parse<T>(string props, string infoT)
        {
            return global::CommonClassLib.CommonFunction.ObjectListFromString<T>(props, infoT);
        }

        private AccountResponseInfo Funds(Probe front, string currencyNo)
        {
            return Parse<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), front.Ask(new NetInfo { code = CommandCode.ACCOUNTSEARCH, accountNo = "demo" }).infoT).Single(f => f.currencyNo == currencyNo);
        }

        /// <summary>The price the series of ES2712 takes on the next tick, after ticking to one that moves.</summary>
        private decimal NextPrice()
        {
            global::Server.Market.State s = servers.Market.All.Single(x => x.series.code == "ES2712");
            while (s.prices[(s.step + 1) % s.prices.Length] == s.Last)
            {
                servers.Market.Tick();
            }
            return s.prices[(s.step + 1) % s.prices.Length];
        }

        [Fact]
        public void FundsStartInTheUsersCurrencyAlone()
        {
            Probe front = Front();
            Assert.Equal("1000000", Funds(front, "USD").todayBalance);
            Assert.Equal("0", Funds(front, "HKD").todayBalance);
            front.stop();
        }

        [Fact]
        public void AClosingFillShowsItsProfitAsTheDaysClosedProfit()
        {
            Probe front = Front();
            decimal last = servers.Market.Last("CME", "ES2712").Value;
            front.sendData(Order("L1", "1", 1, last + 2));
            front.Next(CommandCode.FILLEDCAST);
            // the market moves a step (ES2712's series: a quarter down), and the sale fills there
            servers.Market.Tick();
            front.sendData(Order("L2", "2", 1, last - 2));
            AccountInfo pushed = new AccountInfo();
            front.Next(CommandCode.FILLEDCAST);
            pushed.MyReadString(front.Next(CommandCode.ACCOUNTLAST).infoT);
            Assert.Equal(-0.25m * 50, pushed.expiredProfit);
            Assert.Equal("-12.5", Funds(front, "USD").floatingProfit);
            front.stop();
        }

        [Fact]
        public void FuturesOrdersOfAConnectionBelongToItsFuturesUserAfterAStockLogin()
        {
            Probe front = Front();
            NetInfo stockLogin = Login(CommandCode.LOGINHK, "stock", "stock123");
            stockLogin.clientNo = "1";
            Assert.Equal(ErrorCode.SUCCESS, front.Ask(stockLogin).errorCode);
            decimal last = servers.Market.Last("CME", "ES2712").Value;
            Assert.Equal("demo", front.Ask(Order("L1", "1", 1, last - 50), CommandCode.ORDER).todayCanUse);
            front.stop();
        }

        [Fact]
        public void APasswordChangesOnlyFromTheRightOldOneAndTheNewOneLogsIn()
        {
            Probe front = Front();
            NetInfo change = new NetInfo { code = CommandCode.MODIFYPW, todayCanUse = "0", infoT = new ModifyClientPWS { userCode = "demo", oldPws = "wrong", newPws = "newpass88" }.MyToString() };
            Assert.Equal(ErrorCode.ERR_MODIFY_001, front.Ask(change).errorCode);
            change.infoT = new ModifyClientPWS { userCode = "demo", oldPws = "demo123", newPws = "newpass88" }.MyToString();
            ModifyClientPWS changed = new ModifyClientPWS();
            changed.MyReadString(front.Ask(change).infoT);
            Assert.Equal("newpass88", changed.newPws);
            Assert.Equal(ErrorCode.ERR_LOGIN_0002, front.Ask(Login(CommandCode.LOGIN, "demo", "demo123")).errorCode);
            Assert.Equal(ErrorCode.SUCCESS, front.Ask(Login(CommandCode.LOGIN, "demo", "newpass88")).errorCode);
            front.stop();
        }

        [Fact]
        public void AFirstLoginUserLogsInAsFirstLogin()
        {
            Probe front = new Probe(servers.Trade.Port);
            LoginResponseInfo user = new LoginResponseInfo();
            user.MyReadString(front.Ask(Login(CommandCode.LOGIN, "first", "first123")).infoT);
            Assert.Equal("1", user.isFirstLogin);
            front.stop();
        }

        [Fact]
        public void ReportsAnswerFromTheFillsOfTheDaysAsked()
        {
            Probe front = Front();
            decimal last = servers.Market.Last("CME", "ES2712").Value;
            front.sendData(Order("L1", "1", 2, last + 2));
            front.Next(CommandCode.FILLEDCAST);
            Probe messages = new Probe(servers.Messages.Port);
            string today = DateTime.Today.ToString("yyyy-MM-dd"), yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            NetInfo daily = new NetInfo { code = CommandCode.ReportDaily, infoT = new SettleDailyReqInfo { FClientNo = "demo", TradeDateBegin = yesterday, TradeDateEnd = yesterday }.MyToString() };
            Assert.Empty(Parse<SettleMatch>(SettleMatch.MyPropToString(), messages.Ask(daily).infoT));
            Assert.Empty(Parse<SettleTHold>(SettleTHold.MyPropToString(), messages.Next(CommandCode.ReportDaily).infoT));
            daily.infoT = new SettleDailyReqInfo { FClientNo = "demo", TradeDateBegin = yesterday, TradeDateEnd = today }.MyToString();
            NetInfo match = messages.Ask(daily);
            Assert.Equal("Match", match.todayCanUse);
            Assert.Equal("ES", Parse<SettleMatch>(SettleMatch.MyPropToString(), match.infoT).Single().FCommodityNo);
            NetInfo hold = messages.Next(CommandCode.ReportDaily);
            Assert.Equal(2, Parse<SettleTHold>(SettleTHold.MyPropToString(), hold.infoT).Single().FholdVol);

            // the statement of the day comes in its eight sections
            NetInfo settle = new NetInfo { code = CommandCode.ReportSettleDaily, clientNo = "demo", localSystemCode = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) };
            Assert.True(messages.sendData(settle));
            List<NetInfo> sections = Enumerable.Range(0, 8).Select(i => messages.Next(CommandCode.ReportSettleDaily)).ToList();
            Assert.Equal(8, sections.Select(x => x.todayCanUse).Distinct().Count());
            Assert.Equal(24000, Parse<SettleClientBaseInfo>(SettleClientBaseInfo.MyPropToString(), sections.Single(x => x.todayCanUse == "SettleClientBaseInfo").infoT).Single(f => f.FCurrencyNo == "USD").FClientDeposit);

            // the equity curve: one point a day
            NetInfo trend = messages.Ask(new NetInfo { code = CommandCode.SearchHistoryAccount, clientNo = "demo", localSystemCode = yesterday, systemCode = today });
            List<SettleClientBaseInfo> days = Parse<SettleClientBaseInfo>(SettleClientBaseInfo.MyPropToString(), trend.infoT);
            Assert.Equal(new[] { DateTime.Today.AddDays(-1), DateTime.Today }, days.Select(d => d.FundDate));
            Assert.Equal(1000000, days[0].FBalance);
            messages.stop();
            front.stop();
        }

        [Fact]
        public void MoneyApplicationsAreListedTransfersMoveFundsAndCardsAreKept()
        {
            Probe front = Front();
            NetInfo apply = new NetInfo { code = CommandCode.MoneyApply, clientNo = "0", infoT = new MoneyApplyInfo { clientNo = "demo", type = "I", inMethod = "C", moneyUsing = "A", currencyNo = "USD", money = 500 }.MyToString() };
            string sequenceNo = Parse<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), front.Ask(apply).infoT).Single().sequenceNo;
            NetInfo list = front.Ask(new NetInfo { code = CommandCode.GetMoneyApplyList, accountNo = "demo", clientNo = "0" });
            Assert.Equal(sequenceNo, Parse<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), list.infoT).Single().sequenceNo);

            requestTransferMoney transfer = new requestTransferMoney { transferType = "1", outType = "0", outUserId = "demo", outAccountNo = "demoUSD", outCurrencyNo = "USD", outMoney = 1285, inType = "0", inUserId = "demo", inAccountNo = "demoHKD", inCurrencyNo = "HKD" };
            Assert.Equal(ErrorCode.SUCCESS, front.Ask(new NetInfo { code = CommandCode.TransferMoney, clientNo = "demo", infoT = transfer.MyToString() }).errorCode);
            Assert.Equal("10000", Funds(front, "HKD").todayBalance);
            Assert.Equal("998715", Funds(front, "USD").todayBalance);
            transfer.outMoney = 2000000;
            Assert.Equal(ErrorCode.ERR_TransferMoney_0004, front.Ask(new NetInfo { code = CommandCode.TransferMoney, clientNo = "demo", infoT = transfer.MyToString() }).errorCode);

            NetInfo save = new NetInfo { code = CommandCode.SaveBankInfo, clientNo = "0", infoT = new BankInfo { clientNo = "demo", bankId = "001", cardNo = "6222", name = "Demo" }.MyToString() };
            string id = Parse<BankInfo>(BankInfo.MyPropToString(), front.Ask(save).infoT).Single().id;
            Assert.Equal(id, Parse<BankInfo>(BankInfo.MyPropToString(), front.Ask(new NetInfo { code = CommandCode.GetBankInfoList, clientNo = "demo" }).infoT).Single(c => c.cardNo == "6222").id);
            front.stop();
        }

        [Fact]
        public void AConditionFiresItsOrderUnderItsTJNumberWhenTheSeriesCrossesItsPrice()
        {
            Probe front = Front();
            decimal next = NextPrice(), last = servers.Market.Last("CME", "ES2712").Value;
            ConditionReqInfo condition = new ConditionReqInfo { userId = "demo", accountNo = "demoUSD", exchangeNo = "CME", contractNo = "ES2712", tjLocalNo = "TJ1", tjTriggerCondition = "1", tjTriggerMethod = "1", tjTriggerCompare = next > last ? "1" : "2", tjTriggerPrice = next, tjOrderDirect = "1", tjOrderType = "2", tjOrderQuentity = 1, tjOrderValidate = "1" };
            NetInfo set = front.Ask(new NetInfo { code = CommandCode.ConditionSet, accountNo = "demo", infoT = condition.MyToString() });
            condition.MyReadString(set.infoT);
            Assert.Equal("1", condition.tjStatus);
            Assert.Equal(condition.tjSequence, Parse<ConditionReqInfo>(ConditionReqInfo.MyPropToString(), front.Ask(new NetInfo { code = CommandCode.GetConditionList, accountNo = "demo" }).infoT).Single().tjSequence);

            servers.Market.Tick();
            Assert.Equal("TJ" + condition.tjSequence, front.Next(CommandCode.ORDER).localSystemCode);
            Assert.Equal(ErrorCode.ERR_ORDER_0031, front.Ask(new NetInfo { code = CommandCode.ConditionDel, accountNo = "demo", infoT = new ConditionDelInfo { conditionNo = condition.tjSequence }.MyToString() }).errorCode);
            front.stop();
        }

        [Fact]
        public void AStopClosesTheHoldingUnderItsYSNumberWhenTheSeriesCrossesItsPrice()
        {
            Probe front = Front();
            decimal next = NextPrice(), last = servers.Market.Last("CME", "ES2712").Value;
            front.sendData(Order("L1", "1", 1, last + 2));
            front.Next(CommandCode.FILLEDCAST);
            // a long holding's stop-loss fires at or under its price, its take-profit at or over
            YingSunRequestInfo stop = new YingSunRequestInfo { setType = "2", userId = "demo", accountNo = "demoUSD", localNo = "7", exchangeNo = "CME", contractNo = "ES2712", buySale = "1", orderQuantity = "1", triggerType = "1", isPermanent = "0", orderType = "2", closeFlag = "1" };
            if (next > last) stop.stopProfitPrice = next.ToString(System.Globalization.CultureInfo.InvariantCulture); else stop.stopLossPrice = next.ToString(System.Globalization.CultureInfo.InvariantCulture);
            YingSunResponseInfo set = new YingSunResponseInfo();
            set.MyReadString(front.Ask(new NetInfo { code = CommandCode.SETYINGSUN, accountNo = "demo", todayCanUse = "0", infoT = stop.MyToString() }).infoT);
            Assert.Equal("1", set.status);
            Assert.Equal("7", set.localNo);

            servers.Market.Tick();
            YingSunResponseInfo fired = new YingSunResponseInfo();
            fired.MyReadString(front.Next(CommandCode.SETYINGSUN).infoT);
            Assert.Equal("2", fired.status);
            OrderResponseInfo order = new OrderResponseInfo();
            NetInfo placed = front.Next(CommandCode.ORDER);
            order.MyReadString(placed.infoT);
            Assert.Equal("YS" + set.yingsunNo, placed.localSystemCode);
            Assert.Equal("2", order.buySale);
            Assert.Equal("Y", order.FIsRiskOrder);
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
