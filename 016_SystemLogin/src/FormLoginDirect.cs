/*
 * Runs the login window. It binds the trade and market server combo boxes to the global server
 * lists and the saved "IP:Port" settings, raises InfoHandler to ask the host to log in, and turns
 * the InfoData notifications that come back through SendInfoToFrom into status text, a progress
 * bar and enabled or disabled controls. Worker threads report through showSuccessMsg, showFailMsg
 * and showProcessMsg, which marshal onto the UI thread through delegate fields that initData
 * assigns, so initData must run before background messages arrive. Repeated login requests are
 * blocked by isLogin together with panel_login.Enabled. When the window closes, isManualExitFlag,
 * isShowDialogFlag and DialogResult decide which global exit flags are set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Columns;

namespace SystemLogin
{
    /// <summary>
    /// 登录画面
    /// </summary>
    public partial class FormLoginDirect : ParentFrom, FormInterface
    {
        /// <summary>
        /// Created on first use in button_login_Click and then reused for every later request; its
        /// InfoType is set to SystemLogin again each time. The ConnectOk branch of SendInfoToFrom
        /// sends this same object to the host again.
        /// </summary>
        private BaseLib.InfoData loginData = null;//登录数据传送对象
        /// <summary>
        /// When true, Load and doInitSelectedServer pass each server combo box to
        /// GlobalFunctions.selectOptimalServer, and the speed-test workers do the same again after
        /// they finish measuring. Load also chooses a different first prompt text when this is
        /// true.
        /// </summary>
        public bool isFirstLoginFlag = false;//是否首次登录标志
        /// <summary>
        /// Set when the form is shown modally. Success then closes with DialogResult.OK and the
        /// exit button closes with DialogResult.No. FormClosing treats any modal close whose result
        /// is not OK like a manual exit.
        /// </summary>
        public bool isShowDialogFlag = false;
        /// <summary>
        /// Only button_Exit_Click sets this, just before Close. FormClosing reads it to set
        /// GlobalValues.exitNoNoticeFlag to true and GlobalValues.exitNeedSaveDataFlag to false.
        /// </summary>
        public bool isManualExitFlag = false;//画面内主动退出标志,用于区分触发关闭画面的情况（包括点X关闭程序）
        /// <summary>
        /// Used only by FormLogin_SizeChanged. The first call records the control sizes while
        /// oldCtrl is empty, and every later call rescales the controls against those recorded
        /// sizes.
        /// </summary>
        private AutoSizeFormClass asc = new AutoSizeFormClass();
        /// <summary>
        /// Negative screen offset of the grab point, stored on MouseDown. Example: a left press at
        /// client point (100, 10) stores (-100, -10). When the cursor is later at screen point
        /// (500, 300), MouseMove moves the form to (400, 290), so the grabbed point stays under the
        /// cursor.
        /// </summary>
        private System.Drawing.Point mouseOff;
        /// <summary>
        /// True only between a left press inside the top 30-pixel strip and the next mouse-up.
        /// While it is true, every MouseMove moves the window.
        /// </summary>
        private bool leftFlag;

        public Color msgColorOk = Color.Green;
        public Color msgColorFail = Color.Red;

        /// <summary>
        /// Percentage added to the progress bar by each showProcessMsg call on the UI thread. The
        /// designer keeps the bar's default 0 to 100 range, so the bar is full after 50 messages.
        /// Any later message leaves it at 100 because of the cap.
        /// </summary>
        private int step = 2;
        private int persent;

        /// <summary>
        /// 工作线程更新进度
        /// </summary>
        /// <param name="value"></param>
        public ShowSuccessMsg showSuccessMsgDelegate = null;
        /// <summary>
        /// Both delegate fields stay null until initData creates them. Each one points back at the
        /// method of the same name, so an Invoke from a worker thread runs that method again on the
        /// UI thread, where InvokeRequired is false.
        /// </summary>
        public ShowFailMsg showFailMsgDelegate = null;
        public ShowProcessMsg showProcessMsgDelegate = null;


        /// <summary>
        /// 工作线程更新进度
        /// </summary>
        /// <param name="value"></param>
        public delegate void ShowSuccessMsg(string msg);
        /// <summary>
        /// Marshals a success message onto the UI thread through showSuccessMsgDelegate. Any
        /// exception raised by Invoke, for example once the window handle no longer exists, is
        /// logged and not rethrown.
        /// </summary>
        public void showSuccessMsg(string msg)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(showSuccessMsgDelegate, new Object[] { msg });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 工作线程更新进度
        /// </summary>
        /// <param name="value"></param>
        public delegate void ShowFailMsg(string msg);
        /// <summary>
        /// Reports a failure. From a worker thread it runs itself again on the UI thread. On the UI
        /// thread it writes the message in red into label1 and disables panel_login. It also clears
        /// isLogin, so the guard in button_login_Click will accept a new attempt once something
        /// enables the panel again.
        /// </summary>
        public void showFailMsg(string msg)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, new Object[] { msg });
                }
                else
                {
                    label1.Text = msg;
                    label1.ForeColor = Color.Red;
                    // The panel stays disabled until resetWinState, doInitSelectedServer,
                    // timer_Tick2 or showLoginStateInfo with canLoginFlag set enables it again.
                    // Until then the Enter label cannot be clicked, but the Enter key still
                    // reaches button_login_Click, where the cleared isLogin lets it through.
                    panel_login.Enabled = false;
                    isLogin = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 工作线程更新进度
        /// </summary>
        /// <param name="value"></param>
        public delegate void ShowProcessMsg(string msg);

        /// <summary>
        /// Reports one loading step. The message is logged on whichever thread calls, and this
        /// happens before the connection check, so the log shows steps even when nothing appears on
        /// screen. On the UI thread it shows the text in green, makes the bar visible and moves the
        /// bar forward by step.
        /// </summary>
        public void showProcessMsg(string msg)
        {
            try
            {
                if (this == null)
                {
                    return;
                }
                GlobalFunctions.logOperation(msg);
                // The method returns here while the trade server is not connected, so neither
                // label1 nor the progress bar changes, even for steps that were logged above.
                if (!GlobalValues.TradeServerConnectFlag)//如果未连接则不会收到登录成功
                {
                    return;
                }
                if (InvokeRequired)
                {
                    if (this == null || showProcessMsgDelegate == null)
                    {
                        return;//页面对象都释放了
                    }
                    this.Invoke(showProcessMsgDelegate, new Object[] { msg });
                }
                else
                {
                    // initData and resetWinState both hide the bar, so the first progress message
                    // after either of them makes it visible again.
                    if (!progressBar_LoadData.Visible)
                    {
                        progressBar_LoadData.Visible = true;
                    }
                    label1.Text = msg;
                    label1.ForeColor = System.Drawing.Color.Green;
                    // Worked example: at 96 the next message gives 98 and the one after gives 100.
                    // A further message computes 102 and is capped back to 100, which keeps the
                    // value inside the bar's range so the assignment below does not throw.
                    int value = progressBar_LoadData.Value;
                    value += step; ;
                    if (value > 100)
                    {
                        value = 100;
                    }
                    //逐步增长进度条的值 逼真
                    progressBar_LoadData.Value = value;
                    // Each UI-thread progress message blocks the UI thread for 10 ms after the bar
                    // moves. A burst of messages therefore delays other UI work by about 10 ms per
                    // message.
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                // The message text is logged together with the exception, so the log shows which
                // loading step failed to display.
                GlobalFunctions.logOperation("showProcessMsg 异常：" + msg);
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Becomes true when button_login_Click sends a request. It is cleared by showFailMsg on
        /// the UI thread, by timer_Tick2, and by the catch block in button_login_Click. While it is
        /// true, further clicks and Enter presses return immediately.
        /// </summary>
        private bool isLogin = false;
        private int intDisplayNum = 0;

        public List<language> lanList = new List<language>();
        /// <summary>
        /// Key under which this form is registered with the global form manager. It stays -1 until
        /// setAddKey is called, and FormClosing passes it to GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Gate for server handling. Load calls doInitSelectedServer only when this is true,
        /// linkLabel_serverset_Click ignores clicks while it is false, and the restart task in
        /// OnShown polls until it becomes true.
        /// </summary>
        public bool canSelectServer = false;
        private bool frontServerSelected = false;
        private bool marketServerStockSelected = false;
        private bool marketServerFuturesSelected = false;

        /// <summary>
        /// A new worker is created each time the matching speed test starts, and the field then
        /// points at the newest one. Each worker calls CancelAsync on itself after its loop has
        /// already finished.
        /// </summary>
        private BackgroundWorker loginWorkerFrontServer;
        private BackgroundWorker loginWorkerMarketServerStock;
        private BackgroundWorker loginWorkerMarketServerFutures;

        private int tradeRow = -1;
        private int marketRow = -1;
        private int futuresRow = -1;
        /// <summary>
        /// Computed once, when the form is constructed, from the hex color string and
        /// GlobalValues.MainFontColor. initData applies it to the link labels and the language box,
        /// and comboBox_lan_SelectedIndexChanged applies it to the language box again after every
        /// selection.
        /// </summary>
        private System.Drawing.Color fontColor = GlobalFunctions.getHtmlColor("#888888", GlobalValues.MainFontColor);

        /// <summary>
        /// 是否需要切换语言，用于第一次加载的判断，避免重复load
        /// </summary>
        private bool needchangeLan = true;
        /// <summary>
        /// Index of the language entry whose switch was accepted. The selection handler sets the
        /// combo box back to this index after notifying the host.
        /// </summary>
        private int oldSelectedIndex = -1;

        /// <summary>
        /// This override is empty and does not call base.OnPaint. Since Control.OnPaint is what
        /// raises the Paint event, Paint handlers attached to the form itself never run. Background
        /// painting goes through OnPaintBackground, which is not overridden here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }


        /// <summary>
        /// AutoScaleMode and AutoSize are set before InitializeComponent builds the controls. The
        /// current global language is then recorded in the inherited winlanguage field, and any
        /// exception during construction is logged instead of thrown.
        /// </summary>
        public FormLoginDirect()
        {
            try
            {
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.AutoSize = false;
                InitializeComponent();

                winlanguage = GlobalValues.currentLanguage;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 本窗体的每一个切换语言的方法
        /// 必须在登录窗体中实现
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // When called from another thread, the inherited ChangeLanguageDelegate is posted
                // with BeginInvoke, so the caller returns without waiting for the relabelling to
                // finish.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    // The texts are relabelled first, and then changeForeColor sets every nested
                    // control's foreground to black. This replaces the fontColor tints that
                    // initData applied earlier.
                    GlobalFunctions.changeFormLanguage(this);

                    changeForeColor(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 同一窗体之间传值用事件委托
        /// </summary>
        /// <param name="obj">委托参数</param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Maps each notification type to a localized text. Ok and Middle steps go to
            // showProcessMsg, Fail steps go to showFailMsg with strFailMsg appended, and a few
            // types change the selection or close the form. After the InfoType chain, a second
            // chain runs on every message, whichever branch matched, and checks whether obj.Info
            // is a NetInfo command.
            try
            {
                // Suffix added to every load failure. For example, LoadOrderFail shows the text
                // for "FormLogin_LoadOrderFail" immediately followed by the text for
                // "FormLogin_LoadFail".
                String strFailMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFail");
                String strShowMsg = "";
                // After a successful connection, the same loginData object that button_login_Click
                // last filled with InfoType SystemLogin is sent to the host again.
                if (obj.InfoType == InfoType.ConnectOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_ConnectOk");
                    showSuccessMsg(strShowMsg);
                    InfoHandler
                    .Invoke(this, new InfoEvent(loginData));
                }
                else if (obj.InfoType == InfoType.TestNetSpeed_ServerChange)//测速画面切换了服务器，在登录界面切换选中的服务器
                {
                    // The speed-test window changed a server, so each combo box selects the item
                    // whose IP and Port joined as "IP:Port" equal the matching global string. For
                    // example, an item with IP A and Port 9000 matches "A:9000". If no item
                    // matches, that box keeps its current selection.
                    if (!GlobalFunctions.isNull(GlobalValues.currFrontServer))
                    {
                        for (int i = 0; i < comboBox_TradeServer.Items.Count; i++)
                        {
                            if ((comboBox_TradeServer.Items[i] as ServerInfo).IP + ":" + (comboBox_TradeServer.Items[i] as ServerInfo).Port == GlobalValues.currFrontServer)
                            {
                                comboBox_TradeServer.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    if (!GlobalFunctions.isNull(GlobalValues.currMarketServer))
                    {
                        for (int i = 0; i < comboBox_MarketServer.Items.Count; i++)
                        {
                            if ((comboBox_MarketServer.Items[i] as ServerInfo).IP + ":" + (comboBox_MarketServer.Items[i] as ServerInfo).Port == GlobalValues.currMarketServer)
                            {
                                comboBox_MarketServer.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    if (!GlobalFunctions.isNull(GlobalValues.currMarketServerFutures))
                    {
                        for (int i = 0; i < comboBox_MarketServerFutures.Items.Count; i++)
                        {
                            if ((comboBox_MarketServerFutures.Items[i] as ServerInfo).IP + ":" + (comboBox_MarketServerFutures.Items[i] as ServerInfo).Port == GlobalValues.currMarketServerFutures)
                            {
                                comboBox_MarketServerFutures.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                else if (obj.InfoType == InfoType.GetServerInfoFail)//交易服务器连接失败（获取服务器列表）
                {
                    // The server list could not be fetched. showFailMsg therefore disables
                    // panel_login until something enables it again.
                    strShowMsg = GlobalFunctions.getTxtByKey("Msg_Content_100717");
                    showFailMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.ConnectFail)
                {
                    // A connection failure is reported only when Info holds
                    // ServerType.FrontServer. Failures of other server types produce no message
                    // here. Info is unboxed to ServerType only after the null check and the
                    // empty-text check.
                    if (obj.Info != null && !obj.Info.ToString().IsNull() && (ServerType)obj.Info == ServerType.FrontServer)
                    {
                        strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_ConnectFail");
                        showFailMsg(strShowMsg);
                    }
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    // A successful login is reported as a progress step, not as a success message,
                    // so the progress bar moves forward and starts loading the user data.
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_InitUserData");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoginFail)//登录失败
                {
                    // Info is cast with as, so a payload that is not a NetInfo arrives in
                    // doLoginFail as null.
                    doLoginFail(obj.Info as NetInfo);
                }
                else if (obj.InfoType == InfoType.LoginRid)//登录成功，后台重定向
                {
                }
                else if (obj.InfoType == InfoType.LoginMult)//登录成功，检测是否多点登录
                {
                    // A multiple-login notice uses showSuccessMsg, so it does not move the
                    // progress bar.
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginMult");
                    showSuccessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadTradeTimeOk)//登录成功之后加载的数据
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadTradeTimeOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadTradeTimeFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadTradeTimeFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadVersionOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadVersionOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadVersionFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadVersionFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadExchangeOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadExchangeFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadExchangeStockOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeStockOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadExchangeStockFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeStockFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }

                #region【合约加载提示】

                else if (obj.InfoType == InfoType.LoadContractOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadContractMiddle)
                {
                    // The message is formatted with the current number of futures contracts. For
                    // example, 1200 entries in GlobalValues.ContractListFutures passes "1200" as
                    // the single format argument.
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractMiddle", new string[] { GlobalValues.ContractListFutures.Count.ToString() });
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadContractFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadContractStockOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractStockOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadContractStockMiddle)
                {
                    // The count comes from GlobalValues.ContractListStockHK, the same way the
                    // futures branch counts its own list.
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractStockMiddle", new string[] { GlobalValues.ContractListStockHK.Count.ToString() });
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadContractStockFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractStockFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                #endregion
                else if (obj.InfoType == InfoType.LoadStrategyOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadStrategyFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadStrategyDetailOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyDetailOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadStrategyDetailFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyDetailFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadCurrencyOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadCurrencyOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadCurrencyFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadCurrencyFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadAccountOk)//帐户资金成功
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadAccountFail)//帐户资金失败
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadAccountStockOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountStockOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadAccountStockFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountStockFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadHoldDetailOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldDetailOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadHoldDetailFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldDetailFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadHoldStockOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldStockOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadHoldStockFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldStockFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadYingSunOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadYingSunOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadYingSunFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadYingSunFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadConditionOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadConditionOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadConditionFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadConditionFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadFilledOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadFilledFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadFilledStockOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledStockOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadFilledStockFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledStockFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadOrderOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadOrderFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadOrderStockOk)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderStockOk");
                    showProcessMsg(strShowMsg);
                }
                else if (obj.InfoType == InfoType.LoadOrderStockFail)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderStockFail");
                    showFailMsg(strShowMsg + strFailMsg);
                }
                else if (obj.InfoType == InfoType.LoadDataEnd)
                {
                    // Final loading step. The progress message is shown first, then exiting is
                    // blocked, and then the host is asked to initialize the main window.
                    // Control.Invoke runs the lambda directly when it is already on the UI thread,
                    // so this works from either thread.
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFormMain");
                    showProcessMsg(strShowMsg);
                    // 登陆完成设置登陆画面为不可操作
                    this.Invoke(new Action(() =>
                    {
                        panel_exit.Enabled = false;
                        pictureBox_close.Visible = false;
                    }));

                    // A new InfoData is built for this request, so loginData keeps its SystemLogin
                    // type in case it is sent again.
                    InfoData msgData = new InfoData();
                    msgData.InfoType = InfoType.SystemLogin_Send_InitFormMainDisplay;
                    InfoHandler.Invoke(this, new InfoEvent(msgData));
                }
                else if (obj.InfoType == InfoType.FormMain_Send_InitFormMainDisplayEnd)
                {
                    // The main window has finished initializing, so the login form closes. When it
                    // is shown modally, DialogResult.OK is set first, and because isManualExitFlag
                    // is false, FormClosing then leaves the global exit flags unchanged.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (isShowDialogFlag)
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                            this.Close();
                            return;
                        }));
                    }
                    else
                    {
                        if (isShowDialogFlag)
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                        this.Close();
                    }
                }

                // Every message reaches this second check. If Info is not a NetInfo, the method
                // returns; otherwise the command code below can add one more progress step after
                // whatever the InfoType branch already showed.
                NetInfo netInfo = obj.Info as NetInfo;
                if (netInfo == null)
                {
                    return;
                }
                // Each recognized download command adds one progress message, which advances the
                // bar by step like the InfoType steps. Any other command code adds nothing.
                if (netInfo.code == CommandCode.GetContractStockUpperTick)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadMinimumHopData");//下载股票最小跳动点列表
                    showProcessMsg(strShowMsg);
                }
                else if (netInfo.code == CommandCode.GetCommondityInfoList)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadCommodityInformation");//加载商品信息
                    showProcessMsg(strShowMsg);
                }
                else if (netInfo.code == CommandCode.GetPlateList)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFutures");//加载数据期货
                    showProcessMsg(strShowMsg);
                }
                else if (netInfo.code == CommandCode.GetPlateListStockHK)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStock");//加载数据股票
                    showProcessMsg(strShowMsg);
                }
                else if (netInfo.code == CommandCode.GetStockHKBrokerList)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHKbrokeragedata");
                    showProcessMsg(strShowMsg);
                }
                else if (netInfo.code == CommandCode.GetMainContractList)
                {
                    strShowMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFuturesMainContract");//加载期货主力合约列表...
                    showProcessMsg(strShowMsg);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接所有服务器都失败
        /// </summary>
        public void doConnectAllServerFail()
        {
            try
            {
                // Only marks the server information as loaded. doInitSelectedServer checks this
                // flag before it binds the trade servers and starts a login.
                GlobalValues.IsServerInfoLoadedFlag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录失败
        /// </summary>
        /// <param name="netInfo">返回对象</param>
        private void doLoginFail(NetInfo netInfo)
        {
            // Translates the four known login error codes into localized texts. Any other code
            // leaves errorMsg empty, so label1 is cleared while panel_login is still disabled. A
            // null netInfo throws when its errorCode is read, and the exception is logged.
            try
            {
                String errorMsg = "";
                if (netInfo.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    errorMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (netInfo.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    errorMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (netInfo.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    errorMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (netInfo.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    errorMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
                // Invoke makes showFailMsg run on the UI thread, so its branch that updates the
                // controls runs directly.
                this.Invoke(new Action(() =>
                {
                    showFailMsg(errorMsg);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录成功
        /// </summary>
        /// <param name="netInfo">返回对象</param>
        public void doLoginSuccess(NetInfo netInfo)
        {
            try
            {
                // The global success handling runs first and resetGlobalConstants runs after it.
                // If the first call throws, the reset is skipped and only the exception is logged.
                GlobalFunctions.doLoginSuccess();

                /*******目前登录成功通过请求和发送部分数据商品等************/
                GlobalFunctions.resetGlobalConstants();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始进行登录界面顺序处理
        /// </summary>
        /// <returns>返回菜单ID</returns>
        public int GetFromKey()
        {
            // Always returns the same constant, whatever state the form is in.
            return 1000;
        }

        public void setAddKey(int addKey)
        {
            // The stored key is what FormClosing uses to remove this form from the global form
            // manager.
            this.AddKey = addKey;
        }

        /// <summary>
        /// Every request to the host goes through this event. comboBox_lan_SelectedIndexChanged
        /// returns early while it has no subscriber. Other senders invoke it directly, so it needs
        /// a subscriber before a login, ConnectOk or LoadDataEnd occurs; otherwise the call throws
        /// and the exception is only logged.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Walks the control tree depth first and sets every child and grandchild to black. The
        /// control passed in is not recolored itself, only its descendants.
        /// </summary>
        private void changeForeColor(Control control)
        {
            try
            {
                foreach (Control ctrl in control.Controls)
                {
                    ctrl.ForeColor = System.Drawing.Color.Black;
                    if (ctrl.HasChildren)
                    {
                        changeForeColor(ctrl);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Does nothing until GlobalValues.IsServerInfoLoadedFlag is set. After that it binds the
        /// trade server list, picks optimal servers on a first login, enables the server link and
        /// the login panel, clears the status text, and starts a login at once without waiting for
        /// a click.
        /// </summary>
        public void doInitSelectedServer()
        {
            try
            {
                if (GlobalValues.IsServerInfoLoadedFlag)
                {
                    InitFrontServerList();

                    if (isFirstLoginFlag)
                    {
                        checkFastSpeedFrontServer();
                        checkFastSpeedMarketServerFutures();
                        checkFastSpeedMarketServerStock();
                    }

                    FormTestNetSpeed_Title.Enabled = true;
                    label1.Text = "";
                    panel_login.Enabled = true;
                    // The panel enabled just above is disabled again straight away by
                    // button_login_Click, which also sets isLogin. Both stay that way until a
                    // failure, a timer tick or a reset.
                    button_login_Click(null, null);//如果登录区域可点，发起登录请求
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void beginTestSpeedFrontServer()
        {
            try
            {
                // Old results are blanked before the worker starts, so the list never shows speeds
                // from an earlier run while the new test is in progress.
                foreach (var item in GlobalValues.frontServerList)
                {
                    item.netSpeed = "";
                    item.netPingValue = "";
                }
                loginWorkerFrontServer = new BackgroundWorker();
                loginWorkerFrontServer.WorkerSupportsCancellation = true;
                loginWorkerFrontServer.DoWork += (object obj, DoWorkEventArgs args) =>
                {
                    foreach (var item in GlobalValues.frontServerList)
                    {
                        // Servers are tested one after another on the worker thread. ret[0] is
                        // parsed to a decimal and formatted for display, and an empty ret[1] is
                        // replaced by the localized status text for "Common_ServerNetStatus_5".
                        var ret = TestNetSpeed.Test(item.IP);
                        item.netSpeedReal = GlobalFunctions.PaseDecimal(ret[0]);
                        item.netSpeed = GlobalFunctions.getNetSpeed(item.netSpeedReal);
                        if (ret[1] == "")
                        {
                            item.netPingValue = GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5");
                        }
                        else
                        {
                            item.netPingValue = ret[1];
                        }
                    }
                    // CancelAsync only sets CancellationPending, and it is called after the loop
                    // has finished, so it stops no work.
                    loginWorkerFrontServer.CancelAsync();
                    // On a first login, the fastest trade server is picked again once every server
                    // has a fresh result. This call runs on the worker thread.
                    if (isFirstLoginFlag)
                    {
                        checkFastSpeedFrontServer();
                    }
                };
                loginWorkerFrontServer.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 测试行情服务器：股票
        /// </summary>
        public void beginTestSpeedMarketServerStock()
        {
            try
            {
                // Stock market servers are tested only when GlobalValues.CanUseStockHKAMFlag is
                // set. The worker checks the flag again before looping, so clearing it before the
                // worker starts skips the measuring.
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    return;
                }
                foreach (var item in GlobalValues.marketServerList)
                {
                    item.netSpeed = "";
                    item.netPingValue = "";
                }
                loginWorkerMarketServerStock = new BackgroundWorker();
                loginWorkerMarketServerStock.WorkerSupportsCancellation = true;
                loginWorkerMarketServerStock.DoWork += (object obj, DoWorkEventArgs args) =>
                {
                    if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        foreach (var item in GlobalValues.marketServerList)
                        {
                            var ret = TestNetSpeed.Test(item.IP);
                            item.netSpeedReal = GlobalFunctions.PaseDecimal(ret[0]);
                            item.netSpeed = GlobalFunctions.getNetSpeed(item.netSpeedReal);
                            if (ret[1] == "")
                            {
                                item.netPingValue = GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5");
                            }
                            else
                            {
                                item.netPingValue = ret[1];
                            }
                        }
                    }
                    loginWorkerMarketServerStock.CancelAsync();
                    if (isFirstLoginFlag)
                    {
                        // Invoke moves the combo box selection onto the UI thread, because this
                        // lambda runs on the BackgroundWorker thread.
                        this.Invoke(new Action(() =>
                        {
                            checkFastSpeedMarketServerStock();
                        }));
                    }
                };
                loginWorkerMarketServerStock.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 测试行情服务器：期货
        /// </summary>
        public void beginTestSpeedMarketServerFutures()
        {
            try
            {
                // Futures market servers are tested only when GlobalValues.CanUseFuturesOutFlag is
                // set. The worker checks the flag again, in the same way as the stock test.
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }
                foreach (var item in GlobalValues.marketServerFuturesList)
                {
                    item.netSpeed = "";
                    item.netPingValue = "";
                }
                loginWorkerMarketServerFutures = new BackgroundWorker();
                loginWorkerMarketServerFutures.WorkerSupportsCancellation = true;
                loginWorkerMarketServerFutures.DoWork += (object obj, DoWorkEventArgs args) =>
                {
                    if (GlobalValues.CanUseFuturesOutFlag)
                    {
                        foreach (var item in GlobalValues.marketServerFuturesList)
                        {
                            var ret = TestNetSpeed.Test(item.IP);
                            item.netSpeedReal = GlobalFunctions.PaseDecimal(ret[0]);
                            item.netSpeed = GlobalFunctions.getNetSpeed(item.netSpeedReal);
                            if (ret[1] == "")
                            {
                                item.netPingValue = GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5");
                            }
                            else
                            {
                                item.netPingValue = ret[1];
                            }
                        }
                    }
                    loginWorkerMarketServerFutures.CancelAsync();
                    if (isFirstLoginFlag)
                    {
                        // Like the stock worker, the selection is marshalled with Invoke after the
                        // whole list has been measured.
                        this.Invoke(new Action(() =>
                        {
                            checkFastSpeedMarketServerFutures();
                        }));
                    }
                };
                loginWorkerMarketServerFutures.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择前置服务器
        /// </summary>
        private void checkFastSpeedFrontServer()
        {
            // Each selection has its own try/catch, so a failure in one combo box does not stop
            // doInitSelectedServer from handling the others.
            try
            {
                //选择测速后最快的
                GlobalFunctions.selectOptimalServer(comboBox_TradeServer);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择行情服务器：股票
        /// </summary>
        private void checkFastSpeedMarketServerStock()
        {
            try
            {
                // The stock market box is handled alone, so Load can pick it independently of the
                // trade box.
                GlobalFunctions.selectOptimalServer(comboBox_MarketServer);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择行情服务器：期货
        /// </summary>
        private void checkFastSpeedMarketServerFutures()
        {
            try
            {
                // Futures market box. Load calls this before the stock selection.
                GlobalFunctions.selectOptimalServer(comboBox_MarketServerFutures);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void clearData()
        {
            // Empties the global exchange, contract, commodity, market, currency, tick, strategy,
            // stock code and plate caches, and clears the two contract-loaded flags, so the next
            // login downloads everything again. If any Clear call throws, the remaining caches
            // stay filled and resetWinState is skipped.
            try
            {
                GlobalValues.ContractDataFutureLoaded = false;
                GlobalValues.ContractDataStockLoaded = false;

                GlobalValues.ExchangeList.Clear();
                GlobalValues.ExchangeStockList.Clear();
                GlobalValues.ExchangeSpotList.Clear();
                GlobalValues.ContractListFutures.Clear();
                GlobalValues.ContractListFuturesInner.Clear();
                GlobalValues.ContractListSpotGold.Clear();
                GlobalValues.ContractListStockHK.Clear();
                GlobalValues.ContractListStrategy.Clear();
                GlobalValues.ContractDataDicFutures.Clear();
                GlobalValues.ContractDataDicFuturesInner.Clear();
                GlobalValues.ContractDataDicSpotGold.Clear();
                GlobalValues.ContractDataDicStockAM.Clear();
                GlobalValues.ContractDataDicStockCN.Clear();
                GlobalValues.ContractDataDicStockHK.Clear();
                GlobalValues.ContractDataDicStockKRX.Clear();
                GlobalValues.ContractDataDicStockSH.Clear();
                GlobalValues.ContractDataDicStockSZ.Clear();
                GlobalValues.ContractDataDicStrategy.Clear();

                GlobalValues.CommondityListFutures.Clear();
                GlobalValues.CommondityListFuturesInner.Clear();
                GlobalValues.CommondityListStock.Clear();
                GlobalValues.CommondityListStockAM.Clear();
                GlobalValues.CommondityListStockKRX.Clear();
                GlobalValues.CommondityListStockSH.Clear();
                GlobalValues.CommondityListStockSZ.Clear();
                GlobalValues.CommondityDataDicFutures.Clear();
                GlobalValues.CommondityDataDicFuturesInner.Clear();
                GlobalValues.CommondityDataDicStock.Clear();

                GlobalValues.stockSHCodeIndexDic.Clear();
                GlobalValues.stockSHCodeListDic.Clear();
                GlobalValues.stockSZCodeIndexDic.Clear();
                GlobalValues.stockSZCodeListDic.Clear();

                GlobalValues.allMarketInfoDicFutures.Clear();
                GlobalValues.allMarketInfoDicFuturesInner.Clear();
                GlobalValues.allMarketInfoDicSpotGold.Clear();
                GlobalValues.allMarketInfoDicStockHK.Clear();
                GlobalValues.AllMarketInfoListFutures.Clear();
                GlobalValues.AllMarketInfoListFuturesInner.Clear();
                GlobalValues.AllMarketInfoListSpotGold.Clear();
                GlobalValues.AllMarketInfoListStockAM.Clear();
                GlobalValues.AllMarketInfoListStockHK.Clear();

                GlobalValues.CurrencyList.Clear();
                GlobalValues.CurrencyListStockHK.Clear();

                GlobalValues.UpperTickListStockHK.Clear();
                GlobalValues.UpperTickListStockHKDic.Clear();

                GlobalValues.StockDataDicStrategy.Clear();
                GlobalValues.StockDataDicStrategyDetail.Clear();

                GlobalValues.stockHKCodeIndexDic.Clear();
                GlobalValues.stockHKCodeListDic.Clear();
                GlobalValues.stockCNCodeIndexDic.Clear();
                GlobalValues.stockCNCodeListDic.Clear();

                GlobalValues.plateDataDicFutures.Clear();
                GlobalValues.plateDataDicStockAM.Clear();
                GlobalValues.plateDataDicStockKRX.Clear();
                GlobalValues.plateDataDicStockSGXQ.Clear();
                GlobalValues.plateDataDicStockHK.Clear();
                GlobalValues.plateDataDicStockCN.Clear();
                GlobalValues.plateListFutures.Clear();

                GlobalValues.StartegyDetailList.Clear();
                // The window is reset last, and resetWinState marshals itself to the UI thread, so
                // clearData can be called from any thread.
                resetWinState();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示登录状态提示信息
        /// </summary>
        public void showLoginStateInfo()
        {
            // Restores the status shown by an earlier login window from
            // GlobalValues.lastLoginStateInfo. It does not marshal, so it must be called on the UI
            // thread. When no snapshot exists, it hides the bar and blanks the text and leaves
            // panel_login as it is.
            try
            {
                if (GlobalValues.lastLoginStateInfo != null)
                {
                    if (GlobalValues.lastLoginStateInfo.showProgressBarFlag)
                    {
                        this.progressBar_LoadData.Visible = true;
                        this.label1.Text = GlobalValues.lastLoginStateInfo.msgContent;
                        this.label1.ForeColor = GlobalValues.lastLoginStateInfo.msgColor;
                        // ProgressBar.Value throws ArgumentOutOfRangeException outside 0 to 100. A
                        // stored value outside that range ends up in the catch, after the text has
                        // already been updated.
                        this.progressBar_LoadData.Value = (GlobalValues.lastLoginStateInfo.progressBarValue);
                    }
                    else
                    {
                        this.progressBar_LoadData.Visible = false;
                        progressBar_LoadData.Value = 0;
                        this.label1.Text = GlobalValues.lastLoginStateInfo.msgContent;
                        this.label1.ForeColor = GlobalValues.lastLoginStateInfo.msgColor;
                    }
                    // The snapshot alone decides whether the login panel can be clicked.
                    if (GlobalValues.lastLoginStateInfo.canLoginFlag)
                    {
                        panel_login.Enabled = true;
                    }
                    else
                    {
                        panel_login.Enabled = false;
                    }
                }
                else
                {
                    this.progressBar_LoadData.Visible = false;
                    this.label1.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///还原loading状态
        /// </summary>
        public void resetWinState()
        {
            try
            {
                // Called from another thread, the method runs itself again on the UI thread
                // through Invoke and returns, so the control updates below always happen on the UI
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        resetWinState();
                    }));
                    return;
                }
                // The value goes back to 0 so the next loading run starts the bar from empty.
                // Because showProcessMsg adds step to whatever value is current, skipping this
                // reset would resume from the old value.
                progressBar_LoadData.Value = 0;
                if (progressBar_LoadData.Visible)
                {
                    progressBar_LoadData.Visible = false;
                }

                label1.Text = "";
                // The login panel is enabled again, but isLogin is not changed here.
                panel_login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initData()
        {
            try
            {
                // The server link stays disabled until doInitSelectedServer enables it after the
                // server information has loaded.
                FormTestNetSpeed_Title.Enabled = false;
                FormTestNetSpeed_Title.LinkColor = fontColor;
                FormTestNetSpeed_Title.ActiveLinkColor = fontColor;
                FormTestNetSpeed_Title.VisitedLinkColor = fontColor;

                linkLabel_registered.LinkColor = fontColor;
                linkLabel_registered.ActiveLinkColor = fontColor;
                linkLabel_registered.VisitedLinkColor = fontColor;

                linkLabel_ForgetLink.LinkColor = fontColor;
                linkLabel_ForgetLink.ActiveLinkColor = fontColor;
                linkLabel_ForgetLink.VisitedLinkColor = fontColor;

                this.ForeColor = fontColor;
                comboBox_lan.ForeColor = fontColor;
                comboBox_lan.ColorBorder = fontColor;

                pictureBox_Name.Image = BaseLib.Properties.GlobalResources.name;

                progressBar_LoadData.Visible = false;
                label1.Height = 22;

                FormLoginPanel_button_Exit.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
                FormLoginPanel_button_Enter.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
                // Language order: the installed UI culture name, for example "zh-CN", unless the
                // DefaultLanguage value under the DefaultLan section of the local settings is
                // non-empty and replaces it. The first combo box item whose value equals the
                // result is selected. If no item matches, the selection stays as it was.
                String lanCode = System.Globalization.CultureInfo.InstalledUICulture.Name;

                String localLan = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                if(!string.IsNullOrEmpty(localLan))
                {
                    lanCode = localLan;
                }
                for (int i = 0; i < comboBox_lan.Items.Count; i++)
                {
                    if ((comboBox_lan.Items[i] as BaseLib.Bean.ComboboxInfo).value == lanCode)
                    {
                        comboBox_lan.SelectedIndex = i;
                        break;
                    }
                }
                // The language handler runs once for the chosen entry. It returns at once when
                // InfoHandler has no subscriber yet.
                comboBox_lan_SelectedIndexChanged(null, null);

                // The marshalling delegates are created last. Any worker-thread message before
                // this point sees null delegate fields, and the resulting exception from Invoke is
                // logged.
                showFailMsgDelegate = new ShowFailMsg(showFailMsg);
                showSuccessMsgDelegate = new ShowSuccessMsg(showSuccessMsg);
                showProcessMsgDelegate = new ShowProcessMsg(showProcessMsg);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Load order: bind the market server lists, pick the fastest on a first login, then, if
        /// canSelectServer is set, bind the trade servers and start an automatic login. Fonts and
        /// DPI scaling follow, and finally the prompt text and a disabled login panel.
        /// </summary>
        private void FormLogin_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录窗体load开始");
                ChangedLoginImage();
                FormTestNetSpeed_Title.TabStop = false;
                linkLabel_registered.TabStop = false;
                linkLabel_ForgetLink.TabStop = false;
                // The language box is hidden, so the language can only change through initData or
                // the settings.
                comboBox_lan.Visible = false;

                this.InitMarketServerList();
                GlobalFunctions.logOperation("股票行情服务器数据加载完成");
                this.InitMarketServerFuturesList();
                GlobalFunctions.logOperation("期货行情服务器数据加载完成");
                if (this.isFirstLoginFlag)
                {
                    this.checkFastSpeedMarketServerFutures();
                    this.checkFastSpeedMarketServerStock();
                    GlobalFunctions.logOperation("行情服务器默认选中项设置完成");
                }
                if (this.canSelectServer)
                {
                    this.doInitSelectedServer();
                    GlobalFunctions.logOperation("前置服务器加载完成");
                }

                // DPI scaling switches to Dpi mode only when GlobalValues.isResizeByDPI is false
                // and GlobalValues.SystemDpi is not 1. Otherwise the Font mode set in the
                // constructor stays.
                GlobalFunctions.ChangeTheFont(this, 0);
                if (!GlobalValues.isResizeByDPI)
                {
                    if (GlobalValues.SystemDpi != 1)
                    {
                        this.AutoScaleMode = AutoScaleMode.Dpi;
                    }
                }

                // These lines run after doInitSelectedServer, so they replace its status text and
                // leave panel_login disabled, even if it had enabled the panel or started a login.
                if (this.isFirstLoginFlag)
                {
                    label1.Text = GlobalFunctions.getTxtByKey("Msg_Content_100733"); // 请配置服务器路径
                }
                else
                {
                    label1.Text = GlobalFunctions.getTxtByKey("Msg_Content_100708"); // 请输入用户名，密码
                }
                label1.ForeColor = System.Drawing.Color.Green;
                panel_login.Enabled = false;

                if (!GlobalValues.IsMoNiFlag)
                {
                    linkLabel_registered.Visible = false;
                    linkLabel_ForgetLink.Visible = false;
                }

                // The Enter label becomes the active control, so the window opens with focus on it
                // and not on a link.
                this.ActiveControl = FormLoginPanel_button_Enter;
                GlobalFunctions.logOperation("登录窗体load结束");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void timer_Tick2(object sender, EventArgs e)
        {
            try
            {
                // Tick handler for a one-shot timer. It re-enables login, then stops and disposes
                // the timer that raised it. The sender must be a System.Windows.Forms.Timer, or
                // the casts give null and the exception is logged.
                isLogin = false;
                panel_login.Enabled = true;
                (sender as System.Windows.Forms.Timer).Stop();
                (sender as System.Windows.Forms.Timer).Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // One-shot tick that only stops and disposes its own timer.
            try
            {
                (sender as System.Windows.Forms.Timer).Stop();
                (sender as System.Windows.Forms.Timer).Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initTradeType(String tradeType)
        {
            try
            {
                setLoginTypeDisplayMember();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void setLoginTypeDisplayMember()
        {
        }

        /// <summary>
        ///  升级公告
        /// </summary>
        public bool updateNotice(String msg)
        {
            // Shows a modal OK/Cancel box owned by this form. It returns true only for OK; Cancel,
            // closing the box and any exception all return false.
            bool retFlag = false;
            try
            {
                String content = GlobalFunctions.getTxtByKey("Msg_Title_200007");
                if (MessageBox.Show(this, msg, content, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    retFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return retFlag;
        }

        /// <summary>
        /// 初始化行情服务器列表
        /// </summary>
        private void InitMarketServerList()
        {
            try
            {
                // The data source is cleared before the global list is assigned, and the items are
                // matched on IP through ValueMember.
                comboBox_MarketServer.DataSource = null;
                comboBox_MarketServer.DataSource = GlobalValues.marketServerList;
                comboBox_MarketServer.ValueMember = "IP";
                this.setMarketServerListDisplayMember();

                // The saved "IP:Port" under ServerSet/MarketServer becomes the current market
                // server. It selects the item with the same IP and Port, and an empty value or a
                // value with no matching item leaves the selection to the binding.
                GlobalValues.currMarketServer = GlobalFunctions.getIniValueFromDic("ServerSet", "MarketServer", GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(GlobalValues.currMarketServer))
                {
                    for (int i = 0; i < comboBox_MarketServer.Items.Count; i++)
                    {
                        if ((comboBox_MarketServer.Items[i] as ServerInfo).IP + ":" + (comboBox_MarketServer.Items[i] as ServerInfo).Port == GlobalValues.currMarketServer)
                        {
                            comboBox_MarketServer.SelectedIndex = i;
                            break;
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
        /// 初始化行情服务器列表
        /// </summary>
        private void InitMarketServerFuturesList()
        {
            try
            {
                comboBox_MarketServerFutures.DataSource = null;
                comboBox_MarketServerFutures.DataSource = GlobalValues.marketServerFuturesList;
                comboBox_MarketServerFutures.ValueMember = "IP";
                this.setMarketServerFuturesListDisplayMember();

                // The same matching as the stock list, using the ServerSet/MarketServerFutures
                // value. Unlike the trade list, nothing falls back to the first item.
                GlobalValues.currMarketServerFutures = GlobalFunctions.getIniValueFromDic("ServerSet", "MarketServerFutures", GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(GlobalValues.currMarketServerFutures))
                {
                    for (int i = 0; i < comboBox_MarketServerFutures.Items.Count; i++)
                    {
                        if ((comboBox_MarketServerFutures.Items[i] as ServerInfo).IP + ":" + (comboBox_MarketServerFutures.Items[i] as ServerInfo).Port == GlobalValues.currMarketServerFutures)
                        {
                            comboBox_MarketServerFutures.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void setMarketServerListDisplayMember()
        {
        }

        private void setMarketServerFuturesListDisplayMember()
        {
        }

        /// <summary>
        /// 初始化前置服务器名称绑定属性
        /// </summary>
        private void setFrontServerListDisplayMember()
        {
            // Chooses which name property the trade list shows for zh-CN, zh-TW or en-US. Any
            // other language leaves DisplayMember empty, and the combo box then shows each item's
            // ToString().
            try
            {
                String displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "Name_en_US";
                }
                comboBox_TradeServer.DisplayMember = displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化交易服务器列表
        /// </summary>
        public void InitFrontServerList()
        {
            try
            {
                // Binding order is data source, then DisplayMember, then ValueMember. The saved
                // ServerSet/FrontServer value then picks the item whose "IP:Port" matches.
                comboBox_TradeServer.DataSource = null;
                comboBox_TradeServer.DataSource = GlobalValues.frontServerList;
                this.setFrontServerListDisplayMember();
                comboBox_TradeServer.ValueMember = "IP";

                GlobalValues.currFrontServer = GlobalFunctions.getIniValueFromDic("ServerSet", "FrontServer", GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(GlobalValues.currFrontServer))
                {
                    for (int i = 0; i < comboBox_TradeServer.Items.Count; i++)
                    {
                        if ((comboBox_TradeServer.Items[i] as ServerInfo).IP + ":" + (comboBox_TradeServer.Items[i] as ServerInfo).Port == GlobalValues.currFrontServer)
                        {
                            comboBox_TradeServer.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else if (comboBox_TradeServer.Items.Count > 0)
                {
                    // When nothing is saved, the first server is selected so a login always has a
                    // trade server. A saved value with no matching item falls to neither branch,
                    // and the selection is left to the binding.
                    comboBox_TradeServer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters the form, then decides how the application exits. Example: in a modal
            // window, the exit button sets DialogResult.No, so both exit flags are set. After a
            // successful login, DialogResult is OK and isManualExitFlag is false, so the flags
            // stay unchanged. Every close then raises CloseHintAction through
            // DummyDoc.TriggerEvent.
            try
            {
                // 删除本窗体加入全局窗体管理
                GlobalFunctions.RemoveForm(AddKey);
                if (isManualExitFlag || (isShowDialogFlag && this.DialogResult != DialogResult.OK))
                {
                    GlobalValues.exitNoNoticeFlag = true;
                    GlobalValues.exitNeedSaveDataFlag = false;
                }
                //显示消息提示
                InfoData info = new InfoData();
                info.InfoType = InfoType.CloseHintAction;
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void button_login_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面登录按钮操作");
                // The status text is cleared before the guard, so a repeated click while a request
                // is pending still blanks label1.
                label1.Text = "";
                //设置不可重复点登录对象
                if (isLogin)
                {
                    return;
                }

                // The flag and the disabled panel are set before the request is sent, so the Enter
                // key or a click during a slow host call cannot send a second request.
                isLogin = true;
                panel_login.Enabled = false;

                GlobalValues.IsLoadingDataFlag = true;

                if (loginData == null)
                {
                    loginData = new BaseLib.InfoData();
                }
                loginData.InfoType = InfoType.SystemLogin;

                // The selected servers are written to the globals before the event, because the
                // host reads them from GlobalValues and not from the combo boxes.
                setSelectedServer();
                InfoHandler.Invoke(this, new InfoEvent(loginData));
            }
            catch (Exception ex)
            {
                // Only the flag is reset here. If the exception came after the panel was disabled,
                // the panel stays disabled and the Enter key becomes the only way to retry.
                isLogin = false;
                GlobalFunctions.logException(ex);
            }
        }

        public void setSelectedServer()
        {
            // Copies each selected item to its global as "IP:Port". A box with no selection leaves
            // its global unchanged, for example still holding the value read from the settings
            // file.
            try
            {
                if (comboBox_TradeServer.SelectedItem != null)
                {
                    GlobalValues.currFrontServer = (comboBox_TradeServer.SelectedItem as ServerInfo).IP + ":" + (comboBox_TradeServer.SelectedItem as ServerInfo).Port;
                }
                if (comboBox_MarketServer.SelectedItem != null)
                {
                    GlobalValues.currMarketServer = (comboBox_MarketServer.SelectedItem as ServerInfo).IP + ":" + (comboBox_MarketServer.SelectedItem as ServerInfo).Port;
                }
                if (comboBox_MarketServerFutures.SelectedItem != null)
                {
                    GlobalValues.currMarketServerFutures = (comboBox_MarketServerFutures.SelectedItem as ServerInfo).IP + ":" + (comboBox_MarketServerFutures.SelectedItem as ServerInfo).Port;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Switch trace: the current language is zh-CN and the user picks en-US at index 2. newLan
        /// differs and needchangeLan is true, so index 2 is recorded, the global language and image
        /// change, the flag drops to false, and the host is told to change language. The restore
        /// block below then sets index 2 again and raises the flag back to true.
        /// </summary>
        private void comboBox_lan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面选择语言操作");
                // Without a subscriber nothing happens, not even the color reset, so the call from
                // initData before the host subscribes changes nothing.
                if (InfoHandler == null) return;
                String newLan = (comboBox_lan.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                if (newLan != GlobalValues.currentLanguage && needchangeLan)//旧值不为新值，触发切换
                {
                    oldSelectedIndex = comboBox_lan.SelectedIndex;

                    GlobalValues.currentLanguage = newLan;

                    ChangedLoginImage();

                    // While the flag is false, a selection event raised during the host's language
                    // change skips the switch block above and goes straight to the restore below.
                    needchangeLan = false;
                    winlanguage = GlobalValues.currentLanguage;
                    //通知父窗体语言切换
                    BaseLib.InfoData infoArgs = new InfoData();
                    infoArgs.InfoType = BaseLib.InfoType.ChangeLanguage;
                    //开始事件的触发
                    InfoHandler.Invoke(this, new InfoEvent(infoArgs));
                    // Entries are relabelled in the new language after the host has been notified.
                    setComboboxListDisplayMember(comboBox_lan);
                }

                if (!needchangeLan)
                {
                    comboBox_lan.SelectedIndex = oldSelectedIndex;
                    needchangeLan = true;
                }

                // Runs on every call that gets past the subscriber check, even when the language
                // did not change.
                GlobalFunctions.resetGlobalConstants();

                comboBox_lan.ForeColor = fontColor;
                comboBox_lan.ColorBorder = fontColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ChangedLoginImage()
        {
            try
            {
                // A culture-specific "login" image is tried first. Only when it returns null does
                // the built-in name image serve as a fallback: name_en for en-US and name for
                // every other language.
                pictureBox_Name.Image = SystemImageConfig.GetCultureImage("login");
                if (pictureBox_Name.Image == null)
                {
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        pictureBox_Name.Image = BaseLib.Properties.GlobalResources.name_en;
                    }
                    else
                    {
                        pictureBox_Name.Image = BaseLib.Properties.GlobalResources.name;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置语言列表显示属性
        /// </summary>
        public static void setComboboxListDisplayMember(BaseLib.ZDComboBox combobox)
        {
            try
            {
                // Same language mapping as the trade server list, but with txt_ property names.
                // Any other language leaves DisplayMember empty, so items show their ToString().
                String displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "txt_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "txt_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "txt_en_US";
                }
                combobox.DisplayMember = displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面退出按钮操作");
                // The result and the manual-exit flag are set before Close, because FormClosing
                // reads both while the form is closing.
                if (isShowDialogFlag)
                {
                    this.DialogResult = DialogResult.No;
                }
                isManualExitFlag = true;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginTable_Paint(object sender, PaintEventArgs e)
        {
        }

        private void FormLogin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is enabled in the designer, so Return pressed in any child control
                // reaches this handler and starts a login. Keys.Return and Keys.Enter have the
                // same value.
                if (e.KeyCode == Keys.Return)
                {
                    button_login_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLogin_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (leftFlag)
                {
                    // Adds the stored negative offset to the screen cursor position. See mouseOff
                    // for a worked example.
                    Point mouseSet = Control.MousePosition;
                    mouseSet.Offset(this.mouseOff.X, this.mouseOff.Y);
                    this.Location = mouseSet;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLogin_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left press in the top 30 pixels starts a drag. The panel handlers pass on
                // their own coordinates, and FormLoginTable fills the form from (0, 0), so both
                // sources use the same origin.
                if (e.Button == MouseButtons.Left && e.Y <= 30)
                {
                    this.mouseOff = new Point(-e.X, -e.Y);
                    leftFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLogin_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Ends the drag. Further mouse moves no longer move the window.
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

        private void FormLoginTable_MouseUp(object sender, MouseEventArgs e)
        {
            // FormLoginTable covers most of the form, so its mouse events are forwarded so that
            // dragging also works over the panel.
            FormLogin_MouseUp(sender, e);
        }

        private void FormLoginTable_MouseMove(object sender, MouseEventArgs e)
        {
            FormLogin_MouseMove(sender, e);
        }

        private void FormLoginTable_MouseDown(object sender, MouseEventArgs e)
        {
            FormLogin_MouseDown(sender, e);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the speed-test window modally with this form as owner. Unlike
                // linkLabel_serverset_Click, it does not check canSelectServer and does not write
                // the current selections to the globals first.
                GlobalFunctions.logOperation("登录画面测速操作");
                Form formTest = new FormTestNetSpeed();
                formTest.Owner = this;
                formTest.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_login_Click(object sender, EventArgs e)
        {
            // The Enter label forwards with null arguments, which button_login_Click ignores.
            button_login_Click(null, null);
        }

        private void pictureBox_exit_Click(object sender, EventArgs e)
        {
            // The Exit label forwards to the same exit path as the close icon.
            button_Exit_Click(null, null);
        }

        private void pictureBox_exit_MouseEnter(object sender, EventArgs e)
        {
            // The hover handlers change the cursor of the whole form, not just of the label.
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void pictureBox_exit_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void pictureBox_login_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void pictureBox_login_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void panel12_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FormLogin_SizeChanged(object sender, EventArgs e)
        {
            // The first call records the initial layout, and each later call rescales the controls
            // against it.
            if (asc.oldCtrl.Count == 0)//窗体主画面初始化加载处理
            {
                asc.controllInitializeSize(this);
            }

            else
            {
                asc.controlAutoSize(this);

            }
        }

        private void linkLabel_serverset_Click(object sender, EventArgs e)
        {
            // Ignored until server selection is allowed. The current selections are written to the
            // globals before the dialog opens, so the speed-test window starts from the choices
            // shown here.
            if (!canSelectServer)
            {
                return;
            }
            setSelectedServer();
            Form formTest = new FormTestNetSpeed();
            formTest.Owner = this;
            formTest.ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The close icon goes through button_Exit_Click, so it also counts as a manual exit in
            // FormClosing.
            button_Exit_Click(null, null);
        }

        private void pictureBox_min_Click(object sender, EventArgs e)
        {
            // Minimizing only changes the window state; it does not end loading or close the form.
            this.WindowState = FormWindowState.Minimized;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // When a restart file name is set, a background task polls every 200 ms for as long as
            // canSelectServer stays false. It then deletes the file, clears the name so this runs
            // only once, and starts a login on the UI thread.
            if (!string.IsNullOrEmpty(GlobalValues.RestartFileNm))
            {
                var task = new Task(() =>
                {
                    while (!this.canSelectServer)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                    // File.Delete does not throw when the file is missing, but it does throw when
                    // the path is invalid. An exception here stops the task before the name is
                    // cleared and before the login starts.
                    File.Delete(GlobalValues.RestartFileNm);
                    GlobalValues.RestartFileNm = "";
                    this.Invoke(new Action(() =>
                    {
                        button_login_Click(null, null);
                    }));
                });
                task.Start();
            }
        }

        private void linkLabel_registered_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The RegisterLink value under TradeFlag in the system settings is passed to
                // Process.Start, which opens it with its default handler. An empty or invalid
                // value throws, and the exception is logged. Focus then goes back to the Enter
                // label.
                System.Diagnostics.Process.Start(GlobalFunctions.getIniValueFromDic("TradeFlag", "RegisterLink", GlobalValues.SystemSetConfig));
                this.ActiveControl = FormLoginPanel_button_Enter;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginTable_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void linkLabel_ForgetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same as the registration link, but it reads the ForgetLink value.
                System.Diagnostics.Process.Start(GlobalFunctions.getIniValueFromDic("TradeFlag", "ForgetLink", GlobalValues.SystemSetConfig));
                this.ActiveControl = FormLoginPanel_button_Enter;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginDirect_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
    }
}
