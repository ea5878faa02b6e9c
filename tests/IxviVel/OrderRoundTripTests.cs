using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BaseLib;
using BaseLib.Bean;
using IxviVel;
using VelnoVik;
using VelnoVik.TradeSearch;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The order round trips through the program's own code against the stand-in's trade front, in an
    /// application domain of its own (ProgramInDomain): the reference data and an account's trade login,
    /// then orders as the classic ticket sends them, and the replies in the lists the query windows bind.
    /// </summary>
    public class OrderRoundTripTests
    {
        /// <summary>
        /// Overseas futures: the ticket's FormTradeClsLogic.DoOrder raises 1055, which the main window sends to
        /// the front; working orders, orders, fills, positions, funds.
        /// </summary>
        [Fact]
        public void AnOrderFromTheTicketWorksThenFillsIntoFillsPositionsAndFunds()
        {
            ProgramInDomain.Run("OrderRoundTrip", RoundTrip);
        }

        /// <summary>
        /// Hong Kong stocks, which the shipped SystemSet.ini opens beside futures: the stock account's login
        /// (LOGINHK), the ticket's DoOrder raises 1040, the stock order; the stock lists the query pages bind
        /// (working orders, fills, positions) and the stock funds: their floating profit, a new query of them, a closing sale.
        /// </summary>
        [Fact]
        public void AStockOrderFromTheTicketWorksThenFillsIntoFillsAndPositions()
        {
            ProgramInDomain.Run("StockOrderRoundTrip", StockRoundTrip);
        }

        /// <summary>
        /// A buy that closes against a short lot the positions page has no row for: the closing gives up on the lot
        /// and the fill still lands.
        /// </summary>
        [Fact]
        public void AFillAgainstAHoldingWithoutItsRowStillLands()
        {
            ProgramInDomain.Run("FillAgainstHoldingWithoutRow", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.TradeLogin("0", "demo", "demo123");
                WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
                StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
                WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
                lock (GlobalValues.holdDetailList)
                    GlobalValues.holdDetailList.Add(new CommonClassLib.HoldDetailResponseInfo { FExchangeNo = "CME", FCode = "ES2712", FDirect = "2", FHoldVol = 1, FMatchNo = "S1" });
                FormTradeClsLogic ticket = null;
                program.OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = es });
                program.OnUi(() => ticket.DoOrder(BuySellDirection.Buy, "6060", "2", "", "1", "", "", "", "1", "", "", ""));
                WaitFor(() => GlobalValues.ChengJiaoDataList.Any(c => c.code == "ES2712"), "the fill did not land");
            });
        }

        private static void RoundTrip(ProgramInDomain program)
        {
            program.Start();
            program.LoadReferenceData();
            program.TradeLogin("0", "demo", "demo123");
            WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
            // the funds of the account, which the ticket takes the account number from
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            // the contract carries its exchange's name, which the board shows and a watchlist line saves
            Assert.Equal(GlobalValues.ExchangeList.First(x => x.code == "CME").name, es.jiaoyisuo_name);
            WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");

            // the stand-in's ES2712 series runs between 6049.50 and 6056.00: a buy at 6000 waits, one at 6060 crosses the
            // market and fills at the market's price
            FormTradeClsLogic ticket = null;
            program.OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = es });
            string working = null, filled = null;
            program.OnUi(() => working = ticket.DoOrder(BuySellDirection.Buy, "6000", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.GuaDanDataList.Any(g => g.localNo == working), "the order at 6000 is not working");
            Assert.Contains(GlobalValues.WeiTuoDataList, w => w.localNo == working);
            Assert.DoesNotContain(GlobalValues.ChengJiaoDataList, c => c.code == "ES2712");

            program.OnUi(() => filled = ticket.DoOrder(BuySellDirection.Buy, "6060", "2", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChengJiaoDataList.Any(c => c.code == "ES2712"), "the order at 6060 did not fill");
            decimal bought = Money(GlobalValues.ChengJiaoDataList.First(c => c.code == "ES2712").okAdvPrice);
            Assert.Equal(program.Servers.Market.Last("CME", "ES2712"), bought);
            WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712" && c.totalHoldBuyNumber == "2" && Money(c.holdMargin) == 24000m), "no position of 2 bought holding their margin");
            Assert.DoesNotContain(GlobalValues.GuaDanDataList, g => g.localNo == filled);
            Assert.Contains(GlobalValues.GuaDanDataList, g => g.localNo == working);
            // the funds follow: two lots of ES2712 hold 12000 margin each and cost 2.5 fee each (contracts_futures.txt)
            ZiJinInfo usd = GlobalFunctions.getZiJinInfoByStockInfo(es);
            WaitFor(() => Money(usd.promiseMoney) == 24000m, "the margin did not follow the fill");
            Assert.Equal(5m, Money(usd.operationMoney));
            Assert.Equal(1000000m - 5m, Money(usd.todayAccount));
            // the positions page's closable volume: the two held, less what a working sell would close
            WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712" && c.CanTradeVol == "2"), "the closable volume is not the position");
            program.OnUi(() => ticket.DoOrder(BuySellDirection.Sell, "6100", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712" && c.CanTradeVol == "1"), "a working sell did not take from the closable volume");
            // 撤选中 of the order window (1051) cancels the working buy
            WeiTuoInfo order = GlobalValues.WeiTuoDataList.First(w => w.localNo == working);
            program.OnUi(() => program.Main.Info_InfoHandler(new global::VelnoVik.search.FormSearchOrder(), new InfoEvent(new InfoData { InfoType = 1051, Info = order })));
            WaitFor(() => !GlobalValues.GuaDanDataList.Any(g => g.localNo == working), "the working order was not cancelled");
            // the market moves a step and a sell at 6040 closes a lot there: the funds show its result as the day's
            // closed profit (平仓盈亏), the sale's price less the purchase's, 50 a point
            program.Servers.Market.Tick();
            var before = GlobalValues.ChengJiaoDataList.ToList();
            program.OnUi(() => ticket.DoOrder(BuySellDirection.Sell, "6040", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChengJiaoDataList.Count > before.Count, "the sale did not fill");
            decimal sold = Money(GlobalValues.ChengJiaoDataList.Except(before).Single().okAdvPrice);
            WaitFor(() => Money(usd.prePingYing) == (sold - bought) * 50m, "the closing fill's result is not the closed profit");
        }

        private static void StockRoundTrip(ProgramInDomain program)
        {
            program.Start();
            program.LoadReferenceData();
            StockInfo tencent = GlobalFunctions.getStockInfoStockHK("00700");
            Assert.NotNull(tencent);
            // the stocks account's type, as the login dialog checks it, is the stocks account
            Assert.Same(AccountManager.StockHK, AccountManager.GetLoginInfo(FormTradeStockHK.userType.GetTradeType()));

            program.TradeLogin(FormTradeStockHK.userType, "stock", "stock123");
            WaitFor(() => GlobalValues.CurrentUserStockHK == "stock", "the stock login failed");

            // the stand-in's 00700 series runs between 416.8 and 420: an enhanced limit buy (7) at 400 waits,
            // a special limit buy (5) at 425 fills
            FormTradeClsLogic ticket = null;
            program.OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = tencent });
            string working = null, filled = null;
            program.OnUi(() => working = ticket.DoOrder(BuySellDirection.Buy, "400", "100", "", "1", "", "", "", "", "", "7", ""));
            Assert.False(string.IsNullOrEmpty(working), "no stock order was sent");
            WaitFor(() => TradeDataManager.Stock.GuaDanDataList.Any(g => g.localNo == working), "the order at 400 is not working");
            Assert.DoesNotContain(TradeDataManager.Stock.ChengJiaoDataList, c => c.code == "00700");

            program.OnUi(() => filled = ticket.DoOrder(BuySellDirection.Buy, "425", "100", "", "1", "", "", "", "", "", "5", ""));
            WaitFor(() => TradeDataManager.Stock.ChengJiaoDataList.Any(c => c.code == "00700"), "the order at 425 did not fill");
            WaitFor(() => TradeDataManager.StockHKEX.ChiCangDataList.Any(h => h.FCommodityNo == "00700" && h.FHoldVol == "100"), "no holding of 100 bought");
            Assert.DoesNotContain(TradeDataManager.Stock.GuaDanDataList, g => g.localNo == filled);
            Assert.Contains(TradeDataManager.Stock.GuaDanDataList, g => g.localNo == working);

            // the stock funds of 00700's currency: 今日浮盈 is the holdings' floating profit, counted once
            ZiJinInfo funds = null;
            WaitFor(() => (funds = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(z => z.currencyNo == tencent.currencyNo && z.accountNo != GlobalConstants.baseAccountNo)) != null, "no stock funds in the stock's currency");
            // a pass of what the main window's task does each second (doMainWinTask) at a quote of 00700: the holdings'
            // figures, then the funds'
            tencent.lastPrice = "418.8";
            foreach (string step in new[] { "doCalHoldData", "doUpdateAccountData" })
                program.OnUi(() => typeof(FormMainLogic).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program.Main.mainLogicObj, null));
            Assert.Equal(TradeDataManager.StockHKEX.ChiCangDataList.Sum(h => Money(h.preFuYing)), Money(funds.preFuYing));
            // the funds queried again (the stock query window's refresh, as a login loads them) keep what the pushes gave:
            // 今结存 the money, 今权益 with what the holding is worth
            string balance = funds.todayAccount;
            object page = FormatterServices.GetUninitializedObject(typeof(FormTradeSearchStock));
            program.OnUi(() => typeof(FormTradeSearchStock).GetMethod("RefreshAccount", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null));
            ZiJinInfo queried = null;
            WaitFor(() => (queried = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(z => z.accountNo == funds.accountNo)) != null && queried != funds, "the funds query did not come back");
            Assert.Equal(Money(balance), Money(queried.todayAccount));
            Assert.True(Money(queried.todayTotal) > Money(queried.todayAccount), "今权益 leaves out the holding");
            // a sale closes the holding: what it gained or lost is the day's closed profit (今日平盈), the money's change over the day
            program.OnUi(() => ticket.DoOrder(BuySellDirection.Sell, "400", "100", "", "1", "", "", "", "", "", "5", ""));
            WaitFor(() => Money(queried.todayAccount) > Money(balance) && Money(queried.prePingYing) == Money(queried.todayAccount) - Money(queried.oldAccount), "the sale's profit is not the day's closed profit");
        }

        /// <summary>
        /// A Hong Kong stock fill for a code the quotes don't list (no contract, no stock info) still lands in the fills'
        /// summary beside its detail row.
        /// </summary>
        [Fact]
        public void AStockFillForACodeWithoutQuotesLandsInTheFillsSummary()
        {
            ProgramInDomain.Run("StockFillWithoutQuotes", program =>
            {
                program.Start();
                program.LoadReferenceData();
                CommonClassLib.FilledResponseInfo fill = new CommonClassLib.FilledResponseInfo { filledNo = "F1", exchangeCode = "HKEX", code = "09999", buySale = "1", filledNumber = "100", filledPrice = "12.5", commsion = "0" };
                program.Main.frontserverLogic.doReceivedResponseInfoFilledStockHK(new CommonClassLib.NetInfo { infoT = fill.MyToString() });
                Assert.Contains(TradeDataManager.StockHKEX.ChengJiaoDetailDataList, c => c.code == "09999");
                Assert.Contains(TradeDataManager.StockHKEX.ChengJiaoDataList, c => c.code == "09999" && c.okNumber == "100");
            });
        }

        private static decimal Money(string text)
        {
            decimal d;
            return decimal.TryParse((text ?? "").Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : -1;
        }

        /// <summary>
        /// A short Hong Kong stock holding whose price rose over the previous close: its day's profit (当日盈亏) is a
        /// loss, as its floating profit is, in a pass of the main window's holdings task.
        /// </summary>
        [Fact]
        public void AShortStockHoldingLosesOnTheDayWhenThePriceRisesOverThePreviousClose()
        {
            ProgramInDomain.Run("ShortStockDayProfit", program =>
            {
                program.Start();
                program.LoadReferenceData();
                StockInfo tencent = GlobalFunctions.getStockInfoStockHK("00700");
                HoldInfoDispStockHK row = new HoldInfoDispStockHK { FCommodityNo = "00700", FExchangeNo = tencent.jiaoyisuo, FHoldVol = "100", FHoldPrice = "420", Direction = BuySellDirection.Sell };
                program.OnUi(() =>
                {
                    tencent.oldClose = "410";
                    tencent.lastPrice = "418.8";
                    TradeDataManager.StockHKEX.ChiCangDataList.Add(row);
                    typeof(FormMainLogic).GetMethod("doCalHoldDataStockHK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program.Main.mainLogicObj, null);
                });
                Assert.Equal(120m, Money(row.preFuYing));
                Assert.Equal(-880m, Money(row.todayFuYing));
            });
        }
    }
}
