using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls.Custom.MultiLevel;
using FenneLio.FormMarket;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The order book's last fills and broker queues (its MLFillDetailControl and MLBrokerControl), from the quote
    /// servers through the main window's quote links.
    /// </summary>
    public class OrderBookTests
    {
        /// <summary>
        /// The book of a Hong Kong stock asks the main window for its last fills and broker queues (1199, which
        /// requestLastMarketFilledList sends for the selected code); a futures contract's queues and fills come with the ticks.
        /// </summary>
        [Fact]
        public void TheBookGetsAStocksLastFillsAndBrokerQueuesAndAFuturesContractsQueuesAndFillsWithTheTicks()
        {
            ProgramInDomain.Run("OrderBook", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.TradeLogin(global::VelnoVik.FormTradeStockHK.userType, "stock", "stock123");
                WaitFor(() => GlobalValues.CurrentUserStockHK == "stock", "the stock login failed");
                program.ConnectQuotes();
                List<WPFFiveTen.TradeData> fills = new List<WPFFiveTen.TradeData>();
                List<BrokerMarketDataInfo> queues = new List<BrokerMarketDataInfo>();
                GlobalEvents.OnMarketTradeListReceived += (stock, list) => fills.AddRange(list);
                GlobalEvents.OnMarketBrokerListReceived += queue => { lock (queues) queues.Add(queue); };

                // three ticks of the series make its last three fills
                for (int i = 0; i < 3; i++) program.Servers.Market.Tick();
                GlobalValues.currSelectedStockInfo = GlobalFunctions.getStockInfoStockHK("00700");
                GlobalValues.oldRequestMarketFilledInfoContractCode = "00700";
                program.OnUi(() => program.Main.requestLastMarketFilledList());
                WaitFor(() => fills.Count == 3, "no last fills of 00700");
                // the newest last, where the book draws it on top
                Assert.Equal(program.Servers.Market.Last("HKEX", "00700"), decimal.Parse(fills[2].priceValue, CultureInfo.InvariantCulture));
                WaitFor(() => { lock (queues) return queues.Count(q => q.code == "00700") >= 2; }, "no broker queues of 00700");
                // each side's queue: its first level, then the brokers of brokers.txt there
                Assert.Equal(new[] { "-1", "+1" }, queues.Where(q => q.code == "00700").Take(2).Select(q => q.BrokerList[0]));
                Assert.Contains("1000", queues.First(q => q.code == "00700").BrokerList);

                // a futures contract's book: its queues come with the ticks, and its fills list, which is never asked for, takes each tick
                StockInfo future = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
                GlobalValues.currSelectedStockInfo = future;
                FormMarketMultiLevel book = null;
                program.OnUi(() => { book = new FormMarketMultiLevel(); book.CurrentStockInfo = future; });
                program.Servers.Market.Tick();
                WaitFor(() => { lock (queues) return queues.Any(q => q.code == "ES2712" && q.buySale == "2"); }, "no broker queues of ES2712 with the tick");
                object bookFills = typeof(FormMarketMultiLevel).GetField("mlFillDetailControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
                Func<List<WPFFiveTen.TradeData>> shown = () => (List<WPFFiveTen.TradeData>)typeof(MLFillDetailControl).GetField("trades", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bookFills);
                WaitFor(() => shown().Count == 1, "the tick is not in ES2712's fills list");
                Assert.Equal(program.Servers.Market.Last("CME", "ES2712"), decimal.Parse(shown()[0].priceValue, CultureInfo.InvariantCulture));
            });
        }
    }
}
