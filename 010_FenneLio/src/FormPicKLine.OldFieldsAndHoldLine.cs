/*
 * Holds the state of a K-line chart form, hosts a WPF chart canvas inside the WinForms form, and
 * keeps position and order lines on that canvas in step with trading events. The constructor
 * builds the controls and picks a log file name that is unique for the current second. It creates
 * the canvas with a minimum price unit and a language-based price order flag, then subscribes to
 * canvas mouse and key events and to global order and hold-record events. Hold-record updates call
 * DrawHoldLine, which clears the canvas positions and fetches holdings for the shown instrument.
 * It merges them with active stop-profit and stop-loss settings and pushes the result to the
 * canvas on the UI thread. Dragging an order line on the canvas turns into a modify request
 * through OrderHelper.SetOrder_Internal, and the drawing-tool window controls self-drawn shapes
 * through '@'-separated messages.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WeifenLuo.WinFormsUI.Docking;
using WpfPicture.CommonFunction;
using WpfPicture.KLine;
using WpfPicture;
using FenneLio.FormMarket;
using Chart;
using TelnoRio.Common;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm, BaseLib.FormInterface
    {
        public const int FORM_KEY = 2004;

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        #region   公用函数
        /// <summary>
        /// Win32 keybd_event import from user32, which synthesizes a key press or release with the
        /// given virtual key and flags.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event", SetLastError = true)]
        public static extern void keybd_event(Keys bVk, byte bScan, uint dwFlags, uint dwExtraInfo);
        #endregion
        private bool comServer;
        private bool needRequestData;

        private StockInfo needRequestStock;

        private KLineInfo needRequestKLineInfo;

        Image lockImage;
        Image unlockImage;

        public bool isLocked = false;
        public WpfPicture.KLine.KLineCanvas kLineCanvas;

        /// <summary>
        /// Read-only access to kAttachInfo for callers outside the form.
        /// </summary>
        public KLineInfo GetAttachInfo { get { return kAttachInfo; } }
        private KLineInfo klInfo;
        private KLineInfo kAttachInfo;

        private Queue<MarketInfo> queMarket;
        public MarketDataAnalysis marketDataAnalysis;
        private MarketDataAnalysis attachDataAnalysis;
        /// <summary>
        /// Public face of the StockInfo field; setting it also updates currentStockInfo, the
        /// browsing history and the canvas's last-value layer.
        /// </summary>
        public StockInfo stockInfo
        {
            get { return StockInfo; }
            set
            {

                // Setting the same instrument again, matched on both code and jiaoyisuo, returns
                // early, so no history entry or canvas update is made; a null value is never
                // treated as the same and always goes through.
                if (StockInfo != null && value != null && StockInfo.code == value.code && StockInfo.jiaoyisuo == value.jiaoyisuo)
                    return;
                StockInfo = value;
                currentStockInfo = value;
                // Invoke runs the history update synchronously on the UI thread, so the setter
                // blocks until that is done even when called from another thread.
                if (StockInfo != null) this.Invoke(new Action(() =>
                {
                    BusinessFunction.AddStockToHistory(StockInfo);
                }
                ));

                // The value is passed to LASTCAVAS even when it is null, and this line assumes
                // kLineCanvas has already been created.
                kLineCanvas.LASTCAVAS.StockInfo = value;
            }
        }

        /// <summary>
        /// Stores the chosen self-draw type and forwards it to the canvas at once; kLineCanvas must
        /// exist before this is set.
        /// </summary>
        public int SelfDrawType
        {
            get { return selfDrawType; }
            set
            {
                selfDrawType = value;
                kLineCanvas.SetDrawSelfPic(selfDrawType);
            }
        }
        private bool isCreate = false;

        private double kHPer;
        private double volHper;
        private double threeHper;
        private double foureHper;
        private double fiveHper;
        public int DrawPicPartTemp;
        private string myMessageID;
        private string attachMessageID;
        private bool isRefresh;
        private CommonFunction.FiveMarketData fiveDate;
        private int selfDrawType;
        private bool drawKlineMA;
        private int drawPicPart;
        private int coordinatesType;
        private int showPicTool;
        private float formOldHigh;
        private int attacheCal;
        private DateTime[][] tradePeriods;
        private double oldHeight;

        /// <summary>
        /// Toggles moving-average drawing on the canvas; unlike DrawPicPart there is no null check,
        /// so the canvas must already exist.
        /// </summary>
        public bool DrawKlineMA
        {
            get { return drawKlineMA; }
            set
            {
                drawKlineMA = value;
                kLineCanvas.KLineMA = drawKlineMA;
            }
        }
        /// <summary>
        /// The getter reads the canvas's own value, not drawPicPart. A value set while kLineCanvas
        /// was still null is kept only in the field and is not applied to the canvas later by this
        /// property.
        /// </summary>
        public int DrawPicPart
        {
            get
            {
                return kLineCanvas.DrawPicPart;

            }
            set
            {
                drawPicPart = value;
                if (kLineCanvas != null)
                    kLineCanvas.DrawPicPart = drawPicPart;

            }
        }
        public WpfPicture.KLine.KLineCanvas KLineCanvasOBJ
        {
            get
            {
                return kLineCanvas;
            }
        }
        public int CoordinatesType { get { return coordinatesType; } set { coordinatesType = value; } }

        /// <summary>
        /// Write-only switch for the drawing-tool window. A value of 1 creates and shows a new
        /// DrawLineForm owned by this form, placed at half the form width and 100 pixels down. Any
        /// other value closes the current tool window if one is referenced.
        /// </summary>
        public int ShowPicTool
        {
            set
            {
                showPicTool = value;
                if (value == 1)
                {
                    myDrawLineForm = new DrawLineForm();
                    myDrawLineForm.StartPosition = FormStartPosition.Manual;
                    myDrawLineForm.Location = new System.Drawing.Point(this.Width / 2, 100);
                    // The tool window reports the user's choices back through fr_fInfoEvent.
                    myDrawLineForm.fInfoEvent += new PicInfoEventHandler.PicFormInfoEventHandler(fr_fInfoEvent);
                    myDrawLineForm.Show(this);
                    myDrawLineForm.BringToFront();
                }
                else
                {
                    if (myDrawLineForm != null)
                        myDrawLineForm.Close();
                }
            }
        }
        /// <summary>
        /// Messages have the form "kind@value". Kind 1 selects a drawing type on the canvas, kind 2
        /// sets the drawing colour, kind 3 only handles the 1976 release case, and kind 4 clears
        /// all self-drawn shapes. A missing value part or a non-numeric value throws inside the try
        /// block and is only logged.
        /// </summary>
        void fr_fInfoEvent(object sender, PicInfoEventHandler e)
        {
            try
            {
                string[] s = e.EventArg.Split('@');
                if (s[0] == "1")
                {
                    int picType = int.Parse(s[1]);
                    // For 1976 the handler detaches itself and drops the tool-window reference,
                    // but the value is still passed on to SetDrawSelfPic below.
                    if (picType == 1976)
                    {
                        myDrawLineForm.fInfoEvent -= new PicInfoEventHandler.PicFormInfoEventHandler(fr_fInfoEvent);
                        myDrawLineForm = null;
                    }
                    kLineCanvas.SetDrawSelfPic(int.Parse(s[1]));
                }
                else if (s[0] == "3")
                {
                    // Kind 3 does the same detach on 1976 without touching the canvas.
                    int picType = int.Parse(s[1]);
                    if (picType == 1976)
                    {
                        myDrawLineForm.fInfoEvent -= new PicInfoEventHandler.PicFormInfoEventHandler(fr_fInfoEvent);
                        myDrawLineForm = null;
                    }
                }
                else if (s[0] == "2")
                {
                    int value = int.Parse(s[1]);
                    // The value is a packed ARGB integer converted to a WPF colour. For example,
                    // "2@-65536" is 0xFFFF0000, which gives A=255, R=255, G=0, B=0.
                    kLineCanvas.SelfDColor = System.Windows.Media.Color.FromArgb(System.Drawing.Color.FromArgb(value).A, System.Drawing.Color.FromArgb(value).R, System.Drawing.Color.FromArgb(value).G, System.Drawing.Color.FromArgb(value).B);
                }
                else if (s[0] == "4")
                {
                    kLineCanvas.ClearSelfDrawPic();
                }
            }
            catch (Exception es)
            {
                GlobalFunctions.logException(es);
            }
        }
        #region 初始化变量

        #region 主合约
        private bool needRequestDataAfterFile;
        #endregion

        #endregion

        #region 初始化函数

        int mainPicType;
        string attachePicType;

        DateTime fileStartTime;
        DateTime fileEndTime;
        DateTime fileStartTimeAttach;
        DateTime fileEndTimeAttach;

        /// <summary>
        /// 判断是否有数据在m_aMarketList中
        /// </summary>
        private bool hasMultiData = false;

        bool hasLocalData = false;
        bool hasLocalDataAttach = false;
        /// <summary>
        /// 图形工具,画线工具
        /// </summary>
        DrawLineForm myDrawLineForm;

        #endregion

        #region 全局变量

        private StockInfo StockInfo;
        private StockInfo AttachStockInfo;
        #endregion

        #region 数据处理的变量

        string newPrice;
        string tradeVol;
        bool requested = false;

        Dictionary<string, CommonClassLib.MarketDataForAly> lstYClose;

        private bool needRedrawPicFlag = false;

        #endregion

        private System.Windows.Forms.Label SelectTabLabelMinute;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_lock;
        private System.Windows.Forms.CheckBox checkBox_quick_order;
        private System.Windows.Forms.Panel panel_border;
        private System.Windows.Forms.ToolTip toolTip_lock;
        private System.Windows.Forms.ToolTip toolTip_Quick;
        private System.Windows.Forms.Panel panel_menu;
        private System.Windows.Forms.Panel panel_day10;
        private System.Windows.Forms.Label toolStripButton_Day_10;
        private System.Windows.Forms.Panel panel_day9;
        private System.Windows.Forms.Label toolStripButton_AnyM_15;
        private System.Windows.Forms.Panel panel_day8;
        private System.Windows.Forms.Label toolStripButton_60M_9;
        private System.Windows.Forms.Panel panel_day7;
        private System.Windows.Forms.Label toolStripButton_30M_8;
        private System.Windows.Forms.Panel panel_day6;
        private System.Windows.Forms.Label toolStripButton_15M_7;
        private System.Windows.Forms.Panel panel_day5;
        private System.Windows.Forms.Label toolStripButton_5M_6;
        private System.Windows.Forms.Panel panel_day4;
        private System.Windows.Forms.Label toolStripButton_3M_5;
        private System.Windows.Forms.Panel panel_day3;
        private System.Windows.Forms.Label toolStripButton_1M_4;
        private System.Windows.Forms.Panel panel_day2;
        private System.Windows.Forms.Label toolStripButton_AnyS_14;
        private System.Windows.Forms.Panel panel_day1;
        private System.Windows.Forms.Label toolStripButton_30S_3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label toolStripButton_Year_13;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label toolStripButton_Month_12;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label toolStripButton_Week_11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label toolStripButton_AnyD_16;
        private System.Windows.Forms.Panel panel_drawline;
        private System.Windows.Forms.Panel panel_draw;
        private System.Windows.Forms.Panel panel_linetool;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel_color;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        /// <summary>
        /// Order matters here: InitializeComponent must run before the menu, key preview and
        /// createForm touch the controls. The canvas and all global subscriptions are created only
        /// outside design mode.
        /// </summary>
        public FormPicKLine()
        {
            try
            {
                InitializeComponent();
                GlobalFunctions.AddForm(this);
                this.ContextMenuStrip = BaseLib.GlobalValues.PanelPopMenu;
                this.KeyPreview = true;
                winlanguage = BaseLib.GlobalValues.currentLanguage;
                createForm();
                drawKlineMA = true;
                addKlineControl(null);
                ZDToolbarControl.KLineTypeChanged += ChangeKLineType;

                if (!this.DesignMode)
                {
                    // The log path is <current
                    // dir>\log\<yyyyMMdd>\KLine\KLineLog_<yyyyMMdd>_<time>, with ':' in the time
                    // replaced by '_'. For example, 09:30:15 becomes 09_30_15.
                    string fileName = GlobalFunctions.getCurrentDirectory() + "\\log\\" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "\\KLine\\KLineLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "_" + GlobalFunctions.getCurrentTime().Replace(":", "_");
                    string type = ".txt";
                    int currentlocalNameNo = 1;
                    // If the plain .txt name is taken, the first free numbered suffix is used. For
                    // example, when both ..._09_30_15.txt and ..._09_30_15_1.txt exist, the loop
                    // stops at 2 and the file becomes ..._09_30_15_2.txt.
                    if (System.IO.File.Exists(fileName + type))  //文件存在
                    {
                        while (System.IO.File.Exists(fileName + "_" + currentlocalNameNo + type))  //文件存在
                        {
                            currentlocalNameNo++;
                        }
                        fileName = fileName + "_" + currentlocalNameNo + type;
                    }
                    else
                        fileName = fileName + type;

                    // minUnit stays 0 when no stock is set or minPriceChange does not parse,
                    // because TryParse writes 0 on failure.
                    double minUnit = 0;
                    if (stockInfo != null)
                        Double.TryParse(stockInfo.minPriceChange, out minUnit);

                    // The flag is 1 for zh-CN and zh-TW, -1 for en-US, and int.MinValue for any
                    // other language; the canvas receives it unchanged.
                    int priceOrderFlag = int.MinValue;
                    if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                        priceOrderFlag = 1;
                    if (GlobalValues.currentLanguage == "en-US")
                        priceOrderFlag = -1;
                    kLineCanvas = new WpfPicture.KLine.KLineCanvas(minUnit, priceOrderFlag, fileName);
                    kLineCanvas.uInfoEvent += new WpfPicture.UserControlInfoEvent.UserControlInfoHandler(kLineCanvas_uInfoEvent);
                    kLineCanvas.OneMoreEvent += new WpfPicture.KLine.KLineCanvas.OneMoreHandle(KLineCanvas_OneMoreEvent);
                    // The WPF canvas becomes the ElementHost child, which is how it appears inside
                    // this WinForms form.
                    this.elementHost1.Child = kLineCanvas;
                    kLineCanvas.TabIndex = 0;

                    kLineCanvas.KeyUpEvent += new WpfPicture.KLine.KLineCanvas.KeyUpHandle(KLineCanvas_KeyUpEvent);
                    kLineCanvas.KeyDownEvent += new WpfPicture.KLine.KLineCanvas.KeyDownHandle(KLineCanvas_KeyDownEvent);
                    kLineCanvas.Focus();
                    kLineCanvas.FormButton = "10000";
                    kLineCanvas.FivePicSee = 1;
                    kLineCanvas.FiveUpDown = 2;
                    kLineCanvas.PicFillData = 1;
                    // Mouse events from the MOUSEMOVECANS overlay are routed to handlers for
                    // clicks and for finding, leaving, deleting and modifying order lines.
                    kLineCanvas.MOUSEMOVECANS.OnMouseLeftButtonDownEvent += new WpfPicture.KLine.MouseMoveCanvas.OnMouseLeftButtonDownHandle(KLineCanvas_OnMouseLeftButtonDownEvent);
                    kLineCanvas.MOUSEMOVECANS.FindOrderDrawEvent += new WpfPicture.KLine.MouseMoveCanvas.FindOrderDrawHandle(KLineCanvas_FindOrderDrawEvent);
                    kLineCanvas.MOUSEMOVECANS.FindOrderDrawOutEvent += new WpfPicture.KLine.MouseMoveCanvas.FindOrderDrawHandleOut(KLineCanvas_FindOrderDrawOutEvent);
                    kLineCanvas.MOUSEMOVECANS.FindOrderDrawDeleteEvent += new WpfPicture.KLine.MouseMoveCanvas.FindOrderDrawDeleteHandle(KLineCanvas_FindOrderDrawDeleteEvent);
                    kLineCanvas.MOUSEMOVECANS.OnMouseRightButtonDownEvent += new WpfPicture.KLine.MouseMoveCanvas.OnMouseRightButtonDownHandle(KLineCanvas_OnMouseRightButtonDownEvent);
                    OrderHelper.OnOrderUpdated_Internal += OrderHelper_OnOrderUpdated_Internal;
                    kLineCanvas.MOUSEMOVECANS.OnModifyOrderDrawLineDownEvent += KLineCanvas_OnModifyOrderDrawLineDownEvent;

                    // Global hold-record and order changes redraw the position and order lines;
                    // these handlers can run off the UI thread, which DrawHoldLine handles with
                    // Invoke.
                    GlobalEvents.OnUpdateHoldRecord += OnHoldRecordUpdate;
                    GlobalEvents.OrderEvent<WeiTuoInfo>.OnOrderChanged += onOrderChangedHandle;
                }
            }
            catch (Exception ee)
            {
                // Any failure during construction is logged and swallowed, so the form can exist
                // with kLineCanvas still null; members that use the canvas without a check would
                // then fail.
                GlobalFunctions.logException(ee);

            }

        }

        /// <summary>
        /// Event arguments are ignored; every order change redraws the order lines for the current
        /// instrument, and nothing happens while no instrument is set.
        /// </summary>
        private void onOrderChangedHandle(object sender, OrderChangedEventArgs<WeiTuoInfo> e)
        {
            if (stockInfo != null)
            {
                DrawWeiTuoLine(stockInfo);
            }
        }

        /// <summary>
        /// The trade type is ignored. Position lines are rebuilt first, then the form is
        /// invalidated and the picture redrawn, so the redraw already sees the new positions.
        /// </summary>
        private void OnHoldRecordUpdate(object o, TradeType t)
        {
            DrawHoldLine(stockInfo);
            InvalidateVisual();
            redrawPic();
        }

        /// <summary>
        /// Builds a modify request, ActionType 2, from an order line the user changed on the chart,
        /// with OrderRef identifying the order. stockInfo must be set, because its code is read
        /// without a check.
        /// </summary>
        void KLineCanvas_OnModifyOrderDrawLineDownEvent(OrderDrawLine o)
        {
            if (o == null)
                return;
            OrderHelper.SmartOrder smartOrder = new OrderHelper.SmartOrder();
            smartOrder.Instrument = stockInfo.code;
            // GoOnOption is flipped between the line's scheme and the order's scheme: 1 becomes 2,
            // while 2, 0 or any other value becomes 1.
            if (o.GoOnOption == 1)
                smartOrder.GoOnOption = 2;
            else
                smartOrder.GoOnOption = 1;
            smartOrder.OrderVolume = o.Vol;
            smartOrder.OrderPriceType = o.PriceType;
            // The trigger price is sent as a string formatted with the current culture's ToString.
            smartOrder.TriggerPriceStr = o.Price.ToString();
            smartOrder.ActionType = 2;//委托修改
            smartOrder.OrderFunction = o.Direction;
            smartOrder.ID = o.OrderRef;
            smartOrder.OrderPriceFloat = o.PriceFloat;
            OrderHelper.SetOrder_Internal(smartOrder);
        }

        public bool isShowLineOrderFlag;

        System.Windows.Forms.Timer timer;
        bool m_selDirectionAndCnacelRightButton = false;//以这个为标志确定是否是 撤销右键 选择方向

        bool m_isFindOrder = false;//查看是否 影响到 订单线绘制
        OrderDrawLine m_OrderDrawLine;

        float yClose = 0f;

        /// <summary>
        /// Clears every position line first, on the UI thread if needed, so calling this with null
        /// or with an instrument that is not shown only erases the lines. Positions are redrawn
        /// only for the shown instrument or its main reference instrument.
        /// </summary>
        public void DrawHoldLine(StockInfo stock)
        {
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
                if (stock == this.stockInfo || (stockInfo != null && stockInfo.MainReferenceStockInfo == stock))
                {
                    // getHoldData's result is copied into a list. If no stop setting matches
                    // below, this raw list is what the canvas shows.
                    List<Chart.UserPosition> holdData = getHoldData(stock).ToList();
                    List<Chart.UserPosition> holdDataNewList = new List<Chart.UserPosition>();
                    if (holdData == null)
                        holdData = new List<Chart.UserPosition>();
                    if (holdData != null && holdData.Count > 0)
                    {
                        // Each position is paired with each pending stop setting, meaning status
                        // "未触发" or "已部分成交", whose contract name matches the instrument or its main
                        // reference. Every pair yields one entry, so 2 positions and 1 matching
                        // setting give 2 entries, and 1 position with 2 settings also gives 2. The
                        // direction of the position is not compared.
                        foreach (Chart.UserPosition up in holdData)
                        {
                            foreach (var ysInfo in BaseLib.GlobalValues.yingsunsetDataList)
                            {
                                if (ysInfo.status == "未触发" || ysInfo.status == "已部分成交")
                                {
                                    var tmp = (stock.MainReferenceStockInfo != null && stock.MainReferenceStockInfo.name == ysInfo.contractName);
                                    if (ysInfo.contractName == stock.name || tmp)
                                    {
                                        Chart.UserPosition up1 = new UserPosition();
                                        up1.LongShort = up.LongShort;
                                        up1.PosAvgPrice = up.PosAvgPrice;
                                        up1.PosVol = up.PosVol;
                                        up1.PosProfit = up.PosProfit;
                                        // double.TryParse writes 0 on failure, so an empty or
                                        // malformed price in a setting becomes a 0 profit or loss
                                        // price.
                                        double price = 0;
                                        double.TryParse(ysInfo.stopProfitPrice, out price);
                                        up1.PosSetProfitPrice = price;
                                        // orderQuantity fills both the profit and the stop-loss
                                        // dot fields.
                                        double.TryParse(ysInfo.orderQuantity, out price);
                                        up1.PosSetProfitDot = price;
                                        double.TryParse(ysInfo.stopLossPrice, out price);
                                        up1.PosSetStoplossPrice = price;
                                        double.TryParse(ysInfo.orderQuantity, out price);
                                        up1.PosSetStoplossDot = price;
                                        holdDataNewList.Add(up1);
                                    }
                                }
                            }
                        }
                    }
                    // When any stop setting matched, only the merged list is shown; otherwise the
                    // plain holdings are shown. Invoke blocks the calling thread until the canvas
                    // has been updated.
                    if (this.InvokeRequired)
                    {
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
                    }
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
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private bool _displayCompleted;
    }
}
