/*
 * FormMain is the main docking window that ties the client together. Its constructor creates
 * global data, builds the designer controls and sizes the window to 95% of the screen's work area.
 * It then hooks four static event sources to one handler and runs doBeforeFormLoad, which loads
 * configuration, sets up logging, wires the logic objects, a global mouse filter and themes. The
 * skin, language and background properties raise PropertyChanged and re-apply the look. Other
 * methods marshal password and position prompts onto the UI thread and send a changed selection to
 * whichever market list window is active.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading.Tasks;

using BaseLib;
using BaseLib.Bean;
using BaseLib.Menu;
using BaseLib.MouseKeyboardLibrary;
using BaseLib.TelnoRio.Controls;
using BaseLib.UITools;
using BaseLib.ZDMenuTrip;
using CommonClassLib;
using JSDGoldLib;
using VelnoVik;
using VelnoVik.search;
using FenneLio;
using SystemLogin;
using CommonClassLib.Log;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using BaseLib.ZDHelpers;
using System.IO;
using IxviVel.FormCommunicationObj;
using System.ComponentModel.Design;
using System.Runtime.InteropServices.ComTypes;
using Timer = System.Windows.Forms.Timer;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region fields
        private ToolStripMenuItem toolStripMenuItem_Paint;
        private ToolStripMenuItem toolStripMenuItem_ModifyIndicator;
        private ToolStripMenuItem toolStripMenuItem_LineVisible;

        /// <summary>
        /// Set in doBeforeFormLoad to layOutObj.GetContentFromPersistString; the docking library
        /// calls this delegate to turn each persist string in a saved layout back into a dock
        /// content.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        private AutoHideStripSkin _autoHideStripSkin;
        private DockPaneStripSkin _dockPaneStripSkin;

        public double marketDockPanePercent = 0;
        public double tradeDockPanePercent = 0;
        public double newTradeDockPanePercent = 0;
        public double searchDockPanePercent = 0;
        public double otherOrderDockPanePercent = 0;
        public double otherOrderDockPanePercentEasy = 0;
        public double newsDockPanePercent = 0;

        public DockPane marketDockPane;
        public DockPane tradeDockPane;
        public DockPane searchDockPane;
        public DockPane otherOrderDockPane;
        public DockPane newTradeOrderDockPane;
        public DockPane newsDockPane;

        private Timer timerMain;
        private Timer alarmtimer;

        public CommunicationServer_CITT frontServerConnectionObj_CITT;
        public CommunicationServer_CITT marketServerConnectionObj_CITT;
        public StrategyServerObj strategyServerObj;
        public IStrategyHandle strategyHandleObj;
        public AllServerObj allServerObj;
        public FrontServerObj frontServerObj;
        // The window keys the account login handling (FormMainLogic) sends the connect and login states to: the
        // connect state goes to the all-in-one order query, which takes ConnectOk/ConnectFail/LoginFail with the
        // trade type; no window answers to the login state's key.
        public const int INFO_MAIN_CONNECT_STATE = GlobalFormIDDefine.FormSearchOrderAll;
        public const int INFO_MAIN_LOGIN_STATE = 2054;
        public MarketServerObj marketServerObj;
        public MarketServerObj marketServerFuturesObj;
        public MarketServerObj marketServerFuturesOptionObj;
        public HistoryServerObj historyServerObj;
        public HistoryServerObj historyServerObjStock;
        public MsgServerObj msgServerObj;
        public FormLoginDirect loginDirect = null;
        public FormLogin login = null;
        public FormStockCNLogin stockCNlogin = null;
        private bool tradeModeEnable;
        public FormModifyPassword pwdWin = null;
        public FormLockSystem lockSystem = null;

        private ZiJinInfo zijinInfFutures;
        private ZiJinInfo zijinInfStock;
        private ZiJinInfo zijinInfStockCN;
        private AccountInfoInner accountInfFuturesCN;
        private ZiJinInfo zijinInfSpot;

        private QuoteWrapper marketSpotGoldClient = null;
        public TradeWrapper wrapperSpotGold = null;

        private Label SelectedMenuLabel;
        public delegate void ChangeLanguage();
        public delegate void ChangeSkin();
        public delegate void ChangeBackGround();
        public ChangeLanguage ChangeLanguageDelegate;
        public ChangeSkin ChangeSkinDelegate;
        public ChangeBackGround ChangeBackGroundDelegate;
        private Point mouseOff;
        private bool leftFlag;
        private Point leftPt;

        private WriteLog tmpLog;
        public FrontServerLogic frontserverLogic;
        public AllObj allObj;
        public Size originalSize;
        private bool isOnRestarting;
        private int tmrCnt;
        private bool onChangingActionFormDisplay;
        public FormFuturesInnerTrade furturesInnerTradeWin;
        private FormCommonInsert formCommonInsert;
        private int shunxu;
        private bool isPopMenu;
        private bool isMinState;
        private bool isMaxState;
        private Label SelectTabLabelMarket;
        private Label SelectTabLabelTrade;
        private Label SelectTabLabelSearch;
        private Label selectIOCLabel;

        /// <summary>
        /// These values match the Win32 non-client hit-test codes HTLEFT through HTBOTTOMRIGHT, in
        /// the same order.
        /// </summary>
        private const int Guying_HTLEFT = 10;
        private const int Guying_HTRIGHT = 11;
        private const int Guying_HTTOP = 12;
        private const int Guying_HTTOPLEFT = 13;
        private const int Guying_HTTOPRIGHT = 14;
        private const int Guying_HTBOTTOM = 15;
        private const int Guying_HTBOTTOMLEFT = 16;
        private const int Guying_HTBOTTOMRIGHT = 17;

        private Label SelectedTradeModel;
        private bool isActivated;
        private string temp;
        private PointF p;
        private bool isChangingMainWinDisp;

        private IContainer components;
        private VS2003Theme vS2003Theme1;
        private VS2005Theme vS2005Theme1;
        private VS2012LightTheme vS2012LightTheme1;
        private VS2012ToolStripExtender vS2012ToolStripExtender1;
        private VS2012ToolStripExtender vS2012ToolStripExtender2;
        private ContextMenuStrip PanelPopMenu;
        private ToolStripMenuItem toolStripMenuItem_AddSelf;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem ToolStripMenuItem_views;
        private ToolStripMenuItem ToolStripMenuItem_view1;
        private ToolStripMenuItem ToolStripMenuItem_view2;
        private ToolStripMenuItem ToolStripMenuItem_view3;
        private ToolStripMenuItem ToolStripMenuItem_view4;
        private ToolStripMenuItem ToolStripMenuItem_view5;
        private ToolStripMenuItem ToolStripMenuItem_view6;
        private ToolStripMenuItem ToolStripMenuItem_SelKlineIndex;
        private ToolStripMenuItem ToolStripMenuItem_RefreshData;
        private ToolStripMenuItem ToolStripMenuItem_DeaultConfig;
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem toolStripMenuItem_Close;
        private ToolTip toolTip_Main;
        private ZDMenuStrip zdMenuStrip1;
        public DockPanel dockPanel;
        private ToolStripMenuItem MenuItem_View;
        private ToolStripMenuItem MenuItem_View_One;
        private ToolStripMenuItem MenuItem_View_Two;
        private ToolStripMenuItem MenuItem_View_Three;
        private ToolStripMenuItem MenuItem_View_Four;
        private ToolStripMenuItem MenuItem_View_Five;
        private ToolStripMenuItem MenuItem_View_Six;
        private ToolStripStatusLabel tLabel_totalBuySale;
        private ToolStripStatusLabel tLabel_curSelBuySale;
        private Panel panel_mainMenu;
        private ToolStripStatusLabel tLabel_curSelaccount;
        private Panel panel_FormMainTitle;
        private PictureBox pictureBox_icon;
        private SmartSearchTool smartSearchTool1;
        private ZDSwitchMenuControl zdSwitchMenu1;
        private ZDStatusBar zdStatusBar1;
        private PanelWithCustomBorder panel_Title_SearchMenu;
        private ZDToolMenuControl zdToolMenuControl1;
        private ZDToolbarControl zdToolbarControl1;
        private ZDScreenManagerControl zdScreenManagerControl1;
        private ToolStripMenuItem toolStripMenuItem_DeleteOrder;
        private ToolStripMenuItem toolStripMenuItem_MainType;
        private ToolStripMenuItem toolStripMenuItem_deleteStrategy;

        public string futuresType = "";
        public string stockType = "";

        /// <summary>
        /// Created by a field initializer, so it exists before the constructor body runs.
        /// </summary>
        private MouseHook mouseHook = new MouseHook();
        public bool m_bSaveLayout = true;

        /// <summary>
        /// Both renderers are handed to vS2012ToolStripExtender1 in doBeforeFormLoad, one as the
        /// default renderer and one as the VS2012 renderer.
        /// </summary>
        private readonly ToolStripRenderer _system = new ToolStripProfessionalRenderer();
        private readonly ToolStripRenderer _custom = new VS2012ToolStripRenderer();
        private ZDCommonMenu commonMenu = new ZDCommonMenu();

        /// <summary>
        /// Win32 call that writes one key=value pair into a section of an INI file at filePath.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        public List<LoginResponseInfo> loginInfoList { get; set; }
        /// <summary>
        /// A ConcurrentQueue, so one thread can enqueue while another dequeues in
        /// first-in-first-out order without a lock.
        /// </summary>
        public ConcurrentQueue<NetInfo> frontServerWaitDataQueue = new ConcurrentQueue<NetInfo>(); // 缓存交易服务器未处理数据
        public bool isFirstLogin = true;
        /// <summary>
        /// Like the other initialized fields, this is created before the constructor body runs,
        /// which lets doBeforeFormLoad set its main reference.
        /// </summary>
        public FormMainLogic mainLogicObj = new FormMainLogic();
        public StrategyTriggerLogic strategyTriggerLogic = new StrategyTriggerLogic();
        private bool isSetModeInitial = true; //画面初期化中
        private PictureBox picForm = new PictureBox();   //模式切换图片 20150422
        private frmCover frmCver = new frmCover();      //模式切换遮盖   20150422
        private Timer modeChgTmr = new Timer();         //启动模式切换 20150623
        private List<DummyDoc> hideFrmLst = new List<DummyDoc>();

        /// <summary>
        /// doBeforeFormLoad attaches FormLocation_Tick to this timer but does not start it there.
        /// </summary>
        private Timer tmrFormLocation = new Timer();
        private FormWindowState winState = FormWindowState.Maximized;
        public FormWindowState originalWinState = FormWindowState.Maximized;
        public Point originalLoc = new Point(0, 0);

        private DateTime startTime = DateTime.Now;
        private bool isFirstRun = true;
        /// <summary>
        /// Starts unsignaled; each Set releases exactly one waiting thread and the handle then
        /// resets itself.
        /// </summary>
        private EventWaitHandle waitHandle = new AutoResetEvent(false);
        /// <summary>
        /// Despite its name this is a stack, so items come out last-in-first-out.
        /// </summary>
        private ConcurrentStack<SynchroInfo> SynchroInfoQueue = new ConcurrentStack<SynchroInfo>();
        public LayOutObj layOutObj = new LayOutObj();
        private ToolStripSeparator toolStripSeparator17 = new ToolStripSeparator();
        private FormWindowState oldWinState = FormWindowState.Maximized;
        private DateTime lastChangeMainWinTime = new DateTime(1900, 1, 1);
        private bool winSizeChanged = true;
        private int bottomAccountDataStringMaxLength = -1;
        private Font f = new Font("宋体", 10.5f);
        private Color c = GlobalValues.MainBackColor;
        public string text = "";
        /// <summary>
        /// Captured once, when the field initializer runs; later changes to
        /// SwitchMenu.IsExpandCommon are not reflected here.
        /// </summary>
        private bool isSwitchMenuExpandCommon = SwitchMenu.IsExpandCommon;
        private int prvType = -1;
        private Timer tmrDefaultModeChg = new Timer();
        #endregion

        #region props
        /// <summary>
        /// Raised through OnPropertyChanged by the skinFile, winlanguage and winBackImage setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Adds the minimize-box window style to the styles WinForms already computed, so the
        /// system still lets this window be minimized, for example from its taskbar button.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams result = base.CreateParams;
                result.Style |= 0x00020000; // WS_MINIMIZEBOX
                return result;
            }
        }

        private string SkinFile;
        /// <summary>
        /// Only a different value has any effect: it is stored, PropertyChanged fires, and then
        /// changeFormSkin runs. Assigning the current value again does nothing.
        /// </summary>
        public string skinFile
        {
            get { return SkinFile; }
            set
            {
                if (SkinFile != value)
                {
                    SkinFile = value;
                    OnPropertyChanged("skinFile");
                    changeFormSkin();
                }
            }
        }

        private string Winlanguage;
        /// <summary>
        /// String comparison is by value; a new language stores the value, fires PropertyChanged
        /// and then re-applies texts through changeFormDisplay.
        /// </summary>
        public string winlanguage
        {
            get { return Winlanguage; }
            set
            {
                if (Winlanguage != value)
                {
                    Winlanguage = value;
                    OnPropertyChanged("winlanguage");
                    changeFormDisplay();
                }
            }
        }

        private Image WinBackImage;
        /// <summary>
        /// Image does not overload !=, so this compares references: a new Image object with the
        /// same pixels still counts as a change and triggers changeFormBackGround.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    OnPropertyChanged("winBackImage");
                    changeFormBackGround();
                }
            }
        }
        #endregion

        #region method

        /// <summary>
        /// Acts only when called off the UI thread; Invoke then runs ChangeSkinDelegate
        /// synchronously on the UI thread. A call from the UI thread does nothing.
        /// </summary>
        public virtual void changeFormSkin()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinDelegate);
            }
        }

        /// <summary>
        /// Off the UI thread it invokes ChangeLanguageDelegate; on the UI thread it applies the
        /// language directly. FormLanguageChanged then runs on the calling thread in both cases.
        /// </summary>
        public virtual void changeFormDisplay()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeLanguageDelegate);
            }
            else
            {
                GlobalFunctions.changeFormLanguage(this);
            }
            FormLanguageChanged();
        }

        private void FormLanguageChanged()
        {
        }

        /// <summary>
        /// Both paths apply the same background; the early return after Invoke keeps the work from
        /// running a second time on the calling thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        /// <summary>
        /// 主窗体load前处理
        /// </summary>
        public void doBeforeFormLoad()
        {
            try
            {
                // 临时log文件
                Random random = new Random();
                // Next(1, 100000) yields 1 to 99999. The loop draws again until it finds a name
                // that does not exist, for example tmplog_4821.txt, so each start gets its own
                // temporary log.
                int fileNo = random.Next(1, 100000);
                string tmpLogFile = GlobalFunctions.getCurrentDirectory() + "\\log\\tmplog_" + fileNo + ".txt";
                while (File.Exists(tmpLogFile))
                {
                    fileNo = random.Next(1, 100000);
                    tmpLogFile = GlobalFunctions.getCurrentDirectory() + "\\log\\tmplog_" + fileNo + ".txt";
                }
                tmpLog = new WriteLog(tmpLogFile);
                tmpLog.configLogLevel = 11;
                tmpLog.log(1, "取得系统设置配置并初始化log对象处理开始！");
                // The system settings file is read only when the global dictionary is still empty,
                // so settings that are already loaded are kept. IsDescrypted becomes true only if
                // ServerConfigEncrypt equals "1".
                if (GlobalValues.SystemSetConfig.Count == 0)
                {
                    GlobalValues.SystemSetConfig = GlobalFunctions.getIniFileContent(GlobalValues.SystemSetFile, true);
                    GlobalValues.IsDescrypted = GlobalFunctions.getIniValueFromDic("TradeFlag", "ServerConfigEncrypt", GlobalValues.SystemSetConfig) == "1";
                }
                // Unlike the system settings, the default settings and the company settings are
                // reloaded on every call.
                GlobalValues.SystemSetDefaultConfig = GlobalFunctions.getIniFileContent(GlobalFunctions.getCurrentDirectory() + "\\config\\SystemSetDefault.ini", true);
                GlobalValues.CompanyConfig = GlobalFunctions.getIniFileContent(GlobalValues.CompanyConfigPath + "company.ini", true);

                tmpLog.log(1, "取得主程序名称！");
                string mainExeName = GlobalFunctions.getIniValueFromDic("VersionType", "MainExeName", GlobalValues.SystemSetConfig);
                // A missing or empty MainExeName leaves GlobalValues.mainExeName unchanged.
                if (!string.IsNullOrEmpty(mainExeName))
                {
                    GlobalValues.mainExeName = mainExeName;
                }

                tmpLog.log(1, "判断是否多开！mainExeName=" + mainExeName);
                bool isMultiRun = mainLogicObj.isMultRunCheck();

                tmpLog.log(1, "删除十天以前的log文件！isMultiRun=" + isMultiRun.ToString());
                // Started on the thread pool and never awaited, so log cleanup runs at the same
                // time as the rest of this method.
                Task deleteLogTask = new Task(() => { mainLogicObj.DeleteLogFiles(); });
                deleteLogTask.Start();

                tmpLog.log(1, "取得log文件后缀！isMultiRun=" + isMultiRun.ToString());
                string logSuffix = "";
                string currentDate = CommonFunction.CommonFunction.getCurrentDate("yyyyMMdd");
                string testFile = GlobalFunctions.getCurrentDirectory() + "\\log\\" + currentDate + "\\exceptionLog_" + currentDate + "_1.txt";
                // With a single instance the suffix stays empty. With several,
                // exceptionLog_<date>_1.txt, _2 and so on are probed until one is not in use; if
                // _1 and _2 are taken, logNo ends at 3 and the suffix is "_3".
                if (isMultiRun)
                {
                    int logNo = 1;
                    testFile = GlobalFunctions.getCurrentDirectory() + "\\log\\" + currentDate + "\\exceptionLog_" + currentDate;
                    while (FileHelper.IsUsed(testFile + "_" + logNo + ".txt"))
                    {
                        logNo++;
                    }
                    logSuffix = "_" + logNo;
                }

                tmpLog.log(1, "初始化log对象！testFile=" + testFile);
                GlobalFunctions.initLogFile(logSuffix);

                tmpLog.log(1, "初始化分时图log对象！testFile=" + testFile);
                LogManagement.SetOrder("-start 1", "Minute");
                LogManagement.SetOrder("-l 7");
                LogManagement.SetOrder("-remove 2");

                GlobalFunctions.logOperation(">>>主窗体load前处理开始！");
                GlobalFunctions.logOperation(" >>主窗体load前加载配置文件处理开始！");
                // System data is loaded before the global constants are reset and style.ini is
                // created; the later steps read what these calls set up.
                mainLogicObj.initSystemData();
                GlobalFunctions.resetGlobalConstants();
                GlobalFunctions.createSetting("style.ini");

                GlobalFunctions.logOperation(" >>主窗体load前初始化控件处理开始！");
                GlobalFunctions.logOperation(" >>主窗体load前设置缩放比例处理开始！");
                // Tabs are hidden and user docking is turned off before any content is added to
                // the panel.
                dockPanel.ShowTabFlag = false;
                dockPanel.AllowEndUserDocking = false;

                GlobalFunctions.logOperation(" >>主窗体load前初始化变量和方法处理开始！");
                GlobalValues.codeNameFutures = GlobalFunctions.getTxtByKey("Common_Code_Futures");
                GlobalValues.codeNameStockHK = GlobalFunctions.getTxtByKey("Common_Code_StockHK");
                // Publishes the dock panel globally so other windows can dock into it.
                GlobalValues.MainPanel = dockPanel;
                // Each logic object gets its back-reference to this form here, before any later
                // step or event can call into it.
                frontserverLogic = new FrontServerLogic(this);
                layOutObj.main = this;
                mainLogicObj.main = this;
                strategyTriggerLogic.main = this;

                // 全局鼠标事件
                GlobalMouseHandler globalMouseHandler = new GlobalMouseHandler();
                // A message filter sees mouse messages for every window on this thread's message
                // loop before they are dispatched, so the four handlers get clicks and moves
                // anywhere in the application.
                Application.AddMessageFilter(globalMouseHandler);
                globalMouseHandler.MouseDown += globalClick_MouseDown;
                globalMouseHandler.MouseUp += GlobalClick_MouseUp;
                globalMouseHandler.MouseMove += GlobalClick_MouseMove;
                globalMouseHandler.MouseDoubleClick += GlobalClick_MouseDoubleClick;

                // Static events keep a reference to this form for as long as they stay subscribed.
                OrderHelper.OnOrderUpdated += OrderHelper_OnOrderUpdated;
                GlobalValues.OpenLoginForm += OpenLoginForm;
                // Reading Handle forces the window handle to be created. The maximum size is then
                // capped to the work area of the screen that holds the window.
                this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
                m_deserializeDockContent = new DeserializeDockContent(layOutObj.GetContentFromPersistString);
                vS2012ToolStripExtender1.DefaultRenderer = _system;
                vS2012ToolStripExtender1.VS2012Renderer = _custom;
                dockPanel.Theme = vS2005Theme1;
                zdMenuStrip1 = new ZDMenuStrip();
                zdMenuStrip1.setRander();
                changeSkin(3, false);
                zdToolMenuControl1.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
                pictureBox_icon.Image = SystemImageConfig.GetCompanyImage("icon");

                GlobalFunctions.logOperation("初始化菜单和下拉菜单");
                this.Text = "系统登录";
                this.Icon = SystemImageConfig.Icon;

                GlobalFunctions.logOperation(" >>主窗体load前初始化交易类型处理开始！");
                GlobalFunctions.initTradeType();
                mainLogicObj.loadLocalData();

                GlobalFunctions.logOperation("初始化主菜单图标");
                GlobalFunctions.logOperation(">>>加载预警设置和历史信息开始！");
                initSelfToolList();
                GlobalFunctions.logOperation(">>>加载预警设置和历史信息结束！");
                // originalSize is saved before the resize, so it keeps the 95% size set in the
                // constructor, while the window is then enlarged to the primary screen's work area
                // within MaximumSize.
                RemoveScreenToAvoidFlash();
                originalSize = Size;
                Size = SystemInformation.WorkingArea.Size;
                tmrFormLocation.Tick += FormLocation_Tick;
                GlobalFunctions.logOperation(">>>主窗体load前数据处理完成！");
            }
            catch (Exception exp)
            {
                // Any failure skips the remaining steps; the exception is logged and swallowed, so
                // the constructor goes on.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 主窗体初始化
        /// </summary>
        public FormMain()
        {
            try
            {
                // 初始化行情全局变量
                mainLogicObj.initGlobalDataList();
                InitializeComponent();

                EnvironmentCheck.Run();

                // Exported only after InitializeComponent has created the menu.
                GlobalValues.PanelPopMenu = this.PanelPopMenu;
                // 初始化全局变量
                Rectangle r = default(Rectangle);
                r = Screen.GetWorkingArea(this);
                // The cast truncates; a 1920x1040 work area gives 1824x988.
                this.Width = (int)(r.Width * 0.95);
                this.Height = (int)(r.Height * 0.95);

                // All four static event sources feed the same Info_InfoHandler. They are
                // subscribed before doBeforeFormLoad, so events raised during it are already
                // handled.
                ZDBaseUserControl.InfoHandler += Info_InfoHandler;
                DummyDoc.EventHandler += Info_InfoHandler;
                ZDBaseForm.EventHandler += Info_InfoHandler;
                FormTradeClsLogic.EventHandler += Info_InfoHandler;
                // doBeforeFormLoad catches its own exceptions, so FormOperationHandler.Run and the
                // server-switch subscription still happen when it fails.
                doBeforeFormLoad();
                FormOperationHandler.Run(this);
                ServerManager.OnServerSwitch += ServerManager_OnServerSwitch;
            }
            catch (Exception exp)
            {
                // A failure here is only logged; the form object is still created with whatever
                // setup finished.
                GlobalFunctions.logException(exp);
            }
        }

        public void NoticeModifyPwd(string latestLoginUserType, string userId, string userPwd)
        {
            try
            {
                // When the global notice flag is off, the user is never asked about the password.
                if (!GlobalValues.noticeModifyPasswordFlag)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    // Invoke is synchronous, so a background caller blocks until the user answers
                    // the dialog.
                    this.Invoke(new Action(() => { this.NoticeModifyPwdReal(latestLoginUserType, userId, userPwd); }));
                }
                else
                {
                    this.NoticeModifyPwdReal(latestLoginUserType, userId, userPwd);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// DM115 登录时 检查用户账户的持仓情况 非主连品种 是否隔夜 给予提醒 20151016
        /// </summary>
        public void LMEOvernightPrompt()
        {
            // Shows a notice only when the setting is on and at least one position row has
            // exchange code "LME" and a holding type other than today's.
            if (!GlobalValues.ParameterConfig.Common.IsNeedNoticeLMEHoldOvernight)
            {
                return;
            }
            if (GlobalValues.ChiCangDetailDataList.Count(x => x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY) == 0)
            {
                return;
            }
            var message = GlobalFunctions.getTxtByKey("Msg_Content_100463");
            var msgForm = new FormMsg();
            msgForm.Init(message, false, false, true);
            msgForm.Init(message, 15, false);

            msgForm.StartPosition = FormStartPosition.Manual;
            msgForm.TopLevel = true;
            msgForm.ShowInTaskbar = false;
            // TopMost is dropped while the message is shown, so the main window cannot cover it,
            // and is restored only when GlobalValues.isTopMost is set.
            this.TopMost = false;
            msgForm.Show(this, true);
            if (GlobalValues.isTopMost)
            {
                this.TopMost = true;
            }
        }

        public void NoticeModifyPwdReal(string latestLoginUserType, string userId, string userPwd)
        {
            try
            {
                string msgContent = GlobalFunctions.getTxtByKey("FormLoginSystem_Msg");
                string promt = GlobalFunctions.getTxtByKey("FormLoginMsg_Title");
                // Yes opens the password form for the trade type derived from the login user type.
                // No sends a PWDNOCHANGE message to the front server, with the user type in
                // todayCanUse and the user id in clientNo.
                if (MessageBox.Show(msgContent, promt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.OpenModifyPasswordForm(latestLoginUserType.GetTradeType());
                }
                else
                {
                    NetInfo noticeServerNetInfo = new NetInfo();
                    noticeServerNetInfo.code = CommandCode.PWDNOCHANGE;
                    noticeServerNetInfo.todayCanUse = latestLoginUserType;
                    noticeServerNetInfo.clientNo = userId;
                    frontServerObj.sendData(noticeServerNetInfo);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Sends a selection change of the given type to the one list window that should show it,
        /// based on the current selection's market type and the active market form key.
        /// </summary>
        private void changeSelectedStockInfo(string type)
        {
            try
            {
                // With no current selection there is nothing to move, so the method returns.
                if (GlobalValues.currSelectedStockInfo == null)
                {
                    return;
                }
                var info = GlobalValues.currSelectedStockInfo;
                if (GlobalValues.isUseFormMarketAll)
                {
                    // In the all-market mode the single FormAllMarket instance takes every change;
                    // the null-conditional call skips it when no instance is returned.
                    var marketForm = GlobalValues.DefaultLayoutForm.handler.GetInstance<FormAllMarket>();
                    marketForm?.ChangeSelectedStockInfoByType(type);
                }
                else
                {
                    // A strategy selection goes to the static strategy form when that form exists,
                    // whatever list window is active.
                    if (info.MarketType == GlobalConstants.MarketType_Strategy)
                    {
                        if (FormStrategy.StrategyForm != null)
                        {
                            FormStrategy.StrategyForm.ChangeSelectedStockInfoByType(type);
                        }
                    }
                    else
                    {
                        // Otherwise the active form key picks the target. The self-list takes any
                        // market type once it exists, while each other list takes only its own
                        // market type. If nothing matches, no window is told.
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMarketSelfList))
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).ChangeSelectedStockInfoByType(type);
                            }
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesList && info.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).ChangeSelectedStockInfoByType(type);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockCNList && info.MarketType == GlobalConstants.MarketType_StockCN)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList).ChangeSelectedStockInfoByType(type);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesCNList && info.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).ChangeSelectedStockInfoByType(type);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStrategyList && info.MarketType == GlobalConstants.MarketType_Strategy)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategyList) as FormStrategyList).ChangeSelectedStockInfoByType(type);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockHAList)
                        {
                            // The HA stock list covers three market types: HK, AM and KRX.
                            if (info.MarketType == GlobalConstants.MarketType_StockHK ||
                                info.MarketType == GlobalConstants.MarketType_StockAM ||
                                info.MarketType == GlobalConstants.MarketType_KRX)
                            {
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList).ChangeSelectedStockInfoByType(type);
                            }
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                // Errors while forwarding the change are logged and swallowed, so the caller
                // continues.
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
    }
}
