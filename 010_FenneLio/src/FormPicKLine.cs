/*
 * Hosts a WPF KLineCanvas inside the form's ElementHost and connects it to the app's order and
 * position events. The constructor builds the canvas, gives it a unique log file path, and
 * subscribes to mouse, key, order and position events. Property setters store their values and
 * pass them on to the canvas. A separate drawing-tool window sends commands of the form
 * "kind@value", and fr_fInfoEvent turns each one into a canvas call. DrawHoldLine combines the
 * current positions with pending take-profit and stop-loss settings and draws the result on the
 * canvas's top layer, switching to the UI thread when it is called from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxAcroPDFLib;
using DevExpress.XtraEditors;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenneLio.FormMarket;
using System.Collections.Concurrent;
using System.Windows.Forms.Integration;
using WpfPicture.CommonFunction;
using WpfPicture.KLine;
using Chart;
using System.Runtime.InteropServices;

namespace FenneLio
{
	public partial class FormPicKLine : FormMarketBaseForm, FormInterface
	{
        #region 带指标画线

        /// <summary>
        /// Win32 keybd_event import, which creates a synthetic key press or release for the given
        /// virtual key in the system input stream.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event", SetLastError = true)]
        public static extern void keybd_event(Keys bVk, byte bScan, UInt32 dwFlags, UInt32 dwExtraInfo);

        public override event ChartDragEventHandler OnChartDrag;

        public override event MarketClickEventHandler OnMarketClick;

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        public const int FORM_KEY = 2004;
        private bool comServer = false;

        private bool needRequestData = false;

        private BaseLib.StockInfo needRequestStock;
        private BaseLib.KLineInfo needRequestKLineInfo;

        //锁定和解锁时的图标
        private System.Drawing.Image lockImage;
        private System.Drawing.Image unlockImage;

        public bool isLocked = false;

        public KLineCanvas kLineCanvas = null;

        public BaseLib.KLineInfo GetAttachInfo { get { return kAttachInfo; } }

        /// <summary>
        /// Current instrument; a fresh value also updates the base form's currentStockInfo and the
        /// canvas's top layer.
        /// </summary>
        public StockInfo stockInfo
        {
            get { return StockInfo; }
            set
            {
                // Returns early when code and jiaoyisuo both match the current instrument, so
                // picking the same instrument again neither adds a history entry nor resets the
                // canvas layer. A null value passes this check and clears the instrument.
                if (StockInfo != null && value != null && StockInfo.code == value.code && StockInfo.jiaoyisuo == value.jiaoyisuo) return;
                this.StockInfo = value;
                base.currentStockInfo = value;
                if (StockInfo != null)
                    this.Invoke(new Action(() => { BaseLib.BusinessFunction.AddStockToHistory(StockInfo); }));
                kLineCanvas.LASTCAVAS.StockInfo = value;
            }
        }

        /// <summary>
        /// Stores the self-drawing tool type and sends it to the canvas, just as a "1@type" command
        /// from the drawing-tool window does.
        /// </summary>
        public int SelfDrawType
        {
            get { return selfDrawType; }
            set
            {
                this.selfDrawType = value;
                kLineCanvas.SetDrawSelfPic(selfDrawType);
            }
        }

        private KLineInfo klInfo = null;
        private KLineInfo kAttachInfo = null;

        private Queue<MarketInfo> queMarket = new Queue<MarketInfo>();
        public BaseLib.MarketDataAnalysis marketDataAnalysis;
        private BaseLib.MarketDataAnalysis attachDataAnalysis;

        private bool isCreate = false;

        private Double kHPer;//k线占比
        private Double volHper;//成交量占比
        private Double threeHper;//第三个指标占比
        private Double foureHper;//macd占比
        private Double fiveHper;//麦可凯雅占比

        /// <summary>
        /// Turns the moving-average overlay on or off; the value is stored here and copied to the
        /// canvas right away.
        /// </summary>
        public bool DrawKlineMA
        {
            get { return drawKlineMA; }
            set
            {
                this.drawKlineMA = value;
                kLineCanvas.KLineMA = drawKlineMA;
            }
        }

        /// <summary>
        /// The getter reads straight from the canvas, not from the cached field. The setter caches
        /// the value in drawPicPart and forwards it only when the canvas exists.
        /// </summary>
        public int DrawPicPart
        {
            get
            {
                return kLineCanvas.DrawPicPart;
            }
            set
            {
                this.drawPicPart = value;
                if (kLineCanvas != null)
                {
                    kLineCanvas.DrawPicPart = this.drawPicPart;
                }
            }
        }

        public int DrawPicPartTemp = 0;


        public WpfPicture.KLine.KLineCanvas KLineCanvasOBJ
        {
            get
            {
                return kLineCanvas;
            }
        }
        /// <summary>
        /// Only stores the value; nothing here passes it to the canvas.
        /// </summary>
        public int CoordinatesType
        {
            get { return coordinatesType; }
            set { coordinatesType = value; }
        }

        /// <summary>
        /// Write-only switch. A value of 1 opens a new drawing-tool window, and any other value
        /// closes the current one if there is one.
        /// </summary>
        public int ShowPicTool
        {
            set
            {
                this.showPicTool = value;
                if (value == 1)
                {
                    // A new window is made on every call with 1, is placed at half the form's
                    // width and 100 pixels from the top, and is owned by this form through
                    // Show(this).
                    this.myDrawLineForm = new DrawLineForm();
                    myDrawLineForm.StartPosition = FormStartPosition.Manual;
                    myDrawLineForm.Location = new Point(this.Width / 2, 100);
                    myDrawLineForm.fInfoEvent += new WpfPicture.CommonFunction.PicInfoEventHandler.PicFormInfoEventHandler(fr_fInfoEvent);
                    myDrawLineForm.Show(this);
                    myDrawLineForm.BringToFront();
                }
                else
                {
                    if (myDrawLineForm != null)
                    {
                        // The reference is kept after Close; only fr_fInfoEvent sets it to null,
                        // and only when the window sends code 1976.
                        myDrawLineForm.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 画线指定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fr_fInfoEvent(object sender, WpfPicture.CommonFunction.PicInfoEventHandler e)
        {
            try
            {
                // The message looks like "kind@value". A missing value part or a value that is not
                // a number throws, and the catch below logs it.
                string[] vs = e.EventArg.Split('@');
                if (vs[0] == "1")
                {
                    // Kind 1 passes the value to the canvas as the self-drawing type. When the
                    // value is 1976 it also detaches from the tool window first, and 1976 is still
                    // sent to the canvas.
                    int selftype = Int32.Parse(vs[1]);
                    if (selftype == 1976)
                    {
                        // Removing a newly built delegate works because delegates compare equal
                        // when their target and method match, so this removes the subscription
                        // made in ShowPicTool.
                        myDrawLineForm.fInfoEvent -= new WpfPicture.CommonFunction.PicInfoEventHandler.PicFormInfoEventHandler(fr_fInfoEvent);
                        myDrawLineForm = null;
                    }
                    kLineCanvas.SetDrawSelfPic(selftype);
                }
                else if (vs[0] == "3")
                {
                    // Kind 3 only runs the 1976 detach and changes nothing on the canvas.
                    if (Int32.Parse(vs[1]) == 1976)
                    {
                        myDrawLineForm.fInfoEvent -= new WpfPicture.CommonFunction.PicInfoEventHandler.PicFormInfoEventHandler(fr_fInfoEvent);
                        myDrawLineForm = null;
                    }
                }
                else if (vs[0] == "2")
                {
                    int selftype = Int32.Parse(vs[1]);
                    // Kind 2 carries a packed ARGB integer that is split into channels for a WPF
                    // color. For example, -65536 (0xFFFF0000) gives A=255, R=255, G=0, B=0, which
                    // is opaque red.
                    kLineCanvas.SelfDColor = System.Windows.Media.Color.FromArgb(System.Drawing.Color.FromArgb(selftype).A, System.Drawing.Color.FromArgb(selftype).R, System.Drawing.Color.FromArgb(selftype).G, System.Drawing.Color.FromArgb(selftype).B);
                }
                else if (vs[0] == "4")
                {
                    // Kind 4 removes every self-drawn figure from the canvas.
                    kLineCanvas.ClearSelfDrawPic();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private int coordinatesType = 0;
        private int showPicTool = 0;
        private float formOldHigh = 0;

        private DrawLineForm myDrawLineForm = null;

        private int attacheCal = 0;

        private string myMessageID;
        private string attachMessageID;
        private BaseLib.StockInfo StockInfo;
        private BaseLib.StockInfo AttachStockInfo;
        private Dictionary<string, MarketDataForAly> lstYClose;
        private bool isRefresh;
        private FiveMarketData fiveDate;
        private int selfDrawType;
        private bool drawKlineMA;
        private int drawPicPart;
        private bool m_selDirectionAndCnacelRightButton;
        private bool m_isFindOrder;
        private OrderDrawLine m_OrderDrawLine;
        private float yClose;
        private DateTime[][] tradePeriods;
        public bool isShowLineOrderFlag;
        private System.Windows.Forms.Timer timer;
        private int mainPicType;
        private string attachePicType;
        private DateTime fileStartTime;
        private DateTime fileEndTime;
        private DateTime fileStartTimeAttach;
        private DateTime fileEndTimeAttach;
        private bool needRequestDataAfterFile;
        private bool hasMultiData;
        private bool hasLocalData;
        private bool hasLocalDataAttach;
        private string newPrice;
        private string tradeVol;
        private bool requested;
        private bool needRedrawPicFlag;
        private bool _displayCompleted;
        private double oldHeight;

        private Label SelectTabLabelMinute;
        private ContextMenuStrip MarketPopMenu;
        private BaseLib.TelnoRio.Controls.ZDMenuStrategyItem tabFooterCtrl;
        private IContainer components;
        private Button button_lock;
        private CheckBox checkBox_quick_order;
        private Panel panel_border;
        private ToolTip toolTip_lock;
        private ToolTip toolTip_Quick;
        private Panel panel_menu;
        private Panel panel_day10;
        private Label toolStripButton_Day_10;
        private Panel panel_day9;
        private Label toolStripButton_AnyM_15;
        private Panel panel_day8;
        private Label toolStripButton_60M_9;
        private Panel panel_day7;
        private Label toolStripButton_30M_8;
        private Panel panel_day6;
        private Label toolStripButton_15M_7;
        private Panel panel_day5;
        private Label toolStripButton_5M_6;
        private Panel panel_day4;
        private Label toolStripButton_3M_5;
        private Panel panel_day3;
        private Label toolStripButton_1M_4;
        private Panel panel_day2;
        private Label toolStripButton_AnyS_14;
        private Panel panel_day1;
        private Label toolStripButton_30S_3;
        private Panel panel1;
        private Label label1;
        private Panel panel5;
        private Label toolStripButton_Year_13;
        private Panel panel4;
        private Label toolStripButton_Month_12;
        private Panel panel3;
        private Label toolStripButton_Week_11;
        private Panel panel2;
        private Label toolStripButton_AnyD_16;
        private Panel panel_drawline;
        private Panel panel_draw;
        private Panel panel_linetool;
        private Panel panel7;
        private Panel panel_color;
        private Panel panel23;
        private Label label16;
        private ColorDialog colorDialog1;
        private BaseLib.SwitchMenu switchMenu1;
        private ElementHost elementHost1;
        private Panel panel_strategy;
        private BaseLib.TelnoRio.Controls.ZDMenuStrategyItem tabStrategy;
        private Panel panel6;
        private Label lblStrategy;

        /// <summary>
        /// Order matters here: the designer controls must exist before the form is registered,
        /// createForm runs and the k-line control is added. The canvas is built only outside design
        /// mode, while InitTabCtrlFooter runs in both modes.
        /// </summary>
        public FormPicKLine()
        {
            try
            {
                InitializeComponent();

                GlobalFunctions.AddForm(this);
                base.ContextMenuStrip = GlobalValues.PanelPopMenu;

                this.KeyPreview = true;
                base.winlanguage = GlobalValues.currentLanguage;
                createForm();

                drawKlineMA = true;
                this.addKlineControl(null);

                ZDToolbarControl.KLineTypeChanged += ChangeKLineType;

                if (!DesignMode)
                {
                  
                    // Log path: current directory, then log, then the date as yyyyMMdd, then
                    // KLine, then a file KLineLog_<date>_<time> where the time has its colons
                    // replaced by underscores.
                    string path = GlobalFunctions.getCurrentDirectory() + "\\log\\" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "\\KLine\\KLineLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "_" + GlobalFunctions.getCurrentTime().Replace(":", "_");
                    string pckType = ".txt";
                    int i = 1;
                    // Avoids overwriting an earlier log. If the base .txt exists, the first free
                    // numbered name is used: when both KLineLog_x.txt and KLineLog_x_1.txt exist,
                    // the path becomes KLineLog_x_2.txt.
                    if (System.IO.File.Exists(path + pckType))
                    {
                        while (System.IO.File.Exists(path + "_" + i + pckType))
                        {
                            i++;
                        }
                        path = path + "_" + i + pckType;
                    }
                    else
                    {
                        path = path + pckType;
                    }
                    // Stays 0.0 when there is no instrument or when minPriceChange does not parse,
                    // because TryParse writes 0 on failure.
                    Double minPriceChange = 0.0;
                    if (stockInfo != null)
                        Double.TryParse(stockInfo.minPriceChange, out minPriceChange);
                    // Set to 1 for zh-CN or zh-TW and to -1 for en-US. Any other language keeps
                    // int.MinValue.
                    int aHorB = int.MinValue;
                    if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                    {
                        aHorB = 1;
                    }
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        aHorB = -1;
                    }
                    kLineCanvas = new WpfPicture.KLine.KLineCanvas(minPriceChange, aHorB,path);
                    kLineCanvas.uInfoEvent += new WpfPicture.UserControlInfoEvent.UserControlInfoHandler(kLineCanvas_uInfoEvent);
                    kLineCanvas.OneMoreEvent += new KLineCanvas.OneMoreHandle(KLineCanvas_OneMoreEvent);
                    // The WPF canvas can appear in this WinForms form only as the Child of the
                    // ElementHost.
                    this.elementHost1.Child = this.kLineCanvas;
                    this.kLineCanvas.TabIndex = 0;
                    this.kLineCanvas.KeyUpEvent += KLineCanvas_KeyUpEvent;
                    this.kLineCanvas.KeyDownEvent += KLineCanvas_KeyDownEvent;
                    this.kLineCanvas.Focus();

                    #region 华尔街指标(AC默认开)
                    this.kLineCanvas.FormButton = "10000";
                    this.kLineCanvas.FivePicSee = 1;
                    this.kLineCanvas.FiveUpDown = 2;
                    this.kLineCanvas.PicFillData = 1;
                    #endregion
                    #region 报价单下单

                    // Mouse events come from the canvas's MOUSEMOVECANS layer. They let the user
                    // place orders, find order lines, leave them, delete them and change them
                    // right on the chart.
                    this.kLineCanvas.MOUSEMOVECANS.OnMouseLeftButtonDownEvent += KLineCanvas_OnMouseLeftButtonDownEvent;

                    this.kLineCanvas.MOUSEMOVECANS.FindOrderDrawEvent += KLineCanvas_FindOrderDrawEvent;
                    this.kLineCanvas.MOUSEMOVECANS.FindOrderDrawOutEvent += KLineCanvas_FindOrderDrawOutEvent;
                    this.kLineCanvas.MOUSEMOVECANS.FindOrderDrawDeleteEvent += KLineCanvas_FindOrderDrawDeleteEvent;

                    this.kLineCanvas.MOUSEMOVECANS.OnMouseRightButtonDownEvent += KLineCanvas_OnMouseRightButtonDownEvent;

                    // OrderHelper, GlobalEvents.OnUpdateHoldRecord and GlobalEvents.OrderEvent are
                    // global events, so from here on this form is called back for every order or
                    // position change.
                    OrderHelper.OnOrderUpdated_Internal += OrderHelper_OnOrderUpdated_Internal;

                    this.kLineCanvas.MOUSEMOVECANS.OnModifyOrderDrawLineDownEvent += KLineCanvas_OnModifyOrderDrawLineDownEvent;

                    GlobalEvents.OnUpdateHoldRecord += OnHoldRecordUpdate;

                    GlobalEvents.OrderEvent<WeiTuoInfo>.OnOrderChanged += onOrderChangedHandle;
                    #endregion
                }
                this.InitTabCtrlFooter();
            }
            catch (Exception ex)
            {
                // Any exception during setup is logged and swallowed, which can leave the form
                // only partly set up (for example, with no canvas).
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Redraws the entrust lines after any order change, but only when an instrument is
        /// selected.
        /// </summary>
        private void onOrderChangedHandle(object sender, OrderChangedEventArgs<WeiTuoInfo> e)
        {
            if (stockInfo != null)
                DrawWeiTuoLine(stockInfo);
        }

        /// <summary>
        /// Positions are rebuilt first so that the repaint after them already includes the new
        /// lines. DrawHoldLine returns without drawing when the instrument is null.
        /// </summary>
        private void OnHoldRecordUpdate(object o, TradeType t)
        {
            this.DrawHoldLine(stockInfo);
            InvalidateVisual();
            redrawPic();
        }

        /// <summary>
        /// Turns a dragged order line into a change request and passes it to SetOrder_Internal. The
        /// line's OrderRef is used as the order ID.
        /// </summary>
        private void KLineCanvas_OnModifyOrderDrawLineDownEvent(OrderDrawLine o)
        {
            if (o == null)
                return;
            var order = new BaseLib.OrderHelper.SmartOrder();
            order.Instrument = stockInfo.code;
            // GoOnOption is swapped: 1 on the line becomes 2 on the order, and any other value
            // becomes 1.
            if (o.GoOnOption == 1)
                order.GoOnOption = 2;
            else
                order.GoOnOption = 1;
            order.OrderVolume = o.Vol;
            order.OrderPriceType = o.PriceType;
            order.TriggerPriceStr = o.Price.ToString();
            order.ActionType = 2;
            order.OrderFunction = o.Direction;
            order.ID = o.OrderRef;
            order.OrderPriceFloat = o.PriceFloat;
            BaseLib.OrderHelper.SetOrder_Internal(order);
        }

        public void DrawHoldLine(StockInfo stock)
        {
            // Old position lines are cleared on the UI thread before anything else. This means a
            // null or non-matching instrument leaves the chart with no position lines.
            if (kLineCanvas != null)
            {
                if (this.InvokeRequired)
                    this.Invoke(new Action(() => kLineCanvas.ClearPosition()));
                else
                    kLineCanvas.ClearPosition();
            }
            try
            {
                if (stock == null)
                    return;

                // Lines are drawn only for the current instrument or for its
                // MainReferenceStockInfo, and both checks compare object references.
                if ((stock == this.stockInfo) || (this.stockInfo != null && this.stockInfo.MainReferenceStockInfo == stock))
                {
                    List<UserPosition> holdData = getHoldData(stock).ToList();
                    if (holdData == null) holdData = new List<UserPosition>();
                    var holdDataNewList = new List<UserPosition>();
                    foreach (var item in holdData)
                    {
                        // Each held position is combined with each pending take-profit/stop-loss
                        // entry (status 未触发 or 已部分成交) whose contractName matches the instrument's
                        // name or its main reference's name. Two positions and three matching
                        // entries give six lines.
                        foreach (var storageInfo in GlobalValues.yingsunsetDataList)
                        {
                            if (storageInfo.status == "未触发" || storageInfo.status == "已部分成交")
                            {
                                bool isRelation = stock.MainReferenceStockInfo != null && stock.MainReferenceStockInfo.name == storageInfo.contractName;
                                if (storageInfo.contractName == stock.name || isRelation)
                                {
                                    var newuserposition = new UserPosition();
                                    newuserposition.LongShort = item.LongShort;
                                    newuserposition.PosAvgPrice = item.PosAvgPrice;
                                    newuserposition.PosVol = item.PosVol;
                                    newuserposition.PosProfit = item.PosProfit;

                                    // If a price or quantity text does not parse, TryParse writes
                                    // 0 into ifok, and that 0 is stored. Both the profit and the
                                    // stop-loss dot fields take orderQuantity.
                                    var ifok = 0.0;
                                    double.TryParse(storageInfo.stopProfitPrice, out ifok);
                                    newuserposition.PosSetProfitPrice = ifok;
                                    double.TryParse(storageInfo.orderQuantity, out ifok);
                                    newuserposition.PosSetProfitDot = ifok;
                                    double.TryParse(storageInfo.stopLossPrice, out ifok);
                                    newuserposition.PosSetStoplossPrice = ifok;
                                    double.TryParse(storageInfo.orderQuantity, out ifok);
                                    newuserposition.PosSetStoplossDot = ifok;
                                    holdDataNewList.Add(newuserposition);
                                }
                            }
                        }
                    }
                    // When no take-profit/stop-loss entry matched, the plain positions are drawn
                    // instead. Invoke is used when the call comes from a thread other than the UI
                    // thread, since the canvas belongs to the UI thread.
                    if (this.InvokeRequired)
                        this.Invoke(new Action(() =>
                        {
                            if (holdDataNewList.Count > 0)
                            {
                                kLineCanvas.SetPosition(holdDataNewList);
                                kLineCanvas.LASTCAVAS.InvalidateVisual();
                            }
                            else
                            {
                                kLineCanvas.SetPosition(holdData);
                                kLineCanvas.LASTCAVAS.InvalidateVisual();
                            }
                        }));
                    else
                    {
                        if (holdDataNewList.Count > 0)
                        {
                            kLineCanvas.SetPosition(holdDataNewList);
                            kLineCanvas.LASTCAVAS.InvalidateVisual();
                        }
                        else
                        {
                            kLineCanvas.SetPosition(holdData);
                            kLineCanvas.LASTCAVAS.InvalidateVisual();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

      
        #endregion

    }
}
