/*
 * Shows a live tick chart for one contract in a WPF TickCanvas hosted inside the WinForms form,
 * and can also send quick orders from configured hot keys. Messages reach SendInfoToFrom, which
 * switches on InfoType. A contract change runs initDataByStockInfo and changeContractNo: these
 * clear the chart, set isCreate false and have sendMessageBeforeLoad raise a history request
 * tagged with a fresh message ID. While isCreate is false, live ticks passing UpdateTickData are
 * parked in queMarket. The matching completion message runs createTickData on the UI thread, which
 * merges local data, the reply and the queued ticks into lstAll, draws them and sets isCreate, so
 * later ticks go straight to the canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using CommonFunction;
using System.Windows.Forms.Integration;
using WpfPicture.Tick;
using WpfPicture;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace FenneLio
{
    public partial class FormPicTicks : FenneLio.FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Declares the user32 keybd_event entry point as a public static member; it synthesizes a
        /// system-level key press or release, and SetLastError lets a caller read the Win32 error
        /// code after the call.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern void keybd_event(Keys bVk, byte bScan, uint dwFlags, uint dwExtraInfo);//引入键盘事件

        /// <summary>
        /// 保存发送后接收的数据
        /// </summary>
        List<CommonClassLib.MarketDataForAly> lstAll = new List<CommonClassLib.MarketDataForAly>();

        /// <summary>
        /// FormPicTicks_FormClosed also hands this value to GlobalFunctions.RemoveForm when the
        /// form closes; setAddKey is the only method in this class that changes it from its initial
        /// -1.
        /// </summary>
        public int AddKey = -1; //仅在快速搜索时使用，key串添加，可能会按下一键盘字母，发送KeyDown，KeyPress和KeyUp三个事件，造成两次加入搜索的key串的情况；
        /// <summary>
        /// GetFromKey returns this value; because it is static, every FormPicTicks instance reports
        /// the same key.
        /// </summary>
        public static int FORM_KEY = 2003; //窗体Key

        /// <summary>
        /// ID of the most recent history request, set in sendMessageBeforeLoad from the incremented
        /// GlobalValues.messageID. The completion branch of SendInfoToFrom drops any reply whose
        /// msgID differs, so after rapid contract switching only the reply to the latest request is
        /// drawn.
        /// </summary>
        private string myMessageID = "";
        /// <summary>
        /// Held by UpdateTickData while it adds a tick and by the skin-change branch of
        /// SendInfoToFrom, so within this class a colour change cannot interleave with adding a
        /// tick. UpdateTickData takes the queMarket lock inside this one and never the other way
        /// round.
        /// </summary>
        private object lockUpdate = new object();
        /// <summary>
        /// Start of the trading day, used to clamp the start time of a history request;
        /// sendMessageBeforeLoad resets it per market type and then moves its clock to the opening
        /// time of the first trading session.
        /// </summary>
        private DateTime todayfrom = GlobalValues.tradeDay;//查询开始时间
        private bool isFirstLoadData = true; //标识是否first加载数据

       /// <summary>
       /// 股票集合
       /// </summary>
        private List<StockInfo> stockList = new List<StockInfo>();

        /// <summary>
        /// Set true together with needRequestStock whenever a contract change arrives, and cleared
        /// by clearAllData and by the history-switch branch when the contract is unknown or already
        /// shown.
        /// </summary>
        private bool needRequestData; //是否需要请求数据标志
        /// <summary>
        /// Contract recorded with needRequestData; null means no request is pending.
        /// </summary>
        private StockInfo needRequestStock = null; //需要请求的股票

        /// <summary>
        /// Both images are loaded in FormPicTicks_Load, and button_lock_Click compares the button's
        /// BackgroundImage against lockImage by reference, so these fields must keep the exact
        /// instances assigned to the button.
        /// </summary>
        private Image lockImage;
        private Image unlockImage;

        /// <summary>
        /// 是否锁定，在BizSelect中使用
        /// </summary>
        public bool isLocked = false;

        /// <summary>
        /// The WPF control that draws ticks, the five-level quotes and trade rows. The constructor
        /// creates it with a per-session log file path and makes it elementHost1's child; every
        /// drawing call in this class goes through it.
        /// </summary>
        private TickCanvas myTickCanvas;
        /// <summary>
        /// 每个价格拥有的像素点
        /// </summary>
        private double tickHPer;

       //基本信息
        private KLineInfo klInfo;

        /// <summary>
        /// Parses and caches market data: it turns history replies and live ticks into
        /// MarketDataForAly records, reads and writes the local data file, and holds the
        /// daylight-saving and trading-session tables that sendMessageBeforeLoad loads for each
        /// market type.
        /// </summary>
        private BaseLib.MarketDataAnalysis marketDataAnalysis; //行情数据分析
        /// <summary>
        /// False from changeContractNo or a drop on the canvas until createTickData has drawn the
        /// history reply; while false, UpdateTickData queues ticks in queMarket instead of drawing
        /// them. createTickData, the 2013 message and the catch block of SendInfoToFrom set it
        /// true.
        /// </summary>
        private bool isCreate; //是否已经创建完成
        /// <summary>
        /// Rebuilt on each 2011 message from its string payload; earlier contents are discarded.
        /// </summary>
        private Dictionary<string, MarketDataForAly> lstYClose; //昨收数据
        /// <summary>
        /// Reference price for the chart. ConvertMDataToKdata uses it as the yesterday price and
        /// falls back to tOpen when it is 0. Stocks read it from oldClose; futures overwrite it
        /// with the parsed oldTradePrice.
        /// </summary>
        private float yClose; //昨收价
        /// <summary>
        /// Opening price parsed from stockInfo.open; only used when yClose is 0.
        /// </summary>
        private float tOpen; //开盘价
        /// <summary>
        /// Set by sendMessageBeforeLoad: false when local file data was loaded before the request,
        /// true when the whole trading day is requested without it. createTickData appends only
        /// when it is false and local data was present, and otherwise also saves the merged list to
        /// the data file.
        /// </summary>
        private bool isRefresh; //是否刷新全部数据
        private float formOldHigh;
        /// <summary>
        /// Five-level quote snapshot. The 2017 branch refreshes it from the current contract's
        /// MarketData through copyMarketDisplayToInfo, which keeps the previous value of any field
        /// that arrives empty.
        /// </summary>
        private FiveMarketData fiveDate; //五档数据
        /// <summary>
        /// Backing field of the stockInfo property. The property setter adds history and
        /// currentStockInfo side effects; GetContentInfoToXmlList reads this field directly and
        /// skips them.
        /// </summary>
        private StockInfo StockInfo;
        /// <summary>
        /// Set true by redrawPic when the form or the canvas had no height and the redraw was
        /// skipped, false after a redraw.
        /// </summary>
        private bool needRedrawPicFlag; //是否需要重绘
        private string newPrice;
        private string tradeVol;
        /// <summary>
        /// Set false in Load and true two seconds later by a pool task, or earlier when
        /// createTickData finishes.
        /// </summary>
        private bool _displayCompleted; //是否显示完成
        private System.Windows.Forms.Timer timer;

        #region 瞬间数据

        private delegate void CreateKV(List<string> MessageData);
        private delegate void UpdateKV(MarketInfo marketlInfo);

        /// <summary>
        /// Live ticks that arrived while isCreate was false. createTickData drains them oldest
        /// first; changeContractNo and the drop handler clear them. Each use after construction
        /// locks the queue object itself.
        /// </summary>
        Queue<MarketInfo> queMarket;

        #endregion

        /// <summary>
        /// 当前合约
        /// </summary>
        public StockInfo stockInfo
        {
            get
            {
                return StockInfo;
            }
            set
            {
                // A value with the same code and exchange as the current contract is ignored, so
                // re-selecting it neither adds it to the history again nor changes
                // currentStockInfo. When either side is null the assignment always goes through.
                if (StockInfo != null && value != null && StockInfo.code == value.code && StockInfo.jiaoyisuo == value.jiaoyisuo)
                {
                    return;
                }
                StockInfo = value;
                // Also stores the new contract, including null, in currentStockInfo.
                currentStockInfo = value;
                if (StockInfo != null)
                {
                    // Invoke runs AddStockToHistory on the thread that owns the form's handle and
                    // blocks the caller until it returns, so the setter can be called from message
                    // threads. Nothing is added for null.
                    this.Invoke(new Action(() =>
                    {
                        BusinessFunction.AddStockToHistory(StockInfo);
                    }));
                }
            }
        }

        /// <summary>
        /// Registers the form in the global form list, takes the shared panel context menu and the
        /// current language, creates the data parser and tick queue, and outside the designer
        /// builds the TickCanvas. Any exception is logged instead of thrown, so construction
        /// completes.
        /// </summary>
        public FormPicTicks()
        {
            try
            {
                InitializeComponent();

                GlobalFunctions.AddForm(this);//往窗体列表添加一个界面对象
                ContextMenuStrip = GlobalValues.PanelPopMenu;
                winlanguage = GlobalValues.currentLanguage;

                marketDataAnalysis = new BaseLib.MarketDataAnalysis();
                this.lstAll = new List<CommonClassLib.MarketDataForAly>();
                queMarket = new Queue<MarketInfo>();

                fiveDate = new FiveMarketData();

                #region 初始化本地K线数据（包括分钟、日、周、月）
                // The log name is built from the current directory, date and time, with colons
                // replaced by underscores. If that file exists, suffixes _1, _2 and so on are
                // tried until a free name is found; for example, if TickLog_<date>_<time>.txt and
                // ..._1.txt both exist, the canvas logs to ..._2.txt.
                if (!DesignMode)
                {
                    string logpath = GlobalFunctions.getCurrentDirectory() + "\\log\\" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "\\Tick\\" + "TickLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "_" + GlobalFunctions.getCurrentTime().Replace(":", "_");
                    string logpath1 = ".txt";
                    int i = 1;
                    if (System.IO.File.Exists(logpath + logpath1))
                    {
                        while (true)
                        {
                            if (System.IO.File.Exists(logpath + "_" + i + logpath1))
                            {
                                i++;
                            }
                            else
                            {
                                logpath = logpath + "_" + i + logpath1;
                                break;
                            }
                        }
                    }
                    else
                    {
                        logpath = logpath + logpath1;
                    }
                    // The canvas gets the log path at creation and only appears once it is
                    // elementHost1's Child; the property settings that follow apply to this
                    // instance.
                    this.myTickCanvas = new WpfPicture.Tick.TickCanvas(logpath);
                    this.elementHost1.Child = this.myTickCanvas;
                    this.myTickCanvas.FormButton = "10000";//K线 关闭按钮 定时刷新显示
                    //加载五档图为普通图型
                    this.myTickCanvas.FivePicSee = 1;
                    //五档方向从上到下
                    this.myTickCanvas.FiveUpDown = 2;
                }
                //设置背景色
                this.myTickCanvas.DrawBackColor = System.Windows.Media.Color.FromRgb(0, 0, 0);
                //增加监听
                this.myTickCanvas.uInfoEvent += new WpfPicture.UserControlInfoEvent.UserControlInfoHandler(myTickCanvasSendInfo); 
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 公共接口
        /// <summary>
        /// 用于动态切换语言
        /// </summary>
        public override void changeFormDisplay()
        {
            // Off the UI thread, BeginInvoke posts ChangeLanguageDelegate and the caller returns
            // at once, without waiting for the language change.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);//改变控件显示语言
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 刷新UI显示
        /// </summary>
        public override void changeFormSkinNo()
        {
            // Unlike changeFormDisplay this uses a blocking Invoke and then returns, so the caller
            // waits until ChangeSkinNODelegate has run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            GlobalFunctions.changeFormSkinNo(this);
            // Chart colours are set after the generic skin change, so the canvas takes the new
            // theme and is redrawn with it.
            setFormColor();
        }

        /// <summary>
        /// Colours are applied before redrawPic so the redraw already uses them; a failure is
        /// logged and leaves the current drawing.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                setKlineColor();//设置画面的颜色
                redrawPic();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 清空界面数据
        /// </summary>
        public void clearAllData()
        {
            // Blanks the contract title and code, removes all drawn data, redraws and drops any
            // pending request, so the form shows an empty chart. The stockInfo property is not
            // changed here.
            try
            {
                myTickCanvas.YueName = "";
                myTickCanvas.HeYuCode = "";
                myTickCanvas.ClearPic();
                redrawPic();

                needRequestData = false; //标识无需请求新数据
                needRequestStock = null; //清空请求数据
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        #region 接受来自处理类的消息
        /// <summary>
        /// 接受来自处理类的消息
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Dispatches on obj.InfoType. Each branch casts obj.Info to the type its message
            // carries, so a payload of the wrong type throws. The catch logs it and sets isCreate,
            // which stops live ticks from being queued.
            try
            {
                 #region 更换合约
                 // A locked form that already shows a contract ignores contract changes. A null
                 // contract clears the chart. Otherwise the request is recorded, and the switch
                 // and data request happen at once only if this form is the active document of its
                 // container, or has no container and is visible.
                 if (obj.InfoType == 2005 || obj.InfoType == 9001)
                {
                    if (IsLocked && stockInfo != null)
                    {
                        return;
                    }
                    StockInfo newStockInfo = (StockInfo)obj.Info;
                    if (newStockInfo == null)
                    {
                        this.stockInfo = null;
                        clearAllData();
                        return;
                    }
                    GlobalFunctions.logOperation("接收Tick行情数据请求：" + newStockInfo.code);
                    needRequestData = true; //标识需要请求新数据
                    needRequestStock = newStockInfo; //保存请求的数据
                    // After the assignment doWinActived reloads the chart and sends a new request,
                    // even when the setter kept the current object because code and exchange
                    // matched.
                    if ((ContainerForm != null && ContainerForm.ActiveContent == this &&  this.stockInfo != newStockInfo) || 
                        ((ContainerForm == null && this.Visible) && this.stockInfo != newStockInfo)) //意味着将要切换合约,并且窗口处于激活状态
                    {
                        this.stockInfo = newStockInfo;
                        doWinActived(); //只有激活状态，才召唤数据
                    }
                } 
                #endregion

                //分笔数据数据响应
                else if (obj.InfoType == 2006)
                {
                    // A live tick is accepted only when the chart is set up and the tick's code
                    // matches the contract being drawn: commodityNo + contactNo when there is no
                    // main reference contract, else the reference contract's code. With
                    // commodityNo "AB" and contactNo "12", only ticks with code "AB12" pass.
                    MarketInfo data = (MarketInfo)obj.Info;
                
                    if (klInfo == null || stockInfo == null ||
                       (stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo != data.code)
                       || (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code != data.code))
                    {
                        return;
                    }
                    UpdateTickData(data);
                }

                #region 响应分笔历史数据完成消息
                else if (obj.InfoType == 2010)
                {
                    // 接收完成之后进行统一绘制，来增加显示速度 -- 接收完成消息
                    if ((obj.Info != null))
                    {
                        // The reply must carry the ID from getMessageId(); replies to earlier
                        // requests return here and are not drawn.
                        ZDMessage message = (ZDMessage)(obj.Info);
                        if (message.msgID != getMessageId())
                        {
                            return;
                        }
                        GlobalFunctions.logOperation("Tick数据接收完成：" + klInfo.commodityNo + klInfo.contactNo);
                        
                        // Blocks this thread in 100 ms steps until the form has been created,
                        // because the Invoke below needs a created form.
                        while (!this.Created)
                        {
                            System.Threading.Thread.Sleep(100);//有可能出现正在加载界面，数据接收完成了，但不能绘图，等窗体加载完成吧
                        }
                        List<string> MessagData = new List<string>();
                        MessagData.Add(message.msgDetail);
                        // Invoke waits until createTickData has finished on the UI thread, so the
                        // detail text is only released after it has been parsed.
                        this.Invoke(new Action(() => { 
                            createTickData(MessagData); 
                        })); //接收完成，绘制k线图
                        message.msgDetail = null;
                        MessagData.Clear();
                    }
                    GlobalFunctions.logOperation("Tick数据显示完成：" + klInfo.commodityNo + klInfo.contactNo);
                    
                }
                #endregion
                else if (obj.InfoType == 2011)
                {
                    //昨收数据
                    if (lstYClose != null)
                    {
                        lstYClose.Clear();
                    }
                    else
                    {
                        lstYClose = new Dictionary<string, MarketDataForAly>();
                    }

                    if ((obj.Info != null))
                    {
                        // The converter's result replaces the dictionary, so the Clear above only
                        // has an effect when the payload is null.
                        lstYClose = marketDataAnalysis.convertYCloseFromMessage((string)obj.Info);
                    }
                }
                #region 响应切换历史消息
                else if (obj.InfoType == 2007)
                {
                    //此处考虑当快速切换时做判断

                    StockInfo reqStockInfo = GlobalFunctions.getStockInfoByKLineInfo((KLineInfo)obj.Info); //从图形类转化
                    // Resolves the contract from the KLineInfo payload. An unknown contract clears
                    // the chart and any pending request. A different contract is only recorded as
                    // pending; this branch sends no request.
                    if (reqStockInfo == null)
                    {
                        myTickCanvas.ClearPic();
                        needRequestData = false; //标识无需请求新数据
                        needRequestStock = null; //清空请求数据
                        return;
                    }

                    GlobalFunctions.logOperation("接收切换Tick数据请求：" + reqStockInfo.code);
                    if (reqStockInfo != this.stockInfo)
                    {
                        needRequestData = true; //标识需要请求新数据
                        needRequestStock = reqStockInfo; //保存请求的数据
                    }
                    else
                    {
                        needRequestData = false; //标识无需要请求新数据
                    }
                }
                #endregion
                else if (obj.InfoType == 2013)//初始化状态，是否已经加载完成默认选择的合约
                {
                    // Marks initial loading as done, so later ticks are drawn directly instead of
                    // queued.
                    isCreate = true;
                }
                else if (obj.InfoType == 2014)
                {
                    // Both directions are ignored with no contract or for Hong Kong stocks. The
                    // flag goes to changeContractNo as isLoad: false requests the whole trading
                    // day without the local file, true loads local data first.
                    if (this.stockInfo == null || (this.stockInfo != null && this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK))
                    {
                        return;
                    }
                    changeContractNo(false);//上一合约
                }
                else if (obj.InfoType == 2015)
                {
                    if (this.stockInfo == null || (this.stockInfo != null && this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK))
                    {
                        return;
                    }
                    changeContractNo(true);//下一合约
                }
                else if (obj.InfoType == 2016)
                {
                    //请求五档数据时不做处理
                }
                else if (obj.InfoType == 2017)
                {
                    // Re-resolves stockInfo from klInfo's code and market type through the
                    // property setter before copying its MarketData into fiveDate, so klInfo must
                    // already be set by a contract load.
                    if (myTickCanvas != null)// 显示五档《暂且考虑本界面显示完成之后在显示五档之类》
                    {
                        stockInfo = GlobalFunctions.getStockInfoByCodeAndMarketType(
                            klInfo.commodityNo + klInfo.contactNo, klInfo.MarketType); //指标切换

                        if (stockInfo != null)
                        {
                            if (fiveDate == null)
                            {
                                fiveDate = new FiveMarketData();
                            }
                            MarketInfo data = stockInfo.MarketData;
                            copyMarketDisplayToInfo(fiveDate, data);
                            // The method draws the fiveDate field, which is the object passed
                            // here.
                            updateFiveMarketDataByFiveMarketData(fiveDate);
                        }
                    }
                }
                else if (InfoType.Pic_Mess_Type_SelectedFrom.Equals(obj.InfoType))
                {
                    //鼠标激活激活改界面之后，快捷键响应只在此界面
                    InfoData data = new InfoData();
                    // Echoes the selection back with this form's Name, then focuses the canvas so
                    // its key handling belongs to this chart.
                    data.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                    data.Info = Name;//界面
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    this.myTickCanvas.Focus();
                }
                #region 在别的界面更换皮肤
                else if (obj.InfoType == 2012)
                {
                    lock (lockUpdate)
                    {
                        setKlineColor();
                    }
                }
                #endregion
                else if (InfoType.Pic_Mess_Type_KeyPress.Equals(obj.InfoType))
                {
                    myTickCanvas.KeyPress((string)obj.Info);
                }
                else if (obj.InfoType == 1083)
                {
                    // Runs the KeyEventArgs payload through FormPicTicks_KeyUp, the same path as a
                    // key release on the form; ProcessCmdKey raises messages of this type for F6
                    // and Escape.
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    FormPicTicks_KeyUp(this, e);
                } 
                #endregion
            }
            catch (Exception ex) { isCreate = true; GlobalFunctions.logException(ex); }
        }
        public int GetFromKey()
        {
            return FORM_KEY;
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        /// <summary>
        /// Empty until the first history request; compared against every completion reply.
        /// </summary>
        public string getMessageId()
        {
            return myMessageID;
        }
        #endregion

        /// <summary>
        /// 获取热键组合
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter is treated as F6 unless GlobalValues.isInputMode is set. F6 and Escape are
            // raised as a 1083 message carrying a KeyEventArgs and marked handled by returning
            // true, so the base class and the canvas never see them.
            try
            {
                if (keyData == Keys.Return&&!GlobalValues.isInputMode)//键盘F6，当界面不处于报价%
                {
                    keyData = Keys.F6;
                }
                if (keyData == Keys.F6 || keyData == Keys.Escape)//键盘F6
                {
                    GlobalFunctions.logOperation(">>>从Tick图接收ESC键关闭Tick图！");
                    KeyEventArgs keyArgs = new KeyEventArgs(keyData);
                    InfoData info = new InfoData();
                    info.Info = keyArgs;
                    info.InfoType = 1083;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    return true;
                }
                // PageUp and PageDown raise 3012 and 3013 with no payload and are consumed here.
                if (keyData == Keys.PageUp)
                {
                    InfoData data = new InfoData();
                    data.InfoType = 3012;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    return true;
                }
                if (keyData == Keys.PageDown)
                {
                    InfoData data = new InfoData();
                    data.InfoType = 3013;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    return true;
                }
                // Other keys go to the canvas as the lower-case WPF key name (Keys.A becomes
                // Key.A, then "a") and are then passed on to the base class.
                System.Windows.Input.Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)keyData);
                myTickCanvas.KeyPress(key.ToString().ToLower());
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Quick-order hot keys act only when the quick-order box is checked and the form is
        /// activated. The four key names come from the config section for the contract's market
        /// type; a market type without a section leaves all four empty, so no order is sent.
        /// </summary>
        private void FormPicTicks_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("闪电图窗体键盘键KeyUp操作");
                //处理复选框为选中状态的快捷键;
                if (this.checkBox_quick_order.Checked && this.IsActivated)
                {
                    string quick_buy_1_key = "";
                    string quick_buy_2_key = "";
                    string quick_sale_1_key = "";
                    string quick_sale_2_key = "";

                    //赋值
                    if (this.stockInfo.MarketType == "港股")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (this.stockInfo.MarketType == "国内股票")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (this.stockInfo.MarketType == "国际期货")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (this.stockInfo.MarketType == "国内期货")
                    {
                        quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                    }

                    // Each configured name is looked up first in the main-keyboard map and then in
                    // the numeric-keypad map. The four checks are independent, so one key bound to
                    // two actions triggers both orders.
                    if (!quick_buy_1_key.Trim().Equals(""))//buy1
                    {
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key, out key) && e.KeyCode == key)//大键盘
                        {
                            do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key, out key) && e.KeyCode == key)//小键盘
                        {
                            do_Quick("buy1");
                        }
                    }

                    if (!quick_buy_2_key.Trim().Equals(""))//buy2
                    {
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key, out key) && e.KeyCode == key)//大键盘
                        {
                            do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key, out key) && e.KeyCode == key)//小键盘
                        {
                            do_Quick("buy2");
                        }
                    }

                    if (!quick_sale_1_key.Trim().Equals(""))//sale1
                    {
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key, out key) && e.KeyCode == key)//大键盘
                        {
                            do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key, out key) && e.KeyCode == key)//小键盘
                        {
                            do_Quick("sale1");
                        }
                    }

                    if (!quick_sale_2_key.Trim().Equals(""))//sale2
                    {
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key, out key) && e.KeyCode == key)//大键盘
                        {
                            do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key, out key) && e.KeyCode == key)//小键盘
                        {
                            do_Quick("sale2");
                        }
                    }
                }

                // Whether or not an order was sent, an activated form also passes the key to the
                // canvas as its lower-case WPF key name.
                if (myTickCanvas != null && this.IsActivated)
                {
                    System.Windows.Input.Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
                    myTickCanvas.KeyPress(key.ToString().ToLower());
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 执行快速下单
        /// </summary>
        public void do_Quick(string type)
        {
            // Builds one order from the quick-order settings of the contract's market type and
            // raises it as an InfoData event. type must start with buy or sale, and buy1, buy2,
            // sale1 or sale2 select the settings. A missing login or fund account shows a message
            // box; a bad type, zero volume or empty price only logs and sends nothing.
            try
            {
                if (stockInfo == null)
                {
                    return;
                }

                NetInfo netInfo = new NetInfo();


                // Hong Kong stocks count volume in board lots, so the configured count is
                // multiplied by stockInfo.FLotSize; todayCanUse is "1" and the client number and
                // local order counter are the Hong Kong ones.
                if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    netInfo.todayCanUse = "1";

                    #region 预处理
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100204"));
                        return;
                    }

                    BaseLib.Bean.ZiJinInfo selfbean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (selfbean==null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160",stockInfo.currencyNo));
                        return;
                    }
                    netInfo.accountNo = selfbean.accountNo;
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;//用于汇报
                    netInfo.clientNo = GlobalValues.CurrentUserStockHK; //客户端号
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stockInfo.jiaoyisuo;
                    orderInfo.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    #endregion

                    #region 根据类型取不同的值
                    // For example, FLotSize "500" and quick_buy_1_vol_stockhk "2" give odernum
                    // 1000.
                    int FLotSizeNum = GlobalFunctions.PaseInt(stockInfo.FLotSize);

                    int odernum = 0;
                    string orderprice = "";
                    string ordertype = "";

                    if (type == "buy1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                    }

                    // A product of zero, from either a zero lot size or a zero configured volume,
                    // stops here without sending.
                    if (odernum == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderNumber = odernum.ToString();

                    // getQuickPrice turns the configured price choice into a price string for this
                    // contract and side; an empty result means no usable price, and the order is
                    // dropped.
                    string orderPriceValue = GlobalFunctions.getQuickPrice(stockInfo, type, orderprice);
                    if (orderPriceValue == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderPrice = orderPriceValue;

                    orderInfo.priceType = ordertype;

                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    // This branch fills userId from GlobalValues.CurrentUser, while the other
                    // markets use netInfo.clientNo.
                    orderInfo.userId = GlobalValues.CurrentUser;
                    #endregion
                    // The order is serialized into netInfo.infoT, and netInfo travels as the
                    // payload of a 1040 message.
                    netInfo.infoT = orderInfo.MyToString();

                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = 1040;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // Mainland stocks follow the same steps with the stockcn config keys, their
                    // own client number and local order counter, todayCanUse "2", and message type
                    // 1071.
                    netInfo.todayCanUse = "2";

                    #region 预处理
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100205"));
                        return;
                    }

                    BaseLib.Bean.ZiJinInfo selfbean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (selfbean == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                        return;
                    }
                    netInfo.accountNo = selfbean.accountNo;
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;//用于汇报
                    netInfo.clientNo = GlobalValues.CurrentUserStockCN; //客户端号
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stockInfo.jiaoyisuo;
                    orderInfo.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    #endregion

                    #region 根据类型取不同的值
                    int FLotSizeNum = GlobalFunctions.PaseInt(stockInfo.FLotSize);

                    int odernum = 0;
                    string orderprice = "";
                    string ordertype = "";

                    if (type == "buy1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }

                    if (odernum == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderNumber = odernum.ToString();

                    string orderPriceValue = GlobalFunctions.getQuickPrice(stockInfo, type, orderprice);
                    if (orderPriceValue == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderPrice = orderPriceValue;

                    orderInfo.priceType = ordertype;

                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = netInfo.clientNo;
                    #endregion
                    netInfo.infoT = orderInfo.MyToString();

                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = 1071;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // StockAM contracts only get a message box; no order is built.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100206"));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)//国际期货
                {
                    // Overseas futures fix the lot size at 1, so the configured volume is the
                    // order quantity; the order goes out as a 1055 message.
                    netInfo.todayCanUse = "0";

                    #region 预处理
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures ))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100207"));
                        return;
                    }

                    BaseLib.Bean.ZiJinInfo selfbean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (selfbean == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                        return;
                    }
                    netInfo.accountNo = selfbean.accountNo;
                    netInfo.exchangeCode = stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.ORDER;//用于汇报
                    netInfo.clientNo = GlobalValues.CurrentUserFutures;
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stockInfo.jiaoyisuo;
                    orderInfo.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    #endregion

                    #region 根据类型取不同的值
                    int FLotSizeNum = 1;

                    int odernum = 0;
                    string orderprice = "";
                    string ordertype = "";

                    if (type == "buy1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                    }

                    if (odernum == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderNumber = odernum.ToString();

                    string orderPriceValue = GlobalFunctions.getQuickPrice(stockInfo, type, orderprice);
                    if (orderPriceValue == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderPrice = orderPriceValue;

                    orderInfo.priceType = ordertype;

                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = netInfo.clientNo;
                    #endregion
                    netInfo.infoT = orderInfo.MyToString();

                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    info.InfoType = 1055;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)//国内期货
                {
                    // InnerTradeFlag decides the account: with it, the shared futures login and
                    // its fund account are used and the order goes out as 1055; without it, the
                    // inner login and the first inner fund record in the contract's currency are
                    // used, sent as 1129.
                    netInfo.todayCanUse = "0";
                    if (GlobalValues.InnerTradeFlag)
                    {
                        #region 预处理
                        netInfo.clientNo = GlobalValues.CurrentUserFutures;
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100208"));
                            return;
                        }
                        BaseLib.Bean.ZiJinInfo selfbean = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (selfbean == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                            return;
                        }
                        netInfo.accountNo = selfbean.accountNo;
                    }
                    else
                    {
                        #region 预处理
                        netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100209"));
                            return;
                        }
                        // Matches on currencyNo only; if several records share that currency, the
                        // first one's userID becomes the account.
                        BaseLib.Bean.AccountInfoInner selfbean = GlobalValues.ZiJinDataListFuturesCNInner.Where(p => p.currencyNo == stockInfo.currencyNo).FirstOrDefault();
                        if (selfbean == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stockInfo.currencyNo));
                            return;
                        }
                        netInfo.accountNo = selfbean.userID;
                    }

                    netInfo.exchangeCode = stockInfo.jiaoyisuo;
                    netInfo.code = CommandCode.ORDER;//用于汇报
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stockInfo.jiaoyisuo;
                    orderInfo.code = stockInfo.code;

                    if (type.StartsWith("buy"))
                    {
                        orderInfo.buySale = "1";
                    }
                    else if (type.StartsWith("sale"))
                    {
                        orderInfo.buySale = "2";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                        return;
                    }

                    #endregion

                    #region 根据类型取不同的值
                    int FLotSizeNum = 1;

                    int odernum = 0;
                    string orderprice = "";
                    string ordertype = "";

                    if (type == "buy1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "buy2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale1")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }
                    else if (type == "sale2")
                    {
                        odernum = FLotSizeNum * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                        orderprice = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                        ordertype = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    }

                    if (odernum == 0)
                    {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderNumber = odernum.ToString();

                    string orderPriceValue = GlobalFunctions.getQuickPrice(stockInfo, type, orderprice);
                    if (orderPriceValue == "")
                    {
                        GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        return;
                    }

                    orderInfo.orderPrice = orderPriceValue;

                    orderInfo.priceType = ordertype;

                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = netInfo.clientNo;
                    // Only domestic futures set addReduce, using the automatic open/close
                    // constant.
                    orderInfo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                    #endregion
                    netInfo.infoT = orderInfo.MyToString();
                    InfoData info = new InfoData();
                    info.Info = netInfo;
                    if (GlobalValues.InnerTradeFlag)
                    {
                        info.InfoType = 1055;
                    }
                    else
                    {
                        info.InfoType = 1129;
                    }
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        /// <summary>
        /// Redraws through InitOverData only when the form and the canvas both have a positive
        /// height; otherwise it only sets needRedrawPicFlag. Off the UI thread, BeginInvoke makes
        /// the check run later, so the caller does not wait.
        /// </summary>
        public void redrawPic()
        {
            try
            {

                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                    if (Height > 0 && myTickCanvas.ActualHeight > 0)
                    {
                     needRedrawPicFlag = false;
                      myTickCanvas.InitOverData(true);//调整坐标值和数量
                    }
                    else
                    {
                        needRedrawPicFlag = true;
                    } 
                    }));
                }
                else
                {
                    if (Height > 0 && myTickCanvas.ActualHeight > 0)
                    {
                        needRedrawPicFlag = false;
                        myTickCanvas.InitOverData(true);//调整坐标值和数量
                    }
                    else
                    {
                        needRedrawPicFlag = true;
                    }
                }
            } catch (Exception ex) { GlobalFunctions.logException(ex); }
        }


        #region 处理图形画面事件

        #region Form事件

        private void FormPicTicks_Load(object sender, EventArgs e)
        {
            try
            {
                #region 是否显示左边切换按钮
                // With GlobalValues.currType 7 the switch menu is hidden; otherwise the
                // isUseSwitchMenu setting decides. doWinActived applies the same rule again on
                // each activation.
                if (GlobalValues.currType == 7) //选中框
                {
                    this.switchMenu1.Visible = false;
                }
                else
                {
                    this.switchMenu1.Visible = GlobalValues.isUseSwitchMenu;
                }


                #endregion

                // Canvas labels come from the language table and are set only when self_Value
                // exists. The first character of FormButton follows IsDefaultLayoutForm.
                if (this.myTickCanvas.self_Value != null)
                {
                    myTickCanvas.FormButton = (this.BaseForm.IsDefaultLayoutForm? "1":"0")+"0000";//该参数中第一位表示：是否带关闭按钮  "0000"表示只画分笔标题F7 标题F10 标题F5

                    this.myTickCanvas.self_Value.tickText = new TickText()
                    {
                        Title_Main = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1"),
                        Title_AgvLine = GlobalFunctions.getTxtByKey("Tick_Title_AvgLine"),
                        Title_TradedVol = GlobalFunctions.getTxtByKey("FormPicMinute_filledVol"),
                        Text_CrossBox_Time = GlobalFunctions.getTxtByKey("FormPicMinute_time"),
                        Text_CrossBox_Price = GlobalFunctions.getTxtByKey("FormPicMinute_price"),
                        Text_CrossBox_Updown = GlobalFunctions.getTxtByKey("FormPicMinute_upDown"),
                        Text_CrossBox_UpdownRatio = GlobalFunctions.getTxtByKey("FormPicMinute_upDownPercent"),
                        Text_CrossBox_TradedVol = GlobalFunctions.getTxtByKey("FormPicMinute_filledVol"),
                        Text_CrossBox_AvgPrice = GlobalFunctions.getTxtByKey("FormPicMinute_avgPrice"),
                        Text_CrossBox_Hold = GlobalFunctions.getTxtByKey("FormPicMinute_holdVol")
                    };
                }

                setFormColor();

                Image image = global::FenneLio.Properties.Resources._lock;
                this.lockImage = image;

                image = global::FenneLio.Properties.Resources.unlock;
                this.unlockImage = image;

                // The lock button moves 22 px down from its designer position and the check box
                // goes 26 px below it: (72, 2) becomes (72, 24) and the check box lands at (72,
                // 50). The button is then hidden.
                this.button_lock.Location = new System.Drawing.Point(this.button_lock.Location.X, this.button_lock.Location.Y + 22);
                this.button_lock.BackgroundImage = unlockImage;
                this.toolTip_lock.SetToolTip(this.button_lock, "合约未锁定，点击可锁定");

                this.toolTip_Quick.SetToolTip(this.checkBox_quick_order, "选中后可支持快捷键下单");
                this.checkBox_quick_order.Location = new System.Drawing.Point(this.button_lock.Location.X, this.button_lock.Location.Y + 26);

                //设置背景色

                this.button_lock.Visible = false;

                 // Check box colours come from HTML colour strings in the style table.
                 // ColorTranslator.FromHtml throws on text it cannot read, and the catch then
                 // skips the rest of Load, including both event subscriptions.
                 System.Drawing.Color backcolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR"));
                 this.checkBox_quick_order.BackColor = backcolor;

                 System.Drawing.Color forecolor=  System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR"));
                 this.checkBox_quick_order.ForeColor = forecolor;

                 #region 延迟两秒后标记显示完成(保证行情配置数据加载完成)
                _displayCompleted = false;
                // A pool task sets _displayCompleted after two seconds without marshalling to the
                // UI thread; createTickData may set it earlier.
                System.Threading.Tasks.Task.Factory.StartNew(() => {

                    System.Threading.Thread.Sleep(2000);

                    _displayCompleted = true;

                });
                #endregion

                // Both subscriptions are removed in FormPicTicks_FormClosed; as long as they
                // remain, the event sources keep a reference to this form.
                BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                GlobalEvents.OnMarketInfoReceived += GlobalEvents_OnMarketInfoReceived;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Routes the handler's current selection through the normal contract-change message, so
        /// the lock and activation rules apply; a null selection clears the chart.
        /// </summary>
        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                StockInfo sinfo = BaseForm.handler.CurrSelectedStockInfo;
                SendInfoToFrom(new InfoData()
                {
                    InfoType = 2005,
                    Info = sinfo
                });

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// Called for each market update raised globally; only updates whose stock IsEquals the
        /// current contract go on to the live-tick branch, on the thread that raised the event.
        /// </summary>
        private void GlobalEvents_OnMarketInfoReceived(StockInfo stock, MarketInfo info)
        {
            if (stock.IsEquals(stockInfo))
            {
                SendInfoToFrom(new InfoData()
                {
                    InfoType = 2006,
                    Info = info
                });
            }
        }


        #region 五档、瞬间刷新
        /// <summary>
        /// 刷新五档
        /// </summary> 
        public void updateFiveMarketDataByFiveMarketData(FiveMarketData data)
        {
            // Sets the decimal places from the current contract and redraws the five levels from
            // the fiveDate field; callers on other threads wait on Invoke.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (myTickCanvas != null)
                        {
                            this.myTickCanvas.FiveDotLen = stockInfo.dotLength;
                            myTickCanvas.ModifyFiveInfo(this.fiveDate);//重新绘制五档
                        }
                    }));
                }
                else
                {
                    if (myTickCanvas != null)
                    {
                        this.myTickCanvas.FiveDotLen = stockInfo.dotLength;
                        myTickCanvas.ModifyFiveInfo(this.fiveDate);//重新绘制五档
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// 在拉取初始化数据之前发送消息
        /// </summary>
        /// <param name="isLoad"></param>
        private void sendMessageBeforeLoad(bool isLoad)
        {
            // Prepares the trading calendar, chart titles and reference prices for the current
            // contract, works out the start time, and raises a history request whose ID is kept in
            // myMessageID. The reply comes back through the completion branch of SendInfoToFrom,
            // which runs createTickData.
            try
            {
                string t = null;
                // Each market type loads its own daylight-saving and session tables into
                // marketDataAnalysis and chooses its trading day; KRX and SGQ use tradeDayStockHK.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    todayfrom = GlobalValues.tradeDay;
                    marketDataAnalysis.setSingeDstInfo(klInfo.exChangeNo, "", GlobalValues.lstDstInfo);
                    marketDataAnalysis.setSingeTradeTime(klInfo.commodityNo, GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    todayfrom = GlobalValues.tradeDay;
                    marketDataAnalysis.setSingeDstInfo(GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo), "", GlobalValues.lstDstInfo);
                    marketDataAnalysis.setSingeTradeTime(GlobalFunctions.getInnerContractPreCode(klInfo.exChangeNo) + klInfo.commodityNo, GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                    marketDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockKRX(GlobalValues.lstDstInfoStockKRX);
                    marketDataAnalysis.setSingeTradeTimeStockKRX(GlobalValues.lstTradeTimeInfoStockKRX);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockSGXQ(GlobalValues.lstDstInfoStockSGXQ);
                    marketDataAnalysis.setSingeTradeTimeStockSGXQ(GlobalValues.lstTradeTimeInfoStockSGXQ);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    todayfrom = GlobalValues.tradeDayStockAM;
                    marketDataAnalysis.setSingeDstInfoStockAM(GlobalValues.lstDstInfoStockAM);
                    marketDataAnalysis.setSingeTradeTimeStockAM(GlobalValues.lstTradeTimeInfoStockAM);
                }

                if (stockInfo != null)
                {
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        this.myTickCanvas.YueName = this.stockInfo.name + "(" + this.stockInfo.code + ")";
                    }
                    else
                    {
                        this.myTickCanvas.YueName = this.stockInfo.name + "(" + this.stockInfo.jiaoyisuo + ":" + this.stockInfo.code + ")";
                    }
                    this.myTickCanvas.HeYuCode = this.stockInfo.code;
                    this.myTickCanvas.DotLen = this.stockInfo.dotLength;

                    // Futures replace the close with oldTradePrice; float.TryParse sets yClose to
                    // 0 when that text does not parse, and ConvertMDataToKdata then uses tOpen.
                    yClose = GlobalFunctions.PaseFloat(stockInfo.oldClose);
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        float.TryParse(stockInfo.oldTradePrice, out yClose);
                    }

                    tOpen = GlobalFunctions.PaseFloat(stockInfo.open);

                    t = stockInfo.time;
                    if (fiveDate == null)
                    {
                        fiveDate = new FiveMarketData();

                    }
                    // fiveDate is created if missing and tagged with the contract code.
                    fiveDate.code = stockInfo.code;
                }
                else
                {
                    return;
                }


                #region 计算需要取的数据 martTime就是开始时间

                DateTime martTime = DateTime.Now;
                if (lstAll != null)
                {
                    lstAll.Clear();
                }
                else
                {
                    lstAll = new List<MarketDataForAly>();
                }
                DateTime currentTime = DateTime.Now;
                // currentTime starts as DateTime.Now, but TryParse overwrites it, with
                // DateTime.MinValue if gCurrentTime does not parse. A parsable quote time from
                // stockInfo.time then takes precedence, and the result picks the trading session.
                DateTime.TryParse(GlobalValues.gCurrentTime, out currentTime);
                if (!string.IsNullOrEmpty(t))
                {
                    DateTime otime = default(DateTime);
                    if (DateTime.TryParse(t, out otime))
                    {
                        currentTime = otime;
                    }
                }
                List<CommodityTradeTimeInfo> cList = marketDataAnalysis.getSingleTradeTimeInfoBySW(currentTime);
                if (cList != null && cList.Count > 0)
                {
                    // The first session's open is an HHmm string; "0930" sets todayfrom to 09:30
                    // on its own date. A string shorter than four characters throws, and the catch
                    // ends the method before any request.
                    todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day, int.Parse(cList[0].open.Substring(0, 2)), int.Parse(cList[0].open.Substring(2, 2)), 0);
                }

                // With isLoad the local file is read first, and the request starts at its last
                // record. When needCompress reports that the gap crosses trading days, or there is
                // no local data, the start comes from calSendMessageStartTime and the local list
                // is emptied.
                if (isLoad)
                {
                    //加载本地数据 isAll 是否全部数据
                    marketDataAnalysis.getDataFromFile(ref lstAll, klInfo.klineType, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo, false);

                    //如果有数据取最后一条记录时间,查分时数据时, 当前开市时间，得到昨天的分时
                    if (lstAll != null && lstAll.Count > 0)
                    {
                        // The last stored record's time becomes the resume point, so only newer
                        // data is requested.
                        martTime = lstAll[lstAll.Count - 1].marketTime;

                        //判断是否需要全部取数据；跨交易日查数据
                        if (marketDataAnalysis.needCompress(martTime, currentTime, klInfo.klineType))
                        {
                            //取发送信息时间,计算开市之前15分钟
                            martTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, currentTime);

                            //需要全部取数据；
                            lstAll.Clear();
                        }
                    }
                    else
                    {
                        //取发送信息时间,计算开市之前15分钟
                        martTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, currentTime);
                    }

                    // The start is never earlier than todayfrom; clamping also throws away the
                    // local data, so the reply alone fills the chart.
                    if (martTime < todayfrom)
                    {
                        martTime = todayfrom;
                        if (lstAll != null)
                        {
                            lstAll.Clear();
                        }
                    }

                    isRefresh = false;
                }
                else
                {
                    // Without isLoad the whole trading day is requested, and createTickData will
                    // save the result to the data file.
                    martTime = todayfrom;
                    isRefresh = true;
                }


                // If the start lies more than 15 minutes after the current UTC+8 time, the
                // previous day is requested; with a 09:30 start at 09:00, 09:15 <= 09:30 holds and
                // the start moves back one day.
                if (UTCTime.getCurrentUTCTimeEast8().AddMinutes(15) <= martTime)//时间比15分钟前还早      
                {
                    GlobalFunctions.logOperation("在开盘前15分钟以前，切换至前一交易日,todayfrom:" + martTime.ToString("yyyy-MM-dd HH:mm:ss") + ";DateTime.Now:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    martTime = martTime.AddDays(-1);
                }


                #region 请求数据
                ZDMessage message = new ZDMessage();

                DateTime todayTo = new DateTime(9999, 12, 31);

                // The shared counter is incremented for every request from any form, so each
                // request gets a new ID.
                GlobalValues.messageID++;
                myMessageID = GlobalValues.messageID.ToString();
                // The range runs from the start time to a far-future end, so everything after the
                // start is requested.
                message.insertTime = MarketConst.SEND_MESSAGE_TT + martTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + todayTo.ToString("yyyy-MM-dd HH:mm:ss");
                message.msgTitle = GlobalValues.messageReq;
                // The detail is exchange, contract code and converted chart type, separated by
                // commas. Domestic futures map exchange and code first, and the DL-DCE exchange
                // uses its own fixed form.
                message.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," +
                    marketDataAnalysis.changeKtype(klInfo.klineType); //期货专用
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    message.msgDetail = GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo) + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," +
                        marketDataAnalysis.changeKtype(klInfo.klineType);
                }
                else if (stockInfo.jiaoyisuo == "DL-DCE")
                {
                    message.msgDetail = "DCE,DS-i" + klInfo.contactNo + "," + marketDataAnalysis.changeKtype(klInfo.klineType);
                }
                message.msgID = myMessageID.ToString();
                message.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);

                InfoData data = new InfoData();
                data.InfoType = 2008;

                data.Info = message;
                GlobalFunctions.logOperation("开始请求Tick数据：" + klInfo.commodityNo + klInfo.contactNo + ";" + message.MyToString());
                // The request is only raised here; the form does not wait, and the reply arrives
                // later as a separate message.
                DummyDoc.TriggerEvent(this, new InfoEvent(data));
                #endregion

                #endregion
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        } 
        #endregion

        #region 数据对象

        #region 创建对象
        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="MessageData"></param>
        private void createTickData(List<string> MessageData)
        {
            // Runs on the UI thread when the reply to the latest request arrives. It parses the
            // reply into lstAll, adds the ticks queued since the request, feeds every record with
            // volume to the canvas and redraws. The finally block sets isCreate and
            // _displayCompleted even after an error, so later ticks are not queued.
            try
            {
                #region 将字符串解析为对象
                List<MarketDataForAly> mainCtrlInfoList = null;
                mainCtrlInfoList = marketDataAnalysis.convertMarketDataFromMessage(MessageData, klInfo.klineType);

                //刷新数据到画面
                string basetype = marketDataAnalysis.getBaseDataType(klInfo.klineType);
                // The data file path comes from the base data type, exchange and contract code,
                // and is worked out before the list changes.
                string dataFile = marketDataAnalysis.createDataPath(basetype, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo);

                // With local data loaded (isRefresh false and lstAll not empty) the reply is only
                // appended; otherwise the merged list is also written to the data file.
                if (isRefresh == false && lstAll != null && lstAll.Count > 0)
                {
                    if (mainCtrlInfoList != null && mainCtrlInfoList.Count > 0)
                        this.lstAll.AddRange(mainCtrlInfoList);

                }
                else
                {
                    if (mainCtrlInfoList != null && mainCtrlInfoList.Count > 0)
                        this.lstAll.AddRange(mainCtrlInfoList);

                    try
                    {
                        // The save runs in the background on a copy of lstAll, so the UI thread
                        // can keep appending to it.
                        List<MarketDataForAly> saveList = new List<MarketDataForAly>(lstAll);
                        System.Threading.ThreadPool.QueueUserWorkItem((state) =>
                        {
                            marketDataAnalysis.saveMarketDataToFile(saveList, dataFile);
                        });
                    }
                    catch { }
                }

                // Queued ticks are taken oldest first; one is kept only if its time is strictly
                // later than the last record, so ticks already covered by the reply are dropped.
                // When lstAll is empty, none of them is added.
                lock (queMarket)
                {
                    while (queMarket.Count > 0)
                    {
                        MarketDataForAly myMarketDataForAly = marketDataAnalysis.convertMinfoToMAly(
                            queMarket.Dequeue(), MarketConst.FILE_LOC_MARKET);
                        if (lstAll == null)
                        {
                            lstAll = new List<MarketDataForAly>();
                            lstAll.Add(myMarketDataForAly);
                        }
                        else if (lstAll.Count > 0)
                        {
                            if (myMarketDataForAly.marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) >= 0 && myMarketDataForAly.marketTime > lstAll[lstAll.Count - 1].marketTime)
                            {
                                lstAll.Add(myMarketDataForAly);
                            }
                        }
                    }
                }
               
                #endregion

                if (lstAll != null && lstAll.Count > 0)
                {
                    //整理成kchartdata

                    WpfPicture.Tick.TickData kdata = null;

                    // Every record is converted and handed to InitTickData if its volume is above
                    // 0; records without volume stay in lstAll but are not drawn.
                    foreach (MarketDataForAly mData in lstAll)
                    {
                        kdata = ConvertMDataToKdata(mData);
                        if(kdata.tradeVol > 0){ //瞬间成交量大于0
                            myTickCanvas.InitTickData(kdata);
                        }
                        
                    }
                }
                //刷新走势图
                redrawPic();
                isCreate = true; //设置表现是否已经创建完成，如果初始化数据没有完成不用推送数据，否则推送数据

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                isCreate = true;
                _displayCompleted = true;
            }
        } 
        #endregion

        #region 更新数据
        /// <summary>
        /// 将新传入的数据存放于UI缓存中
        /// </summary>
        /// <param name="marketlInfo"></param>
        private void UpdateTickData(MarketInfo marketlInfo)
        {
            // Only trade quotes or type "Y" with a nonzero price and volume pass, and trades
            // flagged D, X or P are skipped. The tick is then either drawn or queued under
            // lockUpdate, depending on isCreate.
            try
            {
                if (MarketTypeConst.TRADE.Equals(marketlInfo.type)  || marketlInfo.type == "Y")
                {
                    #region 根据时间判断并整理 创建新的对象数据
                    // newPrice and tradeVol keep the last raw price and filled-number strings.
                    newPrice = marketlInfo.currPrice;
                    tradeVol = marketlInfo.filledNum;

                    decimal newprice = BaseLib.GlobalFunctions.PaseDecimal(newPrice);
                    long tradevol = BaseLib.GlobalFunctions.PaseLong(marketlInfo.currNumber);

                    // A zero price or zero current volume ends here, so empty quotes never reach
                    // the chart.
                    if (newprice == 0 || tradevol == 0)
                    {
                        return;
                    }



                    if (marketlInfo.tradeFlag == "D" || marketlInfo.tradeFlag == "X" || marketlInfo.tradeFlag == "P")
                    {
                        return;
                    }

                    // A price below a tenth of the contract's current price is logged as bad data
                    // and skipped: with currPrice 100, a tick at 9.5 gives 95 < 100 and is
                    // dropped, while 10 gives 100 and is kept.
                    if (newprice * 10 < BaseLib.GlobalFunctions.PaseDecimal(this.stockInfo.currPrice))
                    {
                        BaseLib.GlobalFunctions.logOperation("收到垃圾数据："+marketlInfo.MyToString());
                        return;
                    }

                    lock (lockUpdate)
                    {

                        // After creation the tick is merged into lstAll and drawn; before creation
                        // it goes into queMarket for createTickData to handle.
                        if (isCreate)
                        {   
                            #region 绘制Tick图

                            MarketDataForAly myMarketDataForAly = marketDataAnalysis.convertMinfoToMAly(marketlInfo, MarketConst.FILE_LOC_MARKET);
                            //绘制tick图
                            marketDataAnalysis.getTickDataFromMarket(ref lstAll, myMarketDataForAly);

                            // The last element of lstAll after the merge is what is converted and
                            // drawn.
                            WpfPicture.Tick.TickData kdata = ConvertMDataToKdata(this.lstAll[lstAll.Count - 1]);
                            if (kdata.tradeVol > 0)
                            { //瞬间成交量大于0
                                myTickCanvas.AddTickData(kdata);
                            }

                            #endregion
                        }
                        else
                        {
                            lock (queMarket)
                            {
                                queMarket.Enqueue(marketlInfo);
                            }
                        }

                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        #endregion

        /// <summary>
        /// 五档刷新
        /// </summary>
        public void updateTickDataByMarketInfo(FiveMarketData data, MarketInfo marketlInfo)
        {
            // Redraws the five levels from data and, for trade quotes, adds a row with time, price
            // and volume; callers on other threads wait on Invoke.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (myTickCanvas != null)
                        {

                           
                            myTickCanvas.ModifyFiveInfo(data);//重新绘制五档

                            #region 底部瞬间成交量信息
                            if (MarketTypeConst.TRADE.Equals(marketlInfo.type))
                            {
                                myTickCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                            }
                            #endregion
                        }
                    }));
                }
                else
                {
                    if (myTickCanvas != null)
                    {
                       
                        myTickCanvas.ModifyFiveInfo(data);//重新绘制五档
                        #region 底部瞬间成交量信息
                        if (MarketTypeConst.TRADE.Equals(marketlInfo.type))
                        {
                            myTickCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        #endregion

        /// <summary>
        /// 启动TICK图时，请求初始化数据
        /// </summary>
        private void doRequestTicksData()
        {
            // Tags the context menu with this form and falls back to RequestStockInfo when no
            // contract is set. It then sets up klInfo and the canvas and requests history with
            // local data; with no contract at all, the chart is cleared.
            try
            {
                if (ContextMenuStrip != null)
                {
                    ContextMenuStrip.Tag = this; //暂定，将TickForm窗体对象赋值到界面图形对象的上下文列表中。（将来考虑优化）
                }

                if (this.stockInfo == null)//如果未初始化合约数据，则加载参数传入的数据
                {
                    stockInfo = RequestStockInfo;//初始化合约
                }

                if (stockInfo != null)
                {
                    initDataByStockInfo(stockInfo);
                    //发消息请求数据
                    changeContractNo(true);
                }
                else
                {
                    stockInfo = null;
                    //缺省什么都不显示
                    clearAllData();
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 当上一下合约或更换合约之时，执行动作
        /// </summary>
        /// <param name="isLoad">是否装载数据</param>
        private void changeContractNo(bool isLoad)
        {
            // The queue is emptied and isCreate cleared before the request goes out, so ticks of
            // the previous contract are gone and new ticks are queued until the reply has been
            // drawn.
            try
            {
                lock (queMarket)
                {
                    this.queMarket.Clear();
                }
                myTickCanvas.ClearPic();
                myTickCanvas.PicZoom(3);//全屏
                isCreate = false;
                //重绘画面
                redrawPic();
                sendMessageBeforeLoad(isLoad);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 将历史格式转化
        /// </summary>
        /// <param name="marketData"></param>
        private WpfPicture.Tick.TickData ConvertMDataToKdata(MarketDataForAly marketData)
        {
            // Builds a canvas tick from a stored record: time text, price through getRealPrice,
            // volume, and the yesterday price, which falls back to the open price when yClose is
            // 0. A volume whose text is not an integer gives tradeVol 0, which callers skip; an
            // exception returns null.
            try
            {
                WpfPicture.Tick.TickData kdata = new WpfPicture.Tick.TickData();
                // The format leaves a trailing space after the seconds.
                kdata.dateTime = marketData.marketTime.ToString("yyyyMMdd HH:mm:ss ");
                kdata.newPrice = GlobalFunctions.getRealPrice(this.stockInfo,marketData.close);
                if (!GlobalFunctions.IsInteger(marketData.tradeVol.ToString()))
                {
                    kdata.tradeVol = 0;
                    return kdata;
                } //无成交量不处理
                kdata.tradeVol = marketData.tradeVol;
                kdata.holdVol = 0;
                if (yClose == 0)
                {
                    kdata.yesDayPrice = GlobalFunctions.getRealPrice(this.stockInfo,tOpen);
                }
                else
                {
                    kdata.yesDayPrice = GlobalFunctions.getRealPrice(this.stockInfo,yClose);
                }
                return kdata;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); return null; }
        }

        #endregion

        /// <summary>
        /// 匹配控件需要导出的控件信息
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;


        /// <summary>
        /// Handles text events from the canvas in this order: a FillOrder prefix, any '@', the word
        /// DragOver, and otherwise a number. A non-numeric string reaching int.Parse throws and is
        /// only logged.
        /// </summary>
        private void myTickCanvasSendInfo(System.Windows.Controls.UserControl u, WpfPicture.UserControlInfoEvent e)
        {
            try
            {
                string mess = e.EventArg;
                // The whole message, including its FillOrder prefix, becomes the 1166 payload.
                if (mess.StartsWith("FillOrder"))//根据tick图上委托队列的价格，填充下单界面
                {
                    InfoData infoData = new InfoData();
                    infoData.Info = mess;
                    infoData.InfoType = 1166;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (mess.IndexOf('@') != -1)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Pic_Mess_Type_KeyPress;
                    // Only the text after the first '@' is passed on; "k@f5" sends "f5".
                    int index = mess.IndexOf('@');
                    infoData.Info = mess.Substring(index + 1);
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (mess == "DragOver")
                {
                    // A dropped contract with the same code as the current one is ignored.
                    // Otherwise stockInfo and klInfo are rebuilt for it, the queue and chart are
                    // cleared, and history is requested with local data, as on a contract switch.
                    if (stockInfo == null)
                    {
                        stockInfo = new StockInfo();
                    }
                    if (stockInfo.code == GlobalValues.dragData.code)
                    { return; }

                    //Tick图上拖放其他合约，证类切换的情况(20190831)
                    stockInfo = GlobalValues.dragData;

                    if (klInfo == null)
                    {
                        klInfo = new KLineInfo();
                    }
                    klInfo.MarketType = stockInfo.MarketType;//行情类型
                    // contactNo is the code with every occurrence of commodityNo removed; code
                    // "AB12" with commodityNo "AB" gives "12".
                    klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");//合约编号
                    klInfo.exChangeNo = stockInfo.jiaoyisuo;//交易所编号
                    klInfo.commodityNo = stockInfo.commodityNo;//商品编号
                    klInfo.klineType = MarketConst.TICK;//指标K线类型
                    myTickCanvas.YueName = stockInfo.name;
                    myTickCanvas.HeYuCode = stockInfo.code;
                    myTickCanvas.DotLen =  stockInfo.dotLength;

                    this.myTickCanvas.FiveDotLen = stockInfo.dotLength;
                    this.myTickCanvas.ComUnit = stockInfo.unit;

                    lock (queMarket)
                    {
                        this.queMarket.Clear();
                    }
                    myTickCanvas.ClearPic();
                    isCreate = false;
                    //重绘画面
                    redrawPic();
                    //发消息请求数据
                    sendMessageBeforeLoad(true);//拖拽定义为切换周期
                    return;
                }
                else
                {
                        // Numeric commands: 1 closes the form directly, 5 and 6 are re-raised as
                        // Enter and Escape messages with this form's Name, 15 announces this form
                        // as selected, and 3018 and 3019 are passed on unchanged.
                        int cmdwp = int.Parse(e.EventArg);
                        if (cmdwp==1)//ESC 
                        {
                                this.Close();
                        }
                        else if (cmdwp == 5)//回车,切换品种
                        {
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.Pic_Mess_Type_KeyEnter;
                            infoData.Info = Name;//界面
                            DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                            return;
                        }
                        else if (cmdwp == 6)//ESC
                        {
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.Pic_Mess_Type_KeyEsc;
                            infoData.Info = Name;//界面
                            DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                            return;
                        }
                        else if (cmdwp == 15)//鼠标激活该界面，此时发送消息提供快捷键作用
                        {
                            //鼠标激活激活改界面之后，快捷键响应只在此界面
                            InfoData data = new InfoData();
                            data.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                            data.Info = Name;//界面
                            DummyDoc.TriggerEvent(this, new InfoEvent(data));
                        }
                        else if (cmdwp == 3018)//缩小
                        {
                            InfoData data = new InfoData();
                            data.InfoType = 3018;
                            DummyDoc.TriggerEvent(this, new InfoEvent(data));
                        }
                        else if (cmdwp == 3019)//放大
                        {
                            InfoData data = new InfoData();
                            data.InfoType = 3019;
                            DummyDoc.TriggerEvent(this, new InfoEvent(data));
                        }
                }
            }
            catch (Exception ex){ GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绘制窗体关闭按钮
        /// </summary>
        private void FormPicTicks_Paint(object sender, PaintEventArgs e)
        {
            // Paints the form's own close item; FormPicTicks_MouseDown tests clicks against it
            // with the same value 10.
            GlobalFunctions.DrawWindowsColseItem(this, e.Graphics, "1111", 10);
        }

        /// <summary>
        /// 鼠标点击窗体，点击关闭按钮时关闭窗体
        /// </summary>
        private void FormPicTicks_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("闪电图窗体鼠标点击操作");
                // A result of 1 means the click hit the close item; a 2011 message carrying this
                // form is raised before Close, while the form still exists.
                int closeFlag = GlobalFunctions.CloseWindows(this, e, 10);
                if (closeFlag == 1)
                {
                    InfoData info = new InfoData();
                    info.InfoType = 2011;
                    info.Info = this;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    this.Close();
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }



        #region Others


     
        #region 获取KLINEINFO

        public KLineInfo getKLineInfo()
        {
            return klInfo;
        }
        #endregion

        #region 获取是否创建成功

        public bool getIsCreate()
        {
            return isCreate;
        }
        #endregion

        #region 设置是否画十字光标


        public void setPDrawTenCursor(bool isView)
        {
            myTickCanvas.PDrawTenCursor = isView;
        }
        #endregion

        #region 根据代码加载基础数据

        /// <summary>
        /// Builds klInfo for a tick chart of the given contract and sets the canvas title,
        /// decimals, unit and reference prices. The parameter hides the stockInfo property: values
        /// come from the parameter, but the market-type checks read this.stockInfo, which is the
        /// same object when doRequestTicksData calls it.
        /// </summary>
        private void initDataByStockInfo(StockInfo stockInfo)
        {
            try
            {
                //重新载入需要查询的数据的开始和结束日期
                if (stockInfo == null) { return; }
                klInfo = new KLineInfo();
                klInfo.MarketType = stockInfo.MarketType;
                klInfo.exChangeNo = stockInfo.jiaoyisuo;//交易所编号
                klInfo.commodityNo = stockInfo.commodityNo;//商品编号
                klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");//合约编号
                klInfo.klineType = MarketConst.TICK;//TICK图

                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    this.myTickCanvas.YueName = stockInfo.name + "(" + stockInfo.code + ")";
                }
                else
                {
                    this.myTickCanvas.YueName = stockInfo.name + "(" + stockInfo.jiaoyisuo + ":" + stockInfo.code + ")";
                }
                this.myTickCanvas.HeYuCode = stockInfo.code;
                this.myTickCanvas.DotLen = stockInfo.dotLength;

                this.myTickCanvas.FiveDotLen = stockInfo.dotLength;
                this.myTickCanvas.ComUnit = stockInfo.unit;
                // The volume unit is the contract's own, replaced by 1000 for Hong Kong stocks and
                // 10000 for StockAM.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    this.myTickCanvas.ComUnit = 1000;
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    this.myTickCanvas.ComUnit = 10000;
                }

                // Futures overwrite yClose with the parsed oldTradePrice, the same rule as in
                // sendMessageBeforeLoad.
                yClose = GlobalFunctions.PaseFloat(stockInfo.oldClose);
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    float.TryParse(stockInfo.oldTradePrice, out yClose);
                }
                tOpen = GlobalFunctions.PaseFloat(stockInfo.open);

                redrawPic();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 设置本窗体的初始值


        /// <summary>
        /// Copies the current theme into canvas colours, converting each System.Drawing colour
        /// channel by channel to a WPF colour. Some properties are set twice and the later value
        /// wins: CursorColor ends up as the trend-line colour and CursorRectRectColor as
        /// MainBackColor.
        /// </summary>
        private void setKlineColor()
        {
            try
            {
                System.Drawing.Color fontcolor =GlobalValues.MainFontColor;
                this.myTickCanvas.CanvasFontColor = System.Windows.Media.Color.FromArgb(fontcolor.A, fontcolor.R, fontcolor.G, fontcolor.B);
                this.myTickCanvas.CursorColor = System.Windows.Media.Color.FromArgb(fontcolor.A, fontcolor.R, fontcolor.G, fontcolor.B);//十字光标颜色
                this.myTickCanvas.TimeFontColor = System.Windows.Media.Color.FromArgb(fontcolor.A, fontcolor.R, fontcolor.G, fontcolor.B);//顶部指标字号颜色

                // The style string is comma separated, and its third field is the font size;
                // "x,y,12" gives 12. If that field is not numeric, float.Parse throws and the
                // catch leaves the remaining colours unchanged.
                string[] fontstyle = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW").Split(',');
                if (fontstyle.Length >= 3)
                {
                    string fontname = "Microsoft YaHei";
                    string flontsize = fontstyle[2];

                    this.myTickCanvas.FontFamilyName = fontname;
                    this.myTickCanvas.FontSize = float.Parse(flontsize);//更改底部时间字体大小
                }
                else
                {
                    this.myTickCanvas.FontFamilyName = "Microsoft YaHei";
                    this.myTickCanvas.FontSize = float.Parse("11");
                }

                this.myTickCanvas.CanvasFontSize = 14;
                this.myTickCanvas.PerPicTxtSize = 14;

                // Background, selection rectangle and cursor rectangle start with the chart's back
                // colour.
                System.Drawing.Color backcolor = GlobalValues.SystemColorConfig.ChartConfig.BackColor;
                myTickCanvas.DrawBackColor = System.Windows.Media.Color.FromArgb(backcolor.A, backcolor.R, backcolor.G, backcolor.B);
                this.myTickCanvas.SelectDataRectColor = System.Windows.Media.Color.FromArgb(backcolor.A, backcolor.R, backcolor.G, backcolor.B);
                this.myTickCanvas.CursorRectRectColor = System.Windows.Media.Color.FromArgb(backcolor.A, backcolor.R, backcolor.G, backcolor.B);

                System.Drawing.Color linecolor1 = GlobalValues.SystemColorConfig.ChartConfig.TrendLineColor;
                this.myTickCanvas.TickLineColor = System.Windows.Media.Color.FromArgb(linecolor1.A, linecolor1.R, linecolor1.G, linecolor1.B); //分时指标线1颜色
                this.myTickCanvas.CursorColor = System.Windows.Media.Color.FromArgb(linecolor1.A, linecolor1.R, linecolor1.G, linecolor1.B);

                System.Drawing.Color linecolor2 = GlobalValues.SystemColorConfig.ChartConfig.AverageLineColor;
                this.myTickCanvas.PerLineColor = System.Windows.Media.Color.FromArgb(linecolor2.A, linecolor2.R, linecolor2.G, linecolor2.B);//分时指标线2颜色


                System.Drawing.Color upcolor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                this.myTickCanvas.UpdateColor = System.Windows.Media.Color.FromArgb(upcolor.A, upcolor.R, upcolor.G, upcolor.B);//上涨颜色

                System.Drawing.Color downcolor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                this.myTickCanvas.DownColor = System.Windows.Media.Color.FromArgb(downcolor.A, downcolor.R, downcolor.G, downcolor.B); //下跌颜色

                // The yesterday-price line uses the buy colour, the same one as UpdateColor.
                System.Drawing.Color originalcolor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                this.myTickCanvas.YesterDayPrice = System.Windows.Media.Color.FromArgb(originalcolor.A, originalcolor.R, originalcolor.G, originalcolor.B);//昨收价格颜色

                System.Drawing.Color gridcolor = GlobalValues.PicGridColor;
                this.myTickCanvas.GridLineColor = System.Windows.Media.Color.FromArgb(gridcolor.A, gridcolor.R, gridcolor.G, gridcolor.B);//画面表格线的颜色
                this.myTickCanvas.GapLineColor = System.Windows.Media.Color.FromArgb(gridcolor.A, gridcolor.R, gridcolor.G, gridcolor.B); //K间隔线的是颜色


                fontcolor = GlobalValues.MainFontColor;
                this.myTickCanvas.TenCursorColor = System.Windows.Media.Color.FromArgb(fontcolor.A, fontcolor.R, fontcolor.G, fontcolor.B);
                fontcolor = GlobalValues.MainFontColor;
                this.myTickCanvas.SelectedDataColor = System.Windows.Media.Color.FromArgb(fontcolor.A, fontcolor.R, fontcolor.G, fontcolor.B);
                backcolor = GlobalValues.MainBackColor;
                this.myTickCanvas.CursorRectRectColor = System.Windows.Media.Color.FromArgb(backcolor.A, backcolor.R, backcolor.G, backcolor.B);
                fontcolor = GlobalValues.filledForeColor;
                this.myTickCanvas.TradeColor = System.Windows.Media.Color.FromArgb(fontcolor.A, fontcolor.R, fontcolor.G, fontcolor.B);//成交量十字光标背景色
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }


        #endregion


        #region 设置五档Canvas值


        /// <summary>
        /// Sets the five-level panel fonts and colours from the style table; FiveHeYueNameColor is
        /// first taken from XY_LINE_COLOR and then replaced by FIVE_PRICE_TITLE.
        /// </summary>
        private void setKLineFiveColor()
        {
            try
            {
                System.Drawing.Color heyucolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR"));
                this.myTickCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(heyucolor.A, heyucolor.R, heyucolor.G, heyucolor.B);


                string fontname = "Microsoft YaHei";
                this.myTickCanvas.FiveFontName = fontname;

                this.myTickCanvas.FiveTitleFontSize = 18;
                this.myTickCanvas.FiveNewValueFontSize = 14;
                this.myTickCanvas.FivePriceFontSize = 14;
                this.myTickCanvas.FiveBuySaleFontSize = 16;
                this.myTickCanvas.FiveRowGap = 6;

                System.Drawing.Color upcolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR"));
                this.myTickCanvas.FiveUpColor = System.Windows.Media.Color.FromArgb(upcolor.A, upcolor.R, upcolor.G, upcolor.B);
                this.myTickCanvas.FiveBuyInColor = System.Windows.Media.Color.FromArgb(upcolor.A, upcolor.R, upcolor.G, upcolor.B);

                System.Drawing.Color downcolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR"));
                this.myTickCanvas.FiveDownColor = System.Windows.Media.Color.FromArgb(downcolor.A, downcolor.R, downcolor.G, downcolor.B);
                this.myTickCanvas.FiveSellOutColor = System.Windows.Media.Color.FromArgb(downcolor.A, downcolor.R, downcolor.G, downcolor.B);

                System.Drawing.Color fivetitlecolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "FIVE_PRICE_TITLE"));
                this.myTickCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(fivetitlecolor.A, fivetitlecolor.R, fivetitlecolor.G, fivetitlecolor.B);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        /// <summary>
        /// 去掉 价格串末尾的*,并转换为FiveMarketData
        /// </summary>
        /// <param name="fiveDate"></param>
        /// <param name="infoFrom"></param>
        /// <returns></returns>
        public MarketInfo copyMarketDisplayToInfo(FiveMarketData fiveDate, MarketInfo infoFrom)
        {
            // Copies quote fields into fiveDate, keeping the previous value of any field whose new
            // text is empty, and returns the processed quote. A null input is treated as an empty
            // quote; an exception returns null.
            try
            {
                if (infoFrom == null)
                {
                    infoFrom = new MarketInfo();
                }

                //去*操作
                MarketInfo info = new MarketInfo();
                // info is a new object filled from infoFrom's text form, so the hidden-price merge
                // below works on it and not on infoFrom.
                info.MyReadString2(infoFrom.MyToString());

                // When the hidden-price setting equals SHOW_HPRICE and either hidden price is
                // present, the hidden prices are merged into the visible ones using "*".
                if (MarketConst.SHOW_HPRICE.Equals(GlobalValues.gHidenPrice))
                {
                    if (!string.IsNullOrEmpty(info.hideBuyPrice) || !string.IsNullOrEmpty(info.hideSalePrice))
                    {
                        info.mergeHidePrice("*");
                    }
                }

                fiveDate.lastHigh = info.high == "" ? fiveDate.lastHigh : info.high;
                fiveDate.lastPrice = info.currPrice == "" ? fiveDate.lastPrice : info.currPrice;
                fiveDate.lastOpen = info.open == "" ? fiveDate.lastOpen : info.open;
                fiveDate.lastLow = info.low == "" ? fiveDate.lastLow : info.low;
                fiveDate.lastFilledNumber = info.filledNum == "" ? fiveDate.lastFilledNumber : info.filledNum;
                fiveDate.lastHoldNumber = info.holdNum == "" ? fiveDate.lastHoldNumber : info.holdNum;
                //如果昨收为空或者为0，取开盘价

                if (string.IsNullOrEmpty(info.oldClose) || GlobalFunctions.PaseFloat(info.oldClose) == 0)
                {
                    // With an empty or zero close, the open price is stored instead; oldClose "0"
                    // and open "101" store "101". If the open is empty too, the previous value
                    // stays.
                    fiveDate.lastOldClose = info.open == "" ? fiveDate.lastOldClose : info.open;
                }
                else
                {
                    fiveDate.lastOldClose = info.oldClose == "" ? fiveDate.lastOldClose : info.oldClose;
                }

                fiveDate.lastNumber = info.currNumber == "" ? fiveDate.lastNumber : info.currNumber;
                fiveDate.lastBuyNumber = info.buyNumber == "" ? fiveDate.lastBuyNumber : info.buyNumber;
                fiveDate.BuyNumber2 = info.buyNumber2 == "" ? fiveDate.BuyNumber2 : info.buyNumber2;
                fiveDate.BuyNumber3 = info.buyNumber3 == "" ? fiveDate.BuyNumber3 : info.buyNumber3;
                fiveDate.BuyNumber4 = info.buyNumber4 == "" ? fiveDate.BuyNumber4 : info.buyNumber4;
                fiveDate.BuyNumber5 = info.buyNumber5 == "" ? fiveDate.BuyNumber5 : info.buyNumber5;

                fiveDate.lastBuyPrice = info.buyPrice == "" ? fiveDate.lastBuyPrice : info.buyPrice;
                fiveDate.BuyPrice2 = info.buyPrice2 == "" ? fiveDate.BuyPrice2 : info.buyPrice2;
                fiveDate.BuyPrice3 = info.buyPrice3 == "" ? fiveDate.BuyPrice3 : info.buyPrice3;
                fiveDate.BuyPrice4 = info.buyPrice4 == "" ? fiveDate.BuyPrice4 : info.buyPrice4;
                fiveDate.BuyPrice5 = info.buyPrice5 == "" ? fiveDate.BuyPrice5 : info.buyPrice5;

                fiveDate.lastSaleNumber = info.saleNumber == "" ? fiveDate.lastSaleNumber : info.saleNumber;
                fiveDate.SaleNumber2 = info.saleNumber2 == "" ? fiveDate.SaleNumber2 : info.saleNumber2;
                fiveDate.SaleNumber3 = info.saleNumber3 == "" ? fiveDate.SaleNumber3 : info.saleNumber3;
                fiveDate.SaleNumber4 = info.saleNumber4 == "" ? fiveDate.SaleNumber4 : info.saleNumber4;
                fiveDate.SaleNumber5 = info.saleNumber5 == "" ? fiveDate.SaleNumber5 : info.saleNumber5;

                fiveDate.lastSalePrice = info.salePrice == "" ? fiveDate.lastSalePrice : info.salePrice;
                fiveDate.SalePrice2 = info.salePrice2 == "" ? fiveDate.SalePrice2 : info.salePrice2;
                fiveDate.SalePrice3 = info.salePrice3 == "" ? fiveDate.SalePrice3 : info.salePrice3;
                fiveDate.SalePrice4 = info.salePrice4 == "" ? fiveDate.SalePrice4 : info.salePrice4;
                fiveDate.SalePrice5 = info.salePrice5 == "" ? fiveDate.SalePrice5 : info.salePrice5;
                // Hidden fields are always overwritten after TrimValue, even with empty text.
                fiveDate.hideBuyNumber = GlobalFunctions.TrimValue(info.hideBuyNumber);
                fiveDate.hideBuyPrice = GlobalFunctions.TrimValue(info.hideBuyPrice);
                fiveDate.hideSaleNumber = GlobalFunctions.TrimValue(info.hideSaleNumber);
                fiveDate.hideSalePrice = GlobalFunctions.TrimValue(info.hideSalePrice);
                return info;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); return null; }
        }
        #endregion

        #region 处理窗口关闭
        /// <summary>
        /// 窗体关闭时，通知其他界面并注销事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicTicks_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer if one was set, announces the closing through two messages carrying
            // the form's Name, removes the form from the global list by AddKey and from the
            // handler's open forms, and drops both event subscriptions made in Load.
            try
            {
                if (timer != null)
                {
                    this.timer.Stop();//停止刷新
                }
                InfoData info = new InfoData();
                info.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                info.Info = Name;//界面
                DummyDoc.TriggerEvent(this, new InfoEvent(info));


                InfoData info1 = new InfoData();
                info1.InfoType = 1171;
                info1.Info = Name;//界面
                DummyDoc.TriggerEvent(this, new InfoEvent(info1));

                GlobalFunctions.RemoveForm(AddKey);//调用此方法在GlobalValues的List中移除系统中dispose的对象

                
                BaseForm.handler.OpenForms.Remove(this);
                BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;

                GlobalEvents.OnMarketInfoReceived -= GlobalEvents_OnMarketInfoReceived;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        } 
        #endregion

        #region 处理锁定光标后动作
        /// <summary>
        /// 锁定光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_lock_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("闪电图窗体锁定按钮点击操作");
                // The state is read from which image the button shows, so the image, isLocked and
                // the tooltip always change together.
                if (this.button_lock.BackgroundImage == this.lockImage)
                {
                    this.button_lock.BackgroundImage = this.unlockImage;
                    isLocked = false;
                    this.toolTip_lock.SetToolTip(this.button_lock, "合约未锁定，点击可锁定");
                }
                else
                {
                    this.button_lock.BackgroundImage = this.lockImage;
                    isLocked = true;
                    this.toolTip_lock.SetToolTip(this.button_lock, "合约已锁定，点击可解锁");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        #endregion

        /// <summary>
        /// Marks this form as the selected control and gives the canvas keyboard focus;
        /// FormPicTicks_FormClosing clears the selection if it still points here.
        /// </summary>
        private void FormPicTicks_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("闪电图窗体激活操作");
                FormFunction.selectedControl = this;//新界面激活，原来的界面失去激活状态

                myTickCanvas.Focusable = true;
                myTickCanvas.Focus();//统一窗口激活处理
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }

        }
        /// <summary>
        /// Tick图窗体激活处理
        /// </summary>
        public void doWinActived()
        {
            // Called when a contract change reaches the visible form. It re-applies the
            // switch-menu rule, loads and requests data for the current contract and focuses the
            // canvas; each call sends a new history request.
            try
            {
                GlobalFunctions.logOperation("闪电图窗体激活处理");

                if (ContextMenuStrip != null)
                {
                    ContextMenuStrip.Tag = this; //暂定，将TickForm窗体对象赋值到界面图形对象的上下文列表中。（将来考虑优化）
                }

                ////处理左侧切换库显示按钮
                if (GlobalValues.currType == 7) //选中框
                {
                    this.switchMenu1.Visible = false;
                }
                else
                {
                    this.switchMenu1.Visible = GlobalValues.isUseSwitchMenu;
                }

                this.doRequestTicksData();

                myTickCanvas.Focusable = true;
                myTickCanvas.Focus();//统一窗口激活处理
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void FormPicTicks_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("闪电图窗体关闭操作");
                // The selection is cleared only if this form still owns it, so a form selected in
                // between keeps it.
                if (FormFunction.selectedControl == this)
                {
                    FormFunction.selectedControl = null;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 在窗口设置为激活属性
        /// </summary>
        public void setActive()
        {
            // The border panel colour shows which form is active: the main font colour when
            // active, and the grid colour after setDeactive.
            try
            {
                panel_border.BackColor = GlobalValues.MainFontColor;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 停止激活状态
        /// </summary>
        public void setDeactive()
        {
            try
            {
                panel_border.BackColor = GlobalValues.DataGridGridColor;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        #region 处理刷新显示时间

        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timer_Tick(object sender, EventArgs e)
        {

        }

   
        #endregion

        #region 当窗体大小发生改变的时候的监听

        /// <summary>
        /// Redraws only when the chart exists, both heights are positive, the form is the active
        /// pane or has none, and the canvas height changed by more than 2 px since the last redraw:
        /// 300 to 301.5 is ignored, while 300 to 305 redraws and stores 305.
        /// </summary>
        private void FormPicTicks_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (myTickCanvas != null && klInfo != null && Height > 0 && myTickCanvas.ActualHeight > 0)
                {
                    if (PanelPane == null|| PanelPane.ActiveContent == this)
                    {
                        if (Math.Abs(oldHeight - myTickCanvas.ActualHeight) > 2)
                        {
                            oldHeight= myTickCanvas.ActualHeight;
                            GlobalFunctions.logOperation("Tick图窗体大小改变重绘："+myTickCanvas.ActualHeight+";"+klInfo.commodityNo+klInfo.contactNo);
                            redrawPic();//当高度发生改变的时候
                            

                        }
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Canvas height at the last size-triggered redraw; it starts at 0, so the first real
        /// height causes a redraw.
        /// </summary>
        private double oldHeight = 0;
        #endregion
        #endregion

        #region 全局单钩菜单
        /// <summary>
        /// Forwards the clicked menu item, passed as sender, in a Common_SwitchSynchroForm message.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
        } 
        #endregion

        /// <summary>
        /// 获取当前窗体与数据相关信息集合
        /// </summary>
        /// <returns></returns>
        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            // Stores the contract code and trade type; with no contract both values are null, and
            // XElement.SetElementValue removes an element whose value is set to null.
            try
            {
                contentNode.SetElementValue("Code", StockInfo?.code);
                contentNode.SetElementValue("TradeType", StockInfo?.TradeType.ToString());
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 读取Xml文件，加载当前窗体数据相关信息
        /// </summary>
        /// <param name="node"></param>
        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                // A missing code ends the restore. A TradeType text that is not an enum name makes
                // Enum.Parse throw; the exception is logged and the form keeps its contract.
                string code = node.GetValue("Code");
                if (code.IsNull())
                    return;
                TradeType type = (TradeType)Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));
                StockInfo stock = GlobalFunctions.GetStockInfo(code, type);

                // The lock is lifted only for the restore message, so a locked form still takes
                // the saved contract; the previous lock state is put back afterwards.
                bool locked = IsLocked;
                IsLocked = false;
                SendInfoToFrom(new InfoData()
                {
                    InfoType = 2005,
                    Info = stock
                });
                IsLocked = locked;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Loads the contract currently selected in the handler, the same path a selection change
        /// takes.
        /// </summary>
        public override void InitForm()
        {
            try
            {
                Handler_SelectedStockInfoChanged();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
    }
}
