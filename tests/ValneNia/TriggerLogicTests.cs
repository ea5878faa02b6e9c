/*
 * Drives TriggerLogic against one MakerSet whose future contract and stock top of book are fixed
 * in the constructor, and records in sent every InfoData it raises through InfoHandler. Each test
 * seeds resting future orders or fills, calls one entry point (triggerOneMakerSet,
 * StopOneMarketSet, doAfterFutureFilled, or StartOneMarketSet with the task loop), then decodes
 * what was captured: type 1258 is read as ModifyInfo, type 1257 as OrderInfo, and type 1259
 * carries the resting order object itself. The tests share static GlobalValues and
 * TradeDataManager lists, so the constructor resets them, and the class belongs to the ValneNia
 * xUnit collection so it does not run in parallel with other tests in that collection.
 */
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using ValneNia;
using ValneNia.Business;
using Xunit;

namespace Tests.ValneNia
{
    /// <summary>
    /// The market maker's loop: quotes on the stock future from the stock's top of book, moved
    /// or cancelled within the set's limits.
    /// </summary>
    [Collection("ValneNia")]
    public class TriggerLogicTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh TriggerLogic and
        /// an empty sent list.
        /// </summary>
        private readonly TriggerLogic trigger = new TriggerLogic();
        /// <summary>
        /// Every event argument the trigger raises, in the order it was raised; the assertions
        /// index into this list.
        /// </summary>
        private readonly List<InfoData> sent = new List<InfoData>();
        private readonly MakerSet maker;

        public TriggerLogicTests()
        {
            // the main window creates the futures positions list at start
            GlobalValues.ChiCangDataList = new System.ComponentModel.BindingList<ChiCangInfo>();
            // This list is static and the first test leaves two entries in it, so it is emptied
            // here for that test's count of 2 to hold.
            GlobalValues.listWaitModifyResponseFutureOrder.Clear();
            TradeDataManager.StockHKEX.ChiCangDataList.Clear();
            // One holding on the stock leg's code with 5000 tradable; the list is cleared first so
            // each test sees exactly this entry.
            TradeDataManager.StockHKEX.ChiCangDataList.Add(new HoldInfoDispStockHK { FCommodityNo = "00700", FCanTradeVol = "5000" });
            // Subscribed before any call so no message is missed.
            trigger.InfoHandler += (sender, e) => sent.Add(e.EventArg);

            // The limits set here feed the worked numbers below: the stock's quantity of 100
            // shares a lot turns stock depth into lots, MaxOnceOrderQuantity caps one quote at 25,
            // MaxPriceDifference is compared in ticks, and BuyUpperLimit of 100 is the long
            // holding the cancel test reaches.
            maker = new MakerSet
            {
                UserId = "u1", Code = "TCH", KeyId = "u1~TCH", Name = "TCH",
                FutureDetail = new MakerSetDeatil { code = "TCH2612", exchangeNo = "HKEX", TradeType = TradeType.Futures, quantity = 1 },
                StockDetail = new MakerSetDeatil { code = "00700", exchangeNo = "HKEX", TradeType = TradeType.StockHK, quantity = 100 },
                BuyPriceDifference = -0.5m, SellPriceDifference = 0.5m,
                BuyUpperLimit = 100, SellUpperLimit = 100, MaxPriceDifference = 30, MaxOnceOrderQuantity = 25,
            };
            maker.mainStock = new StockInfo { code = "TCH", MarketType = GlobalConstants.MarketType_Maker };
            // The 0.05 tick and 2 decimals are what the quote prices are rounded to: the buy
            // rounds down to a tick and the sell rounds up.
            maker.marketFuture = new StockInfo { code = "TCH2612", jiaoyisuo = "HKEX", MarketType = GlobalConstants.MarketType_FuturesOut, productType = "F", minPriceChange = "0.05", dotLength = 2 };
            // stock top of book: bid 10.02 x 2000, ask 10.13 x 3000
            maker.marketStock = new StockInfo { code = "00700", jiaoyisuo = "HKEX", MarketType = GlobalConstants.MarketType_StockHK, buyPrice = "10.02", buyNumber = "2000", salePrice = "10.13", saleNumber = "3000", dotLength = 2 };
        }

        /// <summary>
        /// Builds a queued (YIPAIDUI) future order tied to the set by strategyId = KeyId and adds
        /// it to the set's orderedList, where the trigger finds the quotes it moves or cancels;
        /// orderNo takes the side so the buy and the sell differ.
        /// </summary>
        private WeiTuoInfo Resting(string buySale, string price, string number)
        {
            var order = new WeiTuoInfo { code = "TCH2612", jiaoyisuo_code = "HKEX", buySale = buySale, tradePrice = price, tradeNumber = number, status = GlobalConstants.TRADE_STATUS_YIPAIDUI, orderNo = "O" + buySale, strategyId = maker.KeyId };
            maker.orderedList.Add(order);
            return order;
        }

