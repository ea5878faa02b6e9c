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
    /// What the trade front books to an account, as the program shows it (ProgramInDomain): a stock order's fills on
    /// the stock account while a futures account shares the connection, and positions loaded anew at their average price.
    /// </summary>
    public class TradeAccountBookingTests
    {
        /// <summary>
        /// The stock account, then the futures one, logged in on the same connection: a stock round trip of 00700 moves
        /// the stock account's funds (its cost, then 今日平盈 and 今结存).
        /// </summary>
        [Fact]
        public void AStockRoundTripWithTheFuturesAccountLoggedInLastIsBookedToTheStockAccount()
        {
            ProgramInDomain.Run("StockBookedBesideFutures", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.TradeLogin(FormTradeStockHK.userType, "stock", "stock123");
                WaitFor(() => GlobalValues.CurrentUserStockHK == "stock", "the stock login failed");
                program.TradeLogin("0", "demo", "demo123");
                WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the futures login failed");
                StockInfo tencent = GlobalFunctions.getStockInfoStockHK("00700");
                System.Func<ZiJinInfo> funds = () => GlobalValues.ZiJinDataListStockHK.FirstOrDefault(z => z.currencyNo == tencent.currencyNo && z.accountNo != GlobalConstants.baseAccountNo);
                WaitFor(() => funds() != null, "no stock funds in the stock's currency");
                decimal start = Money(funds().todayAccount);

                // special limit orders (5) that fill: a buy at 425, a sale at 400 (the series runs between 416.8 and 420)
                FormTradeClsLogic ticket = null;
                program.OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = tencent });
                // each fill found by its side, not by the list's count, which records other than the sale's can grow
                System.Func<string, string> fillPrice = side => TradeDataManager.Stock.ChengJiaoDataList.Where(c => c.code == "00700" && c.buySale == side).Select(c => c.okAdvPrice).FirstOrDefault();
                program.OnUi(() => ticket.DoOrder(BuySellDirection.Buy, "425", "100", "", "1", "", "", "", "", "", "5", ""));
                WaitFor(() => fillPrice(GlobalConstants.TRADE_BUYSALE_BUY) != null, "the buy did not fill");
                decimal bought = Money(fillPrice(GlobalConstants.TRADE_BUYSALE_BUY));
                WaitFor(() => Money(funds().todayAccount) == start - bought * 100, "the buy's cost is not on the stock account");
                program.Servers.Market.Tick();
                program.OnUi(() => ticket.DoOrder(BuySellDirection.Sell, "400", "100", "", "1", "", "", "", "", "", "5", ""));
                WaitFor(() => fillPrice(GlobalConstants.TRADE_BUYSALE_SALE) != null, "the sale did not fill");
                decimal profit = (Money(fillPrice(GlobalConstants.TRADE_BUYSALE_SALE)) - bought) * 100;
                WaitFor(() => Money(funds().prePingYing) == profit && Money(funds().todayAccount) == start + profit, "the sale's result is not on the stock account");
            });
        }

        /// <summary>
        /// A futures position loaded anew (the query window's refresh, as a login loads them) keeps the
        /// price it was bought at as its average, which 盯市盈亏 (todayTotalProfit) is worked out from.
        /// </summary>
        [Fact]
        public void APositionLoadedAnewShowsItsAveragePriceAndTheMarkToMarketProfitFromIt()
        {
            ProgramInDomain.Run("PositionLoadedAnew", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.TradeLogin("0", "demo", "demo123");
                // the login's load chain through (its queries' replies are taken by their request's number)
                WaitFor(() => AccountManager.Futures.LoginState == AccountState.Login, "the load chain did not end");
                StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
                WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
                program.OnUi(() => new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = es }
                    .DoOrder(BuySellDirection.Buy, "6060", "1", "", "1", "", "", "", "1", "", "", ""));
                WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712"), "the buy did not fill");
                decimal bought = Money(GlobalValues.ChengJiaoDataList.First(c => c.code == "ES2712").okAdvPrice);

                // the futures query window's refresh of its positions, whose reply a login's load takes too
                object page = FormatterServices.GetUninitializedObject(typeof(FormTradeSearchFutures));
                program.OnUi(() => typeof(FormTradeSearchFutures).GetMethod("RefreshHold", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null));
                ChiCangInfo hold = null;
                WaitFor(() => (hold = GlobalValues.ChiCangDataList.FirstOrDefault(c => c.code == "ES2712")) != null, "the position did not load");
                Assert.Equal(bought, Money(hold.totalHoldBuyAdvPrice));
                // a pass of the main window's task at a quote a point above: 50 a point (contracts_futures.txt)
                es.lastPrice = (bought + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                program.OnUi(() => typeof(FormMainLogic).GetMethod("doCalHoldData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program.Main.mainLogicObj, null));
                Assert.Equal(50m, Money(hold.todayTotalProfit));
            });
        }

        private static decimal Money(string text)
        {
            decimal d;
            return decimal.TryParse((text ?? "").Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : -1;
        }
    }
}
