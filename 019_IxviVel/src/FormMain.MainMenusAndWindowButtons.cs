/*
 * Routes the main window's menu clicks to the market, trade, query and tool windows, and handles
 * the borderless frame's drag, minimize, maximize and close. doLeftMainMenuClick maps an action
 * code to an open call and records it in the back/forward history kept in GlobalValues.historyList
 * and currstep. doTopMainMenuClick handles numeric menu codes and then recolours the toolbar
 * labels through synchroMenu. Several paths share GlobalValues state: CurrentTradeModel, set by
 * menu codes "001" and "002", picks the old or new trade window and the classic or modern
 * trade-kind check. SendInfoToFrom sends InfoData to a child form by key on the UI thread, and
 * ActiveFormAfterLogin uses it to refresh the market lists for a trade type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using VelnoVik;
using FenneLio;
using GroupTradeLib;
using System.IO;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel.SystemLayout;
using ValneNia;
using BaseLib.DraraVio;
using StockCNLib;

namespace IxviVel
{
    public partial class FormMain : Form
    {

        #region 初始化界面操作

        /// <summary>
        /// 界面左侧主菜单加载
        /// </summary>
        private void doLeftMainMenuClick(string actionCode)
        {
            #region 静态行情数据
            // Before opening the market window, the trade window is told which trade kind the
            // chosen market code maps to. Only these five codes do this; hangqing_StockCN and the
            // chart codes skip the message.
            if (actionCode == ActionCodeInfo.hangqing_Stock || actionCode == ActionCodeInfo.hangqing_Futures
                ||actionCode == ActionCodeInfo.hangqing_FuturesInner
                || actionCode == ActionCodeInfo.hangqing_Spot || actionCode == ActionCodeInfo.hangqing_SelfMarket)
            {
                // The trade kind comes from BusinessFunction.GetTradeKindByActionCode. The
                // self-selected market has no single kind, so its Info is cleared to null.
                InfoData infodata=new InfoData();
                infodata.Info = BusinessFunction.GetTradeKindByActionCode(actionCode);
                if (actionCode == ActionCodeInfo.hangqing_SelfMarket)
                {
                    infodata.Info = null;
                }
                // The same InfoType is sent for every kind; SendInfoToTradeFrm passes it on and
                // the receiver reads the kind from Info.
                infodata.InfoType = InfoType.Common_ZDSwitchButtonMenu_Click;
                SendInfoToTradeFrm(infodata);
            }
            // Each market branch opens its list window, moves the search combo box to the type
            // value paired with that market, and stores the code in MarketActionCode. The
            // self-market and chart branches do not touch the combo box.
            if (actionCode == ActionCodeInfo.hangqing_Stock)
            {
                OpenMarketStockHA();
                // The search type only follows the stock list when that form is registered; it is
                // read from the list's SelectedMarketType after OpenMarketStockHA has run.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockHAList))
                {
                    string SelectedMarketType = ((FormStockHAList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList)).SelectedMarketType;
                    if (SelectedMarketType == "StockAM")
                    {
                        selectSearchComboxTypeByTypeValue("2");
                    }
                    else if (SelectedMarketType == "StockKR")
                    {
                        selectSearchComboxTypeByTypeValue("8");
                    }
                    else if (SelectedMarketType == "StockSell")
                    {
                        // For "StockSell" the list's own stock type decides.
                        // GlobalConstants.MarketType_StockAM selects "2"; every other type falls
                        // back to "1".
                        if (((FormStockHAList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList)).getstockType() == GlobalConstants.MarketType_StockAM)
                        {
                            selectSearchComboxTypeByTypeValue("2");
                        }
                        else
                        {
                            //选择沪A
                            selectSearchComboxTypeByTypeValue("1");
                        }
                    }
                    else
                    {
                        //选择沪A
                        selectSearchComboxTypeByTypeValue("1");
                    }
                }
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_Futures)
            {
                OpenMarketFutures();
                selectSearchComboxTypeByTypeValue("3");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_FuturesInner)
            {
                OpenMarketFuturesInner();
                selectSearchComboxTypeByTypeValue("5");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_Spot)
            {
                OpenMarketSpotGold();
                selectSearchComboxTypeByTypeValue("6");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if(actionCode == ActionCodeInfo.hangqing_StockCN)
            {
                OpenMarketStockCN();
                selectSearchComboxTypeByTypeValue("4");
                GlobalValues.MarketActionCode = actionCode;
            }
            else if (actionCode == ActionCodeInfo.hangqing_SelfMarket)
            {
                OpenMarketSelf();
                GlobalValues.MarketActionCode = actionCode;
            }
            else if(actionCode == ActionCodeInfo.hangqing_PicKLine)
            {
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
            #endregion
            #region 交易数据
            else if (actionCode == ActionCodeInfo.trade_Stock)
            {
                // In each trade branch, CurrentTradeModel 1 opens the old-style window and any
                // other value opens the new one. The model is set by top menu codes "001" and
                // "002".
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
                // trade_Strategy opens the same stock windows as trade_StockCN.
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    OpenTradeStockCN();
                }
                else
                {
                    OpenTradeStockCNNew();
                }
            }
            #endregion
            #region 查询数据
            else if (actionCode == ActionCodeInfo.search_Order)
            {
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
            #endregion
            // ActionCode is stored for every call, even when no branch matched. The history below
            // works like a browser's: currstep points at the current entry and the list only grows
            // at its end.
            GlobalValues.ActionCode = actionCode;
            //保存historyList
            if (!GlobalValues.isBackHistory)
            {
                if (GlobalValues.historyList.Count == 0)
                {
                    GlobalValues.historyList.Add(actionCode);
                    GlobalValues.currstep = GlobalValues.historyList.Count - 1;
                }
                else
                {
                    // When the user has stepped back, the forward entries are dropped before the
                    // new code is appended. Example: history [A,B,C,D] with currstep 1 removes
                    // index 3, then index 2, then stops at i=1 because currstep equals Count-1,
                    // leaving [A,B]. Index 0 is never removed.
                    if (GlobalValues.currstep < GlobalValues.historyList.Count - 1)
                    {
                        for (int i = GlobalValues.historyList.Count - 1; i > 0; i--)
                        {
                            if (GlobalValues.currstep == GlobalValues.historyList.Count - 1)
                            {
                                break;
                            }
                            GlobalValues.historyList.RemoveAt(i);
                        }
                    }
                    // Repeating the code that is already last adds no entry. After pruning,
                    // currstep already equals Count-1, so it stays valid.
                    if (GlobalValues.historyList[GlobalValues.historyList.Count - 1] != actionCode)
                    {
                        GlobalValues.historyList.Add(actionCode);
                        GlobalValues.currstep = GlobalValues.historyList.Count - 1;
                    }
                }
                  
            }
            else
            {
                // When isBackHistory is set, this call leaves the history as it is and clears the
                // flag. The flag therefore suppresses recording for one call only.
                GlobalValues.isBackHistory = false;
            }

        }
        /// <summary>
        /// 界面左侧主菜单加载
        /// </summary>
        private void DoLeftMainMenuClick(string actionCode)
        {
            #region 行情数据
            // A lighter variant of doLeftMainMenuClick that handles market and chart codes only.
            // It sends nothing to the trade window, leaves the search combo box alone and records
            // no history; MarketActionCode is updated only for the stock and K-line codes.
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
            else if(actionCode == ActionCodeInfo.hangqing_StockCN)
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
            #endregion
            // ActionCode is set even for codes that match no branch here, such as trade or query
            // codes.
            GlobalValues.ActionCode = actionCode;
        }
        /// <summary>
        /// 打开系统帮助
        /// </summary>
        private void label_software_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is built from the process's current working directory, not from the
                // executable's folder. Process.Start opens the .chm with its associated viewer,
                // and a missing file or failed launch ends in the catch and is logged.
                string filefullname = Directory.GetCurrentDirectory() + "\\config\\" + "Help_Stock.chm";
                GlobalFunctions.logOperation("恒远交易系统主窗体操作手册操作" + filefullname);
                System.Diagnostics.Process.Start(filefullname);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as label_software_Click, but it opens Help_Futures.chm.
        /// </summary>
        private void label_softwareFutures_Click(object sender, EventArgs e)
        {
            try
            {
                string filefullname = Directory.GetCurrentDirectory() + "\\config\\" + "Help_Futures.chm";
                GlobalFunctions.logOperation("恒远交易系统主窗体操作手册操作" + filefullname);
                System.Diagnostics.Process.Start(filefullname);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 主菜单Menu操作  001经典交易界面 002现代交易界面 003证券行情 004期货行情
        /// 005分时方案设置 006快捷方式设置 007条件止损  008盈亏止损设置 009条件单 010条件单设置
        /// 101左侧菜单显示或隐藏 201系统收藏 202系统对收 203系统资讯 301操作手册 302诚聘英才
        /// </summary>
        private void doTopMainMenuClick(string menuCode)
        {
            // An empty code returns before MenuCode is stored or any label is recoloured.
            if (string.IsNullOrEmpty(menuCode))
            {
                return;
            }
            // MenuCode is stored before the branch runs. Early returns below therefore still leave
            // the new code recorded, but they skip synchroMenu.
            GlobalValues.MenuCode = menuCode;
            // The previous label is reset to the normal colour here; synchroMenu gives the
            // selected colour again at the end.
            if (SelectedMenuLabel != null)
            {
                SelectedMenuLabel.ForeColor = GlobalValues.MainMenuFontColor;
            }
            // "001" and "002" set CurrentTradeModel, which later decides old or new windows in
            // doLeftMainMenuClick and classic or modern in CheckTradeWinKind. The argument passed
            // to changeMainWinDisplay is whatever that method expects for each layout.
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
                changeMainWinDisplay(2);//显示行情
            }
            else if (menuCode == "004")
            {
                changeMainWinDisplay(4);
            }
            else if (menuCode == "005")//分时画线方案设置
            {
                // Three guards must pass in this order: a futures user is logged in, line orders
                // are allowed, and the selected instrument is a futures one. Each failure shows
                // its own message and returns without calling synchroMenu.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100527"));
                    return;
                }
                if (!GlobalValues.CanUseLineOrderFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100526"));
                    return;
                }
                if (GlobalValues.currSelectedStockInfo == null || 
                    GlobalValues.currSelectedStockInfo.TradeType != TradeType.Futures)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100525"));
                    return;
                }
                // The minute chart is opened through the left-menu path, so this also records
                // hangqing_PicMinute in the navigation history. Drawing mode is then switched on
                // by calling the chart's click handler directly with null arguments.
                doLeftMainMenuClick(ActionCodeInfo.hangqing_PicMinute);
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormPicMinute))
                {
                    FormPicMinute formpicminute = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormPicMinute) as FormPicMinute;
                    formpicminute.panel_drawline_Click(null, null);
                }
            }
            else if (menuCode == "006")
            {
                functionOpenPromp();
            }
            else if (menuCode == "007")
            {
                OpenConditionSet();
            }
            else if (menuCode == "008")
            {
                OpenYingSunSet(null);
            }
            else if (menuCode == "009")
            {
                changeMainWinDisplay(6);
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
            else if (menuCode == "101")//隐藏/显示左侧菜单
            {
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
            else if (menuCode == "201")//收藏
            {
                functionOpenPromp();
            }
            else if (menuCode == "202")//对收
            {
                functionOpenPromp();
            }
            else if (menuCode == "203")//资讯
            {
                functionOpenPromp();
            }
            else if (menuCode == "204")
            {
                functionOpenPromp();
            }
            else if (menuCode == "205")
            {
                // Both flags must be true. Otherwise the method returns early and the toolbar
                // highlight is not updated.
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
            else if (menuCode == "301")//操作手册
            {
                OpenSystemMsgWin();
            }
            else if (menuCode == "302")//诚聘英才
            {
                functionOpenPromp();
            }
            // Every code that reaches here, including unmatched ones, is passed on to recolour the
            // toolbar.
            synchroMenu(menuCode);
        }

        /// <summary>
        /// Opens or brings forward the recommended-product list and tells it which mode to show;
        /// the default mode is 1.
        /// </summary>
        private void OpenRecommendedProductLst(int mode = 1)
        {
            try
            {
                // Calls from a worker thread re-enter this method on the UI thread through Invoke,
                // which waits until the UI call returns. Only the UI-thread pass does the work.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        OpenRecommendedProductLst(mode);
                    }));
                }
                else
                {
                    // infoFrmMode is set before the form is created, so the new form can read the
                    // mode while it is being built.
                    GlobalValues.infoFrmMode = mode;
                    // A new instance is registered with GlobalFunctions.AddForm so later calls
                    // find it by key, and it is docked into the market pane next to the active
                    // content. Its InfoHandler events go to Info_InfoHandler.
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormRecommendedProductLst))
                    {
                        FormRecommendedProductLst menuObj = new FormRecommendedProductLst();
                        menuObj.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(menuObj);
                        menuObj.Show(marketDockPane, marketDockPane.ActiveContent);
                    }
                    else
                    {
                        // When the form already exists, the loaded-form registry is scanned and
                        // every matching instance is activated.
                        foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.LoadFormList)
                        {
                            if (pair.Value is FormRecommendedProductLst)
                            {
                                activeWindow(pair.Value as FormRecommendedProductLst);
                                (pair.Value as FormRecommendedProductLst).WindowActived();
                            }
                        }
                    }

                    // The mode is sent on both paths, so an already open list also switches to the
                    // requested mode.
                    SendInfoToFrom(GlobalFormIDDefine.FormRecommendedProductLst, InfoType.Common_ZDSwitchRcmdMode, mode);

                    // Mode 2 also switches the market view to the HS index member list.
                    if (mode == 2)
                    {
                        SwitchMarketType(MenuOption.MenuOption_Public_HSIndexMember);
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Gives the selected colour to SelectedMenuLabel and to each toolbar label in
        /// SelfToolMenilist whose name matches the code. All other labels get the normal font
        /// colour.
        /// </summary>
        private void synchroMenu(string menuCode)
        {
            try
            {
                if (string.IsNullOrEmpty(menuCode))
                {
                    return;
                }
                // If SelectedMenuLabel is null, this line throws and the catch logs it, so the
                // toolbar labels below are left as they were.
                SelectedMenuLabel.ForeColor = GlobalValues.MainIOCSelectForeColor;
                if (GlobalValues.SelfToolMenilist.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.SelfToolMenilist.Count; i++)
                    {
                        // The code is read as the second underscore-separated part of the control
                        // name, so "label_003" yields "003". A name with no underscore makes the
                        // index throw; the catch logs it and the remaining labels keep their old
                        // colour.
                        if ((GlobalValues.SelfToolMenilist[i] as Control).Name.Split('_')[1] == menuCode)
                        {
                            (GlobalValues.SelfToolMenilist[i] as Control).ForeColor = GlobalValues.MainIOCSelectForeColor;
                        }
                        else
                        {
                            (GlobalValues.SelfToolMenilist[i] as Control).ForeColor = GlobalValues.MainMenuFontColor;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 收藏，对收，资讯打开提示
        /// </summary>
        private void functionOpenPromp()
        {
            try
            {
                // Every placeholder menu code ends here and shows the same message text.
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100524"));
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        #endregion

        #region 窗体拖动
        /// <summary>
        /// Moves the borderless main form with the mouse while leftFlag is set. The new Location is
        /// the mouse's screen position shifted by mouseOff.
        /// </summary>
        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!leftFlag)
                {
                    return;
                }
                // Releasing the left button clears leftFlag, but this event still moves the form
                // once more; the next move event returns early.
                if (Control.MouseButtons != MouseButtons.Left)
                {
                    leftFlag = false;
                }
                // A maximized form is restored only after the pointer moves at least 10 pixels
                // from leftPt. The squared distance is compared with 100; for example, a move of
                // (6,8) gives 36+64=100, which is not below 100, so the form restores.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    Point tempPoint = this.PointToClient(Control.MousePosition);
                    if ((((tempPoint.X - leftPt.X) * (tempPoint.X - leftPt.X)) + ((tempPoint.Y - leftPt.Y) * (tempPoint.Y - leftPt.Y))) < 100)
                    {
                        return;
                    }
                    // The maximize button image is switched to match the restored state before
                    // WindowState changes.
                    zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
                    this.WindowState = FormWindowState.Normal;
                }
                // isMovingMainForm stays true until FormMain_MouseUp clears it.
                GlobalValues.isMovingMainForm = true;
                Point tempPoint2 = Control.MousePosition;
                tempPoint2.Offset(this.mouseOff.X, this.mouseOff.Y);
                this.Location = tempPoint2;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Ends a drag. Both flags are cleared, so later move events return at the leftFlag check.
        /// </summary>
        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalValues.isMovingMainForm = false;
                if (leftFlag)
                {
                    leftFlag = false;
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);

            }
        }
        #endregion

        private void pictureBox_min_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Toggles maximized and normal while keeping the toolbar's maximize image in step with the
        /// state.
        /// </summary>
        private void pictureBox_max_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
                    this.WindowState = FormWindowState.Normal;
                    // A restored form is placed at the top-left corner of the screen, not at the
                    // position it had before maximizing.
                    this.Location = new System.Drawing.Point(0, 0);

                }
                else
                {
                    zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinMaxStatus;
                    // MaximumSize is capped at the working area of the screen holding the window,
                    // which leaves out the taskbar. A borderless form would otherwise cover it
                    // when maximized.
                    this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
                    this.WindowState = FormWindowState.Maximized;
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Closes the main form after checks by the strategy logic and the maker window. When
        /// exitNoNoticeFlag is set, clicking does nothing.
        /// </summary>
        private void pictureBox_close_Click(object sender, EventArgs e)
        {
            try
            {
                if (!GlobalValues.exitNoNoticeFlag)
                {
                    bool preExit = false;
                    bool exitflag = false;
                    bool allExit = false;
                    try
                    {
                        // doPrepareExit fills both flags by reference. preExit false cancels the
                        // close without a prompt.
                        strategyTriggerLogic.doPrepareExit(ref preExit, ref exitflag);

                        if (!preExit)
                        {
                            return;
                        }

                        // If the maker window reports it cannot close, the user must confirm. OK
                        // stops its task trigger and sets allExit; Cancel aborts the close.
                        if (FormMakerMain.Instance != null)
                        {
                            if (!FormMakerMain.Instance.CanClose())
                            {
                                allExit = MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_FormClosing_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                                if (allExit)
                                    FormMakerMain.Instance.trigger.taskTrigger_Stop();
                                else
                                {
                                    return;
                                }
                            }
                        }

                        // && binds tighter than ||, so this reads (exitflag && preExit) ||
                        // allExit. In that case the form closes without a second prompt, after
                        // Thread.Sleep blocks the UI thread for one second.
                        if (exitflag && preExit || allExit)
                        {
                            //线程阻塞
                            Thread.Sleep(1000);
                            Close();
                        }
                        else
                        {
                            // Otherwise the user confirms the exit, and Cancel leaves the form
                            // open.
                            string confirmstr = GlobalFunctions.getTxtByKey("Msg_Content_100106");
                            string titlestr = GlobalFunctions.getTxtByKey("Msg_Title_200009");
                            if (MessageBox.Show(confirmstr, titlestr, MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                            {
                                return;
                            }
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 根据dpi设置大小
        /// </summary>
        private void RestMainForm()
        {
            // Scaling runs only when the DPI factor differs from 1 and the scale rate is exactly
            // 1. The (int) cast truncates: at DPI 1.25 a 30-pixel height becomes 37. A second call
            // would scale the already scaled sizes again.
            if (GlobalValues.SystemDpi != 1 && GlobalValues.SystemScaleRate == 1)
            {
                panel_FormMainTitle.Height = (int)(panel_FormMainTitle.Height * GlobalValues.SystemDpi);
                panel_mainMenu.Height = (int)(panel_mainMenu.Height * GlobalValues.SystemDpi);
                zdStatusBar1.Height = (int)(zdStatusBar1.Height * GlobalValues.SystemDpi);
                panel_Title_SearchMenu.Width = (int)(panel_Title_SearchMenu.Width * GlobalValues.SystemDpi);
            }
        }

        /// <summary>
        /// Returns the larger of two sizes; when they are equal, size2 is returned, which has the
        /// same value.
        /// </summary>
        private int GetBigSize(int size1, int size2)
        {
            if (size1 > size2)
            {
                return size1;
            }
            else
            {
                return size2;
            }
        }

        /// <summary>
        /// Top offset that centres target vertically in its parent. For example, parent height 100
        /// and target height 30 give 35; odd remainders are dropped by integer division. A control
        /// with no parent throws.
        /// </summary>
        private int GetMiddleCenterTopLocation(Control target)
        {
            return (target.Parent.Height - target.Height) / 2;
        }

        /// <summary>
        /// Looks up a registered form by key and hands it an InfoData with the given type and
        /// content. A missing form makes the is check fail, and nothing is sent.
        /// </summary>
        public void SendInfoToFrom(int formKey, int infoType = 0, object infoContent = null)
        {
            FormInterface form = GlobalFunctions.getFormByFormKey(formKey);
            if (form is FormInterface)
            {
                InfoData aa = new InfoData();
                aa.InfoType = infoType;
                aa.Info = infoContent;
                // Invoke runs the delivery on this form's UI thread and waits until it finishes,
                // so callers on worker threads block until the target form has handled the info.
                Invoke((Action)delegate
                {
                    form.SendInfoToFrom(aa);
                });
            }
        }

        /// <summary>
        /// 根据当前选中的行情/资讯选中市场分类
        /// </summary>
        public void ActiveFormAfterLogin(TradeType tradeType)
        {
            try
            {
                // With the all-market form in use, the legacy per-market handling below is skipped
                // entirely and the method returns after this block.
                if (GlobalValues.isUseFormMarketAll)//新
                {
                    // The Dingyingpu view only reacts to stock logins, and the collect view
                    // ignores futures logins.
                    if (GlobalValues.currType == (int)MenuOption.MenuOption_Dingyingpu && tradeType != TradeType.Stock)
                    {
                        return;
                    }
                    if ((GlobalValues.currType == (int)MenuOption.MenuOption_Collect) && tradeType == TradeType.Futures)
                    {
                        return;
                    }
                    // The recommended list gets a mode switch with no content attached, unlike
                    // OpenRecommendedProductLst, which sends a mode value.
                    if (GlobalValues.currType == (int)MenuOption.MenuOption_Recommended)
                    {
                        SendInfoToFrom(GlobalFormIDDefine.FormRecommendedProductLst, InfoType.Common_ZDSwitchRcmdMode);
                    }
                    // The trade type goes to FormAllMarket through both the global form registry
                    // and the default layout's handler, and both instances are activated. A custom
                    // layout instead asks for real-time market data again.
                    if (GlobalValues.IsDefaultLayoutForm)
                    {
                        // 1222: FormAllMarket takes the trade type it is to show under it (SetMarketAndExchange)
                        SendInfoToFrom(GlobalFormIDDefine.FormAllMarket, 1222, tradeType);
                        GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(1222, tradeType);
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormAllMarket))
                        {
                            ((FormAllMarket)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormAllMarket)).WindowActived();
                        }
                        GlobalValues.DefaultLayoutForm.handler.GetInstance<FormAllMarket>()?.WindowActived();
                    }
                    else
                    {
                        (GlobalValues.CurrentLayoutForm as FormCustomerLayout)?.SendMarketDataRequestMessageReal();
                    }
                    // From here on, the legacy path is used: for each trade type, the matching
                    // market list is refreshed only if it is already open.
                    return;
                }
                // In the legacy path the recommended view ignores logins.
                if (GlobalValues.currType == (int)MenuOption.MenuOption_Recommended)
                {
                    return;
                }
                // Each trade-type branch acts when a trade window of that kind is active, when the
                // self-selected list is the active market form, or when no instrument is selected.
                // The Spot branch checks the spot list instead of the self-selected list.
                if (tradeType == TradeType.Futures)
                {
                    if(CheckTradeWinKind(ZDEnumCls.TradeKind.Futures)|| GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList
                        || GlobalValues.currSelectedStockInfo == null)
                    {
                        if(GlobalValues.currType == (int)MenuOption.MenuOption_Dingyingpu)
                        {
                            return;
                        }
                        var ifselfstock = false;
                        // The stored previous request strings of both futures market server
                        // objects are reset to empty before the list is reopened.
                        if (marketServerFuturesObj != null)
                        {
                            marketServerFuturesObj.oldRequestStrFutures = "";
                        }
                        if (marketServerFuturesOptionObj != null)
                        {
                            marketServerFuturesOptionObj.oldRequestStrFuturesOption = "";
                        }
                        // When the self-selected list is active and already holds this type, the
                        // type-specific list is not reopened. Each branch passes its own number to
                        // ExistedStockType.
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            ifselfstock = ((FenneLio.FormMarketSelfList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList)).ExistedStockType(0);
                        }
                        // OpenMarketFutures is called only if the HS index list form already
                        // exists; otherwise nothing is opened here.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMarketPubHSIndex) && !ifselfstock)
                        {
                            OpenMarketFutures();
                        }
                    }
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    // Like the futures branch, but without clearing request strings. The
                    // futures-inner list must already exist to be reopened.
                    if (CheckTradeWinKind(ZDEnumCls.TradeKind.FutureIn) || GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList
                       || GlobalValues.currSelectedStockInfo == null)
                    {
                        if(GlobalValues.currType == (int)MenuOption.MenuOption_Dingyingpu)
                        {
                            return;
                        }
                        var ifselfstock = false;
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            ifselfstock = ((FenneLio.FormMarketSelfList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList)).ExistedStockType(1);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesCNList) && !ifselfstock)
                        {
                            OpenMarketFuturesInner();
                        }
                    }
                }
                else if (tradeType == TradeType.Stock)
                {
                    // Stock logins check for stock trade windows through TradeKind.StockCN, which
                    // the legacy CheckTradeWinKind maps to the stock trade form keys.
                    if(CheckTradeWinKind(ZDEnumCls.TradeKind.StockCN) || GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList
                        || GlobalValues.currSelectedStockInfo == null)
                    {
                        var ifselfstock = false;
                        if (marketServerObj != null)
                        {
                            marketServerObj.oldRequestStrStock = "";
                        }
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            ifselfstock = ((FenneLio.FormMarketSelfList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList)).ExistedStockType(2);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockHAList) && !ifselfstock)
                        {
                            OpenMarketStockHA();
                        }
                    }
                }
                else if (tradeType == TradeType.StockCN)
                {
                    // The StockCN branch acts only when the old StockCN trade window is the active
                    // trade form, and it addresses its list by the literal key 2002.
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockCNOld)
                    {
                        var ifselfstock = false;
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            ifselfstock = ((FenneLio.FormMarketSelfList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList)).ExistedStockType(3);
                        }
                        if (GlobalFunctions.FormIsExist(2002) && !ifselfstock)
                        {
                            //刷新代码
                            ((FenneLio.FormStockCNList)GlobalFunctions.getFormByFormKey(2002)).sendMarketDataRequestMessage();
                            // The market data request is sent from the calling thread. Only the
                            // selection of the current instrument is moved to the UI thread with
                            // Invoke.
                            Invoke((Action)delegate
                            {
                                ((FenneLio.FormStockCNList)GlobalFunctions.getFormByFormKey(2002)).selectCurrStockInfo();
                            });
                        }
                    }
                }
                else if (tradeType == TradeType.Spot)
                {
                    // Spot opens the spot list only if it already exists and the self-selected
                    // list does not hold this type.
                    if(CheckTradeWinKind(ZDEnumCls.TradeKind.Spot) || GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormSpotGoldList
                        || GlobalValues.currSelectedStockInfo == null)
                    {
                        var ifselfstock = false;
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            ifselfstock = ((FenneLio.FormMarketSelfList)GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList)).ExistedStockType(4);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSpotGoldList) && !ifselfstock)
                        {
                            OpenMarketSpotGold();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Tells whether the trade window matching kind is the one currently shown.
        /// </summary>
        private bool CheckTradeWinKind(ZDEnumCls.TradeKind kind)
        {
            bool isTradeWin = false;
            // With the all-trade forms, the classic or modern form is chosen by CurrentTradeModel
            // and its TradeType is compared. A model other than 1 or 2 gives false.
            if (GlobalValues.isUseFormTradeAll)
            {
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeClassic))
                    {
                        isTradeWin = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeClassic) as FormTradeClassic).TradeType == kind;
                    }
                }
                else if (GlobalValues.CurrentTradeModel == 2)
                {
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeModern))
                    {
                        isTradeWin = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeModern) as FormTradeModern).TradeType == kind;
                    }
                }
            }
            else
            {
                // Without the all-trade forms, the active trade form key is compared with the keys
                // that belong to each kind. Any kind not listed here gives false.
                if (kind == ZDEnumCls.TradeKind.Spot)
                {
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeSpotGoldOld
                        || GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeSpotGoldNew)
                    {
                        isTradeWin = true;
                    }
                }
                else if (kind == ZDEnumCls.TradeKind.StockCN)
                {
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockHKOld
                        || GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockAMOld
                        || GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockNew||
                        GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockOld)
                    {
                        isTradeWin = true;
                    }
                }
                else if (kind == ZDEnumCls.TradeKind.FutureIn)
                {
                    // Besides the named form keys, the literal keys 1051 and 1045 also count for
                    // FutureIn and Futures.
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCNOld
                        || GlobalValues.activedTradeFormKey == 1051)
                    {
                        isTradeWin = true;
                    }
                }
                else if (kind == ZDEnumCls.TradeKind.Futures)
                {
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesOld
                        || GlobalValues.activedTradeFormKey == 1045)
                    {
                        isTradeWin = true;
                    }
                }
            }
            // false unless one of the checks above matched.
            return isTradeWin;
        }
    }
}
