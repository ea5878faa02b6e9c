/*
 * Routes the main window's left-menu action codes and top-menu codes to market, chart, trade and
 * search windows, and handles the custom title-bar drag, minimize, maximize and close buttons.
 * doLeftMainMenuClick opens the window for an action code, sets the search box type and records
 * the code in a back/forward history kept in GlobalValues. doTopMainMenuClick switches the trade
 * model or display mode, may call doLeftMainMenuClick, and then recolours menu labels through
 * synchroMenu. SendInfoToFrom looks a form up by key and delivers InfoData on the UI thread. After
 * login, ActiveFormAfterLogin uses CheckTradeWinKind to decide whether to reopen the market list
 * that matches the logged-in trade type.
 */
using BaseLib;
using ShZd.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using FenneLio;
using VelnoVik;
using Wisdom.ShZdFuturesQuota.ShZdQuoteCache;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ValneNia;
using SystemLogin;
using CommonClassLib.PersonalCls;
using TradeKind = BaseLib.DraraVio.ZDEnumCls.TradeKind;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 左侧主菜单点击事件
        /// <summary>
        /// 左侧主菜单点击事件
        /// </summary>
        /// <param name="actionCode">菜单点击类型</param>
        private void doLeftMainMenuClick(string actionCode)
        {
            // Only these five market codes notify the trade window of a market switch;
            // hangqing_StockCN opens its market list below but sends no SwitchMarketType message.
            if (actionCode == ActionCodeInfo.hangqing_Stock
                || actionCode == ActionCodeInfo.hangqing_Futures
                || actionCode == ActionCodeInfo.hangqing_FuturesInner
                || actionCode == ActionCodeInfo.hangqing_Spot
                || actionCode == ActionCodeInfo.hangqing_SelfMarket)
            {
                InfoData infodata = new InfoData();
                // Info carries the trade kind mapped from the action code, which the trade window
                // receives as the market type to switch to.
                infodata.Info = BusinessFunction.GetTradeKindByActionCode(actionCode);
                if (actionCode == ActionCodeInfo.hangqing_SelfMarket)
                {
                    // For the self-selected market the message carries null instead of a trade
                    // kind.
                    infodata.Info = null;
                }
                infodata.InfoType = (int)InfoType.SwitchMarketType;
                SendInfoToTradeFrm(infodata);
            }
            // Each market branch below opens its list form, sets the search box type with a string
            // code and stores the code in MarketActionCode; the trade and search branches leave
            // MarketActionCode unchanged.
            if (actionCode == ActionCodeInfo.hangqing_Stock)
            {
                OpenMarketStockHA();
                // The search type depends on the tab the stock list currently shows, so it is set
                // only when the list form exists after OpenMarketStockHA.
                if (GlobalFunctions.FormIsExist(FormKey.FormStockHAList))
                {
                    FormStockHAList form = ((FormStockHAList)GlobalFunctions.getFormByFormKey(FormKey.FormStockHAList));
                    string type = form.SelectedMarketType;
                    // Example: StockAM selects "2", StockKR selects "8", StockSell follows the
                    // list's stock type ("2" when it equals MarketType_StockAM, else "1"), and any
                    // other market type falls back to "1".
                    if (type == TransKindName.StockAM)
                    {
                        selectSearchComboxTypeByTypeValue("2");
                    }
                    else if (type == TransKindName.StockKR)
                    {
                        selectSearchComboxTypeByTypeValue("8");
                    }
                    else if (type == TransKindName.StockSell)
                    {
                        if (((FormStockHAList)GlobalFunctions.getFormByFormKey(FormKey.FormStockHAList)).getstockType() == GlobalConstants.MarketType_StockAM)
                        {
                            selectSearchComboxTypeByTypeValue("2");
                        }
                        else
                        {
                            selectSearchComboxTypeByTypeValue("1");
                        }
                    }
                    else
                    {
                        selectSearchComboxTypeByTypeValue("1");
                    }

                }
                // MarketActionCode keeps the last market or chart code even after a trade or
                // search window is opened later.
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_Futures)
            {
                //设置查找区的品种
                OpenMarketFutures();
                // Futures, inner futures, spot and CN lists use the fixed codes "3", "5", "6" and
                // "4"; the self-selected market sets no search type.
                selectSearchComboxTypeByTypeValue("3");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_FuturesInner)
            {
                //设置查找区的品种
                OpenMarketFuturesInner();
                selectSearchComboxTypeByTypeValue("5");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_Spot)
            {
                //设置查找区的品种
                OpenMarketSpotGold();
                selectSearchComboxTypeByTypeValue("6");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_StockCN)
            {
                //设置查找区的品种
                OpenMarketStockCN();
                selectSearchComboxTypeByTypeValue("4");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_SelfMarket)
            {
                OpenMarketSelf();
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_PicKLine)
            {
                // Chart windows (K-line, minute, tick) also update MarketActionCode.
                openKLine();
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_PicMinute)
            {
                openMinute();

                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_PicTick)
            {
                OpenTick();
                GlobalValues.MarketActionCode = actionCode;
            }

            else if (actionCode == ActionCodeInfo.trade_Stock)
            {
                // CurrentTradeModel, set by top menu codes "001" and "002", picks the window
                // style: 1 opens the older trade form, any other value opens the newer one.
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeStockOld();
                }
                else
                {
                    OpenStockTradeNew();
                }
            }
            else if (actionCode == ActionCodeInfo.trade_Futures)
            {
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeFutures();
                }
                else
                {
                    OpenFuturesTradeNew();
                }
            }
            else if (actionCode == ActionCodeInfo.trade_FuturesInner)
            {
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeFuturesInner();
                }
                else
                {
                    OpenTradeFuturesInnerNew();
                }
            }
            else if (actionCode == ActionCodeInfo.trade_Spot)
            {
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeSpotGoldOld();
                }
                else
                {
                    OpenTradeSpotGoldNew();
                }
            }
            else if (actionCode == ActionCodeInfo.trade_StockCN)
            {
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeStockCN();
                }
                else
                {
                    OpenTradeStockCNNew();
                }
            }
            else if (actionCode == ActionCodeInfo.trade_Strategy)
            {

                // trade_Strategy opens the same CN stock trade forms as trade_StockCN.
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeStockCN();
                }
                else
                {
                    OpenTradeStockCNNew();
                }
            }
            else if (actionCode == ActionCodeInfo.search_Order)
            {
                // Search codes open their query windows and do not touch MarketActionCode.
                OpenOrderSearch();
            }
            else if (actionCode == ActionCodeInfo.search_GuaDan)
            {
                OpenGuaDanSearch();
            }
            else if (actionCode == ActionCodeInfo.search_Fill)
            {
                OpenFillSearch();
            }
            else if (actionCode == ActionCodeInfo.search_Hold)
            {
                OpenHoldSearch();
            }
            else if (actionCode == ActionCodeInfo.search_Account)
            {
                OpenAccountSearch();
            }
            // ActionCode is updated on every call, including codes that matched no branch.
            GlobalValues.ActionCode = actionCode;
            // History recording is skipped once when isBackHistory is set; the flag is cleared in
            // the else branch, so the next normal click is recorded again.
            if (!GlobalValues.isBackHistory)
            {
                // The first recorded code starts the list with currstep at 0.
                if (GlobalValues.historyList.Count == 0)
                {
                    GlobalValues.historyList.Add(actionCode);
                    GlobalValues.currstep = GlobalValues.historyList.Count - 1;
                }
                else
                {
                    // When currstep points before the end, the entries after currstep are dropped
                    // before anything is added, discarding the forward part of the history.
                    if (GlobalValues.currstep < (GlobalValues.historyList.Count - 1))
                    {
                        // Removes from the end until currstep is the last index; i > 0 keeps the
                        // first entry. Example: [A,B,C,D] with currstep 1 removes D, then C,
                        // leaving [A,B].
                        for (int i = GlobalValues.historyList.Count - 1; i > 0; i--)
                        {
                            if (GlobalValues.currstep == GlobalValues.historyList.Count - 1)
                            {
                                break;
                            }
                            else
                            {
                                GlobalValues.historyList.RemoveAt(i);
                            }
                        }
                    }
                    // A code equal to the last entry is not added twice and currstep stays put.
                    // Example: [A,B] with a click on B stays [A,B] with currstep 1; a click on E
                    // gives [A,B,E] with currstep 2.
                    if (GlobalValues.historyList[GlobalValues.historyList.Count - 1] != actionCode)
                    {
                        GlobalValues.historyList.Add(actionCode);
                        GlobalValues.currstep = GlobalValues.historyList.Count - 1;
                    }
                }
            }
            else
            {
                GlobalValues.isBackHistory = false;
            }
        }

        /// <summary>
        /// 左侧主菜单点击事件
        /// </summary>
        /// <param name="actionCode">菜单点击类型</param>
        private void DoLeftMainMenuClick(string actionCode)
        {
            // Lighter variant of doLeftMainMenuClick: it only opens market and chart windows, sets
            // MarketActionCode just for the stock list and the K-line chart, and sends no
            // market-switch message, sets no search type, opens no trade or search window and
            // records no history.
            if (actionCode == ActionCodeInfo.hangqing_Stock)
            {
                OpenMarketStockHA();
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_Futures)
            {
                OpenMarketFutures();
            }
            else if (actionCode == ActionCodeInfo.hangqing_FuturesInner)
            {
                OpenMarketFuturesInner();
            }
            else if (actionCode == ActionCodeInfo.hangqing_Spot)
            {
                OpenMarketSpotGold();
            }
            else if (actionCode == ActionCodeInfo.hangqing_StockCN)
            {
                OpenMarketStockCN();
            }
            else if (actionCode == ActionCodeInfo.hangqing_SelfMarket)
            {
                OpenMarketSelf();
            }
            else if (actionCode == ActionCodeInfo.hangqing_PicKLine)
            {
                openKLine();
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_PicMinute)
            {
                openMinute();
            }
            else if (actionCode == ActionCodeInfo.hangqing_PicTick)
            {
                OpenTick();
            }
            // ActionCode is still set for every code, matched or not.
            GlobalValues.ActionCode = actionCode;
        }

        #endregion

        #region 主FORM操作菜单事件
        /// <summary>
        /// Opens the stock help file through the shell; the path is built from the process working
        /// directory, so it resolves only when that directory holds the config folder. Any failure
        /// to start it, such as a missing file, is logged rather than shown.
        /// </summary>
        private void label_software_Click(object sender, EventArgs e)
        {
            try
            {
                string file_str = Directory.GetCurrentDirectory() + "\\config\\Help_Stock.chm";
                GlobalFunctions.logOperation("远帆交易系统主窗体操作手册操作" + file_str);
                System.Diagnostics.Process.Start(file_str);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as the stock help handler, but opens the futures help file.
        /// </summary>
        private void label_softwareFutures_Click(object sender, EventArgs e)
        {
            try
            {
                string file_str = Directory.GetCurrentDirectory() + "\\config\\Help_Futures.chm";
                GlobalFunctions.logOperation("远帆交易系统主窗体操作手册操作" + file_str);
                System.Diagnostics.Process.Start(file_str);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        //主菜单点击
        private void doTopMainMenuClick(string menuCode)
        {
            // Null or empty codes leave MenuCode and the label colours untouched.
            if (string.IsNullOrEmpty(menuCode))
                return;
            GlobalValues.MenuCode = menuCode;
            // The previously selected label returns to the normal menu colour before synchroMenu
            // applies the highlight again.
            if (SelectedMenuLabel != null)//恢复原来的字体色
            {
                SelectedMenuLabel.ForeColor = GlobalValues.MainMenuFontColor;
            }

            // "001" and "002" switch CurrentTradeModel, which doLeftMainMenuClick reads when
            // choosing old or new trade windows, and set the main display mode to 1 or 5.
            if (menuCode == "001")
            {
                GlobalValues.CurrentTradeModel = 1;
                changeMainWinDisplay(1);
            }
            else if (menuCode == "002")
            {
                GlobalValues.CurrentTradeModel = 2;
                changeMainWinDisplay(5);
            }
            else if (menuCode == "003")
            {
                changeMainWinDisplay(2);
            }
            else if (menuCode == "004")//锁屏
            {
                changeMainWinDisplay(4);
            }
            else if (menuCode == "005")
            {
                //请先录入期货账户
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    // The line-order entry needs a futures user, the line-order permission and a
                    // selected futures contract; each failed check shows a message and returns
                    // before synchroMenu, so the menu highlight does not move.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));
                    return;
                }
                //请先录入账户
                else if (!GlobalValues.CanUseLineOrderFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100526"));
                    return;
                }
                else if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.TradeType != TradeType.Futures)
                {
                    //请选择期货合约
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100525"));
                    return;
                }
                // Opening the minute chart through doLeftMainMenuClick also goes through its
                // history recording; the chart's draw-line click handler is then invoked directly
                // with null arguments.
                doLeftMainMenuClick(BaseLib.ActionCodeInfo.hangqing_PicMinute);
                if (GlobalFunctions.FormIsExist(FormKey.FormPicMinute))
                {
                    FenneLio.FormPicMinute picForm = GlobalFunctions.getFormByFormKey(FormKey.FormPicMinute) as FenneLio.FormPicMinute;
                    picForm.panel_drawline_Click(null, null);
                }
            }
            else if (menuCode == "006")
            {
                // Codes routed to functionOpenPromp only show a message, yet still reach
                // synchroMenu and get highlighted.
                functionOpenPromp();
            }
            else if (menuCode == "007")
            {
                //策略条件设置
                OpenConditionSet();
            }
            else if (menuCode == "008")
            {
                //策略条件止盈止损
                OpenYingSunSet(null);
            }
            else if (menuCode == "009")
            {
                //IOC
                changeMainWinDisplay(6);
                // The display mode is changed to 6 before the IOC strategy window opens.
                OpenIOCStrategy();
            }
            else if (menuCode == "010")
            {
                functionOpenPromp();
            }
            else if (menuCode == "011")
            {
                changeMainWinDisplay(7);
            }
            else if (menuCode == "101")
            {
                //查看系统菜单
                changeMainWinDisplay(3);
            }
            else if (menuCode == "102")
            {
                functionOpenPromp();
            }
            else if (menuCode == "103")
            {
                functionOpenPromp();
            }
            else if (menuCode == "104")
            {
                functionOpenPromp();
            }
            else if (menuCode == "105")
            {
                functionOpenPromp();
            }
            else if (menuCode == "106")
            {
                functionOpenPromp();
            }
            else if (menuCode == "107")
            {
                functionOpenPromp();
            }
            else if (menuCode == "201")
            {
                functionOpenPromp();
            }
            else if (menuCode == "202")
            {
                functionOpenPromp();
            }
            else if (menuCode == "203")
            {
                functionOpenPromp();
            }
            else if (menuCode == "204")
            {
                functionOpenPromp();
            }
            else if (menuCode == "205")
            {
                // The recommended product list opens only when both the outer-futures and
                // recommend-function flags are set; otherwise the method returns without moving
                // the menu highlight.
                if (GlobalValues.CanUseFuturesOutFlag && GlobalValues.CanUseFuncRecommendFlag)
                {
                    OpenRecommendedProductLst();
                }
                else
                {
                    return;
                }
            }
            else if (menuCode == "206")
            {
                functionOpenPromp();
            }
            else if (menuCode == "301")
            {
                OpenSystemMsgWin();
            }
            else if (menuCode == "302")
            {
                functionOpenPromp();
            }
            // Reached by every code that did not return early, including codes that matched no
            // branch.
            synchroMenu(menuCode);
        }

        private void OpenRecommendedProductLst(int mode = 1)
        {
            try
            {
                // Form work has to run on the UI thread, so a call from another thread re-enters
                // through Invoke with the same mode and returns.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => { OpenRecommendedProductLst(mode); }));
                    return;
                }
                // The mode is stored globally before the form is created or activated, and is also
                // sent below as SwitchProductType content.
                GlobalValues.infoFrmMode = mode;
                // A new form is added to the global form list, gets Info_InfoHandler for its
                // messages and is docked in marketDockPane; an existing one is activated instead.
                if (!GlobalFunctions.FormIsExist(FormKey.FormRecommendedFuturesInfo))
                {
                    FenneLio.FormRecommendedProductLst form = new FenneLio.FormRecommendedProductLst();
                    form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(form);
                    form.Show(marketDockPane, marketDockPane.ActiveContent);
                }
                else
                {
                    // Every registered FormRecommendedProductLst is activated, not only the first
                    // one.
                    foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
                    {
                        if (item.Value is FenneLio.FormRecommendedProductLst)
                        {
                            activeWindow(item.Value as FenneLio.FormRecommendedProductLst);
                            (item.Value as FenneLio.FormRecommendedProductLst).WindowActived();
                        }
                    }
                }

                SendInfoToFrom(FormKey.FormRecommendedFuturesInfo, (int)InfoType.SwitchProductType, mode);

                // Mode 2 also switches the market type to outer futures; mode 1, the default, does
                // not.
                if (mode == 2)
                {
                    SwitchMarketType(MenuOption.OutFutures);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更改菜单同时更改菜单字体颜色
        /// </summary>
        /// <param name="menuCode"></param>
        private void synchroMenu(string menuCode)
        {
            try
            {
                // After this check SelectedMenuLabel gets the highlight colour; if it is null the
                // exception is caught and logged, and the tool labels are then left unchanged.
                if (string.IsNullOrEmpty(menuCode))
                    return;
                //IOC菜单切换
                SelectedMenuLabel.ForeColor = GlobalValues.MainIOCSelectForeColor;
                //工具菜单切换
                if (GlobalValues.SelfToolMenilist.Count > 0)
                {
                    // Tool label names hold the menu code after the first underscore: for a label
                    // named "x_205" and code "205" the label gets the highlight colour and all
                    // others the normal colour. A name without an underscore throws, which is
                    // logged and leaves the later labels unchanged.
                    for (int i = 0; i < GlobalValues.SelfToolMenilist.Count; i++)
                    {
                        if ((GlobalValues.SelfToolMenilist[i] as Label).Name.Split('_')[1] == menuCode)
                        {
                            (GlobalValues.SelfToolMenilist[i] as Label).ForeColor = GlobalValues.MainIOCSelectForeColor;
                        }
                        else
                        {
                            (GlobalValues.SelfToolMenilist[i] as Label).ForeColor = GlobalValues.MainMenuFontColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 功能敬请期待
        /// </summary>
        private void functionOpenPromp()
        {
            try
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100524"));
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #region panel_FormMainTitle 事件
        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Dragging runs only while leftFlag is set; releasing the left button clears it,
                // but this event still moves the window one last time.
                if (leftFlag)
                {

                    if (Control.MouseButtons != MouseButtons.Left)
                        leftFlag = false;
                    //当窗体最大化时，拖动至还原大小
                    if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
                    {
                        Point temp = this.PointToClient(Control.MousePosition);
                        // Squared distances avoid a square root: a maximized window is restored
                        // only once the cursor is 10 pixels or more from leftPt. Example: an
                        // offset of (6,7) gives 85 and is ignored, while (6,8) gives 100 and
                        // restores.
                        if ((temp.X - leftPt.X) * (temp.X - leftPt.X) + (temp.Y - leftPt.Y) * (temp.Y - leftPt.Y) < 100)
                        {
                            return;
                        }

                        // The maximize button image is switched to match the Normal state set
                        // next.
                        zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
                        WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                    // isMovingMainForm is set on every drag step and cleared in FormMain_MouseUp.
                    GlobalValues.isMovingMainForm = true;
                    //控制窗体移动
                    Point p = Control.MousePosition;
                    // The new location is the screen cursor shifted by mouseOff, so the window
                    // keeps a fixed offset from the cursor while it moves.
                    p.Offset(mouseOff.X, mouseOff.Y);
                    Location = p;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                // MouseUp always clears isMovingMainForm, even when no drag was in progress.
                GlobalValues.isMovingMainForm = false;
                if (leftFlag)
                {
                    leftFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void pictureBox_min_Click(object sender, EventArgs e)
        {
            try
            {
                WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void pictureBox_max_Click(object sender, EventArgs e)
        {
            try
            {
                // Restoring also moves the window to the screen origin (0,0); maximizing first
                // caps MaximumSize to the working area of the screen that holds the window. The
                // button image is swapped to match each state.
                if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                    this.Location = new Point(0, 0);
                }
                else
                {
                    zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinMaxStatus;
                    //控制窗体最大依然能看到底部的图标及状态栏
                    this.MaximumSize = System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea.Size;
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void pictureBox_close_Click(object sender, EventArgs e)
        {
            try
            {
                // When exitNoNoticeFlag is set the button does nothing.
                if (GlobalValues.exitNoNoticeFlag)
                    return;

                bool result0 = false, result = false, result2 = false;
                // doPrepareExit fills two flags: a false result0 cancels the close outright, and
                // result, together with result0, decides whether the later confirmation dialog is
                // skipped.
                strategyTriggerLogic.doPrepareExit(ref result0, ref result, 0);
                if (!result0)
                    return;
                // If the maker window reports it cannot close, the user has to confirm: OK stops
                // its task trigger and sets result2, Cancel aborts the close.
                if (FormMakerMain.Instance != null)
                {
                    if (!FormMakerMain.Instance.CanClose())
                    {
                        result2 = MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_FormClosing_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                        if (result2)
                            FormMakerMain.Instance.trigger.taskTrigger_Stop();
                        else
                            return;
                    }
                }
                // Closes without another prompt when both strategy flags are true or the maker
                // stop was confirmed; the one-second Sleep blocks the UI thread before Close.
                // Otherwise a general exit confirmation is shown, and Cancel keeps the window
                // open.
                if ((result && result0) || result2)
                {
                    System.Threading.Thread.Sleep(1000);
                    this.Close();
                }
                else
                {
                    string msg = GlobalFunctions.getTxtByKey("Msg_Content_100106");
                    string caption = GlobalFunctions.getTxtByKey("Msg_Title_200009");
                    if (MessageBox.Show(msg, caption, MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                    {
                        return;
                    }
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 还原自定义控件位置及大小 2018/6/8

        /// <summary>
        /// 还原自定义控件位置及大小
        /// </summary>
        private void RestMainForm()
        {
            // Scales only when the DPI factor differs from 1 and the scale rate is 1. Heights and
            // the search panel width are multiplied and truncated, so a 25-pixel height at 1.25
            // becomes 31. Each call scales the current sizes again.
            if (GlobalValues.SystemDpi != 1 && GlobalValues.SystemScaleRate == 1)
            {
                this.panel_FormMainTitle.Height = (int)(this.panel_FormMainTitle.Height * GlobalValues.SystemDpi);
                this.panel_mainMenu.Height = (int)(this.panel_mainMenu.Height * GlobalValues.SystemDpi);
                this.zdStatusBar1.Height = (int)(this.zdStatusBar1.Height * GlobalValues.SystemDpi);
                panel_Title_SearchMenu.Width = (int)(this.panel_Title_SearchMenu.Width * GlobalValues.SystemDpi);
            }
        }
        #endregion
        #region 获取容器和控件宽高对比较大的那个值
        /// <summary>
        /// Returns the larger value; on a tie it returns size2, which is the same number.
        /// </summary>
        private int GetBigSize(int size1, int size2)
        {
            if (size1 > size2)
            {
                return size1;
            }
            return size2;
        }
        #endregion
        #region 获取控件垂直居中对齐时的上边距
        /// <summary>
        /// target.Parent has to be set. Integer division truncates: a parent of 40 and a target of
        /// 25 give 7, and a target taller than its parent gives a negative offset.
        /// </summary>
        private int GetMiddleCenterTopLocation(Control target)
        {
            // 容器高度与控件的高度相减除以2得到的就是垂直居中时的上边距
            return (target.Parent.Height - target.Height) / 2;
        }
        #endregion

        #region 发送消息

        public void SendInfoToFrom(int formKey, int infoType = 0, object infoContent = null)
        {
            // A form that is not registered under formKey is skipped without any message.
            object obj = GlobalFunctions.getFormByFormKey(formKey);
            if (obj != null)
            {
                FormInterface form = obj as FormInterface;
                InfoData stockInfo = new InfoData();
                stockInfo.InfoType = infoType;
                stockInfo.Info = infoContent;
                // Delivery runs synchronously on this window's UI thread through Invoke, so the
                // caller waits until the target form has handled the InfoData.
                Invoke(new Action(() => { form.SendInfoToFrom(stockInfo); }));
            }
        }
        #endregion

        //登录成功后激活当前活动盘口和交易界面
        public void ActiveFormAfterLogin(TradeType tradeType)
        {
            try
            {
                // With the combined market window some logins are ignored: the CN market reacts
                // only to stock logins, and the Hangzhou market ignores futures logins.
                if (GlobalValues.isUseFormMarketAll)
                {
                    if (GlobalValues.currType == (int)MenuOption.CNMarket && tradeType != TradeType.Stock)
                        return;
                    else if ((GlobalValues.currType == (int)MenuOption.HangzhouMarket) && tradeType == TradeType.Futures)
                        return;
                    else if (GlobalValues.currType == (int)MenuOption.SelfMarket)//自选登录
                    {
                        // For the self-selected market the recommended list is refreshed, and the
                        // method continues to the layout step.
                        SendInfoToFrom(FormKey.FormRecommendedFuturesInfo, (int)InfoType.RefreshAfterLogin);
                    }
                    // With the default layout, AfterLogin goes to the FormAllMarket in the global
                    // form list and to the one in the default layout handler, and both are
                    // activated; a custom layout re-requests real-time market data instead. This
                    // path always returns before the per-type logic below.
                    if (GlobalValues.IsDefaultLayoutForm)
                    {
                        SendInfoToFrom(FormKey.FormAllMarket, (int)InfoType.AfterLogin, tradeType);
                        GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>((int)InfoType.AfterLogin, tradeType);

                        if (GlobalFunctions.FormIsExist(FormKey.FormAllMarket))
                        {
                            (GlobalFunctions.getFormByFormKey(FormKey.FormAllMarket) as FormAllMarket).WindowActived();
                        }
                        GlobalValues.DefaultLayoutForm.handler.GetInstance<FormAllMarket>()?.WindowActived();
                    }
                    else
                    {
                        (GlobalValues.CurrentLayoutForm as IxviVel.SystemLayout.FormCustomerLayout)?.SendMarketDataRequestMessageReal();
                    }
                    return;
                }
                // Without the combined market window, a self-selected market skips the reopen
                // logic.
                if (GlobalValues.currType == (int)MenuOption.SelfMarket)
                    return;
                if (tradeType == TradeType.Futures)
                {
                    // The futures list is refreshed when the trade window already shows futures,
                    // the self-selected list is active, or nothing is selected; a CN market view
                    // returns instead.
                    if (CheckTradeWinKind(TradeKind.Futures) || GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList ||
                        GlobalValues.currSelectedStockInfo == null)
                    {
                        if (GlobalValues.currType == (int)MenuOption.CNMarket)
                            return;

                        bool existSelfStock = false;
                        // The old request strings are reset to empty, so the reopened futures
                        // forms start from a blank previous request.
                        if (marketServerFuturesObj != null)
                            marketServerFuturesObj.oldRequestStrFutures = "";
                        if (marketServerFuturesOptionObj != null)
                            marketServerFuturesOptionObj.oldRequestStrFuturesOption = "";
                        // If the active self-selected list already holds futures, the futures list
                        // is not reopened; it is also reopened only if it already exists.
                        if (GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList)
                            existSelfStock = (GlobalFunctions.getFormByFormKey(FormKey.FormStockSelfList) as FormMarketSelfList).ExistedStockType(GlobalConstants.TradeKind_Futures);
                        if (GlobalFunctions.FormIsExist(FormKey.FormMarketFutures) && !existSelfStock)
                            OpenMarketFutures();
                    }
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    // Inner futures follow the same rules as futures, but clear no request string.
                    if (CheckTradeWinKind(TradeKind.FuturesInner) || GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList ||
                        GlobalValues.currSelectedStockInfo == null)
                    {
                        if (GlobalValues.currType == (int)MenuOption.CNMarket)
                            return;
                        bool existSelfStock = false;
                        if (GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList)
                            existSelfStock = (GlobalFunctions.getFormByFormKey(FormKey.FormStockSelfList) as FormMarketSelfList).ExistedStockType(GlobalConstants.TradeKind_FuturesInner);
                        if (GlobalFunctions.FormIsExist(FormKey.FormMarketFuturesInner) && !existSelfStock)
                            OpenMarketFuturesInner();
                    }
                }
                else if (tradeType == TradeType.Stock)
                {
                    // Stocks follow the same rules, are not blocked by the CN market and clear
                    // only the stock request string.
                    if (CheckTradeWinKind(TradeKind.Stock) || GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList ||
                        GlobalValues.currSelectedStockInfo == null)
                    {
                        bool existSelfStock = false;
                        if (marketServerObj != null)
                            marketServerObj.oldRequestStrStock = "";
                        if (GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList)
                            existSelfStock = (GlobalFunctions.getFormByFormKey(FormKey.FormStockSelfList) as FormMarketSelfList).ExistedStockType(GlobalConstants.TradeKind_Stock);
                        if (GlobalFunctions.FormIsExist(FormKey.FormStockHAList) && !existSelfStock)
                            OpenMarketStockHA();
                    }
                }
                else if (tradeType == TradeType.Bond)//债券现在是和现货账户一样，激活了
                {
                    // Bonds act only when the active trade form key is 1023; the form under key
                    // 2002 is cast to FormStockCNList, asked to request market data, and has its
                    // current stock reselected on the UI thread.
                    if (GlobalValues.activedTradeFormKey == 1023)
                    {
                        bool existSelfStock = false;
                        if (GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList)
                            existSelfStock = (GlobalFunctions.getFormByFormKey(FormKey.FormStockSelfList) as FormMarketSelfList).ExistedStockType(GlobalConstants.TradeKind_Bond);
                        if (GlobalFunctions.FormIsExist(2002) && !existSelfStock)
                        {
                            (GlobalFunctions.getFormByFormKey(2002) as FormStockCNList).sendMarketDataRequestMessage();
                            Invoke(new Action(() =>
                            {
                                (GlobalFunctions.getFormByFormKey(2002) as FormStockCNList).selectCurrStockInfo();
                            }));
                        }
                    }
                }
                else if (tradeType == TradeType.SpotGold)
                {
                    // Spot gold tests activedMarketFormKey against 2026 instead of the
                    // self-selected list key, while the self-list check below still uses
                    // FormStockSelfList.
                    if (CheckTradeWinKind(TradeKind.SpotGold) || GlobalValues.activedMarketFormKey == 2026 ||
                        GlobalValues.currSelectedStockInfo == null)
                    {
                        bool existSelfStock = false;
                        if (GlobalValues.activedMarketFormKey == FormKey.FormStockSelfList)
                            existSelfStock = (GlobalFunctions.getFormByFormKey(FormKey.FormStockSelfList) as FormMarketSelfList).ExistedStockType(GlobalConstants.TradeKind_SpotGold);
                        if (GlobalFunctions.FormIsExist(2026) && !existSelfStock)
                            OpenMarketSpotGold();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the refresh for this login.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Tells whether the active trade window is for the given trade kind.
        /// </summary>
        bool CheckTradeWinKind(TradeKind kind)
        {
            bool result = false;
            // With the combined trade window, the answer comes from the TradeType of the classic
            // form when CurrentTradeModel is 1 or of the modern form when it is 2; a missing form
            // or any other model value gives false.
            if (GlobalValues.isUseFormTradeAll)
            {
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    if (GlobalFunctions.FormIsExist(FormKey.FormTradeMainClassic))
                    {
                        result = (GlobalFunctions.getFormByFormKey(FormKey.FormTradeMainClassic) as FormTradeClassic).TradeType == kind;
                    }
                }
                else if (GlobalValues.CurrentTradeModel == 2)
                {
                    if (GlobalFunctions.FormIsExist(FormKey.FormTradeMainModern))
                    {
                        result = (GlobalFunctions.getFormByFormKey(FormKey.FormTradeMainModern) as FormTradeModern).TradeType == kind;
                    }
                }
            }
            else
            {
                // Otherwise the active trade form key is matched against fixed keys for each kind,
                // four for stock and two each for futures, inner futures and spot gold; any kind
                // not listed, such as Bond, gives false.
                if (kind == TradeKind.Stock)
                {
                    if (GlobalValues.activedTradeFormKey == 1022 || GlobalValues.activedTradeFormKey == 1024
                        || GlobalValues.activedTradeFormKey == 1044 || GlobalValues.activedTradeFormKey == 1046)
                    {
                        result = true;
                    }

                }
                else if (kind == TradeKind.Futures)
                {
                    if (GlobalValues.activedTradeFormKey == 1020 || GlobalValues.activedTradeFormKey == 1045)
                    {
                        result = true;
                    }

                }

                else if (kind == TradeKind.FuturesInner)
                {
                    if (GlobalValues.activedTradeFormKey == 1021 || GlobalValues.activedTradeFormKey == 1051)
                    {
                        result = true;
                    }

                }
                else if (kind == TradeKind.SpotGold)
                {
                    if (GlobalValues.activedTradeFormKey == 1054 || GlobalValues.activedTradeFormKey == 1055)
                    {
                        result = true;
                    }

                }
            }
            // Stays false unless one of the branches matched.
            return result;
        }



    }
}