        private List<ModifyInfo> Modifies()
        {
            // Only modify messages are decoded; each one's infoT string is parsed back into a
            // ModifyInfo.
            return sent.Where(d => d.InfoType == 1258).Select(d =>
            {
                var modify = new ModifyInfo();
                modify.MyReadString(((NetInfo)d.Info).infoT);
                return modify;
            }).ToList();
        }

        [Fact]
        public void RestingQuotesMoveToTheFormulaPriceOnTheFutureTickWithTheSameSize()
        {
            // Both the price and the size differ from the formula, so each side needs a modify.
            Resting(GlobalConstants.TRADE_BUYSALE_BUY, "9.00", "5");
            Resting(GlobalConstants.TRADE_BUYSALE_SALE, "11.00", "5");

            trigger.triggerOneMakerSet(maker);

            // buy: -0.5 + 10.02 = 9.52, down to 9.50; sell: 0.5 + 10.13 = 10.63, up to 10.65;
            // size: 2000 / 100 = 20 and 3000 / 100 = 30 lots, capped at 25, then made equal (20)
            var modifies = Modifies();
            Assert.Equal(2, modifies.Count);
            Assert.Equal(new[] { "9.50", "20" }, new[] { modifies[0].modifyPrice, modifies[0].modifyNumber });
            Assert.Equal(new[] { "10.65", "20" }, new[] { modifies[1].modifyPrice, modifies[1].modifyNumber });
            // Each modify sent is also queued while it waits for its response, one per side.
            Assert.Equal(2, GlobalValues.listWaitModifyResponseFutureOrder.Count);
        }

        [Fact]
        public void QuotesAlreadyAtThePriceOrCrossedOrTooWideSendNothing()
        {
            // Already at the formula price and size, so this first call sends nothing.
            Resting(GlobalConstants.TRADE_BUYSALE_BUY, "9.50", "20");
            Resting(GlobalConstants.TRADE_BUYSALE_SALE, "10.65", "20");
            trigger.triggerOneMakerSet(maker);

            // Only a buy at 9.00 is left, so any message from the next two calls would be a modify
            // of it.
            maker.orderedList.Clear();
            Resting(GlobalConstants.TRADE_BUYSALE_BUY, "9.00", "5");
            // 0.7 + 10.02 = 10.72, which rounds down to 10.70 and sits above the sell at 10.65, so
            // the quote is crossed.
            maker.BuyPriceDifference = 0.7m; // buy 10.70 above sell 10.65
            trigger.triggerOneMakerSet(maker);

            maker.BuyPriceDifference = -0.5m;
            // 10.65 - 9.50 = 1.15, which is 23 ticks of 0.05 and over the limit of 20.
            maker.MaxPriceDifference = 20; // 1.15 apart is 23 ticks
            trigger.triggerOneMakerSet(maker);

            // None of the three calls sent anything.
            Assert.Empty(sent);
        }

        [Fact]
        public void ABuyQuoteIsCancelledOnceTheLongLimitIsHeld()
        {
            // A long holding of 100 on the future, equal to BuyUpperLimit.
            GlobalValues.ChiCangDataList.Add(new ChiCangInfo { code = "TCH2612", jiaoyisuo_code = "HKEX", buySale = GlobalConstants.TRADE_BUYSALE_BUY, totalHoldBuyNumber = "100" });
            WeiTuoInfo buy = Resting(GlobalConstants.TRADE_BUYSALE_BUY, "9.50", "20");
            // The sell rests at 25 rather than 20, and the single-message assertion below shows it
            // is left as it is.
            Resting(GlobalConstants.TRADE_BUYSALE_SALE, "10.65", "25");

            trigger.triggerOneMakerSet(maker);

            // The only message is the cancel, and it carries the buy order object itself rather
            // than a serialised copy.
            Assert.Same(buy, Assert.Single(sent).Info);
            Assert.Equal(1259, sent[0].InfoType);
        }

