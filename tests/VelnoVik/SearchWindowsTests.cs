/*
 * Tests drive the query windows through their public methods, their private fields and their click
 * handlers, which are reached by reflection. The windows read shared state from GlobalValues and
 * TradeDataManager. Each test replaces only the values it needs and restores them in a finally
 * block, while the constructor and Dispose do the same for the seven market flags. Each request a
 * window raises through InfoHandler or DummyDoc.EventHandler is collected as InfoData, and its
 * OrderInfo is decoded from the NetInfo's infoT. Message boxes are answered by a WinForms timer,
 * whose ticks still run inside a modal dialog's loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik.search;
using Xunit;

namespace Tests.VelnoVik
{
    /// <summary>
    /// The query windows the order tickets and the main window drive: the fill window's market
    /// tabs and refresh, the order window's single cancel, the close-all of the position and
    /// working order windows.
    /// </summary>
    public class SearchWindowsTests : IDisposable
    {
        /// <summary>
        /// The seven CanUse flags are saved in the constructor's order, and Dispose restores them
        /// by index, so the order must match in both places.
        /// </summary>
        private readonly bool[] flags;

        public SearchWindowsTests()
        {
            flags = new[] { GlobalValues.CanUseFuturesOutFlag, GlobalValues.CanUseFuturesInnerFlag, GlobalValues.CanUseStockCNFlag,
                GlobalValues.CanUseStockHKAMFlag, GlobalValues.CanUseStockKRXFlag, GlobalValues.CanUseSpotFlag, GlobalValues.CanUseINEFlag };
            // an account that may trade every market: every tab stays
            GlobalValues.CanUseFuturesOutFlag = GlobalValues.CanUseFuturesInnerFlag = GlobalValues.CanUseStockCNFlag = true;
            GlobalValues.CanUseStockHKAMFlag = GlobalValues.CanUseStockKRXFlag = GlobalValues.CanUseSpotFlag = GlobalValues.CanUseINEFlag = true;
        }

        public void Dispose()
        {
            GlobalValues.CanUseFuturesOutFlag = flags[0];
            GlobalValues.CanUseFuturesInnerFlag = flags[1];
            GlobalValues.CanUseStockCNFlag = flags[2];
            GlobalValues.CanUseStockHKAMFlag = flags[3];
            GlobalValues.CanUseStockKRXFlag = flags[4];
            GlobalValues.CanUseSpotFlag = flags[5];
            GlobalValues.CanUseINEFlag = flags[6];
        }

        /// <summary>
        /// Reads a non-public instance field by name from the form's runtime type. GetField returns
        /// null for an unknown name, so a wrong name fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string name)
        {
            // Calls a private handler with a null sender and EventArgs.Empty, so the handler must
            // take two parameters that these values fit.
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>An open order ticket, as the query windows find it by its key.</summary>
        private class Ticket : FormInterface
        {
            /// <summary>
            /// The only state is the form key that GetFromKey returns. The event accessors ignore
            /// handlers, and the other members do nothing.
            /// </summary>
            private readonly int key;
            public Ticket(int key) { this.key = key; }
            public event InfoEvent.InfoEventHander InfoHandler { add { } remove { } }
            public void SendInfoToFrom(InfoData obj) { }
            public void setAddKey(int addKey) { }
            public int GetFromKey() { return key; }
        }

        [Fact]
        public void FillWindowShowsTheTabOfAMarketTypeAndOfTheActiveTicket()
        {
            using (FormSearchFill fill = new FormSearchFill())
            {
                fill.Show();
                Application.DoEvents();
                // the codes the main window reads back (1 HK, 2 futures, 3 A-share, 4 domestic
                // futures, 5 US, 7 spot, 8 Korea, 9 the futures' INE sub-tab)
                foreach (int type in new[] { 5, 9, 1, 4, 8, 2, 7, 3 })
                {
                    // Each code in turn must round-trip: the tab selected for a type reports that
                    // same type back.
                    fill.changeTabDisplayByType(type);
                    Assert.Equal(type, fill.getSelectTabType());
                }

                // a ticket that has become the active one brings its market's tab forward
                Ticket ticket = new Ticket(GlobalValues.useNewTradeFlag ? GlobalFormIDDefine.FormTradeStockAM : GlobalFormIDDefine.FormTradeStockAMOld);
                // The active ticket key is saved so it can be restored in the finally block.
                int active = GlobalValues.activedTradeFormKey;
                // The ticket is listed under key -9016 only for this block and is removed again in
                // the finally block.
                GlobalValues.LoadFormList.TryAdd(-9016, ticket);
                try
                {
                    // The active key becomes the AM stock ticket's form ID, new or old depending
                    // on useNewTradeFlag, and that ticket's market is tab 5.
                    GlobalValues.activedTradeFormKey = ticket.GetFromKey();
                    fill.changeTabDisplay();
                    Assert.Equal(5, fill.getSelectTabType());
                }
                finally
                {
                    GlobalValues.LoadFormList.TryRemove(-9016, out _);
                    GlobalValues.activedTradeFormKey = active;
                }
                // once it is gone, nothing moves
                fill.changeTabDisplayByType(3);
                fill.changeTabDisplay();
                Assert.Equal(3, fill.getSelectTabType());
            }
        }

        [Fact]
        public void FillRefreshClearsAndAsksForTheSelectedMarketsFills()
        {
            List<int> raised = new List<int>();
            // Both current users are saved and restored in the finally block.
            string futuresUser = GlobalValues.CurrentUserFutures, amUser = GlobalValues.CurrentUserStockAM;
            GlobalValues.CurrentUserFutures = "F1";
            GlobalValues.CurrentUserStockAM = "A1";
            // the fill lists the main window makes at start
            GlobalValues.ChengJiaoDetailDataList = GlobalValues.ChengJiaoDetailDataList ?? new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.Futures);
            GlobalValues.TiaoqiDetailDataList = GlobalValues.TiaoqiDetailDataList ?? new BindingCollection<ChengJiaoDetailInfo>();
            GlobalValues.ChengJiaoDataListDetailIne = GlobalValues.ChengJiaoDataListDetailIne ?? new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.FuturesCNOut);
            using (FormSearchFill fill = new FormSearchFill())
            {
                try
                {
                    fill.InfoHandler += (sender, e) => raised.Add(e.EventArg.InfoType);
                    fill.Show();
                    Application.DoEvents();
                    Control refresh = Field<Control>(fill, "button_Frush");

                    // A row is added so the test can check that the refresh empties the list.
                    GlobalValues.ChengJiaoDetailDataList.Add(new ChengJiaoDetailInfo { code = "CL1" });
                    fill.changeTabDisplayByType(2);
                    Click(fill, "button_Frush_Click");
                    // Refreshing on tab 2, futures, raises 1121 once.
                    Assert.Equal(new[] { 1121 }, raised);
                    Assert.Empty(GlobalValues.ChengJiaoDetailDataList);
                    // the button waits for the answer (1179) before it may be pressed again
                    Assert.False(refresh.Enabled);
                    // A 1179 answer re-enables the refresh button.
                    fill.SendInfoToFrom(new InfoData { InfoType = 1179 });
                    Assert.True(refresh.Enabled);

                    fill.changeTabDisplayByType(5);
                    // Refreshing on tab 5, US, raises 1123.
                    Click(fill, "button_Frush_Click");
                    Assert.Equal(new[] { 1121, 1123 }, raised);
                }
                finally
                {
                    GlobalValues.CurrentUserFutures = futuresUser;
                    GlobalValues.CurrentUserStockAM = amUser;
                }
            }
        }

        // The combined query window's fill refresh on its US page asks for the US fills, as the fill window does.
        [Fact]
        public void CombinedQueryFillRefreshOnTheUSPageAsksForTheUSFills()
        {
            List<int> raised = new List<int>();
            string amUser = GlobalValues.CurrentUserStockAM;
            GlobalValues.CurrentUserStockAM = "A1";
            try
            {
                using (FormSearchOrderAll query = new FormSearchOrderAll())
                {
                    query.InfoHandler += (sender, e) => raised.Add(e.EventArg.InfoType);
                    // The search type and result type are set directly, without showing the form,
                    // so the refresh acts as it would on the US fill page.
                    typeof(FormSearchOrderAll).GetField("winSearchType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(query, global::BaseLib.DraraVio.ZDEnumCls.SearchType.Filled);
                    typeof(FormSearchOrderAll).GetField("winSearchRsltType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(query, global::BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM);
                    Click(query, "btnFresh_Click");
                }
                Assert.Equal(new[] { 1123 }, raised);
            }
            finally
            {
                GlobalValues.CurrentUserStockAM = amUser;
            }
        }

        [Fact]
        public void OrderWindowCancelsTheSelectedQueuedOrderUnderItsMarketsCode()
        {
            // The temporary column file has a header row, then one row each for code and status,
            // with fields separated by '@'.
            string columns = Path.Combine(Path.GetTempPath(), "velnovik_columns_order_stockhk.cfg");
            File.WriteAllText(columns, "field@display@align@order@width@zh_CN@zh_TW@en_US\ncode@1@0@1@80@代码@代碼@Code\nstatus@1@0@2@80@状态@狀態@Status\n");
            string columnFile = GlobalValues.ColumnDisplayFile_Order_StockHK;
            // The HK order column file path is swapped for the temporary one and restored in the
            // finally block, before the file is deleted.
            GlobalValues.ColumnDisplayFile_Order_StockHK = columns;
            WeiTuoInfo queued = new WeiTuoInfo { code = "00700", status = GlobalConstants.TRADE_STATUS_YIPAIDUI };
            TradeDataManager.StockHKEX.WeiTuoDataList.Add(queued);
            List<InfoData> raised = new List<InfoData>();
            try
            {
                using (FormSearchOrder order = new FormSearchOrder())
                {
                    order.InfoHandler += (sender, e) => raised.Add(e.EventArg);
                    order.Show();
                    Application.DoEvents();
                    // Tab 1 is HK, following the codes listed in the fill test.
                    order.changeTabDisplayByType(1);
                    DataGridView grid = Field<DataGridView>(order, "dataGrid_WeituoStockHK");
                    // The last row is selected, where the order added above is expected to be.
                    grid.Rows[grid.Rows.Count - 1].Selected = true;

                    Click(order, "button_Cancel_Selected_Click");
                    InfoData cancel = Assert.Single(raised);
                    Assert.Equal(1052, cancel.InfoType);
                    // The cancel request carries the same WeiTuoInfo object that was added to the
                    // list.
                    Assert.Same(queued, cancel.Info);
                }
            }
            finally
            {
                TradeDataManager.StockHKEX.WeiTuoDataList.Remove(queued);
                GlobalValues.ColumnDisplayFile_Order_StockHK = columnFile;
                File.Delete(columns);
            }
        }

        /// <summary>A timer, not yet started, that presses OK in each message box shown.</summary>
        private static Timer AnsweringOk()
        {
            // Setting DialogResult on a modal form closes it, so each tick answers every
            // MessageBoxForm that is open. The timer is returned unstarted, so the caller starts
            // it just before the call that shows boxes and then disposes of it.
            Timer ok = new Timer { Interval = 100 };
            ok.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.DialogResult = DialogResult.OK;
                }
            };
            return ok;
        }

        private static OrderInfo Sent(InfoData data)
        {
            // Decodes the order from the infoT of the NetInfo that a raised InfoData carries.
            OrderInfo order = new OrderInfo();
            order.MyReadString(((NetInfo)data.Info).infoT);
            return order;
        }

        [Fact]
        public void PositionsCloseAllPricesEachFuturesSideFromItsOwnQuote()
        {
            // two contracts of an exchange that takes no market order: one held long with no bid,
            // one held short with a bid below its ask
            StockInfo noBid = new StockInfo { code = "T1", jiaoyisuo = "APEX", currencyNo = "USD", MarketType = GlobalConstants.MarketType_FuturesOut,
                TradeType = TradeType.Futures, buyPrice = "", salePrice = "101", currPrice = "100", minPriceChange = "0.5", dotLength = 1, productType = "F" };
            // Worked numbers with a tick of 0.5: T1 has no bid, so the long 2 is sold at 100 - 5 x
            // 0.5 = 97.5. T2's short 1 is bought at its ask, 101 + 5 x 0.5 = 103.5.
            StockInfo quoted = new StockInfo { code = "T2", jiaoyisuo = "APEX", currencyNo = "USD", MarketType = GlobalConstants.MarketType_FuturesOut,
                TradeType = TradeType.Futures, buyPrice = "99", salePrice = "101", currPrice = "100", minPriceChange = "0.5", dotLength = 1, productType = "F" };
            var details = GlobalValues.ChiCangDetailDataList;
            var funds = GlobalValues.ZiJinDataList;
            GlobalValues.ChiCangDetailDataList = new System.ComponentModel.BindingList<ChiCangDetailInfo> {
                new ChiCangDetailInfo { code = "T1", jiaoyisuo_code = "APEX", buySale = GlobalConstants.TRADE_BUYSALE_BUY, okNumber = "2" },
                new ChiCangDetailInfo { code = "T2", jiaoyisuo_code = "APEX", buySale = GlobalConstants.TRADE_BUYSALE_SALE, okNumber = "1" } };
            GlobalValues.ZiJinDataList = new System.ComponentModel.BindingList<ZiJinInfo> { new ZiJinInfo { accountNo = "F1", currencyNo = "USD" } };
            GlobalValues.allMarketInfoDicFutures[noBid.code] = noBid;
            GlobalValues.allMarketInfoDicFutures[quoted.code] = quoted;
            List<InfoData> sent = new List<InfoData>();
            try
            {
                using (FormSearchHold hold = new FormSearchHold())
                {
                    hold.InfoHandler += (sender, e) => sent.Add(e.EventArg);
                    // InfoType 1146 with Info 2 selects tab type 2, futures, as 1146 with 4
                    // selects tab 4 in the next test.
                    hold.SendInfoToFrom(new InfoData { InfoType = 1146, Info = 2 });
                    hold.LiquidationAll();
                }
                // the long is sold 5 ticks under the last price, the short bought 5 ticks over the ask
                Assert.Equal(new[] { "T1 2 2 97.5", "T2 1 1 103.5" }, sent.Select(Sent).Select(o => o.code + " " + o.buySale + " " + o.orderNumber + " " + o.orderPrice));
            }
            finally
            {
                GlobalValues.ChiCangDetailDataList = details;
                GlobalValues.ZiJinDataList = funds;
                GlobalValues.allMarketInfoDicFutures.TryRemove(noBid.code, out _);
                GlobalValues.allMarketInfoDicFutures.TryRemove(quoted.code, out _);
            }
        }

        [Fact]
        public void WorkingOrdersCloseAllSendsEachDomesticFuturesHoldingUnderItsOwnContract()
        {
            StockInfo rebar = new StockInfo { code = "rb2505", jiaoyisuo = "SHFE", currencyNo = "CNY", MarketType = GlobalConstants.MarketType_FuturesInner,
                buyPrice = "3500", salePrice = "3501", currPrice = "3500", minPriceChange = "1", dotLength = 0, productType = "F" };
            var holds = GlobalValues.ChiCangDataCNList;
            var funds = GlobalValues.ZiJinDataListFuturesCN;
            bool inner = GlobalValues.InnerTradeFlag;
            // A long holding of 3 lots of rb2505 is expected to be closed by a single sell,
            // buySale 2, of 3.
            GlobalValues.ChiCangDataCNList = new BindingCollection<HoldInfoInner> { new HoldInfoInner { code = "rb2505", totalHoldBuyNumber = 3 } };
            GlobalValues.ZiJinDataListFuturesCN = new System.ComponentModel.BindingList<ZiJinInfo> { new ZiJinInfo { accountNo = "C1", currencyNo = "CNY" } };
            // The inner-trade flag is saved above and restored in the finally block.
            GlobalValues.InnerTradeFlag = true;
            GlobalValues.allMarketInfoDicFuturesInner[rebar.code] = rebar;
            List<InfoData> sent = new List<InfoData>();
            // the close-all asks first: OK is pressed in each box it shows
            Timer ok = AnsweringOk();
            try
            {
                using (FormSearchGuaDan guaDan = new FormSearchGuaDan())
                {
                    guaDan.InfoHandler += (sender, e) => sent.Add(e.EventArg);
                    // 4 is the domestic futures tab, and the assertion below confirms it was
                    // selected.
                    guaDan.SendInfoToFrom(new InfoData { InfoType = 1146, Info = 4 });
                    Assert.Equal(4, guaDan.getSelectTabType());
                    // The timer is started just before LiquidationAll, so it answers the
                    // close-all's confirmation box.
                    ok.Start();
                    guaDan.LiquidationAll();
                }
                OrderInfo order = Sent(Assert.Single(sent));
                Assert.Equal(new[] { "SHFE", "rb2505", "2", "3" }, new[] { order.exchangeCode, order.code, order.buySale, order.orderNumber });
            }
            finally
            {
                ok.Dispose();
                GlobalValues.ChiCangDataCNList = holds;
                GlobalValues.ZiJinDataListFuturesCN = funds;
                GlobalValues.InnerTradeFlag = inner;
                GlobalValues.allMarketInfoDicFuturesInner.TryRemove(rebar.code, out _);
            }
        }

        // An account allowed Korean stocks but not Hong Kong/US ones keeps the Korean tab, with its grids bound, in the
        // working orders window and in the order, fill and hold queries.
        [Fact]
        public void WorkingOrdersKoreanTabShowsItsOrdersWithoutHongKongAndUSStocks()
        {
            // Only the HK/US flag is turned off. The constructor left the others true, and Dispose
            // restores all seven.
            GlobalValues.CanUseStockHKAMFlag = false;
            using (FormSearchGuaDan guaDan = new FormSearchGuaDan())
            {
                guaDan.initData();
                // The Korean tab page must stay in the tab control.
                Assert.Contains(Field<TabPage>(guaDan, "tabPageStockKRX"), Field<TabControl>(guaDan, "tabControl_GuaDanStockSearch").TabPages.Cast<TabPage>());
                Assert.Same(TradeDataManager.StockKRX.GuaDanDataList, Field<DataGridView>(guaDan, "dataGrid_GuaDanStockKRX").DataSource);
            }
            using (FormSearchOrder order = new FormSearchOrder())
            using (FormSearchFill fill = new FormSearchFill())
            using (FormSearchHold hold = new FormSearchHold())
            {
                // initData runs without Show, and each grid must then be bound to the very Korean
                // list of TradeDataManager.
                order.initData();
                fill.initData();
                hold.initData();
                Assert.Same(TradeDataManager.StockKRX.WeiTuoDataList, Field<DataGridView>(order, "dataGrid_WeituoStockKRX").DataSource);
                Assert.Same(TradeDataManager.StockKRX.ChengJiaoDetailDataList, Field<DataGridView>(fill, "dataGrid_FillStockKRX").DataSource);
                Assert.Same(TradeDataManager.StockKRX.ChiCangDataList, Field<DataGridView>(hold, "dataGrid_HoldStockKRX").DataSource);
            }
        }

        [Fact]
        public void CounterCloseOfAnEnergyHoldingSendsOnlyTheSideThatHasACounterPrice()
        {
            // held 2 long and 1 short; the contract has a bid but no ask
            StockInfo crude = new StockInfo { code = "sc2506", jiaoyisuo = "INE", currencyNo = "CNY",
                TradeType = TradeType.FuturesCNOut, buyPrice = "500", salePrice = "", currPrice = "500", minPriceChange = "0.1", dotLength = 1, productType = "F" };
            // Held 2 long and 1 short. With a bid of 500 and no ask, only the long side is
            // expected: a sell, buySale 2, of 2 at 500.
            HoldInfoInner hold = new HoldInfoInner { code = "sc2506", jiaoyisuo_code = "INE", totalHoldBuyNumber = 2, totalHoldSaleNumber = 1 };
            var funds = GlobalValues.ZiJinDataINEList;
            GlobalValues.ZiJinDataINEList = new System.ComponentModel.BindingList<ZiJinInfo> { new ZiJinInfo { accountNo = "E1", currencyNo = "CNY" } };
            GlobalValues.allMarketInfoDicFutures[crude.code] = crude;
            List<InfoData> sent = new List<InfoData>();
            // Only InfoType 1089 is recorded, by copying its Info into a new InfoData.
            InfoEvent.InfoEventHander listen = (sender, e) => { if (e.EventArg.InfoType == 1089) sent.Add(new InfoData { Info = e.EventArg.Info }); };
            // the window warns that only part can be closed: OK is pressed
            Timer ok = AnsweringOk();
            DummyDoc.EventHandler += listen;
            try
            {
                // The page is made without running any constructor, so none of its fields or
                // controls are set up before CounterPingCang is invoked on it.
                object page = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(global::VelnoVik.TradeSearch.FormTradeSearchFuturesCNOut));
                ok.Start();
                page.GetType().GetMethod("CounterPingCang", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { hold });
                OrderInfo order = Sent(Assert.Single(sent));
                Assert.Equal(new[] { "2", "2", "500" }, new[] { order.buySale, order.orderNumber, order.orderPrice });
            }
            finally
            {
                // The listener is detached from the static event so that later tests do not record
                // into this list.
                DummyDoc.EventHandler -= listen;
                ok.Dispose();
                GlobalValues.ZiJinDataINEList = funds;
                GlobalValues.allMarketInfoDicFutures.TryRemove(crude.code, out _);
            }
        }
    }
}
