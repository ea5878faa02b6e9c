/*
 * Handles the main trading window's startup and its recurring housekeeping. Loading reads an
 * optional restart parameter file and runs the login. Showing restores the saved size and window
 * state and wires the timers, and a one-shot startup timer then sets the global data flags,
 * records docking proportions and starts background refresh tasks. A main timer does its work only
 * on every fifth tick: it prompts search forms to refresh and detects a trading-day rollover,
 * which advances the trade dates and reloads settle prices and charts on a background task. Window
 * state passes through winState and originalSize, which ReSetWinState arms and FormLocation_Tick
 * applies.
 */
namespace IxviVel
{
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.TelnoRio.Communication;
    using CommonClassLib;
    using ValneNia;
    using SystemLogin;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class FormMain : Form
    {
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // GetCommandLineArgs puts the executable path at index 0, so the first real
                // argument is args[1], which is read as the restart parameter file.
                string[] args = Environment.GetCommandLineArgs();
                if (args != null && args.Length > 1)
                {
                    GlobalValues.RestartFileNm = args[1];
                    GlobalValues.RestartParametersDic = GlobalFunctions.getIniFileContent(GlobalValues.RestartFileNm, false);
                }
                GlobalFunctions.logOperation(">>>主窗体load数据处理开始！");
                // doLoginWinClosed runs directly after openLogin returns.
                openLogin();
                doLoginWinClosed();
                // This handler is attached last. If openLogin or doLoginWinClosed throws, the
                // catch logs the exception and the alarm menu item is left without this handler.
                GlobalValues.ToolStripMenuItem_SetAlarm.Click += toolStripMenuItem_SetAlarm_Click;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation(">>>主窗体FormMain_Shown处理开始！");
            f = GlobalFunctions.ChangeTheFont(f, 0f);
            GlobalFunctions.logOperation("  >初始化登录栏开始处理！");
            GlobalFunctions.logOperation("  >初始化登录栏结束处理！");
            // ReSetWinState only arms tmrFormLocation, and its tick runs from the message loop
            // after this handler returns. That tick therefore sees the winState and originalSize
            // values set further down, not the Maximized value passed here.
            RestMainForm();
            ReSetWinState(FormWindowState.Maximized);
            this.MinimumSize = new Size(767, 333);
            // The mode-change timer is set to 100 ms but starts disabled, so FormModeChg_Tick runs
            // only after some other code enables it.
            modeChgTmr.Tick += FormModeChg_Tick;
            modeChgTmr.Interval = 100;
            modeChgTmr.Enabled = false;
            // picForm is placed at the top-left corner behind every other control and starts
            // hidden. FormModeChg_Tick hides it again whenever it finds it visible.
            this.Controls.Add(picForm);
            picForm.Top = 0;
            picForm.Left = 0;
            picForm.SendToBack();
            picForm.Visible = false;
            // The reconnect step times are set before the short-connect branch below may shut this
            // object down.
            allServerObj.reconnectStepLongTime = 30000;
            allServerObj.reconnectStepTime = 10000;
            if (GlobalValues.isAllServerUseShortConnect)
            {
                // In short-connect mode a background task polls up to 10 times at 500 ms
                // intervals, which is at most 5 s, for verify questions and commodity info. It
                // then turns reconnect off and shuts the connection down even if loading has not
                // finished.
                Task.Factory.StartNew(() =>
                {
                    int waitCount = 0;
                    while ((!allServerObj.VerifyQuestionLoaded || !allServerObj.CommodityInfoLoaded) && waitCount < 10)
                    {
                        waitCount++;
                        Thread.Sleep(500);
                    }
                    allServerObj.reconnectFlag = false;
                    allServerObj.shutdown();
                    // allServerObj is null from this point, so any later use of it must handle
                    // null.
                    allServerObj = null;
                });
            }
            string smartSearchStatus = GlobalFunctions.getIniValueFromDic("DefaultLayOut", "SmartSearchStatus", GlobalValues.SelfSystemSetConfig);
            // Only the exact text "1" turns smart search mode on; any other value leaves it off.
            smartSearchTool1.IsSmartMode = smartSearchStatus == "1";
            GlobalValues.SelectedMarketFormChanged += ActiveMarketFormChanged;
            string widthText = GlobalFunctions.getIniValueFromDic("SystemParams", "FormMainWidth", GlobalValues.SelfSystemSetConfig);
            string heightText = GlobalFunctions.getIniValueFromDic("SystemParams", "FormMainHeight", GlobalValues.SelfSystemSetConfig);
            // Any value other than the text "0" maximizes the window. The max button then shows
            // the restore image, and in normal state it shows the maximize image.
            if (GlobalFunctions.getIniValueFromDic("SystemParams", "FormMainIsMax", GlobalValues.SelfSystemSetConfig) != "0")
            {
                WindowState = FormWindowState.Maximized;
                zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinMaxStatus;
                int width = 0;
                // The saved width and height are applied only if they parse as integers; otherwise
                // the current dimension stays.
                if (int.TryParse(widthText, out width))
                {
                    this.Width = width;
                }
                int height = 0;
                if (int.TryParse(heightText, out height))
                {
                    this.Height = height;
                }
            }
            // This syncs winState to the state chosen above, so the pending FormLocation_Tick
            // applies it. For example, with FormMainIsMax=0, winState becomes Normal instead of
            // the Maximized set at the start.
            if (winState != WindowState)
            {
                winState = WindowState;
            }
            // The size is captured after the saved width and height are applied, because
            // FormLocation_Tick restores Size from originalSize.
            originalSize = Size;
            zdScreenManagerControl1.Init();
            FormWarningInfo.Run(this);
            BaseLib.TelnoRio.Forms.FormOrderConfirm.Run(this);
            // Setting Owner keeps the draw-order window tied to this form, as WinForms owned forms
            // are minimized and closed with their owner and stay above it.
            BaseLib.TelnoRio.Forms.FormDrawOrder.Instance.Owner = this;
            GlobalFunctions.logOperation(">>>主窗体FormMain_Shown处理结束！");
        }

