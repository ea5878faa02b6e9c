/*
 * Hosts an intraday minute chart for one selected instrument, drawing through the Chart.KTime
 * control while useNewPicFlag is true and otherwise through a WPF MinuteCanvas inside an
 * ElementHost. Assigning stockInfo moves the PropertyChanged subscription to the new instrument
 * and records it in the viewing history. setTradeTime and setOldClosePrice then load the market's
 * trade day, daylight-saving and session tables and the reference close. showEmpty resets the
 * chart to a blank frame on the UI thread before data arrives, and the chart's wheel, drag,
 * order-pick and button callbacks feed back into the form. Multi-day views are built by merging
 * cached ten-day bars with the bars already on the chart.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using static BaseLib.OrderHelper;
using CommonClassLib;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.IO;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Timers;
using Chart;
using CommonFunction;
using WpfPicture;
using WpfPicture.Minute;

namespace FenneLio
{
    /// <summary>
    /// 分时图
    /// </summary>
    public partial class FormPicMinute : FenneLio.FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Popup listing the day counts D1 to D10; InitMenu fills it once, and it opens at the
        /// point reported by the chart's day-menu button.
        /// </summary>
        ContextMenuStrip chartDayMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// Set once at field initialisation; the constructor, DisPlayDays and setFormColor all
        /// branch on it, so changing it switches every drawing path between kTime1 and
        /// myMinuteCanvas.
        /// </summary>
        private bool useNewPicFlag = true;//使用分时图文件
        /// <summary>
        /// Win32 keyboard-event import from user32; the parameters follow the native signature,
        /// with the virtual key passed as a Keys value.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern void keybd_event(System.Windows.Forms.Keys bVk, byte bScan, UInt32 dwFlags, UInt32 dwExtraInfo);

        public const int FORM_KEY = 2005;
        //报单、撤单时候是否可以通过画线报单
        public bool canLineOrder = false;
        //是否重新请求数据
        private bool needRequestData = false;
        /// <summary>
        /// Stock kept alongside needRequestData for a later data request.
        /// </summary>
        private StockInfo needRequestStock = null;
        #region 变量定义

        //锁定图片
        private Image lockImage = null;
        private Image unlockImage = null;
        //锁定的时候不切换合约
        public bool isLocked = false;

        //主图
        MinuteCanvas myMinuteCanvas = null;

        //品种信息
        private KLineInfo klInfo = null;
        //分时数据
        Queue<MarketInfo> queMarket = null;
        //分析类
        BaseLib.MarketDataAnalysis marketDataAnalysis = null;

        /// <summary>
        /// Returns the same field as getKLineInfo; it stays null until setKLineInfoByStockInfo
        /// builds it.
        /// </summary>
        public KLineInfo KlInfo
        {
            get { return klInfo; }
        }

        public KLineInfo getKLineInfo()
        {
            return klInfo;
        }


        //是否已创建
        private bool isCreate = false;

        //是否接收数据 
        bool canUpdateMarketData = false;

        /// <summary>
        /// Keyed by string, holding analysis records used for the previous close.
        /// </summary>
        private Dictionary<string, MarketDataForAly> lstYClose = new Dictionary<string, MarketDataForAly>();

        // 昨收盘
        private float yClose = 0;
        // 今开盘
        private float tOpen = 0;
        //是否是最新数据
        bool isRefresh = false;

        /// <summary>
        /// Three separate buffers of analysis records: all records, the current ones and those read
        /// from file.
        /// </summary>
        private List<MarketDataForAly> lstAll = new List<MarketDataForAly>();
        private List<MarketDataForAly> lstCurrent = new List<MarketDataForAly>();
        private List<MarketDataForAly> lstFile = new List<MarketDataForAly>();

        // 夏令时
        private int summerWinter;

        /// <summary>
        /// 显示天数
        /// </summary>
        public int DisPlayDays
        {
            get { return disPlayDays; }
            // The count is stored in every mode, but only the WPF canvas is told directly; with
            // kTime1 the day count reaches the chart through ToDays or by redrawing bars.
            set
            {
                disPlayDays = value;

                if (!useNewPicFlag)
                {
                    myMinuteCanvas.DrawDayNum = value;
                }
            }
        }
        //五档报价指针
        private FiveMarketData fiveDate = null;

        /// <summary>
        /// 是否显示多天数据
        /// </summary>
        private int disPlayDays = 1;
        //合约信息
        private StockInfo StockInfo = null;
        public bool getIsCreate()
        {
            return isCreate;
        }

        /// <summary>
        /// 分时合约信息
        /// </summary>
        public StockInfo stockInfo
        {
            get
            {
                return StockInfo;
            }
            set
            {
                // Assigning the same contract (same code and same exchange) does nothing, even
                // when it arrives as a different object, so the handler is not subscribed twice
                // and the history is not touched again.
                if (StockInfo != null && value != null && StockInfo.code == value.code && StockInfo.jiaoyisuo == value.jiaoyisuo)
                {
                    return;
                }
                //remove StockInfo.PropertyChanged, add new StockInfo.PropertyChanged
                if (stockInfo != null)
                {
                    // The getter still returns the old instance at this point, so this detaches
                    // the handler from the instrument being replaced and stops it calling back
                    // into this form.
                    stockInfo.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(StockInfo_PropertyChanged);
                }
                StockInfo = value;
                // currentStockInfo is kept in step with the local field; assigning null clears
                // both.
                currentStockInfo = value;
                if (stockInfo != null)
                {
                    stockInfo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(StockInfo_PropertyChanged);
                }
                if (StockInfo != null)
                {
                    // Invoke runs the history update synchronously on the UI thread, so the setter
                    // can be called from a worker thread.
                    this.Invoke(new Action(() =>
                    {
                        // 添加之前查看过的品种
                        BaseLib.BusinessFunction.AddStockToHistory(StockInfo);
                    }));
                }
            }
        }

        /// <summary>
        /// 分时图对象
        /// </summary>
        /// <returns></returns>
        public KTime getPicObj()
        {
            // Returns kTime1 even while the WPF canvas path is the visible one.
            return kTime1;
        }

        //用于子画面五档
        private int formIsChild = 0;
        //用于子画面五档
        public int FormIsChild
        {
            set
            {
                // Stored only when the value changes; the class exposes no getter, so readers use
                // formIsChild directly.
                if (formIsChild != value)
                {
                    formIsChild = value;
                }
            }
        }

        //天数菜单
        private void InitMenu()
        {
            try
            {
                // Items are numbered from 1 so that the text Di and the name label_dayi match the
                // day count i.
                for (int i = 1; i <= 10; i++)
                {
                    ToolStripMenuItem tMnu = new ToolStripMenuItem();
                    tMnu.Name = "label_day" + i;
                    tMnu.Size = new System.Drawing.Size(120, 22);
                    tMnu.Text = "D" + i;
                    // All ten items share one click handler, which has to tell the days apart from
                    // the clicked item.
                    tMnu.Click += new EventHandler(label_LeftMenu_Click);
                    chartDayMenuStrip.Items.Add(tMnu);
                }
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        private string myMessageID = "";
        #region 变化切换写法的

        /// <summary>
        /// 切换ren
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language switch and returns at once, unlike
                // changeFormSkinNo, which waits for the UI thread through Invoke.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变皮肤中
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            GlobalFunctions.changeFormSkinNo(this);
            // Runs after the global skin switch so the menu renderer, background and chart colours
            // pick up the newly active palette values.
            setFormColor();
        }

        /// <summary>
        /// 设置窗口显示颜色
        /// </summary>
        private void setFormColor()
        {
            try
            {
                chartDayMenuStrip.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                this.BackColor = GlobalValues.MainBackColor;
                //初始化右下角新闻显示 
                dataGrid_StockNewsInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                setKlineColor();
                // With kTime1 the colours take effect through setKlineColor; only the WPF canvas
                // needs an explicit redraw.
                if (!useNewPicFlag)
                {
                    redrawPic();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion




        #endregion

        private object lockUpdate = new object();
        //数据同步事件

        //闭市
        private DateTime todayfrom = GlobalValues.tradeDay;
        /// <summary>
        /// Closing bound of the trade day: 23:59 on the same date as todayfrom's initial value.
        /// </summary>
        private DateTime todayTo = GlobalValues.tradeDay.AddHours(23).AddMinutes(59);
        private Dictionary<DateTime, int> dicRestTime = new Dictionary<DateTime, int>();
        //交易周期索引
        private string indexOfTradingDay = "0y";
        //节假日
        private Dictionary<DateTime, DateTime[]> holidays = new Dictionary<DateTime, DateTime[]>();
        //当天的交易日
        DateTime tradingDayToday = DateTime.Now;
        //商品交易所交易时间段列表
        private List<DateTime[]> times = new List<DateTime[]>();


        //锁定
        public int AddKey = -1;

        //第一次安装打开
        bool isFirstLoadData = true;

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.Button button_lock;
        private System.Windows.Forms.CheckBox checkBox_quick_order;
        private System.Windows.Forms.Panel panel_border;
        private System.Windows.Forms.ToolTip toolTip_lock;
        private System.Windows.Forms.ToolTip toolTip_Quick;
        private Chart.KTime kTime1;
        private System.Windows.Forms.ToolTip toolTip_lineorder;
        private System.Windows.Forms.ToolTip toolTip_lineorder_pic;
        private System.Windows.Forms.SplitContainer splitContainer_Minute;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder_stockNews;
        private BaseLib.DoubleBufferDataGridView dataGrid_StockNewsInfo;


        /// <summary>
        /// 内容初始化
        /// </summary>
        public FormPicMinute()
        {
            try
            {
                // The designer controls must exist before the menu, context menus and chart events
                // below touch them.
                InitializeComponent();

                InitMenu();
                GlobalFunctions.AddForm(this);
                // The chart and the form share the global panel popup menu, so right-clicking
                // behaves the same over the chart and over the frame.
                this.getPicObj().ContextMenuStrip = GlobalValues.PanelPopMenu;
                this.ContextMenuStrip = GlobalValues.PanelPopMenu;
                winlanguage = BaseLib.GlobalValues.currentLanguage;
                marketDataAnalysis = new BaseLib.MarketDataAnalysis();
                queMarket = new Queue<MarketInfo>();
                fiveDate = new FiveMarketData();
                disPlayDays = 1;
                // The new path hides the WPF host, docks kTime1 over the whole form and brings it
                // to the front as the only visible surface, then hooks the four chart callbacks
                // handled further down.
                if (useNewPicFlag)
                {
                    elementHost1.Visible = false;
                    this.kTime1.Visible = true;
                    kTime1.Dock = DockStyle.Fill;
                    kTime1.BringToFront();
                    this.kTime1.OnCloseClicked += kTime1_OnCloseClicked;
                    this.kTime1.OnOrderPicked += kTime1_OnOrderPicked;
                    this.kTime1.OnMouseWheelOut += KTime1_OnMouseWheelOut;
                    this.kTime1.OnMouseDrag += KTime1_OnMouseDrag;
                }
                else
                {
                    kTime1.Visible = false;
                    elementHost1.Visible = true;
                    // The WPF canvas is built only at run time, not in the designer.
                    if (!this.DesignMode)
                    {
                        myMinuteCanvas = new MinuteCanvas();
                        string path = GlobalFunctions.getCurrentDirectory() + @"\log\" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "\\MinuteLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd");
                        string extension = ".txt";
                        int logFileNumber = 1;
                        if (File.Exists(path + extension))
                        {
                            while (File.Exists(path + "_" + logFileNumber + extension))
                            {
                                logFileNumber++;
                            }
                        }
                        elementHost1.Child = myMinuteCanvas;
                        // Fixed display settings passed to the canvas as numeric codes.
                        myMinuteCanvas.FormButton = "10011";
                        myMinuteCanvas.FivePicSee = 1;
                        myMinuteCanvas.FiveUpDown = 2;
                    }
                    myMinuteCanvas.BackBrushColor = System.Windows.Media.Color.FromRgb(0, 0, 0);
                    myMinuteCanvas.uInfoEvent += myMinuteCanvasSendInfo;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public int lastNeedDisplayDays = 0;
        DateTime[][] tradePeriods;
        System.Windows.Forms.Timer timer;
        public bool isShowLineOrderFlag = false;

        private bool needRedrawPicFlag = false;

        /// <summary>
        /// 设置最近合约等周期
        /// </summary>
        /// <param name="stockInfo"></param>
        public void setKLineInfoByStockInfo(StockInfo stockInfo)
        {
            try
            {
                // Each call builds a new KLineInfo instead of updating the previous one.
                klInfo = new KLineInfo();
                klInfo.MarketType = stockInfo.MarketType;
                klInfo.exChangeNo = stockInfo.jiaoyisuo;
                klInfo.commodityNo = stockInfo.commodityNo;
                // The contract part is the code with the commodity number removed, e.g. code
                // "CL2412" with commodityNo "CL" gives "2412"; Replace removes every occurrence,
                // not only a leading one.
                klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                // Always one-minute bars, the period this chart is drawn from.
                klInfo.klineType = MarketConst.MIN01;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置交易时间换算信息
        /// </summary>
        private void setTradeTime()
        {
            try
            {
                // Each market family sets todayfrom to its own trade-day value and loads that
                // family's daylight-saving and session tables into marketDataAnalysis; market
                // types not listed keep the previous todayfrom and analysis setup.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Only futures refresh yClose here; the other families leave it as it was.
                    setOldClosePrice();
                    todayfrom = BaseLib.GlobalValues.tradeDay;
                    marketDataAnalysis.setSingeDstInfo(stockInfo.jiaoyisuo, "", BaseLib.GlobalValues.lstDstInfo);
                    //article infomation somehow changes great many when it becomes to data.
                    string commdityNo = stockInfo.commodityNo;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        // Inner futures convert the commodity number before the session-table
                        // lookup; stockInfo itself keeps its original commodityNo.
                        commdityNo = GlobalFunctions.changeInnerCommondityNoFromUpToZd(commdityNo, stockInfo.jiaoyisuo);       //change commdityno for zd data.
                    }
                    marketDataAnalysis.setSingeTradeTime(commdityNo, BaseLib.GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockHK(BaseLib.GlobalValues.lstDstInfoStockHK);
                    marketDataAnalysis.setSingeTradeTimeStockHK(BaseLib.GlobalValues.lstTradeTimeInfoStockHK);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // KRX and SGQ take their trade day from the Hong Kong value, while their
                    // daylight-saving and session tables are their own.
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockKRX(BaseLib.GlobalValues.lstDstInfoStockKRX);
                    marketDataAnalysis.setSingeTradeTimeStockKRX(BaseLib.GlobalValues.lstTradeTimeInfoStockKRX);
                }

                else if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockSGXQ(BaseLib.GlobalValues.lstDstInfoStockSGXQ);
                    marketDataAnalysis.setSingeTradeTimeStockSGXQ(BaseLib.GlobalValues.lstTradeTimeInfoStockSGXQ);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDayStockAM;
                    marketDataAnalysis.setSingeDstInfoStockAM(BaseLib.GlobalValues.lstDstInfoStockAM);
                    marketDataAnalysis.setSingeTradeTimeStockAM(BaseLib.GlobalValues.lstTradeTimeInfoStockAM);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取得检测数据昨收盘数据
        /// </summary>
        private void setOldClosePrice()
        {
            try
            {
                if (stockInfo == null) return;
                // float.TryParse writes 0 on failure, so a missing or malformed oldClose leaves
                // yClose at 0 rather than at the previous value.
                float.TryParse(stockInfo.oldClose, out yClose);
                // For futures the previous trade price replaces oldClose; if that also yields 0,
                // the parsed opening price is used, e.g. an empty oldTradePrice with open "3500"
                // gives yClose 3500.
                if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                {
                    float.TryParse(stockInfo.oldTradePrice, out yClose);
                    if (yClose == 0)
                    {
                        yClose = GlobalFunctions.PaseFloat(stockInfo.open);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示空
        /// <param name="tradePeriods">交易时间段</param>
        /// </summary>

        private void showEmpty(DateTime[][] tradePeriods = null)
        {
            try
            {
                // Invoke blocks the calling thread until the reset has finished on the UI thread,
                // so a caller's later drawing happens after the blank frame.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showEmptyMainThread(tradePeriods);
                    }));
                }
                else
                {
                    showEmptyMainThread(tradePeriods);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清掉不显示的图形
        /// <param name="tradePeriods">交易时间段</param>
        /// </summary>
        private void showEmptyMainThread(DateTime[][] tradePeriods = null)
        {
            try
            {
                // An open order box belongs to the previous instrument, so it is hidden before the
                // chart is cleared.
                if (kTime1 != null && isShowLineOrderFlag)
                {
                    kTime1.HideOrderBox();
                }
                // clearAllData runs before kTime1.Switch so the new frame starts without old bars.
                clearAllData();
                if (stockInfo == null)
                {
                    // Without an instrument the chart still gets a usable frame: a single-space
                    // name, multiplier 1, zero tick, no session times and yClose as the reference
                    // price.
                    TimeText timeText = getText();
                    TimeStyle style = getStyle();
                    double tailSystem = 1;//自定义倍数放大设置
                    double tickPrice = 0;
                    style.Pen_CrossLine.Color = GlobalValues.MainFontColor;
                    TimeArg tArg = new TimeArg
                    {
                        Instrument = " ",
                        TailSystem = tailSystem,
                        TickPrice = tickPrice,
                        LastSettlementPrice = yClose,//昨收盘
                        ShowDays = 1,//显示时的天数
                        MouseEnterGetFocus = base.BaseForm.IsDefaultLayoutForm,
                        TradingTimeOfADay = null,
                        Text = timeText,
                        Style = style,
                    };
                    kTime1.Switch(tArg);
                }
                else
                {
                    TimeText timeText = getText();
                    TimeStyle style = getStyle();
                    // The multiplier is unit divided by 10 to the number of decimals, e.g. unit
                    // 1000 with 2 decimals gives 10; only outer futures keep it, and every other
                    // market resets it to 1.
                    double tailSystem = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen(0));//自定义倍数放大设置
                    double tickPrice = GlobalFunctions.PaseDouble(GlobalFunctions.getMinPriceChange(stockInfo));

                    if (stockInfo.MarketType != BaseLib.GlobalConstants.MarketType_FuturesOut)
                    {
                        tailSystem = 1;
                    }
                    // Bars is null, so the frame shows only the session layout, the reference
                    // price and today's date taken from todayfrom; the close button and
                    // mouse-focus behaviour follow whether this form belongs to the default
                    // layout.
                    TimeArg tArg = new TimeArg
                    {
                        Instrument = stockInfo.code,
                        TradingDateToday = todayfrom.AddDays(0).Date,
                        TailSystem = tailSystem,
                        IsSupportMarketType = GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"),
                        IsDrawCloseImage = base.BaseForm.IsDefaultLayoutForm,
                        TickPrice = tickPrice,
                        LastSettlementPrice = yClose,
                        ShowDays = 1,//显示时的天数
                        MouseEnterGetFocus = base.BaseForm.IsDefaultLayoutForm,
                        TradingTimeOfADay = tradePeriods, //显示交易段，
                        Text = timeText,
                        Style = style,
                        Bars = null,
                    };
                    kTime1.Switch(tArg);

                    // Position and working-order lines are drawn after Switch so they land on the
                    // new frame, even though it has no bars yet.
                    DrawHoldLine(stockInfo);
                    DrawWeiTuoLine(stockInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        double oldHeight = 0;

        //是否显示完成 解决二次打开闪和延迟问题
        private bool _displayCompleted = false;

        /// <summary>
        /// 历史数据
        /// </summary>
        List<BaseLib.StockInfo> stockList = new List<BaseLib.StockInfo>();
        //加载时是否用child控制大小
        private bool isCal = true;
        private bool hasLocalData = false;
        private DateTime fileStartTime;
        private DateTime fileEndTime;
        private int oneDayDataQuantity = 0;
        private bool hasMultiData = false;
        private List<DateTime> existDataTradeDateList = new List<DateTime>();
        private double totalMoneyToday = 0;
        private long totalVolToday = 0;
        /// <summary>
        /// Starts as an empty Bar rather than null.
        /// </summary>
        Bar lastBar = new Bar();
        private string tenDayDataRequestID = "";
        /// <summary>
        /// Maps a request ID back to the KLineInfo it asked for; needRequestTenDayDataList holds
        /// the KLineInfo entries still waiting to be requested.
        /// </summary>
        private Dictionary<string , KLineInfo> tenDayDataRequestIDDic = new Dictionary<string, KLineInfo>();
        private List<KLineInfo> needRequestTenDayDataList = new List<KLineInfo>();
        /// <summary>
        /// Cached multi-day bars per contract; showMultiDayData and the wheel handler find entries
        /// by exchange, commodity and contract fields rather than by key identity.
        /// </summary>
        private Dictionary<KLineInfo , List<Chart.Bar>> tenDayDataDic = new Dictionary<KLineInfo, List<Bar>>();
        /// <summary>
        /// Widens the chart to the given number of days by prepending cached history to what is
        /// already drawn; when no cache entry matches klInfo, only DisPlayDays changes and nothing
        /// is redrawn.
        /// </summary>
        private void showMultiDayData(int days)
        {
            try
            {
                DisPlayDays = days;
                // Every key is scanned, and the first one whose three fields match is used if more
                // than one does.
                KLineInfo tenDayDataKlineInfo = tenDayDataDic.Keys.ToList().FirstOrDefault(p => p.exChangeNo == klInfo.exChangeNo && p.commodityNo == klInfo.commodityNo && p.contactNo == klInfo.contactNo);
                if (tenDayDataKlineInfo != null)
                {
                    List<Bar> tenDayDataBarList = tenDayDataDic[tenDayDataKlineInfo];
                    List<Bar> barList = kTime1.getBars();
                    // A chart with no bars simply shows the cached bars as they are.
                    if (barList == null)
                    {
                        draw(tenDayDataBarList);
                        return;
                    }
                    else
                    {
                        DateTime firsttime = barList[0].MarketTime;
                        // Only cached bars strictly older than the chart's first bar are taken, so
                        // where the two overlap the chart's own bars win; e.g. if the chart starts
                        // at today's first bar, the cached earlier days are kept and the cached
                        // bars of today are dropped. FindAll returns a new list, so AddRange
                        // leaves the cache unchanged.
                        List<Bar> pickList = tenDayDataBarList.FindAll(p => p.MarketTime < firsttime);
                        pickList.AddRange(barList);
                        draw(pickList);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Called by the chart's wheel with the requested day count; market updates are paused
        /// while the view changes and switched back on in finally, even after an error.
        /// </summary>
        private void KTime1_OnMouseWheelOut(int days)
        {
            try
            {
                if (this.disPlayDays != days)
                {
                    canUpdateMarketData = false;
                    // Shrinking needs no new data, because the chart trims itself with ToDays.
                    if (this.disPlayDays > days)
                    {
                        DisPlayDays = days;
                        kTime1.ToDays(days);
                    }
                    else
                    {
                        // Growing uses the ten-day cache if it already holds this contract;
                        // otherwise the count is parked in lastNeedDisplayDays and DisPlayDays
                        // stays as it was.
                        KLineInfo tenDayDataKlineInfo = tenDayDataDic.Keys.ToList().FirstOrDefault(p => p.exChangeNo == klInfo.exChangeNo && p.commodityNo == klInfo.commodityNo && p.contactNo == klInfo.contactNo);
                        if (tenDayDataKlineInfo != null)
                        {
                            showMultiDayData(days);
                        }
                        else
                        {
                            lastNeedDisplayDays = days;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Runs on every path, including an unchanged day count, so updates are always
                // enabled after a wheel event.
                canUpdateMarketData = true;
            }
        }

        /// <summary>
        /// upDown 1 asks for this panel to be brought to the front and any other value asks for it
        /// to be sent behind; both requests go out as info events through DummyDoc.
        /// </summary>
        private void KTime1_OnMouseDrag(int upDown)
        {
            try
            {
                if (upDown == 1)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = Info_Event.INFO_REQUEST_SHOW_FRONT;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = Info_Event.INFO_REQUEST_SHOW_BEHIND;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A picked order is matched to a condition order by ID; on a match an event asks for that
        /// condition order to be shown, and null or unmatched orders are ignored.
        /// </summary>
        void kTime1_OnOrderPicked(SmartOrder order)
        {
            try
            {
                if (order != null)
                {
                    ConditionOrderInfo cInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == order.ID);
                    if (cInfo != null)
                    {
                        InfoData iData = new InfoData();
                        iData.InfoType = Info_Event.INFO_CONDITION_ORDER_SHOW;
                        iData.Info = cInfo;
                        DummyDoc.TriggerEvent(this, new InfoEvent(iData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private List<Bar> listNeedDrawData;

        #region 新分时图 开始

        /// <summary>
        /// The chart reports its buttons through this one callback; for DayMenu the sender carries
        /// the screen point where the day menu opens, and a sender that is not a Point throws and
        /// is logged.
        /// </summary>
        private void kTime1_OnCloseClicked(object sender, ChartButtonType e)
        {
            try
            {
                if (e == ChartButtonType.Close)
                {
                    this.Close();
                }
                else if (e == ChartButtonType.DayMenu)
                {
                    chartDayMenuStrip.Show((System.Drawing.Point)sender);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion


        /// <summary>
        /// Flag for waiting on the previous close, plus the latest price and volume strings.
        /// </summary>
        private bool needWaitClosePrice = false;
        private string newPrice;
        private string tradeVol;

        /// <summary>
        /// Bounds of the rest period, kept as ints.
        /// </summary>
        private int restBeginTime;
        private int restEndTime;
    }
}
