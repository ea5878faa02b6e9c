/*
 * Runs a search window for one trade type: it assigns each tab page its context-menu items,
 * operation controls and, for the holdings tab, a data source, then refreshes data on request and
 * places closing orders from a focused holding row. Construction runs InitializeComponent, then
 * InitMenuItemConfig, then InitOperationControl. RefreshData checks the futures login and
 * dispatches to one Refresh method, which clears shared lists in GlobalValues or TradeDataManager,
 * sets refresh flags and raises a DummyDoc event; refilling is left to the code that handles the
 * event. The static CreateWorksheet writes a fill-detail sheet from
 * GlobalValues.ChengJiaoDataListDetailIne, one of the lists that RefreshFill clears. The non-empty
 * methods other than the constructor catch every exception and only log it, so no failure reaches
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using Microsoft.Office.Interop.Excel;

using BaseLib;
using ZDEnum = BaseLib.DraraVio;
using BaseLib.Bean;



namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchFuturesCNOut : FormTradeSearchBase
    {
        /// <summary>
        /// Container disposed by the Dispose override in the designer part; that override skips it
        /// while it is null, and nothing here assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passing TradeType.FuturesCNOut to the base constructor sets the TradeType that
        /// InitMenuItemConfig later uses to pick the holdings data source from
        /// TradeDataManager.Instance.
        /// </summary>
        public FormTradeSearchFuturesCNOut()
            : base(TradeType.FuturesCNOut)
        {            
            // Runs first, so the grids, tab controls and Load handler are set up before the tab
            // pages are given their menu items and controls.
            InitializeComponent();
            // Menu items come before the operation controls; the two calls write different
            // properties of the same per-tab configs, so their order does not change the result.
            InitMenuItemConfig();
            InitOperationControl();

            // Set last, after all tab configuration, so it overrides whatever value the base
            // constructor leaves in place.
            canMoveLast = false;
        } 

        /// <summary>
        /// Gives each tab page's configuration its own array of context-menu items. The same menu
        /// item instances appear in several arrays, while a new ToolStripSeparator is created for
        /// each array.
        /// </summary>
        private void InitMenuItemConfig()
        {
            // A failure part-way through is only logged, so the tabs after the failing one are
            // left with no menu items assigned.
            try
            {
                // Subscribed again on each call; this method is only called once, from the
                // constructor.
                MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(MarketPopMenu_Opening);
                //委托
                this.GetTabPageConfig(this.xtraTabPage_OrderList).ToolStripItems = new ToolStripItem[] { toolStripMenuItem_CancelSelected,
                toolStripMenuItem_CancelAll, new ToolStripSeparator(), toolStripMenuItem_SetColumnHead, toolStripMenuItem_AutoSizeColumnsWidth,
                new ToolStripSeparator(), toolStripMenuItem_Refresh, toolStripMenuItem_LoadAllOrderList, toolStripMenuItem_DataExport, };

                //挂单
                this.GetTabPageConfig(this.xtraTabPage_GuaDanList).ToolStripItems = new ToolStripItem[] { toolStripMenuItem_CancelSelected,
                toolStripMenuItem_CancelAll, new ToolStripSeparator(), toolStripMenuItem_SetColumnHead, toolStripMenuItem_AutoSizeColumnsWidth,
                new ToolStripSeparator(), toolStripMenuItem_ShowOrder, toolStripMenuItem_ShowOrderFill, toolStripMenuItem_ShowOrderHold,  };
                  
                //成交
                this.GetTabPageConfig(this.xtraTabPage_FillList).ToolStripItems = new ToolStripItem[] { toolStripMenuItem_SearchHistory,               
                new ToolStripSeparator(), toolStripMenuItem_SetColumnHead, toolStripMenuItem_AutoSizeColumnsWidth, 
                new ToolStripSeparator(), toolStripMenuItem_Refresh, toolStripMenuItem_DataExport,
                };

                //持仓
                this.GetTabPageConfig(this.xtraTabPage_HoldList).DataSource = TradeDataManager.Instance[TradeType].ChiCangDataLisCN;                
                // The holdings tab gets its data source on the line above, before its menu items.
                // It is the only tab given a DataSource in this file, taken from the list for this
                // form's TradeType.
                this.GetTabPageConfig(this.xtraTabPage_HoldList).ToolStripItems = new ToolStripItem[] { toolStripMenuItem_CounterClose,
                new ToolStripSeparator(), toolStripMenuItem_UpToTop, toolStripMenuItem_DownToBottom, toolStripMenuItem_Up, 
                toolStripMenuItem_Down,new ToolStripSeparator(),
                toolStripMenuItem_SetColumnHead, toolStripMenuItem_AutoSizeColumnsWidth, new ToolStripSeparator(), toolStripMenuItem_Refresh, toolStripMenuItem_HoldInfoAll, };

                //资金
                this.GetTabPageConfig(this.xtraTabPage_ZiJinList).ToolStripItems = new ToolStripItem[] {
                toolStripMenuItem_SetColumnHead, toolStripMenuItem_AutoSizeColumnsWidth, new ToolStripSeparator(), toolStripMenuItem_Refresh,
                toolStripMenuItem_ShowAccount, toolStripMenuItem_ShowAccountHold};
            }
            catch (Exception ex)
            {
                // Logging only: the constructor continues with InitOperationControl even if menu
                // setup failed.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Assigns the buttons and check boxes shown for each tab. Only the order, GuaDan and
        /// holdings tabs get a ControlList here; the fill and funds tabs are left with whatever the
        /// base class gives them.
        /// </summary>
        private void InitOperationControl()
        {
            // Exceptions are logged and the form is still built, possibly with some tabs missing
            // their controls.
            try
            {
                //委托
                this.GetTabPageConfig(this.xtraTabPage_OrderList).ControlList = new Control[] { 
                btnCancelSelected, btnCancelAll, chkShowSelOnly};

                // The GuaDan tab reuses the order tab's two cancel buttons but not chkShowSelOnly.
                this.GetTabPageConfig(this.xtraTabPage_GuaDanList).ControlList = new Control[] { 
                btnCancelSelected, btnCancelAll };

                //持仓
                this.GetTabPageConfig(this.xtraTabPage_HoldList).ControlList = new Control[] {
                btnCounterPingCang, chkNeedConfirm, };
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Dispatches a refresh for the given data source. Guadan and Weituo share one refresh,
        /// because both of their lists are cleared together. Any other type passes every test and
        /// does nothing.
        /// </summary>
        protected override void RefreshData(ZDEnum.DataSourceType type)
        {
            try
            {
                // Checks the futures login before any list is touched, so when logged out nothing
                // is cleared and the user sees a localized message.
                if (!AccountManager.Futures.IsLoggedIn)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    return;
                }
                // Either pending or order requests go to RefreshWeituo, which clears both kinds of
                // list at once.
                if (type == ZDEnum.DataSourceType.Guadan || type == ZDEnum.DataSourceType.Weituo)
                {
                    RefreshWeituo();
                }
                else if (type == ZDEnum.DataSourceType.Filled)
                {
                    RefreshFill();
                }
                else if (type == ZDEnum.DataSourceType.Hold)
                {
                    RefreshHold();
                }
                else if (type == ZDEnum.DataSourceType.Account)
                {
                    RefreshAccount();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the Weituo and GuaDan lists for both the Futures and FuturesCNOut entries of
        /// TradeDataManager, then raises the order refresh event so the lists can be filled again.
        /// </summary>
        private void RefreshWeituo()
        {
            try
            {
                // All four lists are cleared before the event is raised, so the refill starts from
                // empty lists rather than adding to old rows.
                TradeDataManager.Futures.WeiTuoDataList.Clear();
                TradeDataManager.Futures.GuaDanDataList.Clear();
                TradeDataManager.FuturesCNOut.WeiTuoDataList.Clear();
                TradeDataManager.FuturesCNOut.GuaDanDataList.Clear();
                // The flag is set before TriggerEvent, so it already holds true while the event is
                // being raised.
                GlobalValues.isFrushFutures = true;

                DummyDoc.TriggerEvent(this, InfoType.OrderList_Send_FrushInfoFutures, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears three fill-detail lists in GlobalValues, marks the CN refresh flag and raises the
        /// fill-search event.
        /// </summary>
        private void RefreshFill()
        {
            try
            {
                // Each list is cleared while holding a lock on that list object, which serializes
                // the clear with any other code that locks the same object.
                lock (GlobalValues.ChengJiaoDetailDataList)
                {
                    GlobalValues.ChengJiaoDetailDataList.Clear();
                }
                lock (GlobalValues.TiaoqiDetailDataList)
                {
                    GlobalValues.TiaoqiDetailDataList.Clear();
                }
                // This is the list that CreateWorksheet loops over, so an export taken after this
                // clear and before the refill writes only the header and total rows.
                lock (GlobalValues.ChengJiaoDataListDetailIne)
                {
                    GlobalValues.ChengJiaoDataListDetailIne.Clear();
                }
                // Set to true here, while RefreshHold sets it to false; the flag therefore records
                // which of the two refreshes ran last.
                GlobalValues.isFrushFuturesCN = true;
                DummyDoc.TriggerEvent(this, InfoType.FillSearch_Send_FrushInfoFutures, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the three holding lists in GlobalValues, sets both refresh flags and raises the
        /// holdings search event.
        /// </summary>
        private void RefreshHold()
        {
            try
            {
                // Each list is cleared under its own lock, one at a time, so another thread could
                // observe the first list empty while the others still hold data.
                lock (GlobalValues.ChiCangDataList)
                {
                    GlobalValues.ChiCangDataList.Clear();
                }
                lock (GlobalValues.ChiCangDetailDataList)
                {
                    GlobalValues.ChiCangDetailDataList.Clear();
                }
                lock (GlobalValues.ChiCangDataListIne)
                {
                    GlobalValues.ChiCangDataListIne.Clear();
                }
                // Both flags are written before the event is raised: the general futures flag is
                // set and the CN flag is reset.
                GlobalValues.isFrushFutures = true;
                GlobalValues.isFrushFuturesCN = false;
                DummyDoc.TriggerEvent(this, InfoType.HoldSearch_Send_FrushInfoFutures, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the two fund lists under their own locks and raises the account search event.
        /// Unlike the other Refresh methods, it sets no refresh flag.
        /// </summary>
        private void RefreshAccount()
        {
            try
            {                
                lock (GlobalValues.ZiJinDataList)
                {
                    GlobalValues.ZiJinDataList.Clear();
                }
                lock (GlobalValues.ZiJinDataINEList)
                {
                    GlobalValues.ZiJinDataINEList.Clear();
                }

                DummyDoc.TriggerEvent(this, InfoType.AccountSearch_Send_FrushInfoFutures, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the same four order lists as RefreshWeituo and sets the same flag, but raises the
        /// load-all-orders event key instead of the order refresh one.
        /// </summary>
        protected override void LoadAllOrderList()
        {
            try
            {
                // Both trade types' lists are emptied before the load request, so the full reload
                // does not sit on top of earlier rows.
                TradeDataManager.Futures.WeiTuoDataList.Clear();
                TradeDataManager.Futures.GuaDanDataList.Clear();
                TradeDataManager.FuturesCNOut.WeiTuoDataList.Clear();
                TradeDataManager.FuturesCNOut.GuaDanDataList.Clear();
                GlobalValues.isFrushFutures = true;
                // This event key comes from Order_MessageKey, unlike the InfoType keys used by the
                // Refresh methods.
                DummyDoc.TriggerEvent(this, InfoType.Order_MessageKey.Order_LoadAllOrderList_Futures, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes a holding at market by selling its whole tradable volume. The row must pass a
        /// chain of checks first, each of which shows a message and returns: row type and exchange,
        /// trading allowed, direction, optional notice, optional confirmation, account found,
        /// tradable volume.
        /// </summary>
        protected override void MarketPingCang(object FocusedRow)
        {
            try
            {
                // Logs the button press before any check, so the log records an attempt even when
                // a check stops it.
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                string OrderAccount = "";
                string OrderNo = "";
                string transCode = "";
                // Starts as Buy and is only set to Sell just before the order is placed.
                BuySellDirection BSDirection = BuySellDirection.Buy;
                string price = "";
                string Amount = "";
                string PriceType = "";
                string userType = "";
                // Only becomes false when the user cancels the partial-volume prompt below.
                bool doIt = true;

                StockInfo stockInfo = null;

                // A focused row of any other type becomes null and is rejected by the next check.
                HoldInfoDispStockHK holdItem = FocusedRow as HoldInfoDispStockHK;

                // Only rows whose FExchangeNo is exactly "NASD" go on; a null row also stops here,
                // before any of its fields are read.
                if (holdItem == null || holdItem.FExchangeNo != "NASD")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }

                string localInfo = "";
                // istradeCan fills localInfo through ref with the reason to show when trading is
                // refused.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref localInfo))
                {
                    MessageBox.Show(localInfo);
                    return;
                }

                // A holding whose FDirect equals HOLD_DIRECTORY_SALE is refused, so only holdings
                // on the other side get a sell order.
                if (holdItem != null && holdItem.FDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                // The notice dialog is only shown while this global flag is set; answering No
                // aborts, and any other result continues.
                if (GlobalValues.isStockAMMarketOrderNoticeFlag)    //市价单委托时提醒
                {
                    FormMsgWithCheckBox dlg = new FormMsgWithCheckBox();
                    string Title = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    string Content = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                    string ButtonText = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    dlg.Init(Title, Content, ButtonText, true);
                    dlg.TopMost = true;
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowInTaskbar = false;
                    dlg.ShowDialog();
                    // DialogResult is read after ShowDialog returns, so the user's choice decides
                    // whether the order goes out.
                    if (dlg.DialogResult == DialogResult.No)
                    {
                        return;
                    }
                }

                // The extra OK/Cancel prompt defaults to Cancel (Button2), so pressing Enter
                // aborts the close.
                if (chkNeedConfirm.Checked)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The contract is looked up by the holding's FCommodityNo, and its account is then
                // found from that contract.
                stockInfo = GlobalFunctions.getStockInfoStockHK(holdItem.FCommodityNo);

                ZiJinInfo accountInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (accountInfo != null)
                {
                    OrderAccount = accountInfo.accountNo;
                }
                else
                {
                    // The message is formatted with the contract's currencyNo, naming the currency
                    // that has no account.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                    return; //不存在账户无法平仓
                }

                // A tradable volume that parses to 0 stops the close with a message.
                if (GlobalFunctions.PaseInt(holdItem.FCanTradeVol) == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                    return;
                }
                // Warns when only part of the holding can be traded. For example, FCanTradeVol "5"
                // and FHoldVol "8" show the prompt; Cancel sets doIt to false and no order is
                // sent, while OK sells 5.
                if (GlobalFunctions.PaseInt(holdItem.FCanTradeVol) < GlobalFunctions.PaseInt(holdItem.FHoldVol))
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        doIt = false;
                    }
                }
                
                if (doIt)
                {
                    // The user type and local order number come from the StockAM helpers, and the
                    // transaction code is OrderStockHK.
                    userType = FormTradeStockAM.userType;
                    OrderNo = GlobalFunctions.getNextLocalNumberStockAM();
                    transCode = CommonClassLib.CommandCode.OrderStockHK;
                    BSDirection = BuySellDirection.Sell;
                    // Sells the tradable volume, not FHoldVol, so the quantity checked above is
                    // the quantity sent.
                    Amount = holdItem.FCanTradeVol;
                    // PriceType "2" is sent with an empty price string.
                    PriceType = "2";
                    GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                    price = "";
                    
                    //委托下单
                    Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, "");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes a holding at the counter price: long volume is sold at stockInfo.buyPrice and
        /// short volume is bought back at stockInfo.salePrice. Up to four orders are sent, because
        /// each side can split into today's volume and the rest.
        /// </summary>
        protected override void CounterPingCang(object FocusedRow)
        {
            try
            {
                // The attempt is logged before any check.
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                string OrderAccount = ""; //账号
                string OrderNo = ""; //本地单号
                string transCode = "";
                BuySellDirection BSDirection = BuySellDirection.Buy;
                string price = "";
                string Amount = "";
                string PriceType = "";
                string userType = "";
                bool doIt = true;

                StockInfo stockInfo = null;

                // hasBuyHold records that long volume exists; hasBuyCouterPrice records that the
                // matching price is non-zero. The two sale flags do the same for short volume.
                bool hasBuyHold = false;
                bool hasBuyCouterPrice = false;

                bool hasSaleHold = false;
                bool hasSaleCouterPrice = false;

                // The row is read here without a null check, so a missing or differently typed row
                // throws and is only logged by the catch.
                HoldInfoInner holdItem = FocusedRow as HoldInfoInner;

                // The row's code must match the looked-up contract's code exactly. A miss is only
                // logged, and the user gets no message.
                stockInfo = GlobalFunctions.getStockInfoFutures(holdItem.code);
                if (stockInfo == null || holdItem.code != stockInfo.code)
                {
                    GlobalFunctions.logOperation("上海能源对价平仓 合约不存在 code：" + holdItem.code);
                    return;
                }

                // A side counts as priced only when it has volume and its counter price converts
                // to a non-zero decimal.
                if (holdItem.totalHoldBuyNumber > 0)
                {
                    hasBuyHold = true;
                    if (GlobalFunctions.getMarketHideData(stockInfo.buyPrice).Decimal() != 0)
                    {
                        hasBuyCouterPrice = true;
                    }
                }

                if (holdItem.totalHoldSaleNumber > 0)
                {
                    hasSaleHold = true;
                    if (GlobalFunctions.getMarketHideData(stockInfo.salePrice).Decimal() != 0)
                    {
                        hasSaleCouterPrice = true;
                    }
                }

                // With no usable price on either side nothing can be closed, so the user is told
                // and nothing is sent.
                if (!hasBuyCouterPrice && !hasSaleCouterPrice)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                    return;
                }

                // A held side without a price gets a warning instead of the normal confirmation.
                // For example, long 3 with buyPrice 0 and short 2 with a salePrice: OK sends only
                // the buy of 2, and chkNeedConfirm is not asked.
                if ((hasBuyHold && !hasBuyCouterPrice) || (hasSaleHold && !hasSaleCouterPrice))
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100844"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else if (chkNeedConfirm.Checked)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The account comes from the contract; without one nothing is sent.
                ZiJinInfo accountInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (accountInfo != null)
                {
                    OrderAccount = accountInfo.accountNo;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));//不存在账户无法平仓
                    return;
                }
                if (doIt)
                {
                    // Every order below uses the ORDER code, limit PriceType "1" and the futures
                    // user type, and each gets a fresh number from getNextLocalNumberFutures.
                    transCode = CommonClassLib.CommandCode.ORDER;

                    PriceType = "1";
                    string OpenClose = "";                    
                    userType = FormTradeFutures.userType;
                    // Splitting off today's volume requires today's long volume above zero and an
                    // exchange for which isSupportPingJin returns true. Example: total 10, today 4
                    // gives a sell of 4 with "3" and then a sell of 6 with "2".
                    if (hasBuyCouterPrice && holdItem.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(holdItem.jiaoyisuo_code) == true)
                    {
                        OrderNo = GlobalFunctions.getNextLocalNumberFutures();
                        BSDirection = BuySellDirection.Sell;
                        OpenClose = "3";//平今
                        Amount = holdItem.todayHoldBuyNumber.ToString();
                        price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                        //委托下单
                        Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, OpenClose);

                        // The second order covers only the volume left after today's part; when
                        // today's volume equals the total, no second order is sent.
                        if (holdItem.totalHoldBuyNumber > holdItem.todayHoldBuyNumber)
                        {
                            OrderNo = GlobalFunctions.getNextLocalNumberFutures();
                            BSDirection = BuySellDirection.Sell;
                            OpenClose = "2";//平仓
                            Amount = (holdItem.totalHoldBuyNumber - holdItem.todayHoldBuyNumber).ToString();
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            //委托下单
                            Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, OpenClose);
                        }
                    }
                    else if (hasBuyCouterPrice && holdItem.totalHoldBuyNumber > 0)
                    {
                        OrderNo = GlobalFunctions.getNextLocalNumberFutures();
                        BSDirection = BuySellDirection.Sell;
                        OpenClose = "2";//平仓
                        Amount = holdItem.totalHoldBuyNumber.ToString();
                        price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                        //委托下单
                        Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, OpenClose);
                    }

                    // The short side is tested on its own, not as an else of the long side, so one
                    // click can send orders for both sides.
                    if (hasSaleCouterPrice && holdItem.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(holdItem.jiaoyisuo_code) == true)
                    {
                        // Short volume is closed by buying at stockInfo.salePrice, with the same
                        // today and remainder split as the long side.
                        OrderNo = GlobalFunctions.getNextLocalNumberFutures();
                        BSDirection = BuySellDirection.Buy;
                        OpenClose = "3";//平今
                        Amount = holdItem.todayHoldSaleNumber.ToString();
                        price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                        //委托下单                    
                        Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, OpenClose);

                        // Example: total short 7, today 7 sends only the first order of 7, because
                        // 7 is not greater than 7.
                        if (holdItem.totalHoldSaleNumber > holdItem.todayHoldSaleNumber)
                        {
                            OrderNo = GlobalFunctions.getNextLocalNumberFutures();
                            BSDirection = BuySellDirection.Buy;
                            OpenClose = "2";//平仓
                            Amount = (holdItem.totalHoldSaleNumber - holdItem.todayHoldSaleNumber).ToString();
                            price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            //委托下单                    
                            Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, OpenClose);
                        }
                    }
                    else if (hasSaleCouterPrice && holdItem.totalHoldSaleNumber > 0)
                    {
                        OrderNo = GlobalFunctions.getNextLocalNumberFutures();
                        BSDirection = BuySellDirection.Buy;
                        OpenClose = "2";//平仓
                        Amount = holdItem.totalHoldSaleNumber.ToString();
                        price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                        //委托下单                    
                        Order(stockInfo, OrderAccount, transCode, OrderNo, BSDirection, price, Amount, PriceType, userType, OpenClose);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Load handler wired in the designer part.
        /// </summary>
        private void FormTradeSearchStock_Load(object sender, EventArgs e)
        {
            try
            {
                // The sub-menu bar sits in the bottom 21 pixels of the 195-pixel client area and
                // is hidden as soon as the form loads.
                this.tab_subMenu.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void tab_menu_SelectedPageChanged(object sender, NavigationBarItemEventArgs e)
        {
           
        }

        /// <summary>
        /// Adds a new worksheet to the given workbook and writes a fill-detail report to it: a
        /// notice, bilingual titles, user and date rows, two header rows, one block per item in
        /// GlobalValues.ChengJiaoDataListDetailIne, and then a totals row. The workbook must
        /// already exist; this method neither creates nor saves it.
        /// </summary>
        public static void CreateWorksheet(Workbook wBook)
        {
            try
            {
                // Running totals; cntVol and cntCanTradeVol hold the counts that each written row
                // reports back.
                int sumVol = 0;
                int sumCanTradeVol = 0;
                decimal sumRoyalty = 0;
                decimal sumShouxufei = 0;

                int cntVol = 0;
                int cntCanTradeVol = 0;

                // The sheet is named from a localized text key.
                string sheetName = GlobalFunctions.getTxtByKey("tabControl_futures_tabPage_INE");

                int startRow = 4;

                Microsoft.Office.Interop.Excel.Worksheet wSheet = wBook.Sheets.Add() as Microsoft.Office.Interop.Excel.Worksheet;
                wSheet.Name = sheetName;

                // Rows are laid out from startRow. The notice fills row 1, the titles rows 4 and
                // 5, the user row 7 and the date row 8; startRow then reaches 9.
                startRow = 4;
                // The notice spans A1 to N1 and is written to a fixed row, not to startRow.
                ExcelFunction.SetRangeValue(wSheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                ExcelFunction.SetRangeValue(wSheet, "A" + startRow, "N" + startRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                startRow++;
                ExcelFunction.SetRangeValue(wSheet, "A" + startRow, "N" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                startRow++;
                // Two increments leave row 6 blank between the titles and the user row.
                startRow++;
                ExcelFunction.SetRangeValue(wSheet, "K" + startRow, "L" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false);
                ExcelFunction.SetRangeValue(wSheet, "M" + startRow, "N" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false);
                startRow++;
                ExcelFunction.SetRangeValue(wSheet, "J" + startRow, "L" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false);
                // The make date is the local date when the report is built, in yyyy-MM-dd form.
                ExcelFunction.SetRangeValue(wSheet, "M" + startRow, "N" + startRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false);
                startRow++;

                
                // Skips row 9, so the Chinese header row is row 10.
                startRow += 1;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);                
                // Column G holds the Buy volume and column H the Sell volume; the totals row below
                // uses the same columns.
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("K", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", startRow), ExcelFunction.getCellName("M", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);                
                // The English header row is row 11, and startRow stays at 11 when the loop begins.
                startRow++;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("B", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", startRow), ExcelFunction.getCellName("C", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);                
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", startRow), ExcelFunction.getCellName("I", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("K", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", startRow), ExcelFunction.getCellName("M", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                //上海能源商品
                foreach (var detailItem in GlobalValues.ChengJiaoDataListDetailIne)
                {
                    // WriteFilledInfoRowFutures gets the current row and returns the row to
                    // continue from, so the next item starts where this one left off. It also
                    // reports two counts through out parameters.
                    startRow = FormTradeSearchBase.WriteFilledInfoRowFutures(detailItem, startRow, wSheet, out cntVol, out cntCanTradeVol);
                    // The two reported counts are added to the totals shown under G and H. Royalty
                    // and shouxufei are parsed from each item's strings and added up.
                    sumVol += cntVol;
                    sumCanTradeVol += cntCanTradeVol;
                    sumRoyalty += GlobalFunctions.PaseDecimal(detailItem.royalty);
                    sumShouxufei += GlobalFunctions.PaseDecimal(detailItem.shouxufei);
                }
                // The totals go one row below the last row written. With an empty list, that is
                // row 12, right under the headers.
                startRow++;
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", startRow), ExcelFunction.getCellName("F", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                // Both volume totals are written with FORMAT_NUMBER, while the money totals below
                // use FORMAT_STRING.
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", startRow), ExcelFunction.getCellName("G", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", startRow), ExcelFunction.getCellName("H", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumCanTradeVol, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                // A zero royalty total leaves J:K of the totals row blank, while the commission
                // total is always written, even when it is zero.
                if (sumRoyalty != 0)
                {
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", startRow), ExcelFunction.getCellName("K", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumRoyalty, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                }
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", startRow), ExcelFunction.getCellName("M", startRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sumShouxufei, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                startRow++;
                // An empty string across A:N on the next row closes the sheet.
                ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", startRow), ExcelFunction.getCellName("N", startRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
            }
            catch (Exception ex)
            {
                // An Excel or data error is logged only, leaving the sheet partly written in the
                // workbook.
                GlobalFunctions.logException(ex);
            }
        }
        
    }
}
