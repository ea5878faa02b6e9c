/*
 * Provides the stock trade query form: order, pending-order, filled, hold and fund pages, built on
 * the shared base with TradeType.Stock. The constructor fills per-page configuration keyed by
 * navigation items and tab pages: the data source for each page, its context-menu items and its
 * operation controls. User actions come in through base overrides. Modify raises an info event
 * that carries the matching pending order. Refresh clears local data and then raises a request
 * event. The two close-position methods run a chain of checks and then call the inherited Order
 * with a sell. Focus changes turn buttons on or off, and the static CreateWorksheet writes one
 * filled-detail Excel sheet per stock market.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraGrid.Columns;
using CommonClassLib;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using BaseLib.DraraVio;
using System.Reflection;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Views.Base;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchStock : FormTradeSearchBase
    {
        /// <summary>
        /// The base receives TradeType.Stock. Everything after InitializeComponent depends on
        /// controls and configuration that already exist, so the order of the four calls below
        /// matters.
        /// </summary>
        public FormTradeSearchStock()
            : base(TradeType.Stock)
        {
            // InitializeComponent must run first because it creates tabPage_total and
            // tabPage_detail. The next steps use both as dictionary keys and sub-page entries, and
            // before this call they are null.
            InitializeComponent();
            // Creates the config entries for the two fill sub-pages. It must run before
            // InitMenuItemConfig and InitOperationControl, which look those pages up and assign
            // ToolStripItems and ControlList to them.
            InitTabPageConfigDic();
            InitMenuItemConfig();
            InitOperationControl();
            // This is the name of the commodity-code field in hold rows. It matches the
            // FCommodityNo property that both close-position methods read from
            // HoldInfoDispStockHK.
            holdCodeFieldName = "FCommodityNo";
        }

        #region 初始化配置
        /// <summary>
        /// 初始化标签页对应页面的配置
        /// </summary>
        private void InitTabPageConfigDic()
        {
            // Each init method wraps its whole body in a try/catch that only logs. A failure skips
            // the rest of that method, but the constructor still goes on to the next init step.
            try
            {
                // The fill-list page gets its two sub-pages with total first and detail second.
                // This is the same order in which the designer adds them to tab_subMenu, where
                // total is preselected.
                tabPageConfigDic[xtraTabPage_FillList].SubPageList = new List<NavigationBarItem>() { tabPage_total, tabPage_detail };
                // info holds the column display files and the bound lists for this form's trade
                // type. Both configs below take their DataSource directly from it, so the grids
                // show the same list objects that TradeDataManager holds.
                TradeDataInfo info = TradeDataManager.Instance[TradeType];
                TabPageConfig config;
                // Both sub-pages use DataSourceType.Filled, so a refresh from either one
                // ends up in RefreshFill.
                config = new TabPageConfig() { ColumnDisplayFile = info.ColumnDisplayFile_Fill_Total, DataSource = info.ChengJiaoDataList, DataSourceType = DataSourceType.Filled, AllowSort = true };
                tabPageConfigDic[tabPage_total] = config;
                // The detail page binds ChengJiaoDetailDataList, the same kind of per-type list
                // that CreateWorksheet walks for export. Sorting is allowed on both sub-pages.
                config = new TabPageConfig() { ColumnDisplayFile = info.ColumnDisplayFile_Fill_Detail, DataSource = info.ChengJiaoDetailDataList, DataSourceType = DataSourceType.Filled,AllowSort = true };
                tabPageConfigDic[tabPage_detail] = config;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化配置Menu按钮
        /// </summary>
        private void InitMenuItemConfig()
        {
            try
            {
                // Each page's array below refers to the same shared menu item objects, with a new
                // separator created for each array. Because the items are shared, setting Enabled
                // on one of them, as MainItemSelectionChanged does, affects it on every page that
                // lists it.
                MarketPopMenu.Opening += MarketPopMenu_Opening;
                //委托
                GetTabPageConfig(xtraTabPage_OrderList).ToolStripItems = new ToolStripItem[] { 
                    toolStripMenuItem_CancelSelected,
                    toolStripMenuItem_CancelAll,
                    toolStripMenuItem_ModifyOrder,
                    new ToolStripSeparator(),
                    toolStripMenuItem_SetColumnHead, 
                    toolStripMenuItem_AutoSizeColumnsWidth, 
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,
                    toolStripMenuItem_LoadAllOrderList,
                    toolStripMenuItem_DataExport
                };
                //挂单
                GetTabPageConfig(xtraTabPage_GuaDanList).ToolStripItems = new ToolStripItem[] { 
                    toolStripMenuItem_CancelSelected,
                    toolStripMenuItem_CancelAll,
                    toolStripMenuItem_ModifyOrder,
                    new ToolStripSeparator(),
                    toolStripMenuItem_SetColumnHead, 
                    toolStripMenuItem_AutoSizeColumnsWidth, 
                    new ToolStripSeparator(),
                    toolStripMenuItem_ShowOrder,
                    toolStripMenuItem_ShowOrderFill,
                    toolStripMenuItem_ShowOrderHold
                };
                //成交汇总
                GetTabPageConfig(tabPage_total).ToolStripItems = new ToolStripItem[] {
                    toolStripMenuItem_SetColumnHead, 
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    toolStripMenuItem_DataExport
                };
                //成交明细
                GetTabPageConfig(tabPage_detail).ToolStripItems = new ToolStripItem[] {
                    toolStripMenuItem_SetColumnHead, 
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,
                    toolStripMenuItem_DataExport
                };
                //持仓
                GetTabPageConfig(xtraTabPage_HoldList).ToolStripItems = new ToolStripItem[] {
                    toolStripMenuItem_MarketClose,
                    toolStripMenuItem_CounterClose,
                    new ToolStripSeparator(),
                    toolStripMenuItem_UpToTop,
                    toolStripMenuItem_DownToBottom,
                    toolStripMenuItem_Up,
                    toolStripMenuItem_Down,
                    new ToolStripSeparator(),
                    toolStripMenuItem_SetColumnHead, 
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    toolStripMenuItem_Refresh,
                    toolStripMenuItem_HoldInfoAll
                };
                //资金
                GetTabPageConfig(xtraTabPage_ZiJinList).ToolStripItems = new ToolStripItem[] {
                    toolStripMenuItem_SetColumnHead, 
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    toolStripMenuItem_Refresh,
                    toolStripMenuItem_ShowAccount,
                    toolStripMenuItem_ShowAccountHold
                };
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化操作栏控件
        /// </summary>
        private void InitOperationControl()
        {
            try
            {
                // Only the order, pending-order and hold pages get operation controls. The fill
                // sub-pages and the fund page get none. The cancel and modify buttons are the same
                // objects on both order pages.
                GetTabPageConfig(xtraTabPage_OrderList).ControlList = new Control[] { btnCancelSelected, btnCancelAll, btnModify, chkShowSelOnly };
                GetTabPageConfig(xtraTabPage_GuaDanList).ControlList = new Control[] { btnCancelSelected, btnCancelAll, btnModify };
                // These are the same button objects whose Enabled state MainItemSelectionChanged
                // sets from the focused hold row. chkNeedConfirm is read by both close-position
                // methods to decide whether to ask before sending.
                GetTabPageConfig(xtraTabPage_HoldList).ControlList = new Control[] { btnMarketPingCang, btnCounterPingCang, chkNeedConfirm };
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// PopMenu展开前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
        }
        #endregion
        #region 快捷键、左菜单按钮、工具条按钮操作
        /// <summary>
        /// 改单
        /// </summary>
        /// <param name="info"></param>
        protected override void ModifyOrder(WeiTuoInfo info)
        {
            // Looks up the stock by the order's code and picks that market's pending list and
            // message type. It then checks that trading is allowed and that the status permits a
            // change, and raises a modify event for the matching pending order.
            try
            {
                String msg = "";
                String marketType = "";
                int infoType = -1;
                BindingList<GuaDanInfo> list = null;
                // The branch below is chosen by the stock's own TradeType, not the form's. This
                // lets the single Stock form route a modify request to whichever market the order
                // belongs to.
                StockInfo stockInfo = GlobalFunctions.GetStockInfo(info.code, TradeType);
                // Each branch sets three values that must belong together: the market key passed
                // to istradeCan, the pending-order list searched by order number, and the info
                // type of the event raised at the end.
                if (stockInfo.TradeType == TradeType.StockHK)
                {
                    marketType = GlobalConstants.MarketType_StockHK;
                    list = TradeDataManager.StockHKEX.GuaDanDataList;
                    infoType = InfoType.SearchStockHK_Send_ModifyInfo;
                }
                else if (stockInfo.TradeType == TradeType.StockAM)
                {

                    marketType = GlobalConstants.MarketType_StockAM;
                    list = TradeDataManager.StockNASD.GuaDanDataList;
                    infoType = InfoType.SearchStockAM_Send_ModifyInfo;
                }
                else if (stockInfo.TradeType == TradeType.StockKR)
                {
                    marketType = GlobalConstants.MarketType_KRX;
                    list = TradeDataManager.StockKRX.GuaDanDataList;
                    infoType = InfoType.SearchStockKRX_Send_ModifyInfo;
                }
                else if (stockInfo.TradeType == TradeType.StockSGQ)
                {
                    marketType = GlobalConstants.MarketType_SGQ;
                    list = TradeDataManager.StockSGXQ.GuaDanDataList;
                    infoType = InfoType.SearchStockKRX_Send_ModifyInfo;
                }
                else if (stockInfo.TradeType == TradeType.StockASX)
                {
                    // For ASX, the market key is the display text from the trade-type config
                    // instead of a GlobalConstants value. The same pattern is used in
                    // CounterPingCang's fallback branch.
                    marketType = stockInfo.TradeType.GetTradeTypeConfig().Text;
                    list = TradeDataManager.StockASX.GuaDanDataList;
                    infoType = InfoType.SearchStockKRX_Send_ModifyInfo;
                }

                // When trading is not allowed, istradeCan fills msg by reference with the reason.
                // That text is shown and no event is raised.
                if (!GlobalFunctions.istradeCan(marketType, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
                // Only these four statuses allow a modify. An order in any other status gets
                // message 100003, and the method returns before touching the pending list.
                if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI
                    && info.status != GlobalConstants.TRADE_STATUS_BUFEN
                    && info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU
                    && info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                    return;
                }
                // The order row is matched to its pending entry by orderNo, and the first match is
                // taken. If there is no match, the method ends without showing any message.
                GuaDanInfo guaDanInfo = list.FirstOrDefault(p => p.orderNo == info.orderNo);
                if (guaDanInfo == null)
                {
                    return;
                }
                if (stockInfo.TradeType == TradeType.StockHK)
                {
                    // For Hong Kong pending orders, an addReduce value of "1" or "2" blocks the
                    // modify. The refusal text is formatted with GlobalValues.TradeDeptPhone.
                    if (guaDanInfo.addReduce == "1" || guaDanInfo.addReduce == "2")
                    {
                        MessageBox.Show(String.Format(GlobalFunctions.getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                }
                // The payload is the pending entry, not the WeiTuoInfo passed in. Whatever handles
                // this infoType therefore receives the pending order's fields.
                InfoData infoData = new InfoData();
                infoData.InfoType = infoType;
                infoData.Info = guaDanInfo;
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="type"></param>
        protected override void RefreshData(DataSourceType type)
        {
            try
            {
                // The Hong Kong stock account login is checked for every data type before
                // dispatch. When it is not logged in, message 100061 is shown and nothing is
                // cleared or requested.
                if (!AccountManager.StockHK.IsLoggedIn)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061"));
                    return;
                }
                // Order and pending pages share one refresh, so refreshing either reloads both
                // through the same request. A DataSourceType outside the four handled here does
                // nothing.
                if (type == DataSourceType.Weituo || type == DataSourceType.Guadan)
                {
                    RefreshWeituo();
                }
                else if (type == DataSourceType.Filled)
                {
                    RefreshFill();
                }
                else if (type == DataSourceType.Hold)
                {
                    RefreshHold();
                }
                else if (type == DataSourceType.Account)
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
        /// 刷新委托列表
        /// </summary>
        private void RefreshWeituo()
        {
            try
            {
                // Local order data is cleared before the request event is raised. Rows loaded
                // after the request therefore start from an empty list instead of mixing with the
                // old ones.
                TradeDataManager.ClearTradeData(DataSourceType.Weituo);
                DummyDoc.TriggerEvent(this, InfoType.OrderList_Send_FrushInfoStockHK, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新成交列表
        /// </summary>
        private void RefreshFill()
        {
            try
            {
                // Uses the same clear-then-request order for fills. DataSourceType.Filled covers
                // both the total and detail sub-pages, so both lists are emptied together.
                TradeDataManager.ClearTradeData(DataSourceType.Filled);
                DummyDoc.TriggerEvent(this, InfoType.FillSearch_Send_FrushInfoStockHK, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新持仓列表
        /// </summary>
        private void RefreshHold()
        {
            try
            {
                // Uses the same clear-then-request order for holds, triggered with the hold-search
                // info type.
                TradeDataManager.ClearTradeData(DataSourceType.Hold);
                DummyDoc.TriggerEvent(this, InfoType.HoldSearch_Send_FrushInfoStockHK, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新账户列表
        /// </summary>
        private void RefreshAccount()
        {
            try
            {
                // Uses the same clear-then-request order for fund data, triggered with the
                // account-search info type.
                TradeDataManager.ClearTradeData(DataSourceType.Account);
                DummyDoc.TriggerEvent(this, InfoType.AccountSearch_Send_FrushInfoStockHK, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载全部订单
        /// </summary>
        protected override void LoadAllOrderList()
        {
            try
            {
                // Unlike RefreshData, this path has no login check. It clears the same order data
                // as RefreshWeituo but raises a different key, Order_LoadAllOrderList_Stock.
                TradeDataManager.ClearTradeData(DataSourceType.Weituo);
                DummyDoc.TriggerEvent(this, InfoType.Order_MessageKey.Order_LoadAllOrderList_Stock, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 市价平仓
        /// </summary>
        /// <param name="FocusedRow"></param>
        protected override void MarketPingCang(object FocusedRow)
        {
            try
            {
                // Market close runs a chain of checks, each of which can end the method with a
                // message. An order is sent only when every check passes and the user has not
                // cancelled any prompt.
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                String accountNo = "";
                String localNumber = "";
                String code = "";
                BuySellDirection buySellDir = BuySellDirection.Buy;
                String price = "";
                String openVol = "";
                String buySellType = "";
                String userType = "";
                bool fgCheck = true;
                StockInfo stockInfo = null;
                // Only a HoldInfoDispStockHK row on exchange "NASD" passes. A null row, a row of
                // another type, or a row on another exchange gets message 100028.
                // MainItemSelectionChanged enables this button on the same NASD condition.
                HoldInfoDispStockHK holdInfo = FocusedRow as HoldInfoDispStockHK;
                if (holdInfo == null || holdInfo.FExchangeNo != "NASD")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }

                String msg = "";
                // The market key is fixed to StockAM because NASD positions are the only ones
                // accepted above.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
                // Only long positions can be closed here. A hold with Direction Sell gets message
                // 100683.
                if (holdInfo != null && holdInfo.Direction == BuySellDirection.Sell)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // When the notice flag is set, a topmost dialog with a checkbox is shown first. A
                // No result aborts, and any other result continues.
                if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                {
                    FormMsgWithCheckBox form = new FormMsgWithCheckBox();
                    String lineMsg1 = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    String lineMsg2 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                    String titleMsg = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    form.Init(lineMsg1, lineMsg2, titleMsg, true);
                    form.TopMost = true;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowInTaskbar = false;
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.No)
                    {
                        return;
                    }
                }
                // When chkNeedConfirm is checked, the prompt's default button is Button2 (Cancel),
                // so pressing Enter aborts the close.
                if (chkNeedConfirm.Checked)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"),
                    GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // accountNo comes from the fund record returned for this stock. When there is
                // none, message 100160 is shown with the stock's currencyNo filled in.
                stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (zijinInfo != null)
                {
                    accountNo = zijinInfo.accountNo;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                    return;
                }
                // PaseInt converts the string volume to a number. A tradeable volume of zero means
                // nothing can be sold, and the method stops here.
                if (GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                    return;
                }
                // When only part of the hold is tradeable, the user is asked whether to go on, and
                // Cancel clears fgCheck. For example, with FHoldVol 300 and FCanTradeVol 200 the
                // prompt appears, and OK then sells 200.
                if (GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) < GlobalFunctions.PaseInt(holdInfo.FHoldVol))
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"),
                    GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        fgCheck = false;
                    }
                }
                if (fgCheck)
                {
                    // The StockAM local number is fetched only inside this block, after every
                    // check has passed. Attempts that abort earlier never call
                    // getNextLocalNumberStockAM.
                    userType = FormTradeStockAM.userType;
                    localNumber = GlobalFunctions.getNextLocalNumberStockAM();
                    code = CommandCode.OrderStockHK;
                    buySellDir = BuySellDirection.Sell;
                    openVol = holdInfo.FCanTradeVol;
                    // This sends a sell of the full FCanTradeVol with buySellType "2" and an empty
                    // price string. CounterPingCang instead sends the bid price with type "1" or
                    // "7".
                    buySellType = "2";
                    GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                    price = "";
                    Order(stockInfo, accountNo, code, localNumber, buySellDir, price, openVol, buySellType, userType, "");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 对价平仓
        /// </summary>
        protected override void CounterPingCang(object FocusedRow)
        {
            try
            {
                // Counter close sells at the bid price. It accepts holds from every market this
                // form covers and adjusts the volume by the incomplete quantity reported for the
                // stock.
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                String accountNo = "";
                String localNumber = "";
                String code = "";
                BuySellDirection buySellDir = BuySellDirection.Buy;
                String price = "";
                String openVol = "";
                String buySellType = "";
                String userType = "";
                bool fgCheck = true;
                StockInfo stockInfo = null;
                // Unlike MarketPingCang, there is no exchange filter here. Any hold whose
                // FCommodityNo resolves through getStockInfoStockHK goes on. An unresolved code is
                // only written to the operation log, and no message is shown.
                HoldInfoDispStockHK holdInfo = FocusedRow as HoldInfoDispStockHK;
                stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                if (stockInfo == null)
                {
                    GlobalFunctions.logOperation("未找到对价平仓合约");
                    return;
                }
                String msg = "";
                String marketType = "";
                // For each market this picks three values: the istradeCan key, the buySellType
                // sent with the order ("7" for Hong Kong, "1" elsewhere), and the local-number
                // sequence. Markets without their own branch use the config display text and a
                // per-exchange sequence from TradeConfigDataManager keyed by jiaoyisuo.
                if (stockInfo.TradeType == TradeType.StockHK)
                {
                    marketType = GlobalConstants.MarketType_StockHK;
                    buySellType = "7";
                    localNumber = GlobalFunctions.getNextLocalNumberStockHK();
                }
                else if (stockInfo.TradeType == TradeType.StockAM)
                {
                    marketType = GlobalConstants.MarketType_StockAM;
                    buySellType = "1";
                    localNumber = GlobalFunctions.getNextLocalNumberStockAM();
                }
                else if (stockInfo.TradeType == TradeType.StockKR)
                {
                    marketType = GlobalConstants.MarketType_KRX;
                    buySellType = "1";
                    localNumber = GlobalFunctions.getNextLocalNumberStockKRX();
                }
                else if (stockInfo.TradeType == TradeType.StockSGQ)
                {
                    marketType = GlobalConstants.MarketType_SGQ;
                    buySellType = "1";
                    localNumber = GlobalFunctions.getNextLocalNumberStockSGQ();
                }
                else
                {
                    marketType = stockInfo.TradeType.GetTradeTypeConfig().Text;
                    buySellType = "1";
                    localNumber = TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].GetNextLocalNumber();
                }
                if (!GlobalFunctions.istradeCan(marketType, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
                if (holdInfo != null && holdInfo.Direction == BuySellDirection.Sell)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // Nothing is sent unless the hold's commodity code equals the resolved stock's
                // code. If they differ, the method ends without a message.
                if (holdInfo.FCommodityNo == stockInfo.code)
                {
                    // The price is the stock's buyPrice passed through getMarketHideData. A result
                    // that parses to zero means there is no usable bid, so message 100457 stops
                    // the close.
                    price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                    if (GlobalFunctions.PaseDecimal(price) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                        return;
                    }
                    // mark is the quantity that GetIncompleteStockQty reports for this stock. It
                    // is later subtracted from the volume sent, so only the remainder is sold.
                    int mark = FormTradeClsLogic.GetIncompleteStockQty(stockInfo).Int();
                    // A non-zero mark replaces the chkNeedConfirm prompt with a lot-size check. If
                    // the tradeable volume reaches one FLotSize, the user must press OK; otherwise
                    // message 100837 refuses. For example, with lot 500, tradeable 1250 and mark
                    // 250, the user is asked and 1000 is sold. With tradeable 250 and lot 500, the
                    // close is refused.
                    if (mark != 0)
                    {
                        if (holdInfo.FCanTradeVol.Int() >= stockInfo.FLotSize.Int())
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100835"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100837"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    else if (chkNeedConfirm.Checked)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The fund lookup comes only after the price and lot checks. A missing fund
                    // record is therefore reported only for closes that got this far.
                    ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijinInfo != null)
                    {
                        accountNo = zijinInfo.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                        return;
                    }
                    // The zero and partial-hold checks use the full FCanTradeVol, not the volume
                    // minus mark.
                    if (GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    if (GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) < GlobalFunctions.PaseInt(holdInfo.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            fgCheck = false;
                        }
                    }
                    if (fgCheck)
                    {
                        // userType comes from FormTradeStockHK and the command is OrderStockHK for
                        // every market branch above. Only buySellType and the local number differ
                        // by market.
                        userType = FormTradeStockHK.userType;
                        code = CommandCode.OrderStockHK;
                        buySellDir = BuySellDirection.Sell;
                        // For example, with FCanTradeVol "1250" and mark 250, the string "1000" is
                        // sent. With mark 0, the whole tradeable volume is sent.
                        openVol = (holdInfo.FCanTradeVol.Int() - mark).ToString();
                        // The price is read again from buyPrice at send time, after any dialogs,
                        // rather than reusing the value checked earlier.
                        price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                        Order(stockInfo, accountNo, code, localNumber, buySellDir, price, openVol, buySellType, userType, "");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormTradeSearchStock_Load(object sender, EventArgs e)
        {
            try
            {
                // The checkbox caption is set at load time from the localized key, replacing any
                // designer text. A failed lookup is only logged.
                this.chkShowSelOnly.Text = GlobalFunctions.getTxtByKey("Common_chkShowSelOnlyStock");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region EXCEL辅助方法
        /// <summary>
        /// This is static, so it needs no form instance. For each type in
        /// TradeDataManager.StockTradeTypeList it adds one sheet named after the type and writes a
        /// bilingual filled-detail report from that type's ChengJiaoDetailDataList.
        /// </summary>
        public static void CreateWorksheet(Microsoft.Office.Interop.Excel.Workbook wBook)
        {
            try
            {
                String typeName = TradeType.Stock.GetTradeTypeConfig().Text;
                int index = 4;
                // The list is walked backwards on purpose. Sheets.Add with every argument missing
                // inserts the new sheet before the active one and activates it, so the last type
                // goes in first and the finished tabs read in list order.
                for (int i = TradeDataManager.StockTradeTypeList.Count - 1; i >= 0; i--)
                {
                    TradeType tt = TradeDataManager.StockTradeTypeList[i];
                    Microsoft.Office.Interop.Excel.Worksheet wSheet = wBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Microsoft.Office.Interop.Excel.Worksheet;
                    String sheetName = tt.GetTradeTypeConfig().Text;
                    // Excel refuses a duplicate sheet name, so each type's config text must be
                    // unique. A clash throws, and the catch logs it and ends the whole export,
                    // including all later sheets.
                    wSheet.Name = sheetName;
                    // index is reset for each sheet, so every sheet has the same layout: row 1
                    // notice, rows 4–5 titles, row 6 blank, row 7 user, row 8 date, row 9 blank,
                    // rows 10–11 headers.
                    index = 4;
                    // The notice text is merged across A1:J1 on row 1, independent of index. Rows
                    // 2 and 3 stay empty.
                    ExcelFunction.SetRangeValue(wSheet, "A" + (1), "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                    //客户成交明细
                    ExcelFunction.SetRangeValue(wSheet, "A" + index, "J" + index, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    index++;
                    ExcelFunction.SetRangeValue(wSheet, "A" + index, "J" + index, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    index++;
                    //用户名
                    index++;
                    // After the blank row 6, row 7 puts the user label in G:H and, in I:J,
                    // CurrentUserStockHK and CurrentStockUserName joined by a space.
                    ExcelFunction.SetRangeValue(wSheet, "G" + index, "H" + index, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, "I" + index, "J" + index, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " + GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    index++;
                    ExcelFunction.SetRangeValue(wSheet, "F" + index, "H" + index, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    // The make date is formatted as yyyy-MM-dd from the local clock at export
                    // time.
                    ExcelFunction.SetRangeValue(wSheet, "I" + index, "J" + index, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    index++;
                    // The two increments leave row 9 blank and put the Chinese header on row 10.
                    index++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", index), ExcelFunction.getCellName("B", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", index), ExcelFunction.getCellName("C", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", index), ExcelFunction.getCellName("F", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", index), ExcelFunction.getCellName("G", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", index), ExcelFunction.getCellName("H", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", index), ExcelFunction.getCellName("I", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", index), ExcelFunction.getCellName("J", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    index++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", index), ExcelFunction.getCellName("B", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", index), ExcelFunction.getCellName("C", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", index), ExcelFunction.getCellName("F", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", index), ExcelFunction.getCellName("G", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", index), ExcelFunction.getCellName("H", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", index), ExcelFunction.getCellName("I", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", index), ExcelFunction.getCellName("J", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                    //填充数据
                    int buyVolTotal = 0;
                    // These totals accumulate per sheet. buyVol and sellVol are out values that
                    // WriteFilledInfoRow sets for each fill.
                    int sellVolTotal = 0;
                    int buyVol = 0;
                    int sellVol = 0;
                    foreach (ChengJiaoDetailInfo info in TradeDataManager.Instance[tt].ChengJiaoDetailDataList)
                    {
                        // WriteFilledInfoRow receives the current row index, which is 11 before
                        // the first fill, and returns the index to continue from. How far it moves
                        // is decided by that method, so index must always be taken from its return
                        // value.
                        index = WriteFilledInfoRow(info, index, wSheet, out buyVol, out sellVol);
                        buyVolTotal += buyVol;
                        sellVolTotal += sellVol;
                    }
                    // The loop leaves index wherever the last row ended, and this step moves past
                    // it. The totals row then puts the buy total in G and the sell total in H,
                    // under the Buy/Sell headers. For example, fills of buy 100 and sell 40 give G
                    // 100 and H 40. An empty list writes 0 and 0.
                    index++;
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("E", index), ExcelFunction.getCellName("F", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", index), ExcelFunction.getCellName("G", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, buyVolTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", index), ExcelFunction.getCellName("H", index), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, sellVolTotal, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                    index++;
                    // A merged, empty A:J row closes each sheet directly after the totals row.
                    ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", index), ExcelFunction.getCellName("J", index), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void tab_menu_SelectedPageChanged(object sender, NavigationBarItemEventArgs e)
        {
            try
            {
                // tab_subMenu is visible only while the fill list page is selected. The
                // total/detail switch therefore appears only where those sub-pages apply.
                this.tab_subMenu.Visible = tab_menu.SelectedItem == xtraTabPage_FillList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 主表格焦点行改变事件
        /// </summary>
        /// <param name="sender"></param>
        protected override void MainItemSelectionChanged(GridView sender)
        {
            try
            {
                // The grid's Tag holds its TabPageConfig, which tells which page's selection
                // changed. A grid without one is ignored.
                TabPageConfig config = sender.GridControl.Tag as TabPageConfig;
                if (config == null)
                {
                    return;
                }
                if (config.DataSourceType == DataSourceType.Hold)
                {
                    // With no focused row, or a row of another type, the method returns and leaves
                    // the buttons as they were.
                    HoldInfoDispStockHK temp = sender.GetFocusedRow() as HoldInfoDispStockHK;
                    if (temp == null)
                    {
                        return;
                    }
                    // The chained assignment gives the button and the menu item the same Enabled
                    // value. Market close is enabled only for NASD, the same test MarketPingCang
                    // applies. Counter close is enabled for every exchange except ASX.
                    this.toolStripMenuItem_MarketClose.Enabled = this.btnMarketPingCang.Enabled = temp.FExchangeNo == "NASD";
                    this.toolStripMenuItem_CounterClose.Enabled = this.btnCounterPingCang.Enabled = temp.FExchangeNo != "ASX";
                }
                else if (config.DataSourceType == DataSourceType.Weituo)
                {
                    WeiTuoInfo temp = sender.GetFocusedRow() as WeiTuoInfo;
                    if (temp == null)
                    {
                        return;
                    }
                    // Modify is disabled for orders whose jiaoyisuo_code is XSSC or XSEC. The same
                    // rule is applied on the pending-order page below.
                    this.toolStripMenuItem_ModifyOrder.Enabled = this.btnModify.Enabled = temp.jiaoyisuo_code != "XSSC" && temp.jiaoyisuo_code != "XSEC";
                }
                else if (config.DataSourceType == DataSourceType.Guadan)
                {
                    GuaDanInfo temp = sender.GetFocusedRow() as GuaDanInfo;
                    if (temp == null)
                    {
                        return;
                    }
                    this.toolStripMenuItem_ModifyOrder.Enabled = this.btnModify.Enabled = temp.jiaoyisuo_code != "XSSC" && temp.jiaoyisuo_code != "XSEC";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
