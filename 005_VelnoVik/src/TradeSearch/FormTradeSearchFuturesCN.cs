/*
 * Sets up and runs a query window for domestic futures trades. It binds grid pages to shared trade
 * lists and chooses each page's context-menu items and buttons. A page refresh becomes clearing a
 * GlobalValues list, setting refresh flags and raising a DummyDoc action. It also places closing
 * orders for the focused holding row and writes a fill-detail Excel sheet. The constructor wires
 * everything once, after InitializeComponent has created the sub-tab items. RefreshData is the
 * single refresh entry: it checks the futures login and dispatches by DataSourceType. The two
 * PingCang methods end in Order calls; CreateWorksheet and WriteFilledInfoRowFuturesCN are static
 * and need no form instance.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchFuturesCN : FormTradeSearchBase
    {
        /// <summary>
        /// Passes TradeType.FuturesInner to the base, which is the key this class later uses to
        /// pick its TradeDataManager entry.
        /// </summary>
        public FormTradeSearchFuturesCN()
            : base(BaseLib.TradeType.FuturesInner)
        {
            // Must run first: tabPage_total and tabPage_detail are created here, and the Init
            // methods below use them as dictionary keys and menu targets. Before this call they
            // are null.
            InitializeComponent();
            // Runs before the menu and control setup. Those steps fetch configs with
            // GetTabPageConfig, including the sub-tab configs that this step assigns as whole new
            // objects.
            InitTabPageConfigDic();
            InitMenuItemConfig();
            InitOperationControl();
        }

        /// <summary>
        /// Binds data sources and sub-pages to the tab configs. Any exception is logged and
        /// swallowed, so a failure part-way leaves the later assignments undone while the form
        /// still opens.
        /// </summary>
        private void InitTabPageConfigDic()
        {
            try
            {
                // The hold and fund pages read straight from this trade type's TradeDataManager
                // entry. Clearing those lists elsewhere therefore empties these grids.
                this.GetTabPageConfig(xtraTabPage_HoldList).DataSource = BaseLib.TradeDataManager.Instance[this.TradeType].ChiCangDataLisCN;
                this.GetTabPageConfig(xtraTabPage_ZiJinList).DataSource = BaseLib.TradeDataManager.Instance[this.TradeType].ZiJinDataListCN;

                // Gives the fill page its two sub-items. tab_menu_SelectedPageChanged shows
                // tab_subMenu only while this page is selected, so the sub-items are reachable
                // only from here.
                this.tabPageConfigDic[this.xtraTabPage_FillList].SubPageList = new List<DevExpress.XtraBars.Navigation.NavigationBarItem> { this.tabPage_total, this.tabPage_detail };
                // Fetched once, so both sub-tab configs read their column files and lists from the
                // same trade info object.
                BaseLib.TradeDataInfo tradeInfo = BaseLib.TradeDataManager.Instance[this.TradeType];
                FormTradeSearchBase.TabPageConfig config;

                // The total sub-tab shows the aggregated fill list with its own column display
                // file. Its DataSourceType makes a refresh from this tab reach RefreshFill.
                config = new TabPageConfig
                {
                    ColumnDisplayFile = tradeInfo.ColumnDisplayFile_Fill_Total,
                    DataSource = tradeInfo.ChengJiaoDataList,
                    DataSourceType = BaseLib.DraraVio.DataSourceType.Filled
                };
                // Assigned with the indexer, so any earlier entry for this key is replaced rather
                // than merged.
                this.tabPageConfigDic[this.tabPage_total] = config;

                // The detail sub-tab uses ChengJiaoDetailDataList, a different list from the total
                // tab, with its own column display file.
                config = new TabPageConfig
                {
                    ColumnDisplayFile = tradeInfo.ColumnDisplayFile_Fill_Detail,
                    DataSource = tradeInfo.ChengJiaoDetailDataList,
                    DataSourceType = BaseLib.DraraVio.DataSourceType.Filled
                };
                // Both sub-tabs use DataSourceType.Filled, so a refresh from either one goes through
                // RefreshFill and clears both the total and the detail lists.
                this.tabPageConfigDic[this.tabPage_detail] = config;
            }
            catch (Exception error)
            {
                // Logged only; the constructor still calls the next Init methods.
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Chooses which context-menu items each page shows. The same menu item instances appear in
        /// several arrays, and only the separators are created fresh for each array.
        /// </summary>
        private void InitMenuItemConfig()
        {
            try
            {
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                // The order page gets cancel actions, column tools, refresh and export.
                this.GetTabPageConfig(xtraTabPage_OrderList).ToolStripItems = new ToolStripItem[] {
                    this.toolStripMenuItem_CancelSelected, 
                    this.toolStripMenuItem_CancelAll, 
                    new ToolStripSeparator(),
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    this.toolStripMenuItem_Refresh,                     
                    this.toolStripMenuItem_DataExport};

                // The pending-order page has no refresh or export. Instead it has three items that
                // show the order, its fills and its holdings.
                this.GetTabPageConfig(xtraTabPage_GuaDanList).ToolStripItems = new ToolStripItem[] {
                    this.toolStripMenuItem_CancelSelected, 
                    this.toolStripMenuItem_CancelAll, 
                    new ToolStripSeparator(),
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    this.toolStripMenuItem_ShowOrder,
                    this.toolStripMenuItem_ShowOrderFill,
                    this.toolStripMenuItem_ShowOrderHold
                };

                // The total sub-tab has no Refresh item; the detail sub-tab has one. Because both
                // share DataSourceType.Filled, refreshing detail also reloads the totals.
                this.GetTabPageConfig(this.tabPage_total).ToolStripItems = new ToolStripItem[] {
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_AutoSizeColumnsWidth,
                    this.toolStripMenuItem_DataExport};
                this.GetTabPageConfig(this.tabPage_detail).ToolStripItems = new ToolStripItem[] {
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_AutoSizeColumnsWidth,
                    this.toolStripMenuItem_Refresh,                     
                    this.toolStripMenuItem_DataExport};

                // The hold page gets the counter-price close item, which leads to CounterPingCang,
                // plus row-moving items and the full hold-info view.
                this.GetTabPageConfig(xtraTabPage_HoldList).ToolStripItems = new ToolStripItem[] {
                    this.toolStripMenuItem_CounterClose,                              
                    new ToolStripSeparator(),
                    this.toolStripMenuItem_UpToTop,
                    this.toolStripMenuItem_DownToBottom,      
                    this.toolStripMenuItem_Up,   
                    this.toolStripMenuItem_Down,   
                    new ToolStripSeparator(),
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_AutoSizeColumnsWidth,
                    this.toolStripMenuItem_Refresh,
                    this.toolStripMenuItem_HoldInfoAll
                };

                // The fund page adds two account views next to the column tools and refresh.
                this.GetTabPageConfig(xtraTabPage_ZiJinList).ToolStripItems = new ToolStripItem[] {
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_AutoSizeColumnsWidth,
                    this.toolStripMenuItem_Refresh,
                    this.toolStripMenuItem_ShowAccount,
                    this.toolStripMenuItem_ShowAccountHold
                };
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Chooses the buttons and check boxes shown per page. A page with no ControlList entry
        /// here shows none of these controls.
        /// </summary>
        private void InitOperationControl()
        {
            try
            {
                // btnCancelSelected and btnCancelAll are shared by the order and pending-order
                // pages. chkShowSelOnly appears only on the order page.
                this.GetTabPageConfig(xtraTabPage_OrderList).ControlList = new System.Windows.Forms.Control[] { 
                    this.btnCancelSelected,
                    this.btnCancelAll,
                    this.chkShowSelOnly};

                this.GetTabPageConfig(xtraTabPage_GuaDanList).ControlList = new Control[] {
                    this.btnCancelSelected,
                    this.btnCancelAll};

                // chkNeedConfirm is shown on the hold page and read by both MarketPingCang and
                // CounterPingCang to decide whether to ask before ordering.
                this.GetTabPageConfig(xtraTabPage_HoldList).ControlList = new System.Windows.Forms.Control[] { 
                    this.btnCounterPingCang,    
                    this.chkNeedConfirm
                };
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Refresh entry for every page. Types other than the four handled here do nothing. All
        /// exceptions are logged rather than passed to the caller.
        /// </summary>
        protected override void RefreshData(BaseLib.DraraVio.DataSourceType type)
        {
            try
            {
                // Without a CN futures login no list is cleared and no refresh action is raised;
                // the user only sees the message.
                if (!BaseLib.AccountManager.FuturesCN.IsLoggedIn)
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    return;
                }

                // Pending-order and order pages share one path, so refreshing either one clears
                // and reloads both lists.
                if (type == BaseLib.DraraVio.DataSourceType.Guadan || type == BaseLib.DraraVio.DataSourceType.Weituo)
                {
                    this.RefreshWeituo();
                }
                else if (type == BaseLib.DraraVio.DataSourceType.Filled)
                {
                    this.RefreshFill();
                }
                else if (type == BaseLib.DraraVio.DataSourceType.Hold)
                {
                    this.RefreshHold();
                }
                else if (type == BaseLib.DraraVio.DataSourceType.Account)
                {
                    this.RefreshAccount();
                }
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Empties both order lists, each under a lock on the list object itself. Only then does it
        /// set the refresh flags and raise FrushOrderInfo, so the request is raised after the old
        /// rows are gone.
        /// </summary>
        private void RefreshWeituo()
        {
            try
            {
                lock (BaseLib.GlobalValues.WeiTuoDataListFuturesCN)
                {
                    BaseLib.GlobalValues.WeiTuoDataListFuturesCN.Clear();
                }
                lock (BaseLib.GlobalValues.GuaDanDataListFuturesCN)
                {
                    BaseLib.GlobalValues.GuaDanDataListFuturesCN.Clear();
                }
                // isFrushFuturesCN is set only when InnerTradeFlag is on. isFrushOrderDataList is
                // set in either case.
                if (BaseLib.GlobalValues.InnerTradeFlag)
                {
                    BaseLib.GlobalValues.isFrushFuturesCN = true;
                }
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                // The form passes itself as sender and null as data; the action code alone tells
                // listeners what to reload.
                BaseLib.DummyDoc.TriggerEvent(this, (int)BaseLib.DummyDocAction.FrushOrderInfo, null);
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Same pattern as RefreshWeituo for fills: both the total and the detail fill lists are
        /// cleared before FrushFillInfo is raised.
        /// </summary>
        private void RefreshFill()
        {
            try
            {
                lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                {
                    BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Clear();
                }
                lock (BaseLib.GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    BaseLib.GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                }
                // This path sets isFrushFutures when InnerTradeFlag is on, where RefreshWeituo
                // sets isFrushFuturesCN.
                if (BaseLib.GlobalValues.InnerTradeFlag)
                {
                    BaseLib.GlobalValues.isFrushFutures = true;
                }
                BaseLib.GlobalValues.isFrushFilledDataList = true;
                BaseLib.DummyDoc.TriggerEvent(this, (int)BaseLib.DummyDocAction.FrushFillInfo, null);
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Clears ChiCangDataCNList, then sets both futures flags without checking InnerTradeFlag
        /// before raising FrushHoldInfo.
        /// </summary>
        private void RefreshHold()
        {
            try
            {
                lock (BaseLib.GlobalValues.ChiCangDataCNList)
                {
                    BaseLib.GlobalValues.ChiCangDataCNList.Clear();
                }
                // Both flags are written every time: isFrushFutures off and isFrushFuturesCN on.
                // The result does not depend on earlier flag values.
                BaseLib.GlobalValues.isFrushFutures = false;
                BaseLib.GlobalValues.isFrushFuturesCN = true;
                BaseLib.DummyDoc.TriggerEvent(this, (int)BaseLib.DummyDocAction.FrushHoldInfo, null);
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// InnerTradeFlag chooses both which fund list is cleared and which action is raised. Each
        /// branch touches only its own list.
        /// </summary>
        private void RefreshAccount()
        {
            try
            {
                // With the flag on, ZiJinDataListFuturesCN is cleared and FrushAccountInfo raised.
                // With it off, ZiJinDataListFuturesCNInner is cleared and
                // FrushAccountInfoFuturesCN raised.
                if (BaseLib.GlobalValues.InnerTradeFlag)
                {
                    lock (BaseLib.GlobalValues.ZiJinDataListFuturesCN)
                    {
                        BaseLib.GlobalValues.ZiJinDataListFuturesCN.Clear();
                    }
                    BaseLib.DummyDoc.TriggerEvent(this, (int)BaseLib.DummyDocAction.FrushAccountInfo, null);
                }
                else
                {
                    lock (BaseLib.GlobalValues.ZiJinDataListFuturesCNInner)
                    {
                        BaseLib.GlobalValues.ZiJinDataListFuturesCNInner.Clear();
                    }
                    BaseLib.DummyDoc.TriggerEvent(this, (int)BaseLib.DummyDocAction.FrushAccountInfoFuturesCN, null);
                }
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        
        /// <summary>
        /// Market-price close for the focused row. It passes a chain of checks, each of which can
        /// stop with a message, then may send one sell order for the whole tradable volume.
        /// </summary>
        protected override void MarketPingCang(object FocusedRow)
        {
            try
            {

                BaseLib.GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");

                string account = "";
                string localNo = "";
                string command = "";
                BaseLib.BuySellDirection direction = BaseLib.BuySellDirection.Buy;
                string price = "";
                string amount = "";
                string orderType = "";
                string userType = "";
                bool count_flag = true;

                BaseLib.StockInfo stock = null;

                // Only rows of type HoldInfoDispStockHK whose FExchangeNo is "NASD" pass. Any
                // other row type, or no focused row, ends here with a message.
                BaseLib.Bean.HoldInfoDispStockHK holdInfo = FocusedRow as BaseLib.Bean.HoldInfoDispStockHK;
                if (holdInfo == null || holdInfo.FExchangeNo != "NASD")
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100028"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                string message = "";

                // istradeCan may fill message with the refusal text, which is then shown as is.
                if (!BaseLib.GlobalFunctions.istradeCan(BaseLib.GlobalConstants.MarketType_StockAM, ref message))
                {
                    MessageBox.Show(message);
                    return;
                }

                // Short holdings are turned away, so only long positions reach the sell order
                // below.
                if (holdInfo != null && holdInfo.FDirect == BaseLib.GlobalConstants.HOLD_DIRECTORY_SALE)// 持有空仓
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100683"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                // While isStockAMMarketOrderNoticeFlag is set, a modal notice with a check box is
                // shown. Only a No result stops the close; any other result continues.
                if (BaseLib.GlobalValues.isStockAMMarketOrderNoticeFlag)
                {
                    FormMsgWithCheckBox dialog = new FormMsgWithCheckBox();
                    string msg1 = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    string msg2 = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100468");
                    string title = BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    dialog.Init(msg1, msg2, title, true);
                    dialog.TopMost = true;
                    dialog.StartPosition = FormStartPosition.CenterScreen;
                    dialog.ShowInTaskbar = false;
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.No)
                        return;
                }

                // The confirm box defaults to Cancel (Button2), so pressing Enter does not send
                // the order.
                if (this.chkNeedConfirm.Checked)
                {
                    if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100344"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        return;
                }

                // The account is chosen by the stock's currency through its fund record. With no
                // fund record the close stops and the currency is named in the message.
                stock = BaseLib.GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                BaseLib.Bean.ZiJinInfo zjInfo = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (zjInfo != null)
                    account = zjInfo.accountNo;
                else
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }
                // PaseInt parses the volume strings. A tradable volume of 0 stops the close.
                if (BaseLib.GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) == 0)
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100034"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                    return;
                }
                // Example: FHoldVol 100 and FCanTradeVol 60 asks for confirmation. OK sends a sell
                // of 60; Cancel clears count_flag and nothing is sent.
                if (BaseLib.GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) < BaseLib.GlobalFunctions.PaseInt(holdInfo.FHoldVol))
                {
                    if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100015"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        count_flag = false;
                    }
                }
                if (count_flag)
                {
                    // userType is read from FormTradeStockAM's static field, and the local number
                    // comes from the StockAM sequence. Each call that reaches here uses up one
                    // number.
                    userType = FormTradeStockAM.userType;
                    localNo = BaseLib.GlobalFunctions.getNextLocalNumberStockAM();
                    command = CommonClassLib.CommandCode.OrderStockHK;
                    //  卖出
                    direction = BaseLib.BuySellDirection.Sell;
                    // The order quantity is the tradable volume, not the held volume, so any part
                    // not yet tradable stays open.
                    amount = holdInfo.FCanTradeVol;
                    orderType = "2";
                    BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stock));
                    price = "";
                    // Price is passed as an empty string, orderType is "2" and kaiping is empty
                    // for this market close.
                    Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType,kaiping:"");
                }

            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Counter-price close for a futures holding. Long and short sides are handled separately,
        /// and each side may send up to two orders: the today part and the earlier part.
        /// </summary>
        protected override void CounterPingCang(object FocusedRow)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");

                string account = "";
                string localNo;
                string command;
                BaseLib.BuySellDirection direction;
                string price;
                string amount;
                string orderType;
                bool count_flag = true;
                string userType;
                string ping = string.Empty;

                BaseLib.StockInfo stock;

                BaseLib.Bean.HoldInfoInner holdInfo = FocusedRow as BaseLib.Bean.HoldInfoInner;

                // The focused row is looked up again as a futures instrument. Orders go ahead only
                // if the returned code equals the row's code.
                stock = BaseLib.GlobalFunctions.getStockInfoFuturesInner(holdInfo.code);

                if (holdInfo.code == stock.code)
                {
                    // Asks once for the whole row, before any order. Cancel stops all orders for
                    // both sides.
                    if (chkNeedConfirm.Checked)
                    {
                        if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100345"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            return;
                    }
                    // With InnerTradeFlag on, the account comes from the fund record that matches
                    // the instrument. With it off, it is the userID of the first AccountInfoInner
                    // with the same currency.
                    if (BaseLib.GlobalValues.InnerTradeFlag)
                    {
                        BaseLib.Bean.ZiJinInfo zjInfo = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stock);
                        if (zjInfo != null)
                            account = zjInfo.accountNo;
                        else
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                            return;
                        }
                    }
                    else
                    {
                        // If no AccountInfoInner has a matching currency, account keeps its
                        // initial value and the orders below are still sent with it.
                        foreach (BaseLib.Bean.AccountInfoInner accountInfo in BaseLib.GlobalValues.ZiJinDataListFuturesCNInner)
                        {
                            if (accountInfo.currencyNo == stock.currencyNo)
                            {
                                account = accountInfo.userID;
                                break;
                            }
                        }
                    }

                    if (count_flag)
                    {
                        // All orders from this method share command ORDER, orderType "1" and
                        // FormTradeFuturesCNOld's static userType. Only direction, quantity, price
                        // and kaiping change.
                        command = CommonClassLib.CommandCode.ORDER;
                        orderType = "1";
                        userType = FormTradeFuturesCNOld.userType;                       

                        // The today part is closed on its own only when the exchange supports it.
                        // Example with pingjin support: total long 5, today 2 sends sell 2 with
                        // kaiping "3", then sell 3 with kaiping "2".
                        if (holdInfo.todayHoldBuyNumber > 0&&BaseLib.GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))//先平今
                        {
                            // Each order takes a fresh local number, so one click can use up to
                            // four numbers from the futures sequence.
                            localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                            direction = BaseLib.BuySellDirection.Sell;
                            ping = "3";/*平今*/
                            amount = holdInfo.todayHoldBuyNumber.ToString();
                            // A long position is closed by selling at the instrument's current buy
                            // price. getMarketHideData converts that price into the string sent
                            // with the order.
                            price = BaseLib.GlobalFunctions.getMarketHideData(stock.buyPrice);
                            Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType, kaiping: ping);

                            // Only the remainder beyond today's quantity is sent as the second
                            // order. When total equals today, only one order goes out.
                            if (holdInfo.totalHoldBuyNumber > holdInfo.todayHoldBuyNumber)//平昨
                            {
                                localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                direction = BaseLib.BuySellDirection.Sell;
                                ping = "2"; /*平昨*/
                                amount = (holdInfo.totalHoldBuyNumber - holdInfo.todayHoldBuyNumber).ToString();
                                price = BaseLib.GlobalFunctions.getMarketHideData(stock.buyPrice); ;
                                Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType, kaiping: ping);
                            }
                        }
                        else if (holdInfo.totalHoldBuyNumber > 0)//平昨
                        {
                            localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                            direction = BaseLib.BuySellDirection.Sell;
                            ping = "2";/*平昨*/
                            amount = holdInfo.totalHoldBuyNumber.ToString();
                            price = BaseLib.GlobalFunctions.getMarketHideData(stock.buyPrice);
                            Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType, kaiping: ping);
                        }

                        // The short side mirrors the long side. It buys at the instrument's sell
                        // price, and it is checked whether or not long orders were sent, so a row
                        // holding both sides gets both sets of orders.
                        if (holdInfo.todayHoldSaleNumber > 0 && BaseLib.GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))//先平今
                        {
                            localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                            direction = BaseLib.BuySellDirection.Buy;
                            ping = "3";/*平今*/
                            amount = holdInfo.todayHoldSaleNumber.ToString();
                            price = BaseLib.GlobalFunctions.getMarketHideData(stock.salePrice);
                            Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType, kaiping: ping);
                            if (holdInfo.totalHoldSaleNumber > holdInfo.todayHoldSaleNumber)//平昨
                            {
                                localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                direction = BaseLib.BuySellDirection.Buy;
                                ping = "2"; /*平昨*/
                                // Example: total short 4, today 1 with support sends buy 1 with
                                // kaiping "3", then buy 3 with kaiping "2".
                                amount = (holdInfo.totalHoldSaleNumber - holdInfo.todayHoldSaleNumber).ToString();
                                price = BaseLib.GlobalFunctions.getMarketHideData(stock.salePrice); ;
                                Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType, kaiping: ping);
                            }
                        }
                        else if (holdInfo.totalHoldSaleNumber > 0)//平昨
                        {
                            localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                            direction = BaseLib.BuySellDirection.Buy;
                            ping = "2";/*平昨*/
                            amount = holdInfo.totalHoldSaleNumber.ToString();
                            price = BaseLib.GlobalFunctions.getMarketHideData(stock.salePrice);
                            Order(stockInfo: stock, accountNo: account, orderCommand: command, localNo: localNo, buySale: direction, orderPrice: price, orderVol: amount, priceType: orderType, userType: userType, kaiping: ping);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        private void FormTradeSearchStock_Load(object sender, EventArgs e)
        {

        }

        #region 明细

        /// <summary>
        /// Adds a worksheet listing every entry of ChengJiaoDetailDataListFuturesCN, with bilingual
        /// headers and a totals row. Any failure is logged and leaves the sheet as far as it got.
        /// </summary>
        public static void CreateWorksheet(Microsoft.Office.Interop.Excel.Workbook wBook)
        {
            try
            {
                // Buy and sell counts are summed from the out values of each row write. Premium
                // and commission totals are parsed from the detail strings with PaseDecimal.
                int totalBuy = 0;
                int totalSell = 0;
                decimal royaltytotal = 0;
                decimal shouxufeitotal = 0;
                int tempBuy = 0;
                int tempSell = 0;
                // The sheet is named after the display text configured for FuturesInner.
                String sheetName = BaseLib.ZDExtensionMethods.GetTradeTypeConfig(BaseLib.TradeType.FuturesInner).Text;
                int currectRow = 4;
                // Calling Sheets.Add with all arguments missing inserts one new sheet into the
                // workbook, which is then named and filled.
                Microsoft.Office.Interop.Excel.Worksheet wSheet = wBook.Sheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing) as Microsoft.Office.Interop.Excel.Worksheet;
                wSheet.Name = sheetName;

                // Row 1 holds the notice text across A to O. Rows 2 and 3 are left empty because
                // the titles start at currectRow 4.
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "A" + 1, "O" + 1, BaseLib.ExcelFunction.FONT_LARGE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, BaseLib.GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true, 0, false, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "A" + currectRow, "O" + currectRow, BaseLib.ExcelFunction.FONT_LARGE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "客户成交明细", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                // Row trace: titles on rows 4 and 5, user on row 7, date on row 8, Chinese headers
                // on row 10, English headers on row 11. The two double increments leave rows 6 and
                // 9 blank.
                currectRow++;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "A" + currectRow, "O" + currectRow, BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                currectRow++;
                currectRow++;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "K" + currectRow, "M" + currectRow, BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "客户 User：", true, BaseLib.ExcelFunction.FORMAT_STRING);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "N" + currectRow, "O" + currectRow, BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, BaseLib.GlobalValues.CurrentUserFutures + " " + BaseLib.GlobalValues.CurrentFuturesUserName, true, BaseLib.ExcelFunction.FORMAT_STRING);
                currectRow++;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "J" + currectRow, "M" + currectRow, BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, BaseLib.ExcelFunction.FORMAT_STRING);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, "N" + currectRow, "O" + currectRow, BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, BaseLib.ExcelFunction.FORMAT_STRING);
                currectRow++;
                currectRow++;

                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("B", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "成交时间", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("C", currectRow), BaseLib.ExcelFunction.getCellName("C", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "成交编码", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("D", currectRow), BaseLib.ExcelFunction.getCellName("F", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "合约", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "开/平", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "买", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "卖", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("J", currectRow), BaseLib.ExcelFunction.getCellName("J", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "成交价", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("K", currectRow), BaseLib.ExcelFunction.getCellName("L", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "权利金", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("M", currectRow), BaseLib.ExcelFunction.getCellName("N", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "手续费", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "币种", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                currectRow++;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("B", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Filled Time", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("C", currectRow), BaseLib.ExcelFunction.getCellName("C", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Filled No", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("D", currectRow), BaseLib.ExcelFunction.getCellName("F", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Contract", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Open/Close", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Buy", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Sell", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("J", currectRow), BaseLib.ExcelFunction.getCellName("J", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "Price", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("K", currectRow), BaseLib.ExcelFunction.getCellName("L", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "Premium", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("M", currectRow), BaseLib.ExcelFunction.getCellName("N", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "Commission", true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "Currency", false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);

                // currectRow is 11 here. Each call advances it before writing, so three entries
                // land on rows 12, 13 and 14.
                foreach (BaseLib.Bean.ChengJiaoDetailInfo detailInfo in BaseLib.GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    currectRow = WriteFilledInfoRowFuturesCN(detailInfo, currectRow, wSheet, out tempBuy, out tempSell);
                    totalBuy += tempBuy;
                    totalSell += tempSell;
                    // These sums parse the detail strings independently of the row writer. The
                    // premium and commission totals therefore come from the data, not from cell
                    // contents.
                    royaltytotal = royaltytotal + BaseLib.GlobalFunctions.PaseDecimal(detailInfo.royalty);
                    shouxufeitotal = shouxufeitotal + BaseLib.GlobalFunctions.PaseDecimal(detailInfo.shouxufei);
                }

                // Leaves one line after the last data row for the totals. With three entries the
                // totals go on row 15; with none, on row 12, with zero counts.
                currectRow++;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("E", currectRow), BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, BaseLib.ExcelFunction.FORMAT_STRING);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, totalBuy, false, BaseLib.ExcelFunction.FORMAT_NUMBER, BaseLib.ExcelFunction.LINE_SOLID_DOTTED);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, totalSell, false, BaseLib.ExcelFunction.FORMAT_NUMBER, BaseLib.ExcelFunction.LINE_SOLID_DOTTED);
                // The premium total cell stays empty when the sum is 0. The commission total is
                // written even when it is 0.
                if (royaltytotal != 0)
                {
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("K", currectRow), BaseLib.ExcelFunction.getCellName("L", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, royaltytotal, true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_SOLID_DOTTED);
                }
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("M", currectRow), BaseLib.ExcelFunction.getCellName("N", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, shouxufeitotal, true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_SOLID_DOTTED);
                currectRow++;

                // Writes an empty merged A–O row directly after the totals row.
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, "", true, BaseLib.ExcelFunction.FORMAT_STRING);
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// 填充模板数据行
        /// </summary>
        /// <param name="detailInfo">将要填充的数据</param>
        /// <param name="currectRow">当前行数</param>
        /// <param name="wSheet">excel文档</param>
        /// <returns></returns>
        internal static int WriteFilledInfoRowFuturesCN(BaseLib.Bean.ChengJiaoDetailInfo detailInfo, int currectRow, Microsoft.Office.Interop.Excel.Worksheet wSheet, out int totalBuy, out int totalSell)
        {
            // Returns the row it wrote on, which becomes the caller's next starting row. totalBuy
            // and totalSell report this entry's quantity on its side only.
            try
            {
                totalBuy = 0;
                totalSell = 0;
                // Incremented before writing: the caller passes the last used row, and the entry
                // goes on the next one.
                currectRow++;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("B", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, detailInfo.time, true, BaseLib.ExcelFunction.FORMAT_STRING);
                // GetMatchNo builds the displayed fill number from filledNo together with the
                // exchange code.
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("C", currectRow), BaseLib.ExcelFunction.getCellName("C", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, BaseLib.ExcelFunction.GetMatchNo(detailInfo.filledNo, detailInfo.jiaoyisuo_code), false, BaseLib.ExcelFunction.FORMAT_STRING);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("D", currectRow), BaseLib.ExcelFunction.getCellName("F", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, detailInfo.name + " " + detailInfo.code, true, BaseLib.ExcelFunction.FORMAT_STRING);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.getCellName("G", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, detailInfo.addReduce, false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                if (detailInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.getCellName("H", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, detailInfo.okNumber, false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                    // int.Parse is used here, not PaseInt. A quantity that is not a plain integer
                    // throws, and the catch below wraps it into a ZDException.
                    totalBuy = totalBuy + int.Parse(detailInfo.okNumber);
                }

                if (detailInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.getCellName("I", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, detailInfo.okNumber, false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                    totalSell = totalSell + int.Parse(detailInfo.okNumber);
                }
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("J", currectRow), BaseLib.ExcelFunction.getCellName("J", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, detailInfo.okAdvPrice, false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("K", currectRow), BaseLib.ExcelFunction.getCellName("L", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, detailInfo.royalty, true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("M", currectRow), BaseLib.ExcelFunction.getCellName("N", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_RIGHT, detailInfo.shouxufei, true, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_CENTER, detailInfo.currencyNo, false, BaseLib.ExcelFunction.FORMAT_STRING, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, true);

                return currectRow;
            }
            catch (CommonClassLib.ZDException error)
            {
                // A ZDException is passed up unchanged; any other exception is wrapped once. In
                // CreateWorksheet both end in the logging catch and stop the loop.
                throw error;
            }
            catch (Exception error)
            {
                throw new CommonClassLib.ZDException(error);
            }
        }

        #endregion

        /// <summary>
        /// Wired in the designer to tab_menu.SelectedItemChanged. It shows the total/detail
        /// sub-menu only while the fill page is selected and hides it for every other page.
        /// </summary>
        private void tab_menu_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.NavigationBarItemEventArgs e)
        {
            try
            {
                this.tab_subMenu.Visible = tab_menu.SelectedItem == this.xtraTabPage_FillList;
            }
            catch (Exception error)
            {
                BaseLib.GlobalFunctions.logException(error);
            }
        }
    }
}