        /// <summary>
        /// Key-up events from the hook go through the shared key handler. They are then marked
        /// handled so no further handlers process them.
        /// </summary>
        private void Hook_KeyUp(object sender, KeyEventArgs e)
        {
            doKeyDownUp(sender, e);
            e.Handled = true;
        }

        private void ShowOrHideModeChg(bool isHide)
        {
        }

        /// <summary>
        /// The work is split across two ticks. A tick that finds picForm visible hides it and
        /// returns, and the next tick closes and disposes frmCver and disables the timer. The timer
        /// is disabled only on the tick that closes frmCver.
        /// </summary>
        private void FormModeChg_Tick(object sender, EventArgs e)
        {
            if (picForm.Visible)
            {
                picForm.SendToBack();
                picForm.Visible = false;
                return;
            }
            if (frmCver != null)
            {
                frmCver.Close();
                (sender as System.Windows.Forms.Timer).Enabled = false;
                frmCver.Dispose();
                frmCver = null;
            }
        }

        /// <summary>
        /// This moves the form above the screen by the working-area height, so it is drawn
        /// off-screen. For example, a working area 1040 high gives Location (0, -1040).
        /// </summary>
        public void RemoveScreenToAvoidFlash()
        {
            this.Location = new Point(0, 0 - SystemInformation.WorkingArea.Size.Height);
        }

        /// <summary>
        /// The state is not applied immediately. It is stored in winState, and tmrFormLocation is
        /// enabled so FormLocation_Tick applies it about 100 ms later.
        /// </summary>
        public void ReSetWinState(FormWindowState state = FormWindowState.Maximized)
        {
            winState = state;
            tmrFormLocation.Interval = 100;
            tmrFormLocation.Enabled = true;
        }

