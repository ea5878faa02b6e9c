/*
 * Handles the position, order and stop-loss/take-profit actions of the TELNORIO trade search form,
 * and links its tab pages to data lists, context-menu items and toolbar controls. Each trading
 * action ends in one of two ways. It either calls Order directly with the StockInfo, account
 * number, local number, direction, price, quantity and entrust type, or it raises an InfoEvent
 * through DummyDoc.TriggerEvent whose InfoData carries an EventArg code and the affected row for a
 * listener to handle. The three Init methods fill the per-page configuration in tabPageConfigDic,
 * reached directly or through GetTabPageConfig. Most methods catch and log every exception, so a
 * failure shows up only in the log, not as a dialog.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.TradeSearch
{
    /// <summary>
    /// 查询窗体
    /// </summary>
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    {
        /// <summary>
        /// Reverses the focused holding by market order. After the order-type and confirmation
        /// checks it sends up to two orders, one for each side with a held quantity, each sized at
        /// twice that quantity. Nothing is ordered when neither totalHoldBuyNumber nor
        /// totalHoldSaleNumber parses above zero.
        /// </summary>
        protected override void ConvertKaicangMarket(object FocusedRow)
        {
            try
            {
                // The log entry is written before any check, so it records the click even when the
                // action is later refused or cancelled.
                GlobalFunctions.logOperation("查询窗体市价反手开仓按钮操作");
                string ZijinZhanghu = "";
                string LocalNumber = "";
                string CmdCode = "";
                BuySellDirection direction = BuySellDirection.None;
                string Price = "";
                string Number = "";
                string EntrustType = "";
                string UserType = "";
                // Price stays empty for every order sent here, because EntrustType "2" is used
                // only after checkIsSupportOrderType has accepted that type for this exchange and
                // commodity.
                StockInfo sInfo = null;

                // FocusedRow arrives from btnConvertKaicangMarket_Click as the raw grid row; the
                // code reads code and both hold counts from it as a ChiCangInfo.
                var focusRow = FocusedRow as ChiCangInfo;
                sInfo = GlobalFunctions.getStockInfoFutures(focusRow.code);
                //判断该账户是否支持市价单
                if (!GlobalFunctions.checkIsSupportOrderType(sInfo.jiaoyisuo, sInfo.commodityNo, "2", "1"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }
                // The dialog defaults to the second button, so pressing Enter cancels instead of
                // sending orders; it appears only while chkNeedConfirm on the hold page is ticked.
                if (chkNeedConfirm.Checked)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100347"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Without a funds account for this contract there is nothing to order against, so
                // the method stops with a message that includes sInfo.currencyNo.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(sInfo);
                if (zijin != null)
                {
                    ZijinZhanghu = zijin.accountNo;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", sInfo.currencyNo));
                    return;
                }
                CmdCode = CommandCode.ORDER;
                EntrustType = "2";
                UserType = FormTradeFutures.userType;
                // Example: a row holding 3 long gives one order in direction BuySale for 6,
                // covering the 3 held plus 3 more; a row holding 2 short gives SaleBuy for 4. Each
                // side draws its own local number from getNextLocalNumberFutures.
                if (GlobalFunctions.PaseInt(focusRow.totalHoldBuyNumber) > 0)
                {
                    LocalNumber = GlobalFunctions.getNextLocalNumberFutures();
                    direction = BuySellDirection.BuySale;
                    Number = (GlobalFunctions.PaseInt(focusRow.totalHoldBuyNumber) * 2).ToString();
                    // The order goes out only when YingSunSetMsg returns true for this code,
                    // direction and doubled quantity; false silently skips this side while the
                    // other side can still be sent.
                    if (GlobalFunctions.YingSunSetMsg(sInfo.code, direction, Number))
                        Order(sInfo, ZijinZhanghu, CmdCode, LocalNumber, direction, Price, Number, EntrustType, UserType);
                }
                if (GlobalFunctions.PaseInt(focusRow.totalHoldSaleNumber) > 0)
                {
                    LocalNumber = GlobalFunctions.getNextLocalNumberFutures();
                    direction = BuySellDirection.SaleBuy;
                    Number = (GlobalFunctions.PaseInt(focusRow.totalHoldSaleNumber) * 2).ToString();
                    if (GlobalFunctions.YingSunSetMsg(sInfo.code, direction, Number))
                        Order(sInfo, ZijinZhanghu, CmdCode, LocalNumber, direction, Price, Number, EntrustType, UserType);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the action here and is only logged; an order already sent for
                // the first side is not undone.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Opens stop-loss/take-profit editing for the focused position row by raising
        /// ADD_EditYingSunSet with the ChiCangInfo as payload; the editing itself belongs to
        /// whoever listens on DummyDoc.
        /// </summary>
        private void SetYingSun(ZDGridView view)
        {
            try
            {
                if (view != null && view.GetFocusedRow() != null)
                {
                    ChiCangInfo focusRow = view.GetFocusedRow() as ChiCangInfo;
                    // Rows whose jiaoyisuo_code is "LME" are refused with a message before any
                    // event is raised.
                    if (focusRow.jiaoyisuo_code == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074"));
                        return;
                    }
                    InfoData infoData = new InfoData();
                    infoData.InfoType = (int)EventArg.ADD_EditYingSunSet;
                    infoData.Info = focusRow;
                    // The event is raised synchronously from this form as sender, so a listener's
                    // exception lands in the catch below.
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else
                {
                    // Reached when the view is null or nothing is focused; the user gets a prompt
                    // instead of an event without a row.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100461"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Forwards to the context-menu item, so the toolbar button and the menu entry run the same
        /// clear-all handler and cannot drift apart.
        /// </summary>
        private void btnLiquidationAll_Click(object sender, EventArgs e)
        {
            toolStripMenuItem_LiquidationAll.PerformClick();
        }

        /// <summary>
        /// Checks for a focused row before calling ConvertKaicangMarket, which reads the row
        /// without checking it.
        /// </summary>
        private void btnConvertKaicangMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("反手市价开仓操作");
                var focusRow = gv_main.GetFocusedRow();
                if (focusRow == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100348"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                ConvertKaicangMarket(focusRow);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Always targets gv_main; SetYingSun repeats the null and focus checks itself.
        /// </summary>
        private void btnStopLossProfit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体止损止盈操作");
                SetYingSun(gv_main);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 止损止盈页面上的一键撤销按钮事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYSClearAll_Click(object sender, EventArgs e)
        {
            // Cancels every stop-loss/take-profit entry still in the TRADE_STATUS_WEICHUFA state,
            // with a single confirmation for the whole batch.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右一键撤销止损止盈操作");
                // An empty list returns silently, whereas a list with no matching entries is
                // reported with a message below.
                if (GlobalValues.StopLossProfitSetDataList.Count == 0)
                {
                    return;
                }
                string msgTitle = string.Empty;

                // ToList takes a snapshot, so the foreach below walks a fixed set even if event
                // handlers change StopLossProfitSetDataList while it runs.
                List<YingSunSetInfo> wps = GlobalValues.StopLossProfitSetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA).ToList();
                if (wps.Count == 0)
                {
                    msgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100095"), msgTitle);
                    return;
                }
                msgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                // Anything other than OK, including closing the dialog, aborts with no event
                // raised.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077"), msgTitle, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                // One Order_CancelYingSunSet event is raised per entry; three pending entries
                // produce three events. The cancellation itself is left to the event's handlers.
                foreach (YingSunSetInfo wp in wps)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = (int)EventArg.Order_CancelYingSunSet;
                    infoData.Info = wp;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the per-page configuration. Parent tab pages get their list of sub-pages, and
        /// each leaf page gets a column layout file, a bound data list and a DataSourceType.
        /// </summary>
        private void InitTabPageConfigDic()
        {
            try
            {
                // For the parent pages, these lines read entries that must already exist and set
                // only their SubPageList; the leaf pages below are assigned new TabPageConfig
                // objects.
                tabPageConfigDic[xtraTabPage_FillList].SubPageList = new List<DevExpress.XtraBars.Navigation.NavigationBarItem>()
                {
                    tabPage_total,
                    tabPage_detail,
                    tabPage_tiaoqi,
                };
                tabPageConfigDic[xtraTabPage_HoldList].SubPageList = new List<DevExpress.XtraBars.Navigation.NavigationBarItem>()
                {
                    tabPage_total_hold,
                    tabPage_detail_hold,
                };

                // The fill, hold and first fund pages take their lists from the data set for this
                // form's TradeType, so they show whatever TradeDataManager holds for that type.
                TradeDataInfo tradeDataInfo = TradeDataManager.Instance[TradeType];

                var condition = new TabPageConfig
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_Condition_Futures,
                    DataSource = GlobalValues.conditionDataList,
                    DataSourceType = DataSourceType.周期条件,
                };
                tabPageConfigDic[tabPage_condition] = condition;

                // Only the total and detail fill pages set AllowSort; the other pages leave it at
                // its default.
                var fill_total = new TabPageConfig
                {
                    ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Fill_Total,
                    DataSource = tradeDataInfo.ChengJiaoDataList,
                    DataSourceType = DataSourceType.融合成交当日单,
                    AllowSort = true
                };
                tabPageConfigDic[tabPage_total] = fill_total;

                var fill_detail = new TabPageConfig
                {
                    ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Fill_Detail,
                    DataSource = tradeDataInfo.ChengJiaoDetailDataList,
                    DataSourceType = DataSourceType.融合成交当日单,
                    AllowSort = true
                };
                tabPageConfigDic[tabPage_detail] = fill_detail;

                // The tiaoqi, condition and stop-loss/take-profit pages bind global lists from
                // GlobalValues instead of per-trade-type ones.
                var fill_tiaoqi = new TabPageConfig
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi,
                    DataSource = GlobalValues.TiaoqiDetailDataList,
                    DataSourceType = DataSourceType.融合成交当日单,
                };
                tabPageConfigDic[tabPage_tiaoqi] = fill_tiaoqi;

                var hold_total = new TabPageConfig
                {
                    ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Hold_Total,
                    DataSource = tradeDataInfo.HoldTotalList,
                    DataSourceType = DataSourceType.融合持仓当日总,
                };
                tabPageConfigDic[tabPage_total_hold] = hold_total;

                // The detail hold page reuses the total hold page's DataSourceType, just as all
                // three fill pages share 融合成交当日单; only the column file and the bound list tell
                // them apart.
                var hold_detail = new TabPageConfig
                {
                    ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Hold_Detail,
                    DataSource = tradeDataInfo.HoldDetailList,
                    DataSourceType = DataSourceType.融合持仓当日总,
                };
                tabPageConfigDic[tabPage_detail_hold] = hold_detail;

                var yingsun = new TabPageConfig
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_YingSunSet_Futures,
                    DataSource = GlobalValues.StopLossProfitSetDataList,
                    DataSourceType = DataSourceType.止损止盈,
                };
                tabPageConfigDic[tabPage_yingsun] = yingsun;


                // The fund parent page has four sub-pages: this form's own fund list first, then
                // the Futures, FuturesCNOut and Stock fund lists.
                tabPageConfigDic[xtraTabPage_ZiJinList].SubPageList = new List<DevExpress.XtraBars.Navigation.NavigationBarItem>()
                {
                    tabPage_fund_TELNORIO,
                    tabPage_fund_Futures,
                    tabPage_fund_FuturesCNOut,
                    tabPage_fund_Stock
                };
                var fund_TELNORIO = new TabPageConfig
                {
                    ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_ZiJin,
                    DataSource = tradeDataInfo.ZiJinDataList,
                    DataSourceType = DataSourceType.资金帐户,
                };
                tabPageConfigDic[tabPage_fund_TELNORIO] = fund_TELNORIO;

                // Unlike fund_TELNORIO, the next three configs read fixed members of
                // TradeDataManager and do not depend on TradeType.
                var fund_futuers = new TabPageConfig
                {
                    ColumnDisplayFile = TradeDataManager.Futures.ColumnDisplayFile_ZiJin,
                    DataSource = TradeDataManager.Futures.ZiJinDataList,
                    DataSourceType = DataSourceType.资金帐户,
                };
                tabPageConfigDic[tabPage_fund_Futures] = fund_futuers;

                var fund_FuturesCNOut = new TabPageConfig
                {
                    ColumnDisplayFile = TradeDataManager.FuturesCNOut.ColumnDisplayFile_ZiJin,
                    DataSource = TradeDataManager.FuturesCNOut.ZiJinDataList,
                    DataSourceType = DataSourceType.资金帐户,
                };
                tabPageConfigDic[tabPage_fund_FuturesCNOut] = fund_FuturesCNOut;

                var fund_stock = new TabPageConfig
                {
                    ColumnDisplayFile = TradeDataManager.Stock.ColumnDisplayFile_ZiJin,
                    DataSource = TradeDataManager.Stock.ZiJinDataList,
                    DataSourceType = DataSourceType.资金帐户,
                };
                tabPageConfigDic[tabPage_fund_Stock] = fund_stock;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 各页签的菜单设置。
        /// </summary>
        private void InitMenuItemConfig()
        {

            // Assigns each tab page the context-menu items it offers. The same ToolStripItem
            // instances appear in several arrays, so changing one item's text or handler changes
            // it on every page; only the separators are created fresh for each array.
            try
            {
                // This subscribes with +=, so each extra call to InitMenuItemConfig attaches
                // MarketPopMenu_Opening once more.
                MarketPopMenu.Opening += MarketPopMenu_Opening;
                GetTabPageConfig(xtraTabPage_OrderList).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_CancelSelected, //撤销选中单
                    toolStripMenuItem_CancelAll, //撤销当前页签
                    toolStripMenuItem_ModifyOrder, //修改委托单
                    new ToolStripSeparator(),

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_LoadAllOrderList,//查询全部委托明细
                    toolStripMenuItem_DataExport,
                };
                GetTabPageConfig(xtraTabPage_GuaDanList).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_CancelSelected, //撤销选中单
                    toolStripMenuItem_CancelAll, //撤销当前页签
                    toolStripMenuItem_ModifyOrder, //修改委托单
                    new ToolStripSeparator(),

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_ShowOrder,
                    toolStripMenuItem_ShowOrderFill,
                    toolStripMenuItem_ShowOrderHold,
                    toolStripMenuItem_DataExport,
                };
                GetTabPageConfig(tabPage_total).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SearchHistory, //查询成交历史
                    new ToolStripSeparator(),

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_DataExport,
                };
                GetTabPageConfig(tabPage_detail).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SearchHistory, //查询成交历史
                    new ToolStripSeparator(),

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_DataExport,
                };
                GetTabPageConfig(tabPage_tiaoqi).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SearchHistory, //查询成交历史
                    new ToolStripSeparator(),

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_DataExport,
                };
                // The total hold page is the only page with the position actions (market close,
                // counter close, clear all, reverse open, stop-loss/take-profit) and the row-move
                // items; these match the buttons given to it in InitOperationControl.
                GetTabPageConfig(tabPage_total_hold).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_MarketClose,//市价平仓
                    toolStripMenuItem_CounterClose,//对价平仓
                    toolStripMenuItem_LiquidationAll,//一键清仓
                    toolStripMenuItem_ConvertOpenMarket,
                    toolStripMenuItem_SetYingSun,
                    new ToolStripSeparator(),

                    toolStripMenuItem_UpToTop,
                    toolStripMenuItem_DownToBottom,
                    toolStripMenuItem_Up,
                    toolStripMenuItem_Down,
                    new ToolStripSeparator(),

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_HoldInfoAll,
                    toolStripMenuItem_DataExport,
                };
                // The detail hold page has no trading actions, only the column, refresh, full-hold
                // and export items.
                GetTabPageConfig(tabPage_detail_hold).ToolStripItems = new ToolStripItem[]
                {

                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_HoldInfoAll,
                    toolStripMenuItem_DataExport,
                };
                GetTabPageConfig(tabPage_yingsun).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SetYingSun,//新建止损止盈
                    toolStripMenuItem_ModifyYingSun,//修改
                    toolStripMenuItem_DelYingSun,//删除

                    new ToolStripSeparator(),
                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),

                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_HoldInfoAll,
                    toolStripMenuItem_DataExport,
                };

                // The fund parent page has no export item, while its futures, CN-out and stock
                // sub-pages below do.
                GetTabPageConfig(xtraTabPage_ZiJinList).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新

                    toolStripMenuItem_ShowAccount, //相关资金账号
                    toolStripMenuItem_ShowAccountHold, //相关账户持仓


                };
                // The TELNORIO fund page offers refresh only.
                GetTabPageConfig(tabPage_fund_TELNORIO).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_Refresh,//刷新


                };
                GetTabPageConfig(tabPage_fund_Futures).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新

                    toolStripMenuItem_ShowAccount, //相关资金账号
                    toolStripMenuItem_ShowAccountHold, //相关账户持仓
                    toolStripMenuItem_DataExport,

                };
                GetTabPageConfig(tabPage_fund_FuturesCNOut).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新

                    toolStripMenuItem_ShowAccount, //相关资金账号
                    toolStripMenuItem_ShowAccountHold, //相关账户持仓
                    toolStripMenuItem_DataExport,

                };
                GetTabPageConfig(tabPage_fund_Stock).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),
                    toolStripMenuItem_Refresh,//刷新

                    toolStripMenuItem_ShowAccount, //相关资金账号
                    toolStripMenuItem_ShowAccountHold, //相关账户持仓
                    toolStripMenuItem_DataExport,

                };
                GetTabPageConfig(tabPage_condition).ToolStripItems = new ToolStripItem[]
                {
                    toolStripMenuItem_SetCondition,//新建周期条件
                    toolStripMenuItem_ModifyCondition,//修改
                    toolStripMenuItem_DelCondition,//删除

                    new ToolStripSeparator(),
                    toolStripMenuItem_SetColumnHead,
                    toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),

                    toolStripMenuItem_Refresh,//刷新
                    toolStripMenuItem_DataExport,
                };
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化各页签关联的控件
        /// </summary>
        private void InitOperationControl()
        {
            // Lists the toolbar controls that belong to each page, in parallel with the menu
            // items; pages not named here get no ControlList from this method.
            try
            {
                // The order and pending-order pages share the same cancel and modify buttons; only
                // the order page adds chkShowSelOnly.
                GetTabPageConfig(xtraTabPage_OrderList).ControlList = new Control[]
                {
                    btnCancelSelected,
                    btnCancelAll,
                    btnModify,
                    chkShowSelOnly,
                };
                GetTabPageConfig(xtraTabPage_GuaDanList).ControlList = new Control[]
                {
                    btnCancelSelected,
                    btnCancelAll,
                    btnModify,
                };
                // chkNeedConfirm belongs with the hold-page buttons because ConvertKaicangMarket
                // reads it to decide whether to ask for confirmation.
                GetTabPageConfig(tabPage_total_hold).ControlList = new Control[]
                {
                    btnMarketPingCang,
                    btnCounterPingCang,
                    btnLiquidationAll,
                    btnConvertKaicangMarket,
                    btnStopLossProfit,
                    chkNeedConfirm
                };
                // The stop-loss/take-profit page gets the bulk-cancel button handled by
                // btnYSClearAll_Click, together with cmbHoldFilterList.
                GetTabPageConfig(tabPage_yingsun).ControlList = new Control[]
                {
                    btnYSClearAll,
                    cmbHoldFilterList
                };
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
        /// Sends a request to modify a working order to the matching editor by raising an InfoEvent
        /// with the order's GuaDanInfo. FUTURES_SH orders and stock orders go through separate
        /// checks; an order of any other TradeDataType gets no response.
        /// </summary>
        protected override void ModifyOrder(WeiTuoInfo info)
        {
            try
            {
                if (TradeType.FUTURES_SH.Contains(info.TradeDataType))
                {
                    // A futures order can be modified only in the TRADE_STATUS_YIPAIDUI or
                    // TRADE_STATUS_BUFEN state; any other status shows a message and stops.
                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI
                        && info.status != GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                        return;
                    }
                    // An order whose localNo starts with the market-maker prefix is checked by
                    // OnMakerOrderCanChange when that callback is set. Because of the else-if,
                    // such an order with no callback falls through to the IsServerDetailOrder
                    // check instead.
                    if (info.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START)
                        && GlobalValues.OnMakerOrderCanChange != null)
                    {
                        if (!GlobalValues.OnMakerOrderCanChange(info))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_002")
                                , GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    else if (StrategyGlobalFunctions.IsServerDetailOrder(info))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100688")
                                   , GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    // The editor works on the pending-order record, not the WeiTuoInfo, so the
                    // order is matched by orderNo in GuaDanDataList; with no match the method
                    // returns without a message.
                    GuaDanInfo gdInfo = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                    if (gdInfo == null)
                    {
                        return;
                    }
                    InfoData infoData = new InfoData();
                    infoData.InfoType = (int)EventArg.ADD_ModifyGuaDan;
                    infoData.Info = gdInfo;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (TradeType.Stock.Contains(info.TradeDataType))
                {
                    string msg = "";
                    string marketType = "";
                    int addEventArg = -1;
                    BindingList<GuaDanInfo> dataList = null;
                    // For stocks, the TradeType sets three values together: the market name passed
                    // to istradeCan, the pending-order list to search and the event code to raise.
                    // StockSGQ and StockASX both raise ADD_ModifyStockKRX, and ASX takes its
                    // market name from its trade-type config Text.
                    var sInfo = GlobalFunctions.GetStockInfo(info.code, info.TradeDataType);
                    if (sInfo.TradeType == TradeType.StockHK)
                    {
                        marketType = GlobalConstants.MarketType_StockHK;
                        dataList = TradeDataManager.StockHKEX.GuaDanDataList;
                        addEventArg = (int)EventArg.ADD_ModifyStockHK;
                    }
                    else if (sInfo.TradeType == TradeType.StockAM)
                    {
                        marketType = GlobalConstants.MarketType_StockAM;
                        dataList = TradeDataManager.StockNASD.GuaDanDataList;

                        addEventArg = (int)EventArg.ADD_ModifyStockAM;
                    }
                    else if (sInfo.TradeType == TradeType.StockKR)
                    {
                        marketType = GlobalConstants.MarketType_KRX;
                        dataList = TradeDataManager.StockKRX.GuaDanDataList;
                        addEventArg = (int)EventArg.ADD_ModifyStockKRX;
                    }
                    else if (sInfo.TradeType == TradeType.StockSGQ)
                    {
                        marketType = GlobalConstants.MarketType_SGQ;
                        dataList = TradeDataManager.StockSGXQ.GuaDanDataList;

                        addEventArg = (int)EventArg.ADD_ModifyStockKRX;
                    }
                    else if (sInfo.TradeType == TradeType.StockASX)
                    {
                        marketType = TradeType.StockASX.GetTradeTypeConfig().Text;
                        dataList = TradeDataManager.StockASX.GuaDanDataList;

                        addEventArg = (int)EventArg.ADD_ModifyStockKRX;
                    }
                    // The istradeCan check runs before the status check, so when it fails the user
                    // sees its msg even for an order whose status would allow a change.
                    if (!GlobalFunctions.istradeCan(marketType, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    // Stocks accept two more states than futures: besides YIPAIDUI and BUFEN,
                    // orders in DAISONGCHU and DAIGENGGAI can be modified.
                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI
                       && info.status != GlobalConstants.TRADE_STATUS_BUFEN
                        && info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU
                        && info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                        return;
                    }
                    // The search uses the per-market list chosen above, not
                    // GlobalValues.GuaDanDataList; no match returns silently.
                    GuaDanInfo gdInfo = dataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                    if (gdInfo == null)
                    {
                        return;
                    }
                    // For StockHK orders, a pending record whose addReduce is "1" or "2" is
                    // refused with a message formatted with GlobalValues.TradeDeptPhone.
                    if (sInfo.TradeType == TradeType.StockHK)
                    {
                        if (gdInfo.addReduce == "1" || gdInfo.addReduce == "2")//改单
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100661")
                                , GlobalValues.TradeDeptPhone)
                            , GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    // addEventArg decides which editor's event is raised, and the matched
                    // GuaDanInfo is its payload.
                    InfoData infoData = new InfoData();
                    infoData.InfoType = addEventArg;
                    infoData.Info = gdInfo;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 清仓相关代码

        /// <summary>
        /// Chooses the clearing path from clearPositionMode: Button mode goes to
        /// ClearPositionButton, and every other mode goes to ClearPositionQuickKey.
        /// </summary>
        private void ClearPosition(string code)
        {
            try
            {
                if (clearPositionMode == ClearPositionMode.Button)
                {
                    ClearPositionButton(code);
                }
                else
                {
                    ClearPositionQuickKey(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes the net position in one contract code. Available long and short quantities from
        /// the position detail list are summed and only the difference is ordered; 5 long and 2
        /// short give one SaleCloseBuy order for 3, and equal totals send nothing.
        /// </summary>
        private void ClearPositionButton(string code)
        {
            try
            {
                string ZijinZhanghu = "";
                string LocalNumber = "";
                string CmdCode = "";
                BuySellDirection direction = BuySellDirection.None;
                string Price = "";
                string Number = "";
                string EntrustType = "";
                string UserType = "";
                // Number of minimum price steps by which a fallback limit price is moved away from
                // the quote: below it for sells, above it for buys.
                int levelspot = 5;//亏损跳数
                #region  主合约
                // The query filters to a single code before grouping, so it yields at most one
                // group; if no detail rows match, the loop body never runs and nothing is ordered.
                foreach (var item in from p in GlobalValues.ChiCangDetailDataList
                                     where p.code == code
                                     group p by p.code into g
                                     select new
                                     {
                                         code = g.Key,
                                         buyNum = g.Sum(p => (p.marketPosition == Common.LONG) ? (int)p.numberAvail : 0),
                                         saleNum = g.Sum(p => (p.marketPosition == Common.SHORT) ? (int)p.numberAvail : 0),
                                     })
                {
                    StockInfo sInfo = GlobalFunctions.getStockInfoFutures(item.code);
                    ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(sInfo);
                    // When no funds account is found for the contract, the group is skipped
                    // without a message.
                    if (zijin != null)
                    {
                        ZijinZhanghu = zijin.accountNo;
                        // EntrustType is reset to "2" for each group and becomes "1" with a
                        // computed price only when checkIsSupportOrderType rejects "2" for this
                        // exchange and commodity.
                        EntrustType = "2";
                        CmdCode = CommandCode.ORDER;
                        UserType = FormTradeFutures.userType;
                        if (item.buyNum > item.saleNum)
                        {
                            //判断能否市价下单。
                            if (!GlobalFunctions.checkIsSupportOrderType(sInfo.jiaoyisuo, sInfo.commodityNo, "2", "1"))
                            {
                                EntrustType = "1";
                                Price = GlobalFunctions.getMarketHideData(sInfo.buyPrice);
                                if (GlobalFunctions.PaseDecimal(Price) == 0)//如果买价为0，则采用现价补齐
                                {
                                    Price = GlobalFunctions.getMarketHideData(sInfo.currPrice);
                                }
                                // A zero after the current-price fallback means there is no usable
                                // quote, and continue moves on without ordering this code.
                                if (GlobalFunctions.PaseDecimal(Price) == 0)//如果买价为0，则跳过
                                {
                                    continue;
                                }
                                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(sInfo));
                                // Example: buy price 100.0 and minimum change 0.5 give 100.0 − 0.5
                                // × 5 = 97.5, formatted to the contract's decimal places.
                                Price = GlobalFunctions.getFormatMoney((Price.Decimal() - minPriceChange * levelspot).ToString(), GlobalFunctions.getMoneyDotLength(sInfo));
                            }
                            // The local number is drawn just before Order, so a group skipped by
                            // continue uses none.
                            LocalNumber = GlobalFunctions.getNextLocalNumberFutures();
                            direction = BuySellDirection.SaleCloseBuy;
                            Number = (item.buyNum - item.saleNum).ToString();
                            Order(sInfo, ZijinZhanghu, CmdCode, LocalNumber, direction, Price, Number, EntrustType, UserType);
                        }
                        if (item.saleNum > item.buyNum)
                        {
                            //判断能否市价下单。
                            if (!GlobalFunctions.checkIsSupportOrderType(sInfo.jiaoyisuo, sInfo.commodityNo, "2", "1"))
                            {
                                EntrustType = "1";
                                // The short side mirrors the long side but starts from the sell
                                // price and adds the five steps; sell price 100.0 with step 0.5
                                // gives 102.5.
                                Price = GlobalFunctions.getMarketHideData(sInfo.salePrice);
                                if (GlobalFunctions.PaseDecimal(Price) == 0)//如果卖价为0，则采用现价补齐
                                {
                                    Price = GlobalFunctions.getMarketHideData(sInfo.currPrice);
                                }
                                if (GlobalFunctions.PaseDecimal(Price) == 0)//如果卖价为0，则跳过
                                {
                                    continue;
                                }
                                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(sInfo));
                                Price = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(Price) + minPriceChange * levelspot).ToString(), GlobalFunctions.getMoneyDotLength(sInfo));
                            }
                            LocalNumber = GlobalFunctions.getNextLocalNumberFutures();
                            direction = BuySellDirection.BuyCloseSale;
                            // Orders saleNum − buyNum in direction BuyCloseSale; 1 long and 4
                            // short give 3.
                            Number = (item.saleNum - item.buyNum).ToString();
                            Order(sInfo, ZijinZhanghu, CmdCode, LocalNumber, direction, Price, Number, EntrustType, UserType);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

    }
}
