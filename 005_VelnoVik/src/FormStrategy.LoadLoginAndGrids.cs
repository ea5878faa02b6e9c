/*
 * Sets up the strategy window: it applies theme colors, styles and wires the strategy, order,
 * hold, fill and run-log grids, and keeps the login labels, fund labels and hold/fill tab pages in
 * step with which futures, inner-futures and spot accounts are logged in. On load, initData runs,
 * the window subscribes to fund-data changes, builds the login display from the stored user names,
 * picks local or server strategy mode from the config and sends a Strategy_Server_Init message
 * through InfoHandler. Later login-state events flip the display through LoginShow(type, show),
 * which refreshes funds via ZiJinDataChangedHandle and adds or removes tab pages via
 * ShowHideTabPage. Selecting or clicking a strategy-list row stores the chosen StockInfo in
 * currentStockInfo and in shared GlobalValues fields, then reloads the order data. TradeType is
 * tested with bitwise AND and combined with OR, so one call can update several account kinds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.ViewInfo;
using System.Linq;
using FenneLio;

namespace VelnoVik
{
    public partial class FormStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// 设置窗体配色
        /// </summary>
        private void setFormColor()
        {
            // Everything sits in one try block, so an exception from any control stops the
            // remaining color assignments; it is only logged, not rethrown.
            try
            {
                // All splitters share the grid line color that the tab and panel borders below
                // also use.
                splitter1.BackColor = GlobalValues.DataGridGridColor;
                splitter2.BackColor = GlobalValues.DataGridGridColor;
                splitter3.BackColor = GlobalValues.DataGridGridColor;
                splitter_hold_fill.BackColor = GlobalValues.DataGridGridColor;
                splitter_RunLog.BackColor = GlobalValues.DataGridGridColor;
                linkLabel_AddStrategy.LinkColor = GlobalValues.buyForeColor;
                linkLabel_ModifyStrategy.LinkColor = GlobalValues.buyForeColor;
                
                // Each of the fourteen grids gets the same style call with GlobalValues.DrabetorGe
                // and true, so a grid added to the form needs a matching line here to look the
                // same.
                dgv_StrategyList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_OrderList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_OrderListDetail.setStyle(GlobalValues.DrabetorGe, true);
                dgv_HoldList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_holdList_in.setStyle(GlobalValues.DrabetorGe, true);
                dgv_holdList_spot.setStyle(GlobalValues.DrabetorGe, true);
                dgv_holdList_out.setStyle(GlobalValues.DrabetorGe, true);
                dgv_FillList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_fill_in_total.setStyle(GlobalValues.DrabetorGe, true);
                dgv_fill_in_detail.setStyle(GlobalValues.DrabetorGe, true);
                dgv_FillList_spot.setStyle(GlobalValues.DrabetorGe, true);
                dgv_fill_out_total.setStyle(GlobalValues.DrabetorGe, true);
                dgv_fill_out_detail.setStyle(GlobalValues.DrabetorGe, true);
                dgv_RunLog.setStyle(GlobalValues.DrabetorGe, true);
                // The run log is the only grid here whose rows wrap text and grow with their
                // displayed content, so long log lines stay readable; initDataGridView applies the
                // same row settings again.
                dgv_RunLog.AllowUserToResizeRows = true;
                dgv_RunLog.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgv_RunLog.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                panel_tradeOrder.BorderColor = GlobalValues.MainFontColor;

                linkLabel_loginOut.LinkColor = GlobalValues.MarketHeaderForeColor;
                linkLabel_loginIn.LinkColor = GlobalValues.MarketHeaderForeColor;
                linkLabel_loginSpot.LinkColor = GlobalValues.MarketHeaderForeColor;

                panel_runLogShowHide.Refresh();

                // The menu icon dictionary is built before the menu colors are applied.
                InitMenuIconDic();
                InitMenuColor();

                // Tab and panel borders use the grid line color; this also replaces the
                // MainFontColor border given to panel_tradeOrder earlier in this method.
                tab_trade.BorderColor = GlobalValues.DataGridGridColor;
                tab_Order.BorderColor = GlobalValues.DataGridGridColor;
                tab_account.BorderColor = GlobalValues.DataGridGridColor;
                tab_StrategyRunLog.BorderColor = GlobalValues.DataGridGridColor;
                panel_tradeOrder.BorderColor = GlobalValues.DataGridGridColor;
                panel_RunLog.BorderColor = GlobalValues.DataGridGridColor;
                tab_strategyList.BorderColor = GlobalValues.DataGridGridColor;
                tab_OrderList.BorderColor = GlobalValues.DataGridGridColor;
                tab_OrderListDetail.BorderColor = GlobalValues.DataGridGridColor;
                tab_HoldList.BorderColor = GlobalValues.DataGridGridColor;
                tab_FillList.BorderColor = GlobalValues.DataGridGridColor;
                tab_fill_in.BorderColor = GlobalValues.DataGridGridColor;
                tab_fill_out.BorderColor = GlobalValues.DataGridGridColor;

                panel_Server_tip.BackColor = GlobalValues.MainBackColor;
                // The client and server message labels are fixed to dark red rather than a theme
                // color, while their captions follow the main font color.
                label_Client_Msg.ForeColor = Color.DarkRed;
                label_Server_Msg.ForeColor = Color.DarkRed;
                label_Client.ForeColor = GlobalValues.MainFontColor;
                label_Server.ForeColor = GlobalValues.MainFontColor;

                panel_left.BorderColor = GlobalValues.DataGridGridColor;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Load handler whose step order matters: initData fills the controls first, then the
        /// fund-change subscription and login display are set up, and the Strategy_Server_Init
        /// message is dispatched only after the mode flag and the tab and button texts are settled.
        /// </summary>
        private void FormStrategy_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormStrategy_Load");
                initData();
                GlobalFunctions.logOperation("》》》初始化控件数据结束FormStrategy_Load");

                // From here on, every ZiJinDataChanged notification refreshes the fund labels for
                // the reported trade type.
                GlobalValues.ZiJinDataChanged += ZiJinDataChangedHandle;
                // Passing all three flags in one value makes LoginShow update the futures,
                // inner-futures and spot rows in one call, each judged by whether its stored user
                // name is set.
                LoginShow(TradeType.Futures | TradeType.FuturesInner | TradeType.Spot);
                // Local mode is the default: only the config value "1" under
                // common/common_strategy_server_type_flag selects server mode. Example: a value of
                // "0" gives isStrategyOnLocalFlag = true.
                GlobalValues.isStrategyOnLocalFlag = GlobalFunctions.getIniValueFromDic("common", "common_strategy_server_type_flag", GlobalValues.SelfParamSetConfig) != "1";
                // Server mode is kept only when GlobalValues.CanUseServerVersionStrategy allows
                // it; otherwise the flag is forced back to local whatever the config says.
                if (!GlobalValues.CanUseServerVersionStrategy && !GlobalValues.isStrategyOnLocalFlag)
                {
                    GlobalValues.isStrategyOnLocalFlag = true;
                }
                string textValue;
                string buttonText;
                // In local mode the trade tab takes the client label's caption and the button
                // offers a switch to the server; server mode does the reverse.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    textValue = label_Client.Text;
                    buttonText = GlobalFunctions.getTxtByKey("panel_button_SwitchServer", null);
                }
                else
                {
                    textValue = label_Server.Text;
                    buttonText = GlobalFunctions.getTxtByKey("panel_button_SwitchClient", null);
                }
                // The BeiDong cancel and modify buttons are shown only in local mode.
                btn_CancelBeiDong.Visible = button_ModifyBeiDong.Visible = GlobalValues.isStrategyOnLocalFlag;
                tabPage_Trade.Text = textValue;
                button_SwitchServer.Text = buttonText;
                // The init message is passed straight to InfoHandler on the current thread with
                // this form as sender, after the mode flag is final.
                InfoData info = new InfoData();
                info.InfoType = InfoType.Strategy_Server_Init;
                InfoHandler(this, new InfoEvent(info));

                GlobalFunctions.logOperation("》》》初始化FormStrategy_Load完成");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reacts to login-state changes of futures accounts by comparing the reported state with
        /// what the login labels currently show, and acts only when they disagree.
        /// </summary>
        private void Futures_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender must be an AccountDataInfo; any other sender yields null here, and
                // the resulting exception on the next line is logged by the catch block.
                AccountDataInfo info = sender as AccountDataInfo;
                TradeType tradeType = info.TradeType;
                bool show = false;
                // The visibility of the user-name label is the window's own record of whether that
                // account is logged in. Spot and any other type return without change.
                switch (tradeType)
                {
                    case TradeType.Futures:
                        show = label_loginOut.Visible;
                        break;
                    case TradeType.FuturesInner:
                        show = label_loginIn.Visible;
                        break;
                    default:
                        return;
                }
                // Both early returns cover display and state already agreeing, e.g. label shown
                // and state Login, so repeated events for the same state cause no reload.
                if (show && info.LoginState == AccountState.Login)
                    return;
                if (!show && info.LoginState != AccountState.Login)
                    return;

                // Example: label_loginOut visible and a Futures event with a non-Login state gives
                // show = true, so that type's strategy data is logged out and LoginShow(Futures,
                // false) then hides the label and shows the login link.
                if (show)
                {
                    LogOutStrategyData(tradeType);
                }
                else
                {
                    // On login the strategy data is requested, then the check-data menu action
                    // runs with needConfirm set to false for that one call and back to true right
                    // after.
                    RequestStrategyData(tradeType);
                    needConfirm = false;
                    MenuItem_Click(label_checkdata, null);
                    needConfirm = true;
                }

                // The display is switched to the opposite of what it showed, matching the new
                // login state.
                LoginShow(tradeType, !show);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the login display for the given types from an explicit state instead of the stored
        /// user names; the login-state handler uses this overload.
        /// </summary>
        private void LoginShow(TradeType type, bool show)
        {
            try
            {
                // When called from a thread other than the UI thread, the method re-enters itself
                // through a blocking Invoke and returns, so only the UI-thread pass touches
                // controls.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { LoginShow(type, show); }));
                    return;
                }

                // Each flag is tested separately, so a combined value such as Futures |
                // FuturesInner updates both blocks in one call.
                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    label_loginOut.Visible = show;
                    label_loginOut.Text = GlobalValues.CurrentUserFutures;
                    linkLabel_loginOut.Visible = !show;
                    ZiJinDataChangedHandle(TradeType.Futures);
                    // Outer hold and fill pages are placed at tab position 3 when shown, the inner
                    // ones at position 1; ShowHideTabPage clamps the position if the tab has fewer
                    // pages.
                    ShowHideTabPage(tab_HoldList, tabPage_holdOut, show, 3);
                    ShowHideTabPage(tab_FillList, tabPage_fillOut, show, 3);
                }
                if ((type & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    label_loginIn.Visible = show;
                    label_loginIn.Text = GlobalValues.CurrentUserFuturesInner;
                    linkLabel_loginIn.Visible = !show;
                    ZiJinDataChangedHandle(TradeType.FuturesInner);
                    ShowHideTabPage(tab_HoldList, tabPage_holdIn, show, 1);
                    ShowHideTabPage(tab_FillList, tabPage_fillIn, show, 1);
                }
                // The spot block only switches the label and link and refreshes funds; it adds or
                // removes no tab pages.
                if ((type & TradeType.Spot) == TradeType.Spot)
                {
                    label_loginSpot.Visible = show;
                    label_loginSpot.Text = GlobalValues.CurrentUserFuturesInner;
                    linkLabel_loginSpot.Visible = !show;
                    ZiJinDataChangedHandle(TradeType.Spot);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据当前登录用户显示登录信息
        /// </summary>
        /// <param name="type">交易类型</param>
        private void LoginShow(TradeType type)
        {
            try
            {
                // Unlike the two-argument overload, this one derives each account's state from
                // whether GlobalFunctions.isNull reports its stored user name, and it makes no
                // InvokeRequired check, so it must be called on the UI thread.
                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    // When isNull reports the futures user name, notLoginOut is true: the name
                    // label is hidden, the login link shown and the outer hold and fill tab pages
                    // removed.
                    bool notLoginOut = GlobalFunctions.isNull(GlobalValues.CurrentUserFutures);
                    label_loginOut.Visible = !notLoginOut;
                    label_loginOut.Text = GlobalValues.CurrentUserFutures;
                    linkLabel_loginOut.Visible = notLoginOut;
                    ZiJinDataChangedHandle(TradeType.Futures);
                    ShowHideTabPage(tab_HoldList, tabPage_holdOut, !notLoginOut, 3);
                    ShowHideTabPage(tab_FillList, tabPage_fillOut, !notLoginOut, 3);
                }
                if ((type & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    bool notLoginIn = GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner);
                    label_loginIn.Visible = !notLoginIn;
                    label_loginIn.Text = GlobalValues.CurrentUserFuturesInner;
                    linkLabel_loginIn.Visible = notLoginIn;
                    ZiJinDataChangedHandle(TradeType.FuturesInner);
                    ShowHideTabPage(tab_HoldList, tabPage_holdIn, !notLoginIn, 1);
                    ShowHideTabPage(tab_FillList, tabPage_fillIn, !notLoginIn, 1);
                }
                if ((type & TradeType.Spot) == TradeType.Spot)
                {
                    // Spot visibility follows CurrentUserSpot.
                    bool notLoginSpot = GlobalFunctions.isNull(GlobalValues.CurrentUserSpot);
                    label_loginSpot.Visible = !notLoginSpot;
                    label_loginSpot.Text = GlobalValues.CurrentUserFuturesInner;
                    linkLabel_loginSpot.Visible = notLoginSpot;
                    ZiJinDataChangedHandle(TradeType.Spot);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示tePage页、隐藏tabPage页
        /// </summary>
        /// <param name="tab">tabControl控件</param>
        /// <param name="page">tabPage控件</param>
        /// <param name="isShow">显示：true; 隐藏：false</param>
        /// <param name="defaultIndex">需要显示时，新增tabPage页的默认激活位置</param>
        private void ShowHideTabPage(TabControlEx tab, TabPage page, bool isShow, int defaultIndex = 0)
        {
            try
            {
                if (isShow)
                {
                    // A page is added only when missing, so repeated show calls never duplicate
                    // it; a new page goes to the end and gets the main font color.
                    if (!tab.TabPages.Contains(page))
                    {
                        tab.TabPages.Add(page);
                        page.ForeColor = GlobalValues.MainFontColor;
                    }
                    // The requested position is clamped to the last index. Example: with two pages
                    // and defaultIndex 3, the page is moved to index 1.
                    if (defaultIndex >= tab.TabPages.Count)
                    {
                        defaultIndex = tab.TabPages.Count - 1;
                    }
                    // Reordering runs on every show, so a page that was already present is also
                    // moved to defaultIndex, and ChangeControlColor reapplies its colors.
                    tab.Controls.SetChildIndex(page, defaultIndex);
                    GlobalFunctions.ChangeControlColor(page);
                }
                else
                {
                    // Hiding a page that is not present does nothing, so hide calls can repeat.
                    if (tab.TabPages.Contains(page))
                    {
                        tab.TabPages.Remove(page);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Writes fund figures into the account labels for each trade type flagged in type,
        /// clearing a block's labels when its fund record or required user is missing.
        /// </summary>
        private void ZiJinDataChangedHandle(TradeType type)
        {
            try
            {
                // Like LoginShow, it re-enters itself on the UI thread through Invoke when called
                // from another thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { ZiJinDataChangedHandle(type); }));
                    return;
                }

                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    // Outer-futures figures come from the first fund record whose accountNo equals
                    // GlobalConstants.baseAccountNo, and are shown only while a futures user is
                    // set.
                    ZiJinInfo zjinfo = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                    if (zjinfo != null && !GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                    {
                        label10.Text = zjinfo.todayTotal;
                        label20.Text = zjinfo.todayCanUse;
                        label26.Text = zjinfo.promiseMoney;
                        // One currency code is copied into the currency labels of all three
                        // figures.
                        label5.Text = label15.Text = label23.Text = zjinfo.currencyNo;
                    }
                    else
                    {
                        label10.Text = "";
                        label20.Text = "";
                        label26.Text = "";
                        label5.Text = "";
                        label15.Text = "";
                        label23.Text = "";
                    }
                    // When InnerTradeFlag is set, the inner-account labels (label16, label19,
                    // label25 and their currency labels) are fed here from the RMB fund record,
                    // gated on the futures user; when it is clear, the FuturesInner branch below
                    // fills the same labels instead, so only one source writes them.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        zjinfo = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.currencyNo == "RMB");
                        if (zjinfo != null && !GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                        {
                            label16.Text = zjinfo.todayTotal.ToString();
                            label19.Text = zjinfo.todayCanUse.ToString();
                            label25.Text = zjinfo.promiseMoney.ToString();
                            label4.Text = label14.Text = label22.Text = zjinfo.currencyNo;
                        }
                        else
                        {
                            label16.Text = "";
                            label19.Text = "";
                            label25.Text = "";
                            label4.Text = "";
                            label14.Text = "";
                            label22.Text = "";
                        }
                    }
                }
                if ((type & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    // The inner record is the first entry of ZiJinDataListFuturesCNInner; its
                    // dongTaiQuanYi, available and exchangeMargin values fill the labels, gated on
                    // the inner-futures user.
                    if (!GlobalValues.InnerTradeFlag)
                    {
                        AccountInfoInner accountInner = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                        if (accountInner != null && !GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                        {
                            label16.Text = accountInner.dongTaiQuanYi.ToString();
                            label19.Text = accountInner.available.ToString();
                            label25.Text = accountInner.exchangeMargin.ToString();
                            label4.Text = label14.Text = label22.Text = accountInner.currencyNo;
                        }
                        else
                        {
                            label16.Text = "";
                            label19.Text = "";
                            label25.Text = "";
                            label4.Text = "";
                            label14.Text = "";
                            label22.Text = "";
                        }
                    }
                }
                if ((type & TradeType.Spot) == TradeType.Spot)
                {
                    // Spot reuses the same baseAccountNo fund record as outer futures but checks
                    // no logged-in user, so its labels stay filled whenever that record exists.
                    ZiJinInfo zjinfo = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                    if (zjinfo != null)
                    {
                        label17.Text = zjinfo.todayTotal;
                        label18.Text = zjinfo.todayCanUse;
                        label24.Text = zjinfo.promiseMoney;
                        label1.Text = label9.Text = label21.Text = zjinfo.currencyNo;
                    }
                    else
                    {
                        label17.Text = "";
                        label18.Text = "";
                        label24.Text = "";
                        label1.Text = "";
                        label9.Text = "";
                        label21.Text = "";
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 根据配置文件，显示隐藏相关内容
        /// </summary>
        private void ControlDisplayByConfig()
        {
            try
            {
                // Each hidden login row also shrinks panel_loginInfo by that row's height, so the
                // panel keeps no empty space for it.
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    panel_strategyMarket_loginInfo_out.Visible = false;
                    panel_accoutnTotal_out.Visible = false;
                    panel_accoutnAvailable_out.Visible = false;
                    panel_accoutnBond_out.Visible = false;

                    panel_loginInfo.Height -= panel_strategyMarket_loginInfo_out.Height;
                }
                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    panel_strategyMarket_loginInfo_in.Visible = false;
                    panel_accoutnTotal_in.Visible = false;
                    panel_accoutnAvailable_in.Visible = false;
                    panel_accoutnBond_in.Visible = false;

                    panel_loginInfo.Height -= panel_strategyMarket_loginInfo_in.Height;
                }
                // The spot row is hidden whatever the config says. Example: with both futures
                // flags off, panel_loginInfo loses the heights of all three rows. The subtraction
                // happens on every call, so each call shrinks the panel again.
                panel_strategyMarket_loginInfo_spot.Visible = false;
                panel_accoutnTotal_spot.Visible = false;
                panel_accoutnAvailable_spot.Visible = false;
                panel_accoutnBond_spot.Visible = false;

                panel_loginInfo.Height -= panel_strategyMarket_loginInfo_spot.Height;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化数据表格的属性，只是BorderStyle等一些基本属性
        /// </summary>
        public void initDataGridView()
        {
            // Handlers are attached with +=, so calling this method again attaches each one again.
            try
            {
                //策略列表
                BaseInitDataGridView(dgv_StrategyList, GlobalValues.ColumnDisplayFile_HangQing_StrategyList);
                // The strategy list alone gets selection, drag-and-drop and mouse move/down
                // handlers; its selection change drives changeSelectedStockInfo.
                dgv_StrategyList.SelectionChanged += DataGridView_Market_SelectionChanged;
                dgv_StrategyList.CellClick += DataGridView_Market_CellClick;
                dgv_StrategyList.CellFormatting += DataGridView_Market_CellFormatting;
                dgv_StrategyList.DragEnter += DataGridView_Market_DragEnter;
                dgv_StrategyList.DragDrop += DataGridView_Market_DragDrop;
                dgv_StrategyList.CellMouseMove += DataGridView_Market_MouseMove;
                dgv_StrategyList.CellMouseDown += DataGridView_Market_CellMouseDown;
                
                //委托
                BaseInitDataGridView(dgv_OrderList, GlobalValues.ColumnDisplayFile_Order_StrategyOrder);
                dgv_OrderList.CellClick += Dgv_OrderList_CellClick;
                dgv_OrderList.CellFormatting += DataGridView_WeituoFutures_CellFormatting;

                //委托详情
                BaseInitDataGridView(dgv_OrderListDetail, GlobalValues.ColumnDisplayFile_Order_StrategyDetailOrder);
                dgv_OrderListDetail.CellFormatting += DataGridView_WeituoFutures_CellFormatting;

                //持仓
                BaseInitDataGridView(dgv_HoldList, GlobalValues.ColumnDisplayFile_Hold_StrategyHold);
                dgv_HoldList.CellClick += Dgv_HoldList_CellClick;
                
                // The inner and spot hold grids get column setup only, with no extra handlers.
                BaseInitDataGridView(dgv_holdList_in, GlobalValues.ColumnDisplayFile_Hold_FuturesCN);

                BaseInitDataGridView(dgv_holdList_spot, GlobalValues.ColumnDisplayFile_Hold_SpotGold);

                BaseInitDataGridView(dgv_holdList_out, GlobalValues.ColumnDisplayFile_Hold_Futures);
                dgv_holdList_out.CellFormatting += DataGridView_HoldFutures_CellFormatting;

                //成交
                BaseInitDataGridView(dgv_FillList, GlobalValues.ColumnDisplayFile_Fill_StrategyFill);
                dgv_FillList.CellClick += Dgv_FillList_CellClick;
                // The strategy fill grid reuses the formatter of the outer-futures total fill
                // grid.
                dgv_FillList.CellFormatting += DataGridView_FillFuturesTotal_CellFormatting;
                
                BaseInitDataGridView(dgv_fill_in_total, GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal);
                dgv_fill_in_total.CellFormatting += DataGridView_FillFuturesCNTotal_CellFormatting;
                
                BaseInitDataGridView(dgv_fill_in_detail, GlobalValues.ColumnDisplayFile_Fill_FuturesCN);
                dgv_fill_in_detail.CellFormatting += DataGridView_FillFuturesCN_CellFormatting;

                BaseInitDataGridView(dgv_FillList_spot, GlobalValues.ColumnDisplayFile_Fill_SpotGold);

                BaseInitDataGridView(dgv_fill_out_total, GlobalValues.ColumnDisplayFile_Fill_FuturesTotal);
                dgv_fill_out_total.CellFormatting += DataGridView_FillFuturesTotal_CellFormatting;
                BaseInitDataGridView(dgv_fill_out_detail, GlobalValues.ColumnDisplayFile_Fill_Futures);
                dgv_fill_out_detail.CellFormatting += DataGridView_FillFutures_CellFormatting;

                //运行日志
                BaseInitDataGridView(dgv_RunLog, GlobalValues.ColumnDisplayFile_Strategy_Runlog);
                // The run log shows no headers or cell borders and wraps text in auto-sized rows.
                dgv_RunLog.ColumnHeadersVisible = false;
                dgv_RunLog.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgv_RunLog.AllowUserToResizeRows = true;
                dgv_RunLog.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                dgv_RunLog.CellBorderStyle = DataGridViewCellBorderStyle.None;
                // logContent exists only if the run-log column file defines it, so the fill sizing
                // is guarded by Contains; that column then takes the leftover width.
                if(dgv_RunLog.Columns.Contains("logContent"))
                    dgv_RunLog.Columns["logContent"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 数据表格初始化操作
        /// </summary>
        /// <param name="gridView">数据表格</param>
        /// <param name="initColumnFilePath">列显示配置文件</param>
        private void BaseInitDataGridView(DoubleBufferDataGridView gridView, string initColumnFilePath = "")
        {
            try
            {
                gridView.BorderStyle = BorderStyle.None;
                gridView.ReadOnly = true;
                gridView.AllowDrop = true;
                // With automatic column generation off, only the columns created by InitColumns
                // from the config file appear, even if the bound item type has more properties.
                gridView.AutoGenerateColumns = false;
                // When GlobalFunctions.isNull reports the path, as with the default, column setup
                // is skipped and the grid keeps whatever columns it already has.
                if (!GlobalFunctions.isNull(initColumnFilePath))
                    gridView.InitColumns(initColumnFilePath, false);
                gridView.Margin = new Padding(0, 0, 0, 0);

                
                gridView.setSearchListStyle(GlobalValues.DrabetorGe);

                
                // Virtual mode is switched on last, after the columns exist.
                gridView.VirtualMode = true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Syncs the shared selection state and the order panel with the strategy list's selected
        /// row; the grid's SelectionChanged handler calls it.
        /// </summary>
        public void changeSelectedStockInfo()
        {
            try
            {
                GlobalFunctions.logOperation("策略行情窗体行情列表选中行改变操作");
                // Order data is cleared first, so every early return below leaves the order grids
                // empty; only the final fillOrderData refills them.
                clearOrderData();

                // With no selected row, the order panel is hidden, collapsed to height 16 and the
                // global strategy cleared; the shared stock selection is cleared and synced only
                // when GlobalValues.currType is 6.
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    panel1.Visible = false;
                    SetPanelHeight(16);
                    GlobalValues.StrategyInfo = null;
                    if (GlobalValues.currType == 6)
                    {
                        GlobalValues.currSelectedStockInfo = null;
                        SynchroStockInfo();
                    }
                    return;
                }
                StockInfo rowStock = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                // The selected row gets the market selection colors even when it is not a strategy
                // row.
                dgv_StrategyList.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                dgv_StrategyList.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                // The shared selection is replaced only when the row has a code, currType is 6,
                // the row is not already the current selection and IsLoadingDataFlag is clear, so
                // selection changes during a data load do not call SynchroStockInfo.
                if (rowStock != null && !GlobalFunctions.isNull(rowStock.code) && GlobalValues.currType == 6 && GlobalValues.currSelectedStockInfo != rowStock 
                    && !GlobalValues.IsLoadingDataFlag)
                {
                    if (GlobalValues.currSelectedStockInfo == null)
                    {
                        GlobalFunctions.logOperation("当前选中行情改变！旧的=null,新的="
                            + rowStock.code);
                    }
                    else
                    {
                        GlobalFunctions.logOperation("当前选中行情改变！旧的=" + GlobalValues.currSelectedStockInfo.code
                            + ",新的=" + rowStock.code);
                    }
                    // currMouseDoubleClickFlag is set before the new selection is stored and
                    // synced.
                    GlobalValues.currMouseDoubleClickFlag = true;
                    GlobalValues.currSelectedStockInfo = rowStock;
                    SynchroStockInfo();
                }
                // A row without strategyInfo hides and collapses the panel and returns before
                // currentStockInfo is updated, so currentStockInfo keeps its previous value.
                if (rowStock != null && rowStock.strategyInfo != null)
                {
                    panel1.Visible = true;
                    GlobalValues.StrategyInfo = rowStock.strategyInfo;
                }
                else
                {
                    panel1.Visible = false;
                    SetPanelHeight(16);
                    GlobalValues.StrategyInfo = null;
                    return;
                }
                currentStockInfo = rowStock;
                fillOrderData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Routes grid selection changes to changeSelectedStockInfo, which already catches and logs
        /// its own exceptions.
        /// </summary>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                changeSelectedStockInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货行情窗体单击一条行情数据操作");

                // Header clicks (row -1) and out-of-range rows are ignored, as are rows without a
                // code or strategyInfo.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dgv_StrategyList.Rows.Count)
                    return;
                StockInfo rowStock = dgv_StrategyList.Rows[e.RowIndex].DataBoundItem as StockInfo;
                if (rowStock == null || string.IsNullOrEmpty(rowStock.code) || rowStock.strategyInfo == null)
                    return;
                // The clicked column sets currMouseClickBuySale: 1 for buyPrice or buyNumber, 2
                // for salePrice or saleNumber, 0 for any other column. Example: a click on
                // saleNumber sets 2.
                if (dgv_StrategyList.Columns[e.ColumnIndex].Name == "buyPrice" || dgv_StrategyList.Columns[e.ColumnIndex].Name == "buyNumber")
                {
                    GlobalValues.currMouseClickBuySale = 1;
                }
                else if (dgv_StrategyList.Columns[e.ColumnIndex].Name == "salePrice" || dgv_StrategyList.Columns[e.ColumnIndex].Name == "saleNumber")
                {
                    GlobalValues.currMouseClickBuySale = 2;
                }
                else
                {
                    GlobalValues.currMouseClickBuySale = 0;
                }
                // Unlike a selection change, a click always reloads the order data for the row,
                // even when it is already the current one.
                currentStockInfo = rowStock;
                fillOrderData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