        private void FormLocation_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so each ReSetWinState call leads to exactly one
            // application of location, state and size.
            tmrFormLocation.Enabled = false;
            // Location is set before WindowState, and Size after it. base.Show calls the inherited
            // Show and bypasses any Show this class declares.
            this.Invoke(new Action(() =>
            {
                this.Location = originalLoc;
                WindowState = winState;
                Size = originalSize;
                base.Show();
            }));
        }

        /// <summary>
        /// Shows the login form modally for the given trade type and routes its info events to
        /// Info_InfoHandler. Exceptions are logged and not rethrown.
        /// </summary>
        private void OpenLoginForm(TradeType tradeType)
        {
            try
            {
                VelnoVik.FormLoginSystem loginForm = new VelnoVik.FormLoginSystem { TradeType = tradeType };
                loginForm.InfoHandler += Info_InfoHandler;
                loginForm.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetMenuWidthToEnglish()
        {
        }

        /// <summary>
        /// Converts a drawn-line order event into a server request. ActionType 1 and 2 both build a
        /// ConditionSet request after the same checks, and 2 differs only in calling ReOrderAgain
        /// when the trigger price equals the last price. ActionType 4 deletes the matching
        /// condition, and any other value does nothing.
        /// </summary>
        public void OrderHelper_OnOrderUpdated(OrderHelper.SmartOrder order)
        {
            try
            {
                if (order.ActionType == 1)
                {
                    UseContract contract = GlobalFunctions.getContractInfoFutures(order.Instrument);
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(order.Instrument);
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    // A missing contract or quote aborts with only a log entry and no message box.
                    if (contract == null || stockInfo == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "不存在，画线下单失败！");
                        return;
                    }
                    if (ziJinInfo == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的币种" + stockInfo.currencyNo + "对应的资金数据不存在，画线下单失败！");
                        return;
                    }
                    // A last price of zero is treated as having no quote; the user is shown a
                    // message and nothing is sent.
                    decimal lastPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                    if (lastPrice == decimal.Zero)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情没有最新价，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100544", null));
                        return;
                    }
                    // A trigger price equal to the current last price is rejected. For example,
                    // with a last price of 3500 and a line drawn at 3500, no request is built.
                    if (lastPrice == GlobalFunctions.PaseDecimal(order.TriggerPriceStr))
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情最新价与画线价相同，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100709", null));
                        return;
                    }
                    GlobalFunctions.getMoneyDotLength(contract);
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.ConditionSet;
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;
                    // The request is built from the order, contract, quote, funds and last price.
                    // A null result aborts silently.
                    ConditionReqInfo reqInfo = mainLogicObj.generateConditionReqInfoBySmartOrder(order, contract, stockInfo, ziJinInfo, lastPrice);
                    if (reqInfo == null)
                    {
                        return;
                    }
                    // The request is serialized with MyToString into infoT and sent under the
                    // current futures account with code ConditionSet.
                    netInfo.infoT = ((NetParent)reqInfo).MyToString();
                    mainLogicObj.SendDataToFrontServer(netInfo, false, false);
                }
                else if (order.ActionType == 2)
                {
                    // This runs the same lookups and checks as the ActionType 1 branch, with
                    // messages logged for the modification case.
                    UseContract contract = GlobalFunctions.getContractInfoFutures(order.Instrument);
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(order.Instrument);
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (contract == null || stockInfo == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "不存在，画线下单改单失败！");
                        return;
                    }
                    if (ziJinInfo == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的币种" + stockInfo.currencyNo + "对应的资金数据不存在，画线下单改单失败！");
                        return;
                    }
                    decimal lastPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                    if (lastPrice == decimal.Zero)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情没有最新价，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100544", null));
                        return;
                    }
                    if (lastPrice == GlobalFunctions.PaseDecimal(order.TriggerPriceStr))
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情最新价与画线价相同，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100709", null));
                        // After the modification is rejected, ReOrderAgain resubmits the line with
                        // the canvas's original price.
                        ReOrderAgain(order);
                        return;
                    }
                    GlobalFunctions.getMoneyDotLength(contract);
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.ConditionSet;
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;
                    ConditionReqInfo reqInfo = mainLogicObj.generateConditionReqInfoBySmartOrder(order, contract, stockInfo, ziJinInfo, lastPrice);
                    if (reqInfo == null)
                    {
                        return;
                    }
                    netInfo.infoT = ((NetParent)reqInfo).MyToString();
                    mainLogicObj.SendDataToFrontServer(netInfo, false, false);
                }
                else if (order.ActionType == 4)
                {
                    // The condition is matched by tjSequence against the order ID. If nothing
                    // matches, no deletion happens.
                    BaseLib.bean.ConditionOrderInfo conditionOrder = GlobalValues.conditionDataList.FirstOrDefault(c => c.tjSequence == order.ID);
                    if (conditionOrder != null)
                    {
                        DelConditionSet(conditionOrder);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requires FormFunction.selectedControl to be a FormPicKLine. For each hung line whose
        /// OrderRef equals the order ID, it builds an ActionType 2 order and passes it to
        /// SetOrder_Internal.
        /// </summary>
        public void ReOrderAgain(OrderHelper.SmartOrder order)
        {
            FenneLio.FormPicKLine kLineForm = FormFunction.selectedControl as FenneLio.FormPicKLine;
            foreach (WpfPicture.CommonFunction.OrderDrawLine drawLine in kLineForm.kLineCanvas.GuadanList)
            {
                if (drawLine.OrderRef == order.ID)
                {
                    OrderHelper.SmartOrder newOrder = new OrderHelper.SmartOrder();
                    newOrder.Instrument = kLineForm.stockInfo.code;
                    // GoOnOption is normalized: 1 stays 1, and any other value, including 0,
                    // becomes 2.
                    if (order.GoOnOption == 1)
                    {
                        newOrder.GoOnOption = 1;
                    }
                    else
                    {
                        newOrder.GoOnOption = 2;
                    }
                    newOrder.OrderVolume = order.OrderVolume;
                    newOrder.OrderPriceType = order.OrderPriceType;
                    // The trigger price comes from the canvas's MODIFYORGINEPRICE, not from the
                    // rejected order's TriggerPriceStr.
                    newOrder.TriggerPriceStr = kLineForm.kLineCanvas.MOUSEMOVECANS.MODIFYORGINEPRICE.ToString();
                    newOrder.ActionType = 2;
                    newOrder.OrderFunction = order.OrderFunction;
                    newOrder.ID = order.ID;
                    newOrder.OrderPriceFloat = order.OrderPriceFloat;
                    OrderHelper.SetOrder_Internal(newOrder);
                }
            }
        }

        /// <summary>
        /// The global mouse hooks forward to the form's own mouse handlers with null sender and
        /// args, so those handlers must not read either. Exceptions are logged so the hook keeps
        /// running.
        /// </summary>
        private void globalClick_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FormMain_MouseDown(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void GlobalClick_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                FormMain_MouseMove(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void GlobalClick_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                FormMain_MouseUp(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void GlobalClick_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click in the top 24 client pixels, left of the menu location, toggles
                // maximize like the max button. For example, with the menu at x=400, a click at
                // (100, 10) toggles and a click at (500, 10) is ignored.
                Point clientPoint = this.PointToClient(Control.MousePosition);
                if (clientPoint.Y <= 24 && clientPoint.X < zdToolMenuControl1.MenuLocation())
                {
                    pictureBox_max_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opening this menu only writes a log entry.
        /// </summary>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// An empty list shows nothing. Otherwise the message is a title, a blank line, and then
        /// one login time plus IP:port per entry, each followed by a blank line.
        /// </summary>
        public void showMultiLoginMsgWin(List<LoginHistoryIpInfo> LoginSameIpList, string type = "", bool isLogin = true)
        {
            try
            {
                if (LoginSameIpList.Count > 0)
                {
                    string title;
                    bool multiLogin = false;
                    // Only a type equal to the futures user type reads the futures multi-login
                    // flag. Any other type, including the default empty string, reads the stock
                    // flag.
                    if (type == VelnoVik.FormTradeFutures.userType)
                    {
                        multiLogin = GlobalValues.MultiLoginFutures;
                    }
                    else
                    {
                        multiLogin = GlobalValues.MultiLoginStock;
                    }
                    // If multi-login is allowed, the concurrent-IP title is used; otherwise the
                    // login-history title is used.
                    if (multiLogin)
                    {
                        title = GlobalFunctions.getTxtByKey("Common_sametimeloginIP", null);
                    }
                    else
                    {
                        title = GlobalFunctions.getTxtByKey("Common_LoginHistoryIP", null);
                    }
                    // When isLogin is false, the title from this key replaces either title chosen
                    // above.
                    if (!isLogin)
                    {
                        title = GlobalFunctions.getTxtByKey("Common_followingIPlogin", null);
                    }
                    string message = title + Environment.NewLine + Environment.NewLine;
                    foreach (LoginHistoryIpInfo ipInfo in LoginSameIpList)
                    {
                        message = message + ipInfo.LoginDateTime + " " + ipInfo.IpPort + Environment.NewLine + Environment.NewLine;
                    }
                    VelnoVik.FormMsg msgForm = new VelnoVik.FormMsg();
                    msgForm.Init(message, true, true, false);
                    msgForm.Init(message, 15, true);
                    msgForm.StartPosition = FormStartPosition.Manual;
                    msgForm.ShowInTaskbar = false;
                    ZDExtensionMethods.Show(msgForm, this, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void OpenSystemMsgWin()
        {
            try
            {
                // Application.OpenForms looks forms up by Name, so a second message window is not
                // opened while one named FormMessage is open.
                if (Application.OpenForms["FormMessage"] != null)
                {
                    return;
                }
                VelnoVik.FormMessage messageForm = new VelnoVik.FormMessage();
                // The window is sized from the screen under the cursor: half its working width and
                // 60% of its height. For example, a 1920×1040 working area gives 960×624.
                Screen screen = Screen.FromPoint(new Point(Cursor.Position.X, Cursor.Position.Y));
                messageForm.Width = (int)(screen.WorkingArea.Width * 0.5);
                messageForm.Height = (int)(screen.WorkingArea.Height * 0.6);
                // TopMost is cleared while the message window opens and restored only when
                // isTopMost is set.
                TopMost = false;
                messageForm.Show(this);
                if (GlobalValues.isTopMost)
                {
                    TopMost = true;
                }
                // Messages are saved as read only after the window has been shown without an
                // exception.
                BusinessFunction.SaveReadedMsgToLst(GlobalValues.systemMsgList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void timerMain_Tick(object sender, EventArgs e)
        {
            try
            {
                // The counter skips ticks 1 to 4; the fifth tick resets it and does the work. The
                // timer's interval times five sets the actual work rate.
                tmrCnt++;
                if (tmrCnt <= 4)
                {
                    return;
                }
                tmrCnt = 0;
                // needSynMarketInfo is turned back on once more than 5 seconds have passed since
                // SynMarketInfoBeginTime.
                if (!GlobalValues.needSynMarketInfo)
                {
                    if (DateTime.Now.Subtract(GlobalValues.SynMarketInfoBeginTime).TotalSeconds > 5d)
                    {
                        GlobalValues.needSynMarketInfo = true;
                    }
                }
                // While a search refresh is pending and at least 3 s have passed since the click,
                // each listed form that exists receives InfoType 1179. This repeats on every
                // working tick until SearchFormIsFreshing is cleared elsewhere.
                if (GlobalValues.SearchFormIsFreshing && DateTime.Compare(DateTime.Now, GlobalValues.SearchFormClickFreshDt.AddSeconds(3d)) >= 0)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 1179;
                    if (GlobalFunctions.FormIsExist(1008))
                    {
                        GlobalFunctions.getFormByFormKey(1008).SendInfoToFrom(infoData);
                    }
                    if (GlobalFunctions.FormIsExist(1006))
                    {
                        GlobalFunctions.getFormByFormKey(1006).SendInfoToFrom(infoData);
                    }
                    if (GlobalFunctions.FormIsExist(1007))
                    {
                        GlobalFunctions.getFormByFormKey(1007).SendInfoToFrom(infoData);
                    }
                    if (GlobalFunctions.FormIsExist(1004))
                    {
                        GlobalFunctions.getFormByFormKey(1004).SendInfoToFrom(infoData);
                    }
                    if (GlobalFunctions.FormIsExist(1058))
                    {
                        GlobalFunctions.getFormByFormKey(1058).SendInfoToFrom(infoData);
                    }
                }
                // While a restart task runs, this return also skips the display refresh and the
                // column-width queue below.
                if (isOnRestarting)
                {
                    return;
                }
                DateTime now = DateTime.Now;
                bool needRestart = false;
                string restartHourText = GlobalFunctions.getIniValueFromDic("TradeFlag", "Common_RestartHour", GlobalValues.SystemSetConfig);
                int restartHour;
                // A missing or non-integer restart hour falls back to 6.
                if (!int.TryParse(restartHourText, out restartHour))
                {
                    restartHour = 6;
                }
                // Same day: restart if the start was before the hour and now is past it. Different
                // day: restart if the start was before the hour. Next day: restart once now.Hour
                // exceeds the hour. Two or more days later: always restart. For example, with hour
                // 6 and a start at 20:00, it restarts at 07:00 next day, since 06:59 has Hour 6,
                // which is not greater than 6.
                if (startTime.ToString("yyyy-MM-dd") == now.ToString("yyyy-MM-dd"))
                {
                    if (startTime.Hour < restartHour && now.Hour > restartHour)
                    {
                        needRestart = true;
                    }
                }
                else if (startTime.Hour < restartHour)
                {
                    needRestart = true;
                }
                else if (startTime.AddDays(1d).ToString("yyyy-MM-dd") == now.ToString("yyyy-MM-dd"))
                {
                    if (now.Hour > restartHour)
                    {
                        needRestart = true;
                    }
                }
                else
                {
                    needRestart = true;
                }
                if (needRestart)
                {
                    GlobalFunctions.logOperation("》》》结算重启前交易日：" + GlobalValues.tradeDay.ToLongDateString() + ";系统启动时间：" + startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The flag is set before any work so later ticks skip the check. Every trade
                    // day moves forward one day, and startTime is reset so the next rollover is
                    // measured from now.
                    isOnRestarting = true;
                    GlobalValues.tradeDay = GlobalValues.tradeDay.AddDays(1d);
                    GlobalValues.tradeDayStockHK = GlobalValues.tradeDayStockHK.AddDays(1d);
                    GlobalValues.tradeDayStockAM = GlobalValues.tradeDayStockAM.AddDays(1d);
                    startTime = DateTime.Now;
                    GlobalFunctions.logOperation("》》》结算重启后交易日：" + GlobalValues.tradeDay.ToLongDateString() + ";重置后启动时间：" + startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Clearing the settle-price flag marks the prices as stale until
                    // requestSettlePrice reloads them.
                    marketServerFuturesObj.SettlePriceLoadedFlag = false;
                    // The reload runs off the UI thread with 10 s sleeps: one before the
                    // settle-price request, which is sent only when connected, one before the
                    // chart loop, and one after each chart form refreshed.
                    Task restartTask = new Task(() =>
                    {
                      try
                      {
                        if (marketServerFuturesObj.connectedFlag)
                        {
                            Thread.Sleep(10000);
                            GlobalFunctions.logOperation("》》》结算重启后请求结算价");
                            marketServerFuturesObj.requestSettlePrice(false);
                        }
                        Thread.Sleep(10000);
                        foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.NeedMarketFormList)
                        {
                            // Only forms with keys 2003, 2004 or 2005 receive InfoType 2014.
                            if (pair.Value.GetFromKey() == 2003 || pair.Value.GetFromKey() == 2004 || pair.Value.GetFromKey() == 2005)
                            {
                                GlobalFunctions.logOperation("》》》结算重启后刷新技术图数据");
                                InfoData refreshInfo = new InfoData();
                                refreshInfo.InfoType = 2014;
                                pair.Value.SendInfoToFrom(refreshInfo);
                                Thread.Sleep(10000);
                            }
                        }
                        // The strategy data reload and BindData run through Invoke because they
                        // touch form controls.
                        if (GlobalFunctions.FormIsExist(1049))
                        {
                            this.Invoke(new Action(() =>
                            {
                                GlobalFunctions.loadSelfDefineStrategyOrdersDataList(true);
                                GlobalFunctions.LoadWeituoDataListStrategy();
                                GlobalFunctions.LoadWeituoDataListStrategyShow();
                                (GlobalFunctions.getFormByFormKey(VelnoVik.FormStrategy.FORM_KEY) as VelnoVik.FormStrategy).BindData();
                            }));
                        }
                      }
                      finally
                      {
                        // Cleared at the end even when the task throws, so later ticks go on.
                        isOnRestarting = false;
                      }
                    });
                    restartTask.Start();
                }
                // The null-conditional operator skips the refresh when no instance exists.
                BaseLib.ZDFunDisplayOneControl.Instance?.RefreshControlData();
                BaseLib.TelnoRio.Controls.ZDMarketGridView gridView;
                // The queue is drained completely on each working tick, and null entries are
                // skipped.
                while (GlobalValues.NeedAutoChangeColWidQueen.TryDequeue(out gridView))
                {
                    if (gridView != null)
                    {
                        gridView.ChangeGridViewColumnWidth();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// One-shot startup step: the timer stops and disposes itself at the end; if anything
        /// throws before that, the timer is stopped in the catch.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The optimal server is selected first, before any data flags are set.
                ServerManager.SwitchOptimalServer();
                if (GlobalValues.InitialFormWithOutConfig)
                {
                    // the trade modes wait for an account's login, unless one logged in with the start (the A-share login)
                    ChangeTradeModelEnable(AccountManager.GetLoginAccountList().Count > 0);
                }
                else
                {
                    // Without the InitialFormWithOutConfig setting, trade modes are enabled
                    // directly without checking logged-in accounts.
                    tradeModeEnable = true;
                }
                // These flags are set before form control events are attached below.
                GlobalValues.exitNeedSaveDataFlag = true;
                GlobalValues.IsLoadingDataFlag = false;
                GlobalValues.linkageFlag = true;
                GlobalValues.canInitFormDataFlag = true;
                if (GlobalFunctions.FormIsExist(2022))
                {
                    ((DummyDoc)(GlobalFunctions.getFormByFormKey(FenneLio.FormStockHAList.FORM_KEY) as FenneLio.FormStockHAList)).addFormControlEvent();
                }
                if (GlobalFunctions.FormIsExist(2012))
                {
                    ((DummyDoc)(GlobalFunctions.getFormByFormKey(FenneLio.FormFuturesCNList.FORM_KEY) as FenneLio.FormFuturesCNList)).addFormControlEvent();
                }
                if (GlobalFunctions.FormIsExist(2000))
                {
                    ((DummyDoc)(GlobalFunctions.getFormByFormKey(2000) as FenneLio.FormFuturesList)).addFormControlEvent();
                }
                if (GlobalFunctions.FormIsExist(2010))
                {
                    ((DummyDoc)(GlobalFunctions.getFormByFormKey(FenneLio.FormMarketSelfList.FORM_KEY) as FenneLio.FormMarketSelfList)).addFormControlEvent();
                }
                // Stock HK/AM takes priority. The futures list is activated and synchronized only
                // when the stock flag is false.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    FormInterface stockForm = GlobalFunctions.getFormByFormKey(2022);
                    if (stockForm != null)
                    {
                        activeWindow2(stockForm as FenneLio.FormStockHAList, false);
                        (stockForm as FenneLio.FormStockHAList).SynchroForm();
                    }
                }
                else if (GlobalValues.CanUseFuturesOutFlag)
                {
                    FormInterface futuresForm = GlobalFunctions.getFormByFormKey(2000);
                    if (futuresForm != null)
                    {
                        activeWindow2(futuresForm as FenneLio.FormFuturesList, false);
                        (futuresForm as FenneLio.FormFuturesList).SynchroForm();
                    }
                }
                SendInfoToFrom(2028, 2026, null);
                GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FenneLio.FormAllMarket>(2026, null);
                // Each existing dock pane's current proportion is recorded. A null pane leaves its
                // stored percentage unchanged.
                if (otherOrderDockPane != null)
                {
                    otherOrderDockPanePercent = otherOrderDockPane.NestedDockingStatus.Proportion;
                }
                if (tradeDockPane != null)
                {
                    tradeDockPanePercent = tradeDockPane.NestedDockingStatus.Proportion;
                }
                if (marketDockPane != null)
                {
                    marketDockPanePercent = marketDockPane.NestedDockingStatus.Proportion;
                }
                if (searchDockPane != null)
                {
                    searchDockPanePercent = searchDockPane.NestedDockingStatus.Proportion;
                }
                if (newsDockPane != null)
                {
                    newsDockPanePercent = newsDockPane.NestedDockingStatus.Proportion;
                }
                GlobalFunctions.getIniValueFromDic("DefaultLayOut", "IOCType", GlobalValues.SelfSystemSetConfig);
                // iocType is "1" unless InitialFormWithOutConfig makes it "3". Only "1" runs the
                // hangqing_SelfMarket menu action.
                string iocType = "1";
                if (GlobalValues.InitialFormWithOutConfig)
                {
                    iocType = "3";
                }
                if (GlobalFunctions.PaseInt(iocType) == 1)
                {
                    doLeftMainMenuClick(ActionCodeInfo.hangqing_SelfMarket);
                }
                GlobalFunctions.logOperation(">>>切换版面结束！");
                // The three background tasks are started without waiting, so they run alongside
                // the UI thread.
                Task freshMarketTask = new Task(() =>
                {
                    mainLogicObj.TaskFreshMarket_Start();
                });
                freshMarketTask.Start();
                Task freshStrategyTask = new Task(() =>
                {
                    mainLogicObj.TaskFreshMarketStrategy_Start();
                });
                freshStrategyTask.Start();
                Task mainWinTask = new Task(() =>
                {
                    mainLogicObj.doMainWinTask();
                });
                mainWinTask.Start();
                // Stopping and disposing the sender after the notice makes this handler run once.
                ShowNoticeInfoWhenStart();
                (sender as System.Windows.Forms.Timer).Stop();
                (sender as System.Windows.Forms.Timer).Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                (sender as System.Windows.Forms.Timer).Stop();
            }
        }

        private void ServerManager_OnServerSwitch(ServerType type, ServerInfo server)
        {
            try
            {
                // Calls from other threads re-enter this method on the UI thread through Invoke
                // and return.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ServerManager_OnServerSwitch(type, server);
                    }));
                    return;
                }
                // While loginDirect is set, the server is only recorded as optimal and no
                // reconnect happens.
                if (loginDirect != null)
                {
                    ServerManager.GetServerManagerConfig(type).OptimalServer = server;
                    return;
                }
                GlobalFunctions.logOperation(string.Format("切换最优服务器 开始切换服务器 ServerType={0} IP={1} Port={2}", type, server.IP, server.Port));
                // Warnings are suppressed for the reconnect and turned back on after it. Server
                // types other than the three handled get only these two flag writes.
                ServerManager.GetServerManagerConfig(type).IsNeedWarning = false;
                if (type == ServerType.FrontServer)
                {
                    mainLogicObj.ConnectFrontServer(server.IP, server.Port);
                }
                else if (type == ServerType.MarketServerStock)
                {
                    mainLogicObj.ConnectMarketServerStock(server.IP, server.Port, true);
                }
                else if (type == ServerType.MarketServerFutures)
                {
                    mainLogicObj.ConnectMarketServerFutures(server.IP, server.Port, true);
                }
                ServerManager.GetServerManagerConfig(type).IsNeedWarning = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns true only when doc is one of the dock panel's contents and is also its pane's
        /// active content. Any exception is logged and false is returned.
        /// </summary>
        public bool isActived(WeifenLuo.WinFormsUI.Docking.DockContent doc)
        {
            bool actived = false;
            try
            {
                for (int i = 0; i < dockPanel.Contents.Count; i++)
                {
                    // Casting to object makes the comparison reference equality.
                    if ((object)dockPanel.Contents[i] == doc && doc.Pane.ActiveContent == doc)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return actived;
        }
    }
}
