/*
 * Tests for the futures order forms, the gold tickets, the stop window, the drag-order ladder and
 * the default-quantity settings. The constructor puts shared globals into a known state: language
 * entries for the order-type and validity boxes, a logged-in futures account with a USD funds row,
 * and one contract registered in the contract and quote stores and selected as the current stock.
 * It also subscribes Sent, so every order a form hands to the main window lands in sent. xUnit
 * builds a new instance for each test, so the constructor and Dispose run around every test. Most
 * tests create a form through layout.handler, show it and pump messages. They then set private
 * controls by reflection, run a private click handler through Press, and decode the NetInfo
 * payload of what was sent. Tests that change further globals save them first and restore them in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using VelnoVik;
using Xunit;

namespace Tests.VelnoVik
{
    /// <summary>
    /// The modern ticket (现代下单) and the lightning form (易操盘) in the layout that hosts them, on a
    /// selected foreign futures contract with a logged-in account, as OrderTicketTests has the classic one:
    /// the orders their buttons hand to the main window; and the default quantities window's lists.
    /// </summary>
    public class TradeFormsTests : IDisposable
    {
        /// <summary>
        /// A concrete layout whose two overrides do nothing; the tests use only its handler,
        /// through which they create the forms they test.
        /// </summary>
        private class Layout : FormLayoutBase
        {
            public override void SynchroSmartSearchStockInfo() { }
            public override void ReceiveKey(object sender, KeyEventArgs e) { }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this and the next two fields hold
        /// the values the constructor is about to overwrite, and Dispose puts them back.
        /// </summary>
        private readonly AccountState login = AccountManager.Futures.LoginState;
        private readonly BindingList<ZiJinInfo> funds = GlobalValues.ZiJinDataList;
        private readonly StockInfo selected = GlobalValues.currSelectedStockInfo;
        /// <summary>
        /// The EventArg of each InfoEvent raised on FormTradeClsLogic.EventHandler, in raise order;
        /// Direction and the tests read the NetInfo in its Info.
        /// </summary>
        private readonly List<InfoData> sent = new List<InfoData>();
        private readonly Layout layout = new Layout();
        /// <summary>
        /// Built in the constructor from the contract, and registered in the quote stores; Dispose
        /// removes it by its code.
        /// </summary>
        private readonly StockInfo stock;

        public TradeFormsTests()
        {
            // Each group gets four entries keyed Common_<group>_1 to _4, whose text in all three
            // languages is the digit itself. For example, Common_comboBox_ValidDate_TradeFutures_2
            // shows "2", so the boxes bound to these groups list four items.
            foreach (string key in new[] { "comboBox_OrderType_TradeFutures", "comboBox_ValidDate_TradeFutures" })
            {
                GlobalValues.multiLanDicCommon[key] = new[] { "1", "2", "3", "4" }.ToDictionary(
                    v => "Common_" + key + "_" + v, v => new MultiLanTxt { key = "Common_" + key + "_" + v, txt_zh_CN = v, txt_zh_TW = v, txt_en_US = v });
            }
            AccountManager.Futures.LoginState = AccountState.Login;
            GlobalValues.ZiJinDataList = new BindingList<ZiJinInfo> { new ZiJinInfo { accountNo = "F1", currencyNo = "USD" } };
            // The positions list is created only when it is null, so an existing list and its rows
            // are kept; Dispose does not touch it.
            GlobalValues.ChiCangDataList = GlobalValues.ChiCangDataList ?? new BindingList<ChiCangInfo>();
            // the contract as the reference data loads it: its quote row in the futures lists the code box searches
            UseContract contract = new UseContract { code = "CLF7", FExchangeNo = "NYMEX", FCommodityNo = "CL", FCommodityType = "F", FDotNum = 2, FLowerTick = 1, FUpperTick = 0.01m };
            // Keyed by the contract code, the same key the quote store uses below, so lookups by
            // code from either side find this contract.
            GlobalValues.ContractDataDicFutures[contract.code] = contract;
            stock = GlobalFunctions.generateStockInfoByContractInfo(contract);
            // The converted quote gets a USD currency, which matches the single funds row set
            // above, and a quote of bid 71.49, ask 71.51 and last 71.50.
            stock.currencyNo = "USD";
            stock.currPrice = "71.50";
            stock.buyPrice = "71.49";
            stock.salePrice = "71.51";
            GlobalValues.allMarketInfoDicFutures[stock.code] = stock;
            // The contract is added both to the quote dictionary and to the futures market list,
            // because the code boxes search the lists; Dispose removes it from both.
            TradeDataManager.Futures.MarketInfoList.Add(stock);
            GlobalValues.currSelectedStockInfo = stock;
            // Subscribed last, after all state is in place; Dispose unsubscribes first, so orders
            // sent by a later test never reach this instance's list.
            FormTradeClsLogic.EventHandler += Sent;
        }

        public void Dispose()
        {
            FormTradeClsLogic.EventHandler -= Sent;
            // Disposed before the globals are restored, so the layout and any forms it holds go
            // away while the test's state is still in place.
            layout.Dispose();
            AccountManager.Futures.LoginState = login;
            GlobalValues.ZiJinDataList = funds;
            GlobalValues.currSelectedStockInfo = selected;
            // Removes the contract from the places it was registered: the market list, then the
            // quote and contract dictionaries, by the same code key.
            TradeDataManager.Futures.MarketInfoList.Remove(stock);
            GlobalValues.allMarketInfoDicFutures.TryRemove(stock.code, out _);
            GlobalValues.ContractDataDicFutures.TryRemove(stock.code, out _);
            // Only the two groups set up by the constructor are removed; groups a test replaced
            // itself are handled in that test's finally.
            GlobalValues.multiLanDicCommon.TryRemove("comboBox_OrderType_TradeFutures", out _);
            GlobalValues.multiLanDicCommon.TryRemove("comboBox_ValidDate_TradeFutures", out _);
        }

        private void Sent(object sender, InfoEvent e)
        {
            // Only the event argument is kept; the sender is ignored, so orders from any form that
            // raises this event are counted alike.
            sent.Add(e.EventArg);
        }

        private static void Pump()
        {
            // Ten rounds of message pumping with a 50 ms pause each, about half a second in all,
            // so that showing, binding and timer work queued by a form runs before the test reads
            // it.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Presses a button's handler; every message box it opens is counted and closed.</summary>
        private static int Press(object form, string handler)
        {
            // The handler runs synchronously on this thread, so the WinForms timer can tick only
            // while something the handler opened runs a modal message loop. Each modal Form found
            // open at a tick is counted once and closed.
            int messages = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    messages++;
                    // Closing a modal form ends its ShowDialog with DialogResult.Cancel, so any
                    // confirmation shown here is declined; the tests that expect an order
                    // therefore also expect zero messages.
                    modal.Close();
                }
            };
            timer.Start();
            try
            {
                // Handlers get a null sender and empty arguments. An exception inside one comes
                // out wrapped in TargetInvocationException, and the timer is still disposed in
                // finally.
                form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        private static IEnumerable<object> Rows(object page, string list)
        {
            // The lookup box's DataSource is read through the non-generic IEnumerable, so any list
            // type bound to it works; the tests then check that row objects are contained in it by
            // Contains.
            return ((System.Collections.IEnumerable)Field<ZDLookUpEdit>(page, list).DataSource).Cast<object>();
        }

        private string Direction(InfoData order)
        {
            OrderInfo request = new OrderInfo();
            // Rebuilds the order request from the NetInfo's string payload, so the test checks the
            // fields as they would go over the line.
            request.MyReadString(((NetInfo)order.Info).infoT);
            // Every order checked this way must be for the test contract, so an order built on
            // another selection fails here instead of passing on direction alone.
            Assert.Equal("CLF7", request.code);
            // The tests expect "1" from the buy buttons and "2" from the sell buttons.
            return request.buySale;
        }

        // In the normal order mode the pressed button gives the direction, whatever the direction box holds.
        [Fact]
        public void TheModernTicketSellsInTheNormalMode()
        {
            FormTradeModern ticket = layout.handler.CreateInstance<FormTradeModern>();
            ticket.Show();
            // The contract is set after Show, so the form's visible controls are already built
            // when they take it; Pump then lets the resulting updates run.
            ticket.StockInfo = stock;
            Pump();
            Field<ZDPriceSpinEdit>(ticket, "ZDTxtOrderPrice").EditValue = "71.50";
            Field<ZDSpinEdit>(ticket, "ZDTxtOrderQuantity").EditValue = "2";
            // The sell handler must show no message and send exactly one order, whose direction is
            // "2".
            Assert.Equal(0, Press(ticket, "zdButton_sale_Click"));
            Assert.Equal("2", Direction(Assert.Single(sent)));
        }

        // In the normal order mode a foreign futures contract shows the normal mode's panels, the direction and the minimum fill among them.
        [Fact]
        public void TheModernTicketShowsTheNormalModesPanels()
        {
            // Precondition: the panels checked below belong to the normal mode, so the test first
            // makes sure that this is the mode in force.
            Assert.Equal(global::BaseLib.DraraVio.ZDEnumCls.OrderMode.Normal, FormTradeClsLogic.OrderMode);
            FormTradeModern ticket = layout.handler.CreateInstance<FormTradeModern>();
            ticket.Show();
            ticket.StockInfo = stock;
            Pump();
            Assert.True(Field<Panel>(ticket, "pnlDirect").Visible && Field<Panel>(ticket, "pnlMinFilledVol").Visible);
        }

        // The contract box takes typing as input (the layouts then keep letters from the form's B/S keys), and
        // both buttons pass the form's checks, whatever market kinds those name, and send the order.
        [Fact]
        public void TheLightningFormTakesTypingInItsCodeBoxAndBuysAndSells()
        {
            FormLightningHandOrder form = layout.handler.CreateInstance<FormLightningHandOrder>();
            form.Show();
            Pump();
            // the selection's message gives the code box its market's contracts; the user types the code there
            form.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY });
            ZDAutoMatchTextEdit code = Field<ZDAutoMatchTextEdit>(form, "textBox_stockCode");
            code.Focus();
            Pump();
            // Focusing the code box turns the global input mode on; moving focus to the buy button
            // turns it off again, which is what the layout's B/S keys depend on.
            Assert.True(GlobalValues.isInputMode);
            code.Text = "CLF7";
            Field<Control>(form, "btn_Buy").Focus();
            Pump();
            Assert.False(GlobalValues.isInputMode);

            Assert.Equal(0, Press(form, "btn_Buy_Click"));
            Assert.Equal(0, Press(form, "btn_Sale_Click"));
            // The buy press and then the sell press each send one order, in that order.
            Assert.Equal(new[] { "1", "2" }, sent.Select(Direction));
        }

        // 易操盘 opens on the selected contract: its contract box keeps the code while the box lists the designer's
        // stock market and once the selection's message turns it to the contract's, so 买入 buys it without typing.
        [Fact]
        public void TheLightningFormBuysTheSelectedContractWithoutTyping()
        {
            FormLightningHandOrder form = layout.handler.CreateInstance<FormLightningHandOrder>();
            form.Show();
            Pump();
            form.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY });
            Pump();
            // Without any typing, the code box ends up holding the selected contract's code after
            // the message.
            Assert.Equal("CLF7", Field<ZDAutoMatchTextEdit>(form, "textBox_stockCode").Text);
            Assert.Equal(0, Press(form, "btn_Buy_Click"));
            Assert.Equal("1", Direction(Assert.Single(sent)));
        }

        // The quantity, clicked (which hooks its thousands formatting) and typed digit by digit, keeps its digits in
        // order when a separator goes in, and 买入 buys that many.
        [Fact]
        public void TheLightningFormBuysTheQuantityTypedDigitByDigit()
        {
            FormLightningHandOrder form = layout.handler.CreateInstance<FormLightningHandOrder>();
            form.Show();
            Pump();
            form.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY });
            Pump();
            ZDSpinEdit quantity = Field<ZDSpinEdit>(form, "textBox_orderNumber");
            quantity.Focus();
            // This runs the click handler that hooks the thousands formatting; its message count
            // is not checked.
            Press(form, "textBox_orderNumber_Click");
            quantity.SelectAll();
            // After SelectAll, the first digit replaces the whole text and each later one is
            // inserted at the caret. A separator appears once the value reaches four digits, as in
            // 1,234, and the sent quantity must still read 12345.
            foreach (char digit in "12345")
            {
                quantity.SelectedText = digit.ToString();
            }
            Assert.Equal(0, Press(form, "btn_Buy_Click"));
            OrderInfo request = new OrderInfo();
            request.MyReadString(((NetInfo)Assert.Single(sent).Info).infoT);
            Assert.Equal("12345", request.orderNumber);
        }

        // On a spot contract a typed price of 0 is refused with a message, and nothing is sent.
        [Fact]
        public void TheLightningFormRefusesATypedZeroPriceOnASpotContract()
        {
            AccountState spotLogin = AccountManager.Spot.LoginState;
            // A spot contract with its own bid, ask and last prices. It is stored in the spot gold
            // quote dictionary and made the current selection, so the form opens on it rather than
            // on the futures contract.
            StockInfo gold = new StockInfo { code = "Au(T+D)", name = "Au(T+D)", MarketType = GlobalConstants.MarketType_Spot, TradeType = TradeType.Spot,
                minPriceChange = "0.01", currPrice = "450.00", buyPrice = "449.99", salePrice = "450.01", lastPrice = "450.00" };
            // The spot login is set because the form checks the account of the contract's market;
            // the previous state is restored in finally.
            AccountManager.Spot.LoginState = AccountState.Login;
            GlobalValues.allMarketInfoDicSpotGold[gold.code] = gold;
            GlobalValues.currSelectedStockInfo = gold;
            try
            {
                FormLightningHandOrder form = layout.handler.CreateInstance<FormLightningHandOrder>();
                form.Show();
                Pump();
                form.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY });
                Pump();
                Field<ZDSpinEdit>(form, "textBox_orderNumber").Text = "1";
                Field<ZDLookUpSpinEdit>(form, "comboBox_orderPrice_lightningHang").Text = "0";
                // A zero price must be stopped before anything is sent: exactly one modal message
                // is counted and the sent list stays empty.
                int messages = Press(form, "btn_Buy_Click");
                Assert.Empty(sent);
                Assert.Equal(1, messages);
            }
            finally
            {
                AccountManager.Spot.LoginState = spotLogin;
                GlobalValues.allMarketInfoDicSpotGold.TryRemove(gold.code, out _);
            }
        }

        // A spread's typed price may be below zero: 买入 sends it.
        [Fact]
        public void TheLightningFormBuysASpreadAtATypedNegativePrice()
        {
            // The per-test contract is marked with product type "S". Because each test builds its
            // own contract in the constructor, this change does not carry over to other tests.
            stock.productType = "S";
            FormLightningHandOrder form = layout.handler.CreateInstance<FormLightningHandOrder>();
            form.Show();
            Pump();
            form.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY });
            Pump();
            Field<ZDLookUpSpinEdit>(form, "comboBox_orderPrice_lightningHang").Text = "-0.50";
            Assert.Equal(0, Press(form, "btn_Buy_Click"));
            OrderInfo request = new OrderInfo();
            request.MyReadString(((NetInfo)Assert.Single(sent).Info).infoT);
            // "-0.50" must reach the request as -0.5, so a negative price passes the form's checks
            // unchanged in value.
            Assert.Equal(-0.5m, decimal.Parse(request.orderPrice));
        }

        // 止盈止损 from the toolbar: the window opens on the language groups' entries its boxes are named after and
        // its tabs' texts; 设置, confirmed, asks the trade front for the stop with the validity the box shows.
        [Fact]
        public void TheStopWindowSetsAStopWithTheValidityItShows()
        {
            // Every group named here is replaced with entries whose Chinese text comes from the
            // language lookup of the same key; the other two languages are empty.
            var groups = new Dictionary<string, string[]> { { "comboBox_OrderType_TradeFutures", new[] { "1", "2" } },
                { "comboBox_ValidDate_TradeFutures", new[] { "1", "2" } }, { "comboBox_triggerType", new[] { "1", "2", "3" } }, { "comboBox_closeFlag", new[] { "0", "1", "2" } } };
            // The group that was in place before the test, or null when there was none, is kept so
            // that the finally block can put it back.
            var saved = groups.Keys.ToDictionary(k => k, k => GlobalValues.multiLanDicCommon.TryGetValue(k, out var g) ? g : null);
            foreach (var group in groups)
            {
                GlobalValues.multiLanDicCommon[group.Key] = group.Value.ToDictionary(v => "Common_" + group.Key + "_" + v, v => new MultiLanTxt { key = "Common_" + group.Key + "_" + v,
                    txt_zh_CN = GlobalFunctions.getTxtByKey("Common_" + group.Key + "_" + v), txt_zh_TW = "", txt_en_US = "" });
            }
            // A long position of 2 lots in the test contract, opened at 71.00 and now at 71.50;
            // the stop window is opened on this position.
            ChiCangInfo hold = new ChiCangInfo { code = "CLF7", jiaoyisuo_code = "NYMEX", name = "CL", buySale = GlobalConstants.TRADE_BUYSALE_BUY, totalHoldBuyNumber = "2", openPrice = "71.00", currPrice = "71.50" };
            GlobalValues.ChiCangDataList.Add(hold);
            // The stop list is swapped for an empty one, so the single stop checked at the end can
            // only be the one this test set.
            BindingList<global::BaseLib.bean.YingSunSetInfo> stops = GlobalValues.yingsunsetDataList;
            GlobalValues.yingsunsetDataList = new BindingList<global::BaseLib.bean.YingSunSetInfo>();
            try
            {
                using (var form = new global::VelnoVik.search.FormYingSunSet(hold))
                {
                    form.InfoHandler += (s, e) => sent.Add(e.EventArg);
                    form.Show();
                    Pump();
                    Assert.Equal(GlobalFunctions.getTxtByKey("tabControl_ParamSet_tabPage_Ordinary"), Field<DevExpress.XtraTab.XtraTabPage>(form, "tabPage_Ordinary").Text);
                    Assert.Equal(GlobalConstants.VALIDATE_TODAY, Field<ZDLookUpEdit>(form, "comboBox_ValidDate_TradeFutures_1").Text);
                    stock.lastPrice = "71.50";
                    // A stop-loss price of 70.50, which is below the last price of 71.50 set just
                    // before it for the long position.
                    Field<ZDSpinEdit>(form, "textBox_stopLossPrice").EditValue = "70.50";
                    // Unlike Press, this timer answers modal forms with OK, so the confirmation
                    // shown by 设置 is accepted and the stop request is sent.
                    Timer ok = new Timer { Interval = 100 };
                    ok.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                    ok.Start();
                    typeof(global::VelnoVik.search.FormYingSunSet).GetMethod("button_Set_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    ok.Dispose();
                    // yingsunNo@setType@...: triggerType 10, isPermanent 15, orderType 16, closeFlag 19
                    string[] stop = ((NetInfo)Assert.Single(sent).Info).infoT.Split('@');
                    // Expected values for the trigger type, permanence flag, order type and close
                    // flag, in that order.
                    Assert.Equal(new[] { "1", "0", "1", "1" }, new[] { stop[10], stop[15], stop[16], stop[19] });
                    // The stored stop's validity code maps back to the same today validity that
                    // the window's box showed when it opened.
                    Assert.Equal(GlobalConstants.VALIDATE_TODAY, GlobalFunctions.getValidityByCode(Assert.Single(GlobalValues.yingsunsetDataList).validity));
                }
            }
            finally
            {
                GlobalValues.ChiCangDataList.Remove(hold);
                GlobalValues.yingsunsetDataList = stops;
                // The TradeFutures groups are skipped here because Dispose removes them anyway;
                // each other group that existed before gets its previous entries back.
                foreach (var group in saved.Where(g => g.Value != null && !g.Key.Contains("TradeFutures")))
                {
                    GlobalValues.multiLanDicCommon[group.Key] = group.Value;
                }
            }
        }

        // The drag-order ladder flags a working sell stop at its trigger price on the sell side, not the buy side.
        [Fact]
        public void TheDragOrderLadderFlagsASellStopOnTheSellSide()
        {
            // A working sell stop-limit order with a trigger of 71.00, a limit price of 70.90 and
            // one lot still open.
            GuaDanInfo order = new GuaDanInfo { code = "CLF7", buySale = GlobalConstants.TRADE_BUYSALE_SALE, priceType = OrderType.StopLimit.GetValue(), triggerPrice = "71.00", tradePrice = "70.90", restNumber = "1" };
            TradeDataCollection<GuaDanInfo> orders = TradeDataManager.Futures.GuaDanDataList;
            // The futures working-order list is replaced with one that holds only this order, so
            // the ladder's flags come from it alone.
            TradeDataManager.Futures.GuaDanDataList = new TradeDataCollection<GuaDanInfo>(TradeType.Futures) { order };
            try
            {
                FormDragOrder form = layout.handler.CreateInstance<FormDragOrder>();
                form.stock = stock;
                // The form is never shown; the private update is invoked directly and builds the
                // price levels from the working orders.
                typeof(FormDragOrder).GetMethod("UpdateStockOrderVol", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                // The level is looked up at 71m, the trigger price, and not at the limit price of
                // 70.90.
                DragOrderInfo level = Field<System.Collections.Concurrent.ConcurrentDictionary<decimal, DragOrderInfo>>(form, "guadanDic")[71m];
                // Flags in order: buy stop-limit, buy stop-market, sell stop-limit, sell
                // stop-market; only the sell stop-limit flag may be set.
                Assert.Equal(new[] { false, false, true, false }, new[] { level.BuyStopLimitFlag, level.BuyStopMarketFlag, level.SaleStopLimitFlag, level.SaleStopMarketFlag });
            }
            finally
            {
                TradeDataManager.Futures.GuaDanDataList = orders;
            }
        }

        // The gold ticket's quick buy key: the order goes on the gold funds account with the gold user type, and a
        // stock of another market sent from the quote board leaves the ticket on its gold contract.
        [Fact]
        public void TheGoldTicketsQuickBuyGoesOnTheGoldAccount()
        {
            AccountState spotLogin = AccountManager.Spot.LoginState;
            BindingList<ZiJinInfo> spotFunds = GlobalValues.ZiJinDataListSpot;
            // The current quick-buy price setting is read first so that finally can write it back
            // after the test sets it to "1".
            string price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
            AccountManager.Spot.LoginState = AccountState.Login;
            GlobalValues.ZiJinDataListSpot = new BindingList<ZiJinInfo> { new ZiJinInfo { accountNo = "G1", currencyNo = "CNY" } };
            GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_1_price_stockcn", "1", GlobalValues.SelfParamSetConfig);
            StockInfo gold = new StockInfo { code = "Au99.99", jiaoyisuo = "SGE", MarketType = GlobalConstants.MarketType_Spot, currencyNo = "CNY", salePrice = "450.00", FLotSize = "1" };
            try
            {
                using (var ticket = new FormTradeSpotGoldOld())
                {
                    ticket.InfoHandler += (o, e) => sent.Add(e.EventArg);
                    ticket.Show();
                    Pump();
                    // The gold contract is sent first, then the futures contract from another
                    // market; the ticket has to stay on the gold contract.
                    ticket.SendInfoToFrom(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = gold });
                    ticket.SendInfoToFrom(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = stock });
                    ticket.do_Quick("buy1");
                    // The ticket may raise other events whose Info is not a NetInfo, so exactly
                    // one event carrying a NetInfo is required.
                    NetInfo order = (NetInfo)Assert.Single(sent, d => d.Info is NetInfo).Info;
                    OrderInfo request = new OrderInfo();
                    request.MyReadString(order.infoT);
                    // The order must use the gold account G1, send the ticket's user type as its
                    // client number, be for Au99.99 and be a buy.
                    Assert.Equal(new[] { "G1", FormTradeSpotGoldOld.userType, "Au99.99", "1" }, new[] { request.accountNo, order.clientNo, request.code, request.buySale });
                }
            }
            finally
            {
                AccountManager.Spot.LoginState = spotLogin;
                GlobalValues.ZiJinDataListSpot = spotFunds;
                GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_1_price_stockcn", price, GlobalValues.SelfParamSetConfig);
            }
        }

        // With auto-fill on and the price left to the user, the new gold ticket keeps a typed price when the same contract is sent again.
        [Fact]
        public void TheNewGoldTicketKeepsATypedPriceForTheSameContract()
        {
            // Both order settings are read first and written back in finally, because the test
            // sets auto-fill to "1" and the default price setting to "4".
            string fill = GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig);
            string price = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
            GlobalFunctions.updateDictionaryValue("common", "common_order_autofill_flag", "1", GlobalValues.SelfParamSetConfig);
            GlobalFunctions.updateDictionaryValue("common", "common_order_default_orderPrice", "4", GlobalValues.SelfParamSetConfig);
            StockInfo gold = new StockInfo { code = "Au99.99", commodityNo = "Au99.99", jiaoyisuo = "SGE", MarketType = GlobalConstants.MarketType_Spot, currencyNo = "CNY", salePrice = "450.00", FLotSize = "1" };
            try
            {
                using (var ticket = new FormTradeSpotGoldNew())
                {
                    ticket.Show();
                    Pump();
                    ticket.SendInfoToFrom(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = gold });
                    Field<Control>(ticket, "textBox_OrderPrice").Text = "451.00";
                    // The same contract is sent a second time after a price was typed, and the
                    // typed 451.00 has to remain in the price box.
                    ticket.SendInfoToFrom(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = gold });
                    Assert.Equal("451.00", Field<Control>(ticket, "textBox_OrderPrice").Text);
                }
            }
            finally
            {
                GlobalFunctions.updateDictionaryValue("common", "common_order_autofill_flag", fill, GlobalValues.SelfParamSetConfig);
                GlobalFunctions.updateDictionaryValue("common", "common_order_default_orderPrice", price, GlobalValues.SelfParamSetConfig);
            }
        }

        // The new gold ticket's code box, with the stock contracts loaded too: a gold code picked and left takes the
        // ticket to that contract, and no "wrong code" message is shown.
        [Fact]
        public void TheNewGoldTicketTakesAGoldCodeInItsCodeBox()
        {
            StockInfo gold = new StockInfo { code = "Au99.99", name = "黄金9999", jiaoyisuo = "SGE", MarketType = GlobalConstants.MarketType_Spot, currencyNo = "CNY", FLotSize = "1" };
            GlobalValues.allMarketInfoDicSpotGold[gold.code] = gold;
            GlobalValues.ContractDataDicSpotGold[gold.code] = new ContractStockHK { FCommodityNo = gold.code };
            // A stock-market contract is loaded next to the gold one, so the code box has
            // contracts of both markets to pick from.
            GlobalValues.ContractDataDicStockCN["600000"] = new ContractStockHK { FCommodityNo = "600000" };
            try
            {
                using (var ticket = new FormTradeSpotGoldNew())
                {
                    ticket.Show();
                    Pump();
                    var code = Field<global::BaseLib.Input.ZDTextBox>(ticket, "zdTextBox_StockCNCode");
                    code.Text = gold.code;
                    // The value-changed handler is invoked directly with arguments carrying the
                    // gold code, as the box would raise them after the pick.
                    ticket.GetType().GetMethod("zdTextBox_StockCNCode_UserControlValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(ticket, new object[] { code, new global::BaseLib.Input.ZDTextBox.TextChangeEventArgs(gold.code) });
                    // Leaving the box must show no message and must put the ticket on the very
                    // same gold quote object that is registered above.
                    Assert.Equal(0, Press(ticket, "zdTextBox_StockCNCode_Leave"));
                    Assert.Same(gold, ticket.stock);
                }
            }
            finally
            {
                GlobalValues.allMarketInfoDicSpotGold.TryRemove(gold.code, out _);
                GlobalValues.ContractDataDicSpotGold.TryRemove(gold.code, out _);
                GlobalValues.ContractDataDicStockCN.TryRemove("600000", out _);
            }
        }

        // A gold position double-clicked into the new gold ticket fills its code box and puts the ticket on that contract.
        [Fact]
        public void TheNewGoldTicketFillsAGoldPosition()
        {
            StockInfo gold = new StockInfo { code = "Au99.99", name = "黄金9999", jiaoyisuo = "SGE", MarketType = GlobalConstants.MarketType_Spot, currencyNo = "CNY", FLotSize = "1" };
            GlobalValues.allMarketInfoDicSpotGold[gold.code] = gold;
            GlobalValues.ContractDataDicSpotGold[gold.code] = new ContractStockHK { FCommodityNo = gold.code };
            try
            {
                using (var ticket = new FormTradeSpotGoldNew())
                {
                    ticket.Show();
                    Pump();
                    // A buy-side gold position with 3 lots that can be traded; filling it has to
                    // set both the ticket's contract and its code box.
                    ticket.FillHold(new HoldInfoDispStockHK { FCommodityNo = gold.code, FDirect = GlobalConstants.HOLD_DIRECTORY_BUY, FCanTradeVol = "3" });
                    Assert.Same(gold, ticket.stock);
                    Assert.Equal(gold.code, Field<Control>(ticket, "zdTextBox_StockCNCode").Text);
                }
            }
            finally
            {
                GlobalValues.allMarketInfoDicSpotGold.TryRemove(gold.code, out _);
                GlobalValues.ContractDataDicSpotGold.TryRemove(gold.code, out _);
            }
        }

        // 系统→默认手数设置: the foreign futures page lists the exchanges, commodities and contracts of the reference data.
        [Fact]
        public void TheDefaultQuantitiesForeignFuturesPageListsTheReferenceData()
        {
            bool flag = GlobalValues.CanUseFuturesOutFlag;
            JiaoYiSuoInfo exchange = new JiaoYiSuoInfo { code = "NYMEX", name = "NYMEX" };
            UseContract commodity = new UseContract { FExchangeNo = "NYMEX", FCommodityNo = "CL", FCommodityType = "F", CommodityFName = "CL" };
            // Uses the contract that the constructor registered, so the contract list holds the
            // same object the test later looks for.
            UseContract contract = GlobalValues.ContractDataDicFutures[stock.code];
            GlobalValues.CanUseFuturesOutFlag = true;
            GlobalValues.ExchangeList.Add(exchange);
            GlobalValues.CommondityListFutures.Add(commodity);
            GlobalValues.ContractListFutures.Add(contract);
            try
            {
                using (var setting = new global::VelnoVik.SetDefaultNum.FormSetting())
                {
                    setting.Show();
                    Pump();
                    // Choosing the foreign futures kind switches the window's current page, which
                    // is read next through currentForm.
                    Field<ZDRadioGroup>(setting, "zdRadioGroup1").EditValue = TradeType.FuturesOut;
                    Pump();
                    object page = Field<object>(setting, "currentForm");
                    Assert.Contains(exchange, Rows(page, "comboBox_exchange"));
                    Assert.Contains(commodity, Rows(page, "comboBox_ShangPin"));
                    // the user picks the commodity, whose contracts the last list then holds
                    Field<ZDLookUpEdit>(page, "comboBox_ShangPin").EditValue = null;
                    Field<ZDLookUpEdit>(page, "comboBox_ShangPin").EditValue = "CL";
                    Assert.Contains(contract, Rows(page, "cmbContract"));
                }
            }
            finally
            {
                GlobalValues.CanUseFuturesOutFlag = flag;
                GlobalValues.ExchangeList.Remove(exchange);
                GlobalValues.CommondityListFutures.Remove(commodity);
                GlobalValues.ContractListFutures.Remove(contract);
            }
        }

        // The domestic page saves a quantity under the domestic kind, where the tickets look for a domestic contract's.
        [Fact]
        public void TheDefaultQuantitiesDomesticPageSavesWhereTheTicketReadsIt()
        {
            JiaoYiSuoInfo exchange = new JiaoYiSuoInfo { code = "SHFE", name = "SHFE" };
            UseContract commodity = new UseContract { FExchangeNo = "SHFE", FCommodityNo = "rb", FCommodityType = "F", CommodityFName = "rb" };
            // A domestic contract with no decimal places; rebar is the quote the tickets would
            // build from it, and it is used below to read back the saved default.
            UseContract contract = new UseContract { code = "rb2705", FExchangeNo = "SHFE", FCommodityNo = "rb", FCommodityType = "F", FDotNum = 0, FLowerTick = 1, FUpperTick = 1m };
            StockInfo rebar = GlobalFunctions.generateStockInfoByContractInfo(contract);
            GlobalValues.ExchangeList.Add(exchange);
            GlobalValues.CommondityListFuturesInner.Add(commodity);
            GlobalValues.ContractListFuturesInner.Add(contract);
            try
            {
                using (var page = new global::VelnoVik.SetDefaultNum.FormSetFuture(TradeType.FuturesInner))
                {
                    page.Show();
                    Pump();
                    // it opens on the first exchange's first commodity
                    Assert.Equal("rb", Field<ZDLookUpEdit>(page, "comboBox_ShangPin").EditValue);
                    // Each pick is written as box name and value separated by a colon. The
                    // exchange, commodity and contract are chosen first, then a buy default of 3
                    // and a sell default of 4, each reset to null before it is set.
                    foreach (var pick in new[] { "comboBox_exchange:SHFE", "comboBox_ShangPin:rb", "cmbContract:rb2705", "textBox_buyNum:3", "textBox_saleNum:4" })
                    {
                        var box = Field<DevExpress.XtraEditors.TextEdit>(page, pick.Split(':')[0]);
                        box.EditValue = null;
                        box.EditValue = pick.Split(':')[1];
                    }
                    Assert.True(page.Save());
                }
                // After the page is closed, the default read for a buy on this contract is the 3
                // that was saved under the domestic kind.
                Assert.Equal("3", DefaultOrderQualityInfo.GetDefaultOrderQuality(rebar, BuySellDirection.Buy));
            }
            finally
            {
                // The saved entry's key is the domestic kind's value, the split character and the
                // contract code; removing it keeps the default from reaching later tests.
                DefaultOrderQualityInfo.DefaultOrderQualityDic.Remove(TradeType.FuturesInner.GetValue() + GlobalConstants.ExchangeAndContract_SplitChar + "rb2705");
                GlobalValues.ExchangeList.Remove(exchange);
                GlobalValues.CommondityListFuturesInner.Remove(commodity);
                GlobalValues.ContractListFuturesInner.Remove(contract);
            }
        }
    }
}
