/*
 * Runs the main window's startup and a few shared handlers. FormMain_Load applies any restart
 * file, then calls openLogin, which hides the window and shows the direct-login dialog modally,
 * then calls doLoginWinClosed, which makes the window visible and starts the timers and background
 * tasks. FormMain_Shown then sizes the window from the saved config and arranges its helper forms,
 * using winState, originalSize and the tmrFormLocation timer that ReSetWinState and
 * FormLocation_Tick also share. Orders drawn on a chart reach OrderHelper_OnOrderUpdated, which
 * turns them into condition requests for the front server through mainLogicObj. The rest recolors
 * the UI, forwards mouse events and shows message windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Drawing;
using BaseLib;
using BaseLib.Menu;
using System.Linq;
using CommonFunction;
using CommonClassLib;
using System.IO;
using BaseLib.bean;
using BaseLib.Bean;
using System.Threading;
using VelnoVik;
using FenneLio;

namespace IxviVel
{
    /// <summary>
    /// 主窗体逻辑关键类
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 初始化窗体颜色
        /// </summary>
        private void initMainFormColor()
        {
            // Applies the current color config to the main form's own controls, then pushes the
            // style change to every open form and to the shared menus. Layout stays suspended for
            // the whole pass until ResumeLayout at the end.
            try
            {
                this.SuspendLayout();
                PanelPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                this.BackColor = GlobalValues.MainBackColor;
                panel_FormMainTitle.BackColor = GlobalValues.SystemColorConfig.TitleMenuBackColor;
                tLabel_totalBuySale.BackColor = GlobalValues.MainBackColor;
                tLabel_totalBuySale.ForeColor = GlobalValues.MainFontColor;
                tLabel_curSelBuySale.BackColor = GlobalValues.MainBackColor;
                tLabel_curSelBuySale.ForeColor = GlobalValues.MainFontColor;

                //调置标题栏图层的顺序，使它总是在最后。
                panel_FormMainTitle.SendToBack();

                //调置快捷菜单
                if (!string.IsNullOrEmpty(GlobalValues.MenuCode))
                {
                    // A null or empty MenuCode skips the shortcut-menu sync, so the existing
                    // shortcut items are left as they are.
                    synchroMenu(GlobalValues.MenuCode);
                }

                //设置主菜单的颜色
                panel_mainMenu.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
                panel_mainMenu.ForeColor = GlobalValues.MainMenuFontColor;
                // The three tab-selector labels (market, trade, search) are recolored the same
                // way.
                setSelectLabelColor(SelectTabLabelMarket);
                setSelectLabelColor(SelectTabLabelTrade);
                setSelectLabelColor(SelectTabLabelSearch);

                //初始化dockpanel的颜色风格
                dockPanel.DockBackColor = GlobalValues.MainBackColor;
                dockPanel.BackColor = GlobalValues.MainBackColor;

                //刷新dockpanel上所有窗体的格式
                GlobalFunctions.logOperation("  >改变dockpanel窗体的风格！");
                // The DummyDoc test is a separate if from the ParentFrom/ZDBaseForm pair, so a
                // DummyDoc is still checked against the other two types. A ZDBaseForm only gets
                // RefreshStyle when it is not a ParentFrom.
                foreach (Control c in Application.OpenForms)
                {
                    if (c is DummyDoc && !(c is FormMain))
                    {
                        (c as DummyDoc).changeFormSkinNo();
                    }
                    if (c is ParentFrom && !(c is FormMain))
                    {
                        (c as ParentFrom).changeFormSkinNo();
                    }
                    else if (c is BaseLib.TelnoRio.Controls.ZDBaseForm)
                    {
                        (c as BaseLib.TelnoRio.Controls.ZDBaseForm).RefreshStyle();
                    }
                }
                GlobalFunctions.logOperation("  >改变dockpanel窗体的风格完成！");
                // Controls and menus that are not reached through Application.OpenForms (static
                // style holders, shared menus, the tooltip and RstFiveTenMarketSwitch) are
                // refreshed one by one after the form loop.
                smartSearchTool1.RstControlColor();
                ZDBaseUserControl.RefreshStyleControl();
                commonMenu.RefreshStyle();
                ZDPlateMenu.RefreshStyle();
                BaseLib.Menu.ZDStockFutureMenu.RefreshStyle();
                GlobalValues.ZDToolTip.RefreshStyle();
                RstFiveTenMarketSwitch();
                this.ResumeLayout();
            }
            catch (System.Exception e)
            {
                // A failure anywhere in the pass is only logged, and any later steps of the pass
                // are skipped.
                GlobalFunctions.logException(e);
            }
        }

        private void splitter_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Control c = sender as Control;
                Graphics g = c.CreateGraphics();
                Pen p = new Pen(GlobalValues.SystemColorConfig.MarketGridConfig.GridColor, 2);
                g.DrawLine(p, c.Width / 2, 5, c.Width / 2, c.Height - 5);
                g.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Hides the main window and decides whether the app continues. Only when TradeType is not
        /// "2" and IsEnterSystemDirectFlag is set is a login dialog shown. Otherwise isLogin stays
        /// None and the main form closes.
        /// </summary>
        public void openLogin()
        {
            try
            {
                Visible = false;
                DialogResult isLogin = DialogResult.None;
                if (GlobalValues.TradeType != "2" && GlobalValues.IsEnterSystemDirectFlag)
                {
                    GlobalFunctions.logOperation("准备打开登录窗体");
                    // The dialog is created, hooked to Info_InfoHandler, registered with AddForm
                    // and given its data before the server lists are loaded and before ShowDialog.
                    loginDirect = new SystemLogin.FormLoginDirect();
                    loginDirect.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(loginDirect);
                    GlobalFunctions.logOperation("登录窗体初始化数据");
                    loginDirect.initData();
                    mainLogicObj.InitMarketServerList();
                    mainLogicObj.InitMarketServerFuturesList();

                    //判断是否是初次连接期权系统

                    if (GlobalFunctions.isNull(GlobalFunctions.getIniValueFromDic("ServerSet", "FrontServer", GlobalValues.SelfSystemSetConfig)))
                    {
                        // A null FrontServer entry under ServerSet in SelfSystemSetConfig marks
                        // this as a first login for the dialog. Any other value clears the flag.
                        loginDirect.isFirstLoginFlag = true;
                    }
                    else
                    {
                        loginDirect.isFirstLoginFlag = false;
                    }

                    // Both tasks are started and not awaited. Reconnect handling and
                    // ConnectAllServer run on pool threads alongside each other and alongside the
                    // modal dialog, so their order relative to the login is not fixed.
                    Task taskReconnect = new Task(() => { mainLogicObj.doOnLoadServerReconnect(); });
                    taskReconnect.Start();
                    GlobalFunctions.logOperation("登录窗体开始连接负载");
                    Task taskConnect = new Task(() => { mainLogicObj.ConnectAllServer(); });
                    taskConnect.Start();
                    loginDirect.isShowDialogFlag = true;
                    // ShowDialog blocks the UI handler here until the dialog closes, and its
                    // result decides the branch below.
                    isLogin = loginDirect.ShowDialog();
                }
                // OK disposes the dialog and clears the field. Any other result, including the
                // None left when no dialog was shown, closes FormMain.
                if (isLogin == DialogResult.OK)
                {
                    if (loginDirect != null)
                    {
                        loginDirect.Dispose();
                        loginDirect = null;
                    }
                }
                else
                {
                    // Both exit flags are set before Close so they are already in place when the
                    // closing path runs.
                    GlobalValues.exitNeedSaveDataFlag = false;
                    GlobalValues.exitNoNoticeFlag = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Post-login setup, called straight after openLogin in FormMain_Load, even when the login
        /// failed. Its only guard is the handle check below. The UI steps run in order: column
        /// widths, visibility, menus, alarms, language widths, skin. Then the timers start and the
        /// work that can run later is pushed to tasks.
        /// </summary>
        public void doLoginWinClosed()
        {
            try
            {
                //登录后进行必要的操作
                GlobalFunctions.logOperation(" >>登录窗体关闭后开始处理！");
                if (!IsHandleCreated)
                {
                    // Without a window handle there is nothing to show, and Invoke from the
                    // background task below could not be marshalled.
                    return;
                }
                //读取列宽
                GlobalFunctions.logOperation("  >主窗体可见开始处理！");
                GlobalFunctions.ResetColumnDisplayFile();

                panel_FormMainTitle.SendToBack();

                this.Visible = true;
                //生成用户自定义菜单项
                GlobalFunctions.logOperation("  >初始化菜单项开始处理！");
                generateSelfDefineSubMenu();
                GlobalFunctions.logOperation("  >初始化菜单项处理完成！");

                initAlarmList();
                //菜单栏宽度趋向于英文的界面初始化
                if (GlobalValues.currentLanguage == "en-US")
                {
                    SetMenuWidthToEnglish();
                }
                ChangeFormSkin();

                // The timer is a local, so only its Tick subscription keeps it running. It fires
                // every 600 ms unless timer_Tick stops it.
                var timerWait = new System.Windows.Forms.Timer() { Interval = 600, };
                //登录完成,取登录历史地址
                timerWait.Tick += timer_Tick;
                timerWait.Start();
                //启动定时器,用于负载连接监控
                timerMain = new System.Windows.Forms.Timer();
                timerMain.Interval = 125;
                timerMain.Tick += timerMain_Tick;
                timerMain.Start();

                // The task only marshals back with Invoke. Because the UI thread is still busy in
                // this handler, showMultiLoginMsgWin runs on the UI thread once the message loop
                // is free, while the pool thread waits.
                Task taskHisMsg = new Task(() =>
                {
                    this.Invoke(new Action(() =>
                    {
                        showMultiLoginMsgWin(GlobalValues.LoginSameIpList);
                    }));
                });
                taskHisMsg.Start();
                isFirstLogin = false;
                GlobalFunctions.logOperation(">>>显示系统登录消息窗结束！");

                //初始化合约查询字典
                Task taskMsgTask = new Task(() =>
                {
                    // Off the UI thread, the three search dictionaries are filled one after
                    // another: international futures, domestic futures, then international stocks.
                    // Searches made before this finishes may see partial data.
                    GlobalFunctions.logOperation(">>>开始初始化国际期货合约查询数据！");
                    GlobalFunctions.addContractDataToSearchDicFuture();
                    GlobalFunctions.logOperation(">>>开始初始化国内期货合约查询数据！");
                    GlobalFunctions.addContractDataToSearchDicFutureInner();
                    GlobalFunctions.logOperation(">>>开始初始化国际股票合约查询数据！");
                    GlobalFunctions.addContractDataToSearchDicStock();
                    GlobalFunctions.logOperation(">>>初始化合约查询数据完成！");
                });
                taskMsgTask.Start();
                // These remaining steps run on the UI thread after the tasks are started, without
                // waiting for them.
                BaseLib.UITools.ZDHoldInfoControl.IsShow = false;
                // 启动同步
                RunSynchro();
                //初始化默认手数配置文件信息
                DefaultOrderQualityInfo.LoadFile();
                TradeDataManager.SortMarketInfoList();
                GlobalFunctions.logOperation(">>>登录窗体关闭后处理结束！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Startup entry for the form. Environment.GetCommandLineArgs puts the executable path at
        /// index 0, so Length &gt; 1 means a real first argument was passed.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                string[] paramArray = Environment.GetCommandLineArgs();

                if (paramArray != null && paramArray.Length > 1)
                {
                    // The first argument names a restart file. Its INI content goes into
                    // RestartParametersDic, then the file is deleted and the stored name is
                    // cleared, so the parameters are read only once.
                    GlobalValues.RestartFileNm = paramArray[1];
                    GlobalValues.RestartParametersDic = GlobalFunctions.getIniFileContent(GlobalValues.RestartFileNm, false);
                    File.Delete(GlobalValues.RestartFileNm);
                    GlobalValues.RestartFileNm = "";
                }

                GlobalFunctions.logOperation(">>>主窗体load数据处理开始！");
                // Login and post-login setup run in sequence on the UI thread. The alarm menu
                // handler is attached only after both return.
                openLogin();
                doLoginWinClosed();
                GlobalValues.ToolStripMenuItem_SetAlarm.Click += new EventHandler(toolStripMenuItem_SetAlarm_Click);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs once the form is first shown. It queues the deferred relocation through
        /// ReSetWinState, prepares the mode-change timer and picForm, then restores the window
        /// state from the saved config.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation(">>>主窗体FormMain_Shown处理开始！");

            // 取主窗口最新的字号
            f = GlobalFunctions.ChangeTheFont(f, 0);

            GlobalFunctions.logOperation("  >初始化登录栏开始处理！");
            GlobalFunctions.logOperation("  >初始化登录栏结束处理！");
            this.RestMainForm();
            this.ReSetWinState(FormWindowState.Maximized);
            this.MinimumSize = new System.Drawing.Size(767, 333);
            // modeChgTmr is wired and given its interval but left disabled. Something else must
            // enable it before FormModeChg_Tick runs.
            this.modeChgTmr.Tick += this.FormModeChg_Tick;
            this.modeChgTmr.Interval = 100;
            this.modeChgTmr.Enabled = false;
            // picForm is added at the top-left corner, behind the other controls, and hidden.
            this.Controls.Add(picForm);
            this.picForm.Top = 0;
            this.picForm.Left = 0;
            picForm.SendToBack();
            this.picForm.Visible = false;
            allServerObj.reconnectStepLongTime = 30000;
            allServerObj.reconnectStepTime = 10000;

            if (GlobalValues.isAllServerUseShortConnect)
            {
                // With short connections, a background loop polls every 500 ms, at most 10 times
                // (about 5 seconds), for verify questions and commodity info. After that it stops
                // reconnecting, shuts the connection down and clears allServerObj, whether or not
                // both finished loading.
                Task task = Task.Factory.StartNew(() =>
                {
                    var i = 0;
                    while ((!allServerObj.VerifyQuestionLoaded || !allServerObj.CommodityInfoLoaded) && i < 10)
                    {
                        i++;
                        Thread.Sleep(500);
                    }
                    allServerObj.reconnectFlag = false;
                    allServerObj.shutdown();
                    allServerObj = null;
                });
            }

            //搜索框和行情切换图标列表折叠属性设置和事件处理
            var dockValue = GlobalFunctions.getIniValueFromDic("DefaultLayOut"
                                      , "SmartSearchStatus"
                                      , GlobalValues.SelfSystemSetConfig);

            // A SmartSearchStatus of "1" turns smart mode on. Any other value, including an empty
            // or missing one, turns it off.
            smartSearchTool1.IsSmartMode = dockValue == "1";

            GlobalValues.SelectedMarketFormChanged += ActiveMarketFormChanged;

            string formWidth = GlobalFunctions.getIniValueFromDic("SystemParams", "FormMainWidth", GlobalValues.SelfSystemSetConfig);
            string formHeight = GlobalFunctions.getIniValueFromDic("SystemParams", "FormMainHeight", GlobalValues.SelfSystemSetConfig);

            string isMax = GlobalFunctions.getIniValueFromDic("SystemParams", "FormMainIsMax", GlobalValues.SelfSystemSetConfig);
            // Any FormMainIsMax value other than "0", including an empty one, maximizes the
            // window. Only "0" restores the saved width and height, and each is applied only if it
            // parses as an int. For example, "1280" and "abc" set the width and keep the current
            // height.
            if (isMax != "0")
            {
                WindowState = FormWindowState.Maximized;
                this.zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                this.zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinMaxStatus;
                int iWidth = 0;
                if (int.TryParse(formWidth, out iWidth))
                {
                    this.Width = iWidth;
                }
                int iHeight = 0;
                if (int.TryParse(formHeight, out iHeight))
                {
                    this.Height = iHeight;
                }
            }

            // Keeps winState in step with the state just applied, so the deferred
            // FormLocation_Tick restores this state.
            if (winState != this.WindowState)
            {
                winState = this.WindowState;
            }

            // The size captured here is what FormLocation_Tick reapplies, so it must be taken
            // after the saved width and height are set.
            originalSize = Size;

             	// The warning, order-confirm and draw-order helpers are tied to this form as owner
             	// once the main window exists.
             	zdScreenManagerControl1.Init();
            BaseLib.TelnoRio.Communication.FormWarningInfo.Run(this);
            BaseLib.TelnoRio.Forms.FormOrderConfirm.Run(this);

            BaseLib.TelnoRio.Forms.FormDrawOrder.Instance.Owner = this;

            GlobalFunctions.logOperation(">>>主窗体FormMain_Shown处理结束！");
        }

        /// <summary>
        /// Key-up events go to the shared doKeyDownUp handler and are marked handled so they do not
        /// propagate further.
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
        /// With picForm visible, a tick only hides it and returns. A later tick then closes and
        /// disposes frmCver and disables the timer. If picForm is hidden and frmCver is null, the
        /// tick does nothing and the timer keeps running.
        /// </summary>
        private void FormModeChg_Tick(object sender, EventArgs e)
        {
            if (this.picForm.Visible)
            {
                this.picForm.SendToBack();
                this.picForm.Visible = false;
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
        /// Moves the form above the screen by the working-area height. For example, a
        /// 1040-pixel-high working area puts the top edge at y = -1040.
        /// </summary>
        public void RemoveScreenToAvoidFlash()
        {
            this.Location = new Point(0, 0 - SystemInformation.WorkingArea.Size.Height); //把窗体先移出去
        }

        /// <summary>
        /// Only records the target state and starts a 100 ms timer. The actual move, resize and
        /// show happen later in FormLocation_Tick.
        /// </summary>
        public void ReSetWinState(FormWindowState state = FormWindowState.Maximized)
        {
            winState = state;
            tmrFormLocation.Interval = 100;
            tmrFormLocation.Enabled = true;
        }

        /// <summary>
        /// The timer is disabled first, so each ReSetWinState call produces a single restore to
        /// originalLoc, winState and originalSize.
        /// </summary>
        void FormLocation_Tick(object sender, EventArgs e)
        {
            tmrFormLocation.Enabled = false;
            this.Invoke(new Action(() =>
            {
                this.Location = originalLoc; //移回理想位置
                WindowState = winState; //还原原始状态，使得无边框显示正常
                this.Size = originalSize;
                this.Show(); //显示便是
            }));
        }

        /// <summary>
        /// Shows the login dialog for the given trade type modally. Its info events go to the same
        /// Info_InfoHandler as the direct login.
        /// </summary>
        private void OpenLoginForm(TradeType tradeType)
        {
            try
            {
                FormLoginSystem formLogin = new FormLoginSystem();
                formLogin.TradeType = tradeType;
                //切换时，调用更换界面的方法!
                formLogin.InfoHandler += Info_InfoHandler;
                formLogin.ShowDialog();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void SetMenuWidthToEnglish()
        {
        }

        /// <summary>
        /// Handles updates to chart-drawn orders. NEW_ORDER and CancleOrder both validate the
        /// contract, its ZiJinInfo and the last price, then send a ConditionSet request for
        /// CurrentUserFutures. CancleAllOnWay deletes the matching condition order.
        /// </summary>
        public void OrderHelper_OnOrderUpdated(OrderHelper.SmartOrder order)
        {
            try
            {
                if (order.ActionType == OrderHelper.ActionType.NEW_ORDER)
                {
                    UseContract contract = GlobalFunctions.getContractInfoFutures(order.Instrument);
                    StockInfo stock = GlobalFunctions.getStockInfoFutures(order.Instrument);
                    ZiJinInfo ziJin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    // Both lookups use order.Instrument, and a missing contract or quote aborts
                    // with only a log entry. The ZiJinInfo lookup above is attempted even when
                    // stock is null.
                    if (contract == null || stock == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "不存在，画线下单失败！");
                        return;
                    }
                    if (ziJin == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的币种" + stock.currencyNo + "对应的资金数据不存在，画线下单失败！");
                        return;
                    }
                    decimal curPrice = GlobalFunctions.PaseDecimal(stock.currPrice);
                    // A zero last price means no usable quote, so the order is refused and the
                    // user is shown a message.
                    if (curPrice == 0)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情没有最新价，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100544"));
                        return;
                    }
                    // A trigger equal to the last price is refused. For example, last 3450.5 and a
                    // drawn line at 3450.5 stop the order here.
                    if (curPrice == GlobalFunctions.PaseDecimal(order.TriggerPriceStr))
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情最新价与画线价相同，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100709"));
                        return;
                    }

                    int priceDotLength = GlobalFunctions.getMoneyDotLength(contract);

                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.ConditionSet;
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;//login user

                    // When generateConditionReqInfoBySmartOrder returns null, the method returns
                    // without sending anything or logging.
                    ConditionReqInfo conditionSet = mainLogicObj.generateConditionReqInfoBySmartOrder(order, contract, stock, ziJin, curPrice);
                    if (conditionSet == null)
                    {
                        return;
                    }

                    // The request is serialized with MyToString into infoT and sent to the front
                    // server with both flags false.
                    netInfo.infoT = conditionSet.MyToString();

                    mainLogicObj.SendDataToFrontServer(netInfo, false, false);
                }
                else if (order.ActionType == OrderHelper.ActionType.CancleOrder)
                {
                    UseContract contract = GlobalFunctions.getContractInfoFutures(order.Instrument);
                    StockInfo stock = GlobalFunctions.getStockInfoFutures(order.Instrument);
                    ZiJinInfo ziJin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (contract == null || stock == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "不存在，画线下单改单失败！");
                        return;
                    }
                    if (ziJin == null)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的币种" + stock.currencyNo + "对应的资金数据不存在，画线下单改单失败！");
                        return;
                    }
                    decimal curPrice = GlobalFunctions.PaseDecimal(stock.currPrice);
                    if (curPrice == 0)
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情没有最新价，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100544"));
                        return;
                    }
                    // Unlike the new-order branch, an equal price here also calls ReOrderAgain,
                    // which resubmits the order from the chart's stored line price.
                    if (curPrice == GlobalFunctions.PaseDecimal(order.TriggerPriceStr))
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "的行情最新价与画线价相同，画线下单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100709"));
                        ReOrderAgain(order);
                        return;
                    }

                    int priceDotLength = GlobalFunctions.getMoneyDotLength(contract);
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.ConditionSet;
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;//login user

                    ConditionReqInfo conditionSet = mainLogicObj.generateConditionReqInfoBySmartOrder(order, contract, stock, ziJin, curPrice);
                    if (conditionSet == null)
                    {
                        return;
                    }

                    netInfo.infoT = conditionSet.MyToString();

                    mainLogicObj.SendDataToFrontServer(netInfo, false, false);
                }
                else if (order.ActionType == OrderHelper.ActionType.CancleAllOnWay)
                {
                    // Matches a condition order by tjSequence against order.ID and deletes only
                    // the first match. No match does nothing.
                    ConditionOrderInfo conditionInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == order.ID);
                    if (conditionInfo != null)
                    {
                        this.DelConditionSet(conditionInfo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 重新下单
        /// </summary>
        /// <param name="order"></param>
        public void ReOrderAgain(OrderHelper.SmartOrder order)
        {
            // Requires the selected control to be a FormPicKLine. For each drawn order line whose
            // OrderRef equals order.ID, it builds a fresh CancleOrder on the chart's instrument
            // and sends it back through SetOrder_Internal. GoOnOption 1 is kept and any other
            // value becomes 2, and the trigger comes from MODIFYORGINEPRICE on the canvas.
            FormPicKLine window = BaseLib.FormFunction.selectedControl as FormPicKLine;
            foreach (WpfPicture.CommonFunction.OrderDrawLine diff in window.kLineCanvas.GuadanList)
            {
                if (diff.OrderRef == order.ID)
                {
                    OrderHelper.SmartOrder newOrder = new OrderHelper.SmartOrder();
                    newOrder.Instrument = window.stockInfo.code;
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
                    newOrder.TriggerPriceStr = window.kLineCanvas.MOUSEMOVECANS.MODIFYORGINEPRICE.ToString();
                    newOrder.ActionType = OrderHelper.ActionType.CancleOrder;
                    newOrder.OrderFunction = order.OrderFunction;
                    newOrder.ID = order.ID;
                    newOrder.OrderPriceFloat = order.OrderPriceFloat;
                    OrderHelper.SetOrder_Internal(newOrder);
                }
            }
        }

        private void globalClick_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {            
                // Forwards with null sender and null args, so FormMain_MouseDown must not read
                // either.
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
             
                // Same null forwarding as the mouse-down handler.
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
              
                // Same null forwarding as the mouse-down handler.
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
                // Only a double-click in the top 24 pixels of the client area, left of the tool
                // menu's start, toggles maximize, as if the title bar was double-clicked.
                Point point = this.PointToClient(Control.MousePosition);//获取当前鼠标的位置，转化为相对于窗体的客户区坐标
                if (point.Y <= 24 && point.X < this.zdToolMenuControl1.MenuLocation())
                {
                    this.pictureBox_max_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Logs the opening and returns early when the sender is not a ContextMenuStrip.
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
                ContextMenuStrip contextMenu = sender as ContextMenuStrip;
                if (contextMenu == null)
                {
                    return;
                }
                Control ctl = contextMenu.SourceControl;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 异地登录信息提示
        /// </summary>
        public void showMultiLoginMsgWin(List<CommonClassLib.LoginHistoryIpInfo> LoginSameIpList, string type = "", bool isLogin = true)
        {
            // Builds a list of login IPs and shows it in a non-modal FormMsg owned by this form.
            // An empty list shows nothing. A null list throws inside the try and is only logged.
            try
            {
                if (LoginSameIpList.Count > 0)
                {
                    string header = "";
                    bool multi;
                    // A type other than FormTradeFutures.userType, including the default empty
                    // string unless userType is also empty, picks the stock account and the
                    // MultiLoginStock flag.
                    if (type == FormTradeFutures.userType)
                    {
                        multi = GlobalValues.MultiLoginFutures;
                        header += GlobalFunctions.getTxtByKey("Panel_futures_label_futuresaccount_from") + "  " + AccountManager.Futures.UserId + "  ";
                    }
                    else
                    {
                        multi = GlobalValues.MultiLoginStock;
                        header += GlobalFunctions.getTxtByKey("Panel_futures_label_stockaccount_to") + "  " + AccountManager.StockHK.UserId + "  ";
                    }
                    if (multi)
                    {
                        header += GlobalFunctions.getTxtByKey("Common_sametimeloginIP");
                    }
                    else
                    {
                        header += GlobalFunctions.getTxtByKey("Common_LoginHistoryIP");
                    }
                    // When isLogin is false, the account-specific header built above is replaced
                    // entirely by the fixed following-IP text.
                    if (!isLogin)
                    {
                        header = GlobalFunctions.getTxtByKey("Common_followingIPlogin");
                    }
                    string msg = header + Environment.NewLine + Environment.NewLine;
                    // Each entry adds its login time and IpPort followed by a blank line. For
                    // example, two entries give the header, a blank line, then two lines each
                    // followed by a blank line.
                    foreach (var ipinfo in LoginSameIpList)
                    {
                        msg = msg + ipinfo.LoginDateTime + " " + ipinfo.IpPort + Environment.NewLine + Environment.NewLine;
                    }

                    FormMsg frm = new FormMsg();
                    frm.Init(msg, true, true);
                    frm.Init(msg, 15, true);
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.ShowInTaskbar = false;
                    frm.Show(this, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开消息窗口
        /// </summary>
        public void OpenSystemMsgWin()
        {
            // Only one message window is opened at a time, found by form name. A new one is sized
            // to half the width and 60% of the height of the working area of the screen under the
            // cursor. For example, 1920x1040 gives 960x624.
            try
            {
                if (Application.OpenForms["FormMessage"] != null)
                {
                    return;
                }
                FormMessage frm = new FormMessage();
                Screen myScreen = Screen.FromPoint(new Point(Cursor.Position.X, Cursor.Position.Y));
                frm.Width = (int)(myScreen.WorkingArea.Width * 0.5);
                frm.Height = (int)(myScreen.WorkingArea.Height * 0.6);
                // TopMost is cleared so the new window can appear above the main form, and it is
                // set again only when isTopMost is configured.
                TopMost = false;
                frm.Show(this);
                if (GlobalValues.isTopMost)
                {
                    TopMost = true;
                }

                //保存已读的系统消息
                BusinessFunction.SaveReadedMsgToLst(GlobalValues.systemMsgList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