        [Fact]
        public void StoppingCancelsOnlyTheWorkingFutureQuotes()
        {
            // Marks the set as running and registered in the loop's list, as a started set would
            // be.
            maker.IsRunning = true;
            trigger.needTriggerList.Add(maker);
            WeiTuoInfo buy = Resting(GlobalConstants.TRADE_BUYSALE_BUY, "9.50", "20");
            // This sell is already in YIQINGQIU status, so it must not be cancelled again.
            Resting(GlobalConstants.TRADE_BUYSALE_SALE, "10.65", "20").status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
            // A stock order in the set's list is not a future quote and is left alone.
            maker.orderedList.Add(new WeiTuoInfo { code = "00700", buySale = GlobalConstants.TRADE_BUYSALE_SALE, status = GlobalConstants.TRADE_STATUS_YIPAIDUI });

            trigger.StopOneMarketSet(maker);

            // Single with a predicate allows other message types, but exactly one cancel, carrying
            // the working buy.
            Assert.Same(buy, Assert.Single(sent, d => d.InfoType == 1259).Info);
            Assert.False(maker.IsRunning);
            // Stopping also takes the set out of the loop's list.
            Assert.Empty(trigger.needTriggerList);
        }
        [Fact]
        public void AFutureFillIsHedgedByTheOppositeStockOrderForTheNewLots()
        {
            // lists the main window creates at start
            GlobalValues.WeiTuoDataListMarketMaker = new System.ComponentModel.BindingList<WeiTuoInfo>();
            GlobalValues.ZiJinDataListStockHK = new System.ComponentModel.BindingList<ZiJinInfo>();
            maker.IsRunning = true;
            // The fill is matched to a running set in the global list, which is emptied again in
            // finally because it is static.
            CommonValues.MakerSetList.Add(maker);
            trigger.main = new FormMakerMain();
            // Reading Handle creates the window handle, which marshalling work onto the window's
            // thread needs.
            System.IntPtr handle = trigger.main.Handle; // orders are listed on the window's thread
            // The strategyId and the MARKETMAKER_ORDER_LOCALNO_START prefix on localNo mark this
            // as the set's own future order.
            var fill = new WeiTuoInfo { code = "TCH2612", jiaoyisuo_code = "HKEX", buySale = GlobalConstants.TRADE_BUYSALE_BUY, orderNo = "F1", strategyId = maker.KeyId, localNo = GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START + "1" };
            try
            {
                trigger.doAfterFutureFilled(fill, 20);
                // 30 - 20 = 10 new lots, so this push should hedge only 10.
                trigger.doAfterFutureFilled(fill, 30); // pushes carry the order's filled total
            }
            finally
            {
                CommonValues.MakerSetList.Remove(maker);
                trigger.main.Dispose();
            }

            var hedges = sent.Where(d => d.InfoType == 1257).Select(d =>
            {
                var order = new OrderInfo();
                order.MyReadString(((NetInfo)d.Info).infoT);
                return order;
            }).ToList();
            // One stock hedge for each push.
            Assert.Equal(2, hedges.Count);
            // 20 lots, then 10 more, at 100 shares a lot, sold at the stock's ask
            Assert.Equal(new[] { "00700", "2000", "10.13" }, new[] { hedges[0].code, hedges[0].orderNumber, hedges[0].orderPrice });
            // 10 lots x 100 shares = 1000 shares.
            Assert.Equal("1000", hedges[1].orderNumber);
            Assert.Equal(GlobalFunctions.getBuySaleByName(GlobalConstants.TRADE_BUYSALE_SALE), hedges[1].buySale);
            // The set keeps the last filled total, 30, in line with the second hedge being 30 - 20
            // = 10 lots.
            Assert.Equal(30, maker.oldHoldVolBuyFuture);
        }
        [Fact]
        public void AStartedSetIsQuotedOnBothSidesByTheRunningLoop()
        {
            // lists the main window creates at start
            GlobalValues.WeiTuoDataListMarketMaker = new System.ComponentModel.BindingList<WeiTuoInfo>();
            GlobalValues.ZiJinDataList = new System.ComponentModel.BindingList<ZiJinInfo>();
            GlobalValues.WeiTuoDataList = new BindingCollection<WeiTuoInfo>();
            // One run window from 00:00:00 to 23:59:59 on a single day.
            maker.RunTimeList = new List<System.DateTime[]> { new[] { System.DateTime.MinValue, System.DateTime.MinValue.AddDays(1).AddSeconds(-1) } };
            trigger.main = new FormMakerMain();
            System.IntPtr handle = trigger.main.Handle;
            try
            {
                // The set has no resting quotes, so the loop has to place new orders rather than
                // modify them.
                Assert.True(trigger.StartOneMarketSet(maker));
                trigger.taskTrigger_Start();
                System.DateTime until = System.DateTime.Now.AddSeconds(10);
                // Polls for up to 10 seconds until both new orders, type 1257, have been sent.
                while (sent.Count(d => d.InfoType == 1257) < 2 && System.DateTime.Now < until)
                {
                    System.Windows.Forms.Application.DoEvents(); // the loop lists its orders on the window's thread
                    System.Threading.Thread.Sleep(10);
                }
            }
            finally
            {
                // Stopped in finally so that a failing wait does not leave the loop running after
                // the test.
                trigger.taskTrigger_Stop();
                trigger.main.Dispose();
            }

            var quotes = sent.Where(d => d.InfoType == 1257).Select(d =>
            {
                var order = new OrderInfo();
                order.MyReadString(((NetInfo)d.Info).infoT);
                return order.buySale + " " + order.orderNumber + "@" + order.orderPrice;
            }).ToList();
            // Buy first, then sell, at the same formula prices and equalised size of 20 as in the
            // first test.
            Assert.Equal(new[] { GlobalFunctions.getBuySaleByName(GlobalConstants.TRADE_BUYSALE_BUY) + " 20@9.50", GlobalFunctions.getBuySaleByName(GlobalConstants.TRADE_BUYSALE_SALE) + " 20@10.65" }, quotes);
            // Both new orders are recorded in the set's list.
            Assert.Equal(2, maker.orderedList.Count);
            // Stopping the loop leaves the set not running.
            Assert.False(maker.IsRunning);
        }
    }
}
