/*
 * Draws a quote panel for one instrument by hand in OnRender: a name and trading-time header with
 * previous and next arrows, a block of last, change, open, high and low figures, up to ten sell
 * and ten buy price levels around a middle line, optional buy and sell broker grids, and a list of
 * recent trades. Each draw method reads and advances the shared top cursor, so OnRender resets it
 * and calls them in a fixed order. While drawing, the methods store button rectangles, level hit
 * bands and divider positions in fields. The mouse handlers test those fields later to toggle
 * sections, pick brokers, or raise uInfoEvent with ChangeCode or FillOrder messages.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using CommonFunction;
using WpfPicture.Test;

namespace WPFFiveTen
{
    /// <summary>
    ///FiveTenPic.xaml 的交互逻辑
    /// </summary>
    public partial class FiveTenPic : UserControl
    {
        /// <summary>
        /// The default constructor loads the XAML and uses a panel width of 250 before InitPar
        /// fills in fonts, colours and the level hit records.
        /// </summary>
        public FiveTenPic()
        {
            InitializeComponent();
            // A brush with alpha 1 is practically invisible but, unlike a null background, makes
            // the whole control hit-testable, so mouse events also arrive over areas where nothing
            // is drawn.
            this.Background = new SolidColorBrush(Color.FromArgb(0x01, 0, 0, 0));
            fivePicWidth = 250;
            InitPar();
        }
        /// <summary>
        /// Takes the panel width from the caller instead of the fixed 250; the panel is laid out
        /// against the right edge of the control using this width.
        /// </summary>
        public FiveTenPic(double in_Value)
        {
            this.Background = new SolidColorBrush(Color.FromArgb(0x01, 0, 0, 0));
            fivePicWidth = in_Value;
            InitPar();
        }
        /// <summary>
        /// Sets the default fonts, sizes and colours and builds the twenty level records that
        /// drawFiveTen fills and MouseSelectXY searches; both constructors call it, so new defaults
        /// belong here.
        /// </summary>
        private void InitPar()
        {
            // Starts with an empty trade list; initTradeData and both AddTradeData overloads fill
            // it later, and drawFilled trims it.
            ListTradeData = new List<TradeData>();
            fontName = "宋体";
            titleFontSize = 20;
            newValueFontSize = 18;
            buySaleFontSize = 16;
            fivePriceFontSize = 14;
            heYueNameColor = Color.FromRgb(10, 10, 10);
            sellOutColor = Color.FromRgb(255, 20, 20);
            buyInColor = Color.FromRgb(20, 255, 20);
            upColor = Color.FromRgb(255, 255, 20);
            downColor = Color.FromRgb(20, 255, 255);
            // An empty FiveTenMarketData gives the drawing code an object to read before
            // MyMarketData or ModifyFiveInfo supplies real data.
            myMarketData = new FiveTenMarketData();
            lineColor = Color.FromRgb(0, 255, 0);
            drawFivePic = true;
            rowGap = 2;
            tradeColor = Color.FromRgb(255, 153, 0);
            fiveXYList = new List<FiveSelectXY>();
            // Flags 11 to 20 stand for buy levels 1 to 10 and flags 21 to 30 for sell levels 1 to
            // 10; InitFiveDataXY looks a record up by this flag, so each flag must exist exactly
            // once.
            for (int i = 1; i <= 10; i++)
            {
                FiveSelectXY data = new FiveSelectXY();
                data.FiveFlag = 10 + i;
                fiveXYList.Add(data);
            }
            for (int i = 1; i <= 10; i++)
            {
                FiveSelectXY data = new FiveSelectXY();
                data.FiveFlag = 20 + i;
                fiveXYList.Add(data);
            }
        }
        /// <summary>
        /// Set by initTradeData and AddTradeData(TradeData), which change the trade list without
        /// invalidating; OnRender clears it only at the end of its full drawing path, not on its
        /// early returns.
        /// </summary>
        public bool needDrawFlag = false;
        /// <summary>
        /// Width of the drawn panel in device-independent pixels; OnRender places its left edge at
        /// ActualWidth minus this value plus 4, so a control wider than the panel leaves blank
        /// space on the left.
        /// </summary>
        public double fivePicWidth;
        public string HeyueCode = "";
        /// <summary>
        /// 当前绘制位置Y
        /// </summary>
        private double top;
        /// <summary>
        /// 绘制起始X
        /// </summary>
        private double drawLeft;
        /// <summary>
        /// Size of the Chinese name line; the English part of the name is drawn two points smaller.
        /// </summary>
        private int titleFontSize;
        /// <summary>
        /// Size for the quote rows in drawBuySale, the last-trade-date line (one point smaller) and
        /// the sample text that sets trade row height.
        /// </summary>
        private int newValueFontSize;
        /// <summary>
        /// Used for the sale label measured in drawBuySale, whose height only adds spacing when
        /// FiveUpDown is 2.
        /// </summary>
        private int buySaleFontSize;
        /// <summary>
        /// Size of the level rows, the section header labels, the toggle glyphs and the trade rows.
        /// </summary>
        private int fivePriceFontSize;
        /// <summary>
        /// Family name that OnRender turns into the FontFamily for values; labels use FiveFontName
        /// instead.
        /// </summary>
        private string fontName;
        /// <summary>
        /// Base of the title brush passed to every draw method, and of the hover tint on the switch
        /// arrow outlines.
        /// </summary>
        private Color heYueNameColor;
        private Color sellOutColor;
        private Color buyInColor;
        private FiveTenMarketData myMarketData;
        private int dotLen;
        private Color upColor;
        private Color downColor;
        private Color lineColor;
        private Color tradeColor;
        /// <summary>
        /// When false, OnRender stops after base rendering and draws none of the panel.
        /// </summary>
        private bool drawFivePic;
        private string heYueName;
        private Color titleForeColor;
        private Color titleBackColor;
        /// <summary>
        /// 行间距
        /// </summary>
        private double rowGap = 0;
        /// <summary>
        /// 五档位置 1:在价格下方 2:在价格上方
        /// </summary>
        private int fiveUpDown = 1;
        /// <summary>
        /// Like most setters here it only stores the value and does not invalidate, so the new gap
        /// shows on the next render requested elsewhere.
        /// </summary>
        public double RowGap { set { if (rowGap != value) { rowGap = value; } } }
        /// <summary>
        /// titleFontSize
        /// </summary>
        public int TitleFontSize
        {
            set { if (titleFontSize != value) { titleFontSize = value; } }
        }
        /// <summary>
        /// newValueFontSize
        /// </summary>
        public int NewValueFontSize
        {
            set { if (newValueFontSize != value) { newValueFontSize = value; } }
        }
        /// <summary>
        /// buySaleFontSize
        /// </summary>
        public int BuySaleFontSize
        {
            set { if (buySaleFontSize != value) { buySaleFontSize = value; } }
        }
        /// <summary>
        /// fivePriceFontSize
        /// </summary>
        public int FivePriceFontSize
        {
            set { if (fivePriceFontSize != value) { fivePriceFontSize = value; } }
        }
        /// <summary>
        /// fontName
        /// </summary>
        public string FontName
        {
            set
            {
                if (fontName != value)
                {
                    fontName = value;
                }
            }
        }
        /// <summary>
        /// heYueNameColor
        /// </summary>
        public Color HeYueNameColor
        {
            get { return heYueNameColor; }
            set
            {
                if (heYueNameColor != value)
                {
                    heYueNameColor = value;
                }
            }
        }
        /// <summary>
        /// sellOutColor
        /// </summary>
        public Color SellOutColor
        {
            // Colour of the sell level labels and prices.
            get { return sellOutColor; }
            set
            {
                if (sellOutColor != value)
                {
                    sellOutColor = value;
                }
            }
        }
        /// <summary>
        /// buyInColor
        /// </summary>
        public Color BuyInColor
        {
            // Colour of the buy level labels and prices.
            set
            {
                if (buyInColor != value)
                {
                    buyInColor = value;
                }
            }
        }

        /// <summary>
        /// Carries ChangeCode and FillOrder messages built from mouse clicks and from
        /// ChangeInstrument; each message is sent only when a handler is attached.
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent;

        public Color BackBrushColor { get; set; }

        /// <summary>
        /// Replacing the data requests a redraw straight away; ModifyFiveInfo goes through this
        /// setter too.
        /// </summary>
        public FiveTenMarketData MyMarketData { get { return myMarketData; } set { myMarketData = value; this.InvalidateVisual(); } }

        /// <summary>
        /// Text colour of the section headers and of broker entries without a sign; TitleBackColor
        /// below fills the header bars and the clock face.
        /// </summary>
        public Color TitleForeColor { set { if (titleForeColor != value) { titleForeColor = value; } } }
        public Color TitleBackColor { set { if (titleBackColor != value) { titleBackColor = value; } } }

        /// <summary>
        /// Toggled by the level header glyph; when false, drawFiveTen stops after its header and
        /// the broker and trade sections move up.
        /// </summary>
        public bool IsShowFivePrice
        {
            get { return isShowFivePrice; }
            set 
            {
                if (isShowFivePrice != value)
                {
                    isShowFivePrice = value;
                    this.InvalidateVisual();
                }
            }
        }
        /// <summary>
        /// Plain auto-property without redraw; it decides whether OnRender calls drawBroker and
        /// whether mouse moves hit-test the broker grid.
        /// </summary>
        public bool IsShowBroker { get; set; }
        /// <summary>
        /// Toggled by the broker header glyph; collapsing skips the grids and makes
        /// MouseEnterBroker return an empty string.
        /// </summary>
        public bool IsExpandBroker
        {
            get { return isExpandBroker; }
            set
            {
                if (isExpandBroker != value)
                {
                    isExpandBroker = value;
                    this.InvalidateVisual();
                }
            }
        }
        /// <summary>
        /// Background colours for alternating columns of the buy grid, where even column indexes
        /// use the Even colour; the Sale pair does the same for the sell grid.
        /// </summary>
        public Color BuyOddRowBackColor { get; set; }
        public Color BuyEvenRowRowBackColor { get; set; }
        public Color SaleOddRowBackColor { get; set; }
        public Color SaleEvenRowRowBackColor { get; set; }
        /// <summary>
        /// Shown under the title with its cached label when not blank; ClearFiveData empties it.
        /// </summary>
        public string LastTradeDate { get; set; }
        /// <summary>
        /// 当前选中的经纪商
        /// </summary>
        public string SelectedBroker
        {
            get { return selectedBroker; }
            set
            {
                // The event fires for any non-empty value, even a repeated one, so every mouse
                // move over a broker raises it; an empty value fires only when it differs from the
                // current one, such as once on leaving the grid.
                if (selectedBroker != value || value != "")
                {
                    selectedBroker = value;
                    if (OnSelectedBrokerChanged != null)
                    {
                        OnSelectedBrokerChanged(selectedBroker);
                    }
                }
            }
        }
        /// <summary>
        /// Receives the broker text under the pointer, or an empty string once the pointer leaves
        /// the grid or the control.
        /// </summary>
        public event Action<string> OnSelectedBrokerChanged;

        /// <summary>
        /// dotLen
        /// </summary>
        public int DotLen
        {
            set { if (dotLen != value) { dotLen = value; } }
        }
        /// <summary>
        /// upColor
        /// </summary>
        public Color UpColor
        {
            // Colour for values above the previous close, both in the quote rows and in the trade
            // rows.
            set
            {
                if (upColor != value)
                {
                    upColor = value;
                }
            }
        }
        /// <summary>
        /// downColor
        /// </summary>
        public Color DownColor
        {
            // Colour for values below the previous close, both in the quote rows and in the trade
            // rows.
            set
            {
                if (downColor != value)
                {
                    downColor = value;
                }
            }
        }
        /// <summary>
        /// lineColor
        /// </summary>
        public Color LineColor
        {
            // Colour of the half-pixel divider pen that OnRender builds and passes to every draw
            // method.
            set
            {
                if (lineColor != value)
                {
                    lineColor = value;
                }
            }
        }

        public Color TradeColor
        {
            set
            {
                if (tradeColor != value)
                {
                    tradeColor = value;
                }
            }
        }
        /// <summary>
        /// drawFivePic
        /// </summary>
        public bool DrawFivePic
        {
            get { return drawFivePic; }
            set
            {
                if (drawFivePic != value)
                {
                    drawFivePic = value;
                    this.InvalidateVisual();
                }
            }
        }
        /// <summary>
        /// HeYueName
        /// </summary>
        public string HeYueName { get { if (heYueName == null) return " "; else return heYueName; } set { if (value != heYueName) { heYueName = value; } } }
        /// <summary>
        /// TradeTimeStringList
        /// </summary>
        public List<string> TradeTimeStringList;
        /// <summary>
        /// Colour of the trading time lines and of the outline and hands of the clock icon drawn
        /// next to them.
        /// </summary>
        public Color TradeTimeForeColor { get; set; }
        /// <summary>
        /// Any value other than 0 makes OnRender return right after base rendering, so none of the
        /// panel is drawn.
        /// </summary>
        public int picDraw = 0;
        /// <summary>
        /// FiveUpDown
        /// </summary>
        public int FiveUpDown { get { return fiveUpDown; }set { if (fiveUpDown != value) { fiveUpDown = value; } }
        }
        /// <summary>
        /// ListTradeData
        /// </summary>
        private List<TradeData> ListTradeData;
        /// <summary>
        /// fiveXYList
        /// </summary>
        private List<FiveSelectXY> fiveXYList;
        /// <summary>
        /// Font size of the trading time lines in drawTitle.
        /// </summary>
        public int FiveTitleFontSize = 14;
        public int FiveNewValueFontSize = 12;
        public int FiveBuySaleFontSize = 12;
        /// <summary>
        /// Typeface name for the title lines and for the labels read from the label cache.
        /// </summary>
        public string FiveFontName = "";
        /// <summary>
        /// Fill colour of both switch arrows and colour of the Chinese name line; the arrow hover
        /// tint is derived from heYueNameColor instead.
        /// </summary>
        public Color FiveHeYueNameColor = System.Windows.Media.Colors.Black;
        public Color FiveSellOutColor = System.Windows.Media.Colors.Green;
        public Color FiveBuyInColor = System.Windows.Media.Colors.Red;
        public int FiveDotLen = 0;
        public Color FiveUpColor = System.Windows.Media.Colors.Red;
        public Color FiveDownColor = System.Windows.Media.Colors.Green;
        public Color FiveLineColor = System.Windows.Media.Colors.DarkCyan;
        public double FiveRowGap = 2.0;
        public double picFiveWidth = 250;
        /// <summary>
        /// Raises the level fit search from 10 rows to 20 and enables levels 6 to 10; when false,
        /// at most five levels per side are drawn.
        /// </summary>
        public bool DrwTen = false;
        /// <summary>
        /// Adds a type column to the trade header and to each trade row.
        /// </summary>
        public bool DrwType = false;
        /// <summary>
        /// Selects the stock labels OldClose and VolStock over the futures labels OldSettle and
        /// VolFutures.
        /// </summary>
        public bool isStock = false;

        /// <summary>
        /// 是否显示五档价格
        /// </summary>
        private bool isShowFivePrice = true;
        /// <summary>
        /// 显示按钮坐标
        /// </summary>
        private Point showBtnPt = new Point();
        /// <summary>
        /// 显示按钮宽度
        /// </summary>
        private int showBtnW = 0;
        /// <summary>
        /// 显示按钮高度
        /// </summary>
        private int showBtnH = 0;
        /// <summary>
        /// 交易分隔线Y
        /// </summary>
        private int tradeLineY = 0;
        /// <summary>
        /// prePt
        /// </summary>
        private Point prevBtnPt = new Point();
        /// <summary>
        /// nextPt
        /// </summary>
        private Point nextBtnPt = new Point();
        /// <summary>
        /// 翻页按钮宽度
        /// </summary>
        private int pnBtnW = 0;
        /// <summary>
        /// 翻页按钮高度
        /// </summary>
        private int pnBtnH = 0;


        /// <summary>
        /// dicFiveTenLabelValueData
        /// </summary>
        public ConcurrentDictionary<string, string> dicFiveTenLabelValueData = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// 档数
        /// </summary>
        private int fiveCount = 0;
        /// <summary>
        /// 档行高
        /// </summary>
        private double tFiveHeight = 0;

        /// <summary>
        /// 单元格高度
        /// </summary>
        private int rowHeight = 18;
        /// <summary>
        /// 单元格宽带
        /// </summary>
        private int columnWidth = 33;
        /// <summary>
        /// 列数
        /// </summary>
        private int columnCount = 4;
        /// <summary>
        /// 最大行数
        /// </summary>
        private int maxRowCount = 10;
        /// <summary>
        /// 最小行数
        /// </summary>
        private int minRowCount = 1;
        /// <summary>
        /// 经纪商行数
        /// </summary>
        private int rowCount;
        /// <summary>
        /// 选中的经纪商
        /// </summary>
        private string selectedBroker;
        /// <summary>
        /// 经纪商区域上边
        /// </summary>
        private double brokerTop;
        /// <summary>
        /// 经纪商区域下边
        /// </summary>
        private double brokerBottom;
        /// <summary>
        /// 买卖分隔线位置
        /// </summary>
        private double middle = 0;
       /// <summary>
        /// 是否展开
        /// </summary>
        private bool isExpandBroker = true;
        /// <summary>
        /// 显示按钮坐标
        /// </summary>
        private Point showBrokerBtnPt = new Point();
        /// <summary>
        /// 显示按钮宽度
        /// </summary>
        private int showBrokerBtnW = 0;
        /// <summary>
        /// 显示按钮高度
        /// </summary>
        private int showBrokerBtnH = 0;
        /// <summary>
        /// 成交最大行数
        /// </summary>
        private int filledMax = 50;
        /// <summary>
        /// curBuyBrokerList
        /// </summary>
        private List<string> curBuyBrokerList = new List<string>();
        /// <summary>
        /// BuyBrokerList
        /// </summary>
        public List<string> BuyBrokerList = new List<string>();
        /// <summary>
        /// curSaleBrokerList
        /// </summary>
        private List<string> curSaleBrokerList = new List<string>();
        /// <summary>
        /// SaleBrokerList
        /// </summary>
        public List<string> SaleBrokerList = new List<string>();

        /// <summary>
        /// When false, drawTitle returns before drawing the arrows, and both arrow hit tests report
        /// false.
        /// </summary>
        public bool ShowSwitchButton { get; set; } = true;
        /// <summary>
        /// 加入缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void addResouce(string key, string value)
        {
            try
            {
                // TryAdd keeps the first value stored for a key, so a later call with the same key
                // does not replace the label text; the draw methods look labels up by keys such as
                // sale1, buy1, LastPrice or Time.
                dicFiveTenLabelValueData.TryAdd(key, value);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Replaces the trade list with the given entries under a lock; a null or empty list leaves
        /// the current trades untouched and does not set needDrawFlag.
        /// </summary>
        public void initTradeData(List<TradeData> list)
        {
            if (list != null && list.Count > 0)
            {
                if (ListTradeData == null)
                {
                    ListTradeData = new List<TradeData>();
                }
                lock (ListTradeData)
                {
                    ListTradeData.Clear();
                    ListTradeData.AddRange(list);
                }
                needDrawFlag = true;
            }
        }


        /// <summary>
        /// drawTitle
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="p"></param>
        /// <param name="fontFamily"></param>
        public void drawTitle(DrawingContext dc, Pen p, FontFamily fontFamily, Brush titleBrush)
        {
            // Draws the name lines, optional trading times with a clock icon and the last trade
            // date, then a divider and the switch arrows. Each line advances top by its height
            // plus rowGap, and the arrow positions are stored for the hit tests.
            try
            {
                #region draw Title
                int switchBtnW = 12;
                int switchBtnH = 18;
                int padding = 10;
                int switchBtnPadding = 2;
                // top1, and later tempTop and bottom1, mark where the name block and the lines
                // below it begin and end; the arrow centring further down depends on them.
                double top1 = top;
                string HeyueZHName,HeyueEnName;
                if (String.IsNullOrWhiteSpace(HeYueName))
                {
                    HeyueZHName = " ";
                    HeyueEnName = " ";
                }
                else
                {
                    // The name is split into a Chinese part and an English part in parentheses, so
                    // A(B) gives A and B; without a '(' Substring throws and the catch ends the
                    // title drawing early.
                    HeyueZHName = HeYueName.Substring(0, HeYueName.IndexOf("("));
                    HeyueEnName = HeYueName.Substring(HeYueName.IndexOf("(")+1).TrimEnd(')');
                }
                FormattedText fds1 = new FormattedText(HeyueZHName, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), titleFontSize, new SolidColorBrush(FiveHeYueNameColor));

                // Keeps the Chinese name to one line that leaves room for an arrow and padding on
                // each side.
                fds1.MaxTextWidth = ActualWidth - (padding + switchBtnW) * 2;
                fds1.MaxLineCount = 1;
                double dml = (fivePicWidth / 2) - (fds1.Width / 2);
                if (dml < switchBtnW)
                {
                    dml = switchBtnW;
                }
                Pen p1 = new Pen();
                Brush brush = new SolidColorBrush(Color.FromRgb(192, 192, 192));
                p1.Thickness = 1.5;
                p1.Brush = brush;
                // rowGap is added before and after the line; with rowGap 2 and a 23-pixel name
                // line starting at top 2, top moves to 4 before drawing and to 29 after.
                top += rowGap;
                dc.DrawText(fds1, new Point(drawLeft, top));
                top = top + fds1.Height + rowGap;
                top += 0;
                FormattedText fds11 = new FormattedText(HeyueEnName, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), titleFontSize - 2, titleBrush);
                dml = (fivePicWidth / 2) - (fds11.Width / 2);
                dc.DrawText(fds11, new Point(drawLeft, top));
                top = top + fds11.Height + rowGap;

                double tempTop = top;
                // Trading times are drawn only with a non-blank name, one per line, shifted right
                // by the clock diameter plus 5 pixels.
                if (TradeTimeStringList!= null &&TradeTimeStringList.Count > 0 && !String.IsNullOrWhiteSpace(HeYueName))
                {
                    double ratio = 1.0;
                    // A single time line gets a smaller clock, radius 7 instead of 10, to fit the
                    // shorter block.
                    if (TradeTimeStringList.Count == 1)
                        ratio = 0.7;
                    double ellipseR = 10;
                    ellipseR *= ratio;
                    Brush foreBrush = new SolidColorBrush(TradeTimeForeColor);
                    foreach (string TradeTimeString in TradeTimeStringList)
                    {
                        top += 0;
                        FormattedText fds = new FormattedText(TradeTimeString, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), FiveTitleFontSize, foreBrush);
                        dml = ellipseR * 2 + 5 + drawLeft;
                        dc.DrawText(fds, new Point(dml, top));
                        top = top + fds.Height + rowGap;
                    }
                    // x returns to drawLeft, the left edge of the icon, and y centres the circle
                    // on the time lines without their trailing rowGap. With tempTop 52, two
                    // 16-pixel lines and rowGap 2, top ends at 88 and y = 52 + (88 - 52 - 2) / 2 -
                    // 10 = 59.
                    var x = dml - ellipseR * 2 - 5;
                    var y = tempTop + (top - tempTop - rowGap) / 2 - ellipseR;
                    var ellipsePen = new Pen(foreBrush, 1);
                    var ellipseBrush = new SolidColorBrush(titleBackColor);
                    var center = new Point(x + ellipseR, y + ellipseR);
                    dc.DrawEllipse(ellipseBrush, ellipsePen, center, ellipseR, ellipseR);
                    // The two lines from the centre form clock hands pointing up and to the right.
                    dc.DrawLine(ellipsePen, center, new Point(x + ellipseR, y));
                    dc.DrawLine(ellipsePen, center, new Point(x + ellipseR * 2, y + ellipseR));
                }

                if (!String.IsNullOrWhiteSpace(LastTradeDate))
                {
                    top += rowGap;
                    string tempStr = "最后交易日";
                    // The label for this line comes from the cache key LastTradeDate.
                    dicFiveTenLabelValueData.TryGetValue("LastTradeDate", out tempStr);
                    FormattedText fdst1 = new FormattedText(tempStr + " " + LastTradeDate, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize - 1, titleBrush);
                    dc.DrawText(fdst1, new Point(drawLeft, top));
                    top += fdst1.Height;
                }

                // bottom1 marks the end of the content; the extra rowGap below it sets where the
                // divider lies.
                double bottom1 = top;
                top += rowGap;
                dc.DrawSnappedLinesBetweenPoints(p, p.Thickness,
                new Point[] { new Point(drawLeft - 4, top),
                    new Point(drawLeft + fivePicWidth, top), });
                #endregion
                // Without switch buttons, the arrow geometry and the stored arrow rectangles are
                // skipped; the hit tests check ShowSwitchButton themselves.
                if (!ShowSwitchButton)
                    return;
                // Centres the 18-pixel arrows on the name block, using the name block height plus
                // the gap above the divider. With top1 2, tempTop 52 and nothing below the names,
                // top - bottom1 is rowGap 2, so switchBtnV = (2 + 50 - 18) / 2 = 17.
                int switchBtnV = (int)((top - bottom1 + tempTop - top1 - switchBtnH) / 2);
                // 切换按钮
                // 向左
                Rect rectPrev = new Rect(new Point(0, 0), new Size(switchBtnW, switchBtnH));
                SolidColorBrush sbp = new SolidColorBrush(FiveHeYueNameColor);
                SolidColorBrush sbn = new SolidColorBrush(FiveHeYueNameColor);
                // heYueNameColor
                int r = int.Parse(heYueNameColor.R.ToString());
                int g = int.Parse(heYueNameColor.G.ToString());
                int b = int.Parse(heYueNameColor.B.ToString());
                int interval = 20;
                if (r > interval) { r -= interval; } else { r += interval; }
                if (g > interval) { g -= interval; } else { g += interval; }
                if (b > interval) { b -= interval; } else { b += interval; }
                Color tempColor = Color.FromArgb(heYueNameColor.A, byte.Parse(r.ToString()), byte.Parse(g.ToString()), byte.Parse(b.ToString()));
                // Only the outline pen changes colour on hover; the fill stays FiveHeYueNameColor.
                if (IsMouseEnterArrowLeft)
                {
                    sbp = new SolidColorBrush(tempColor);
                }
                if (IsMouseEnterArrowRight)
                {
                    sbn = new SolidColorBrush(tempColor);
                }
                Pen pp = new Pen(sbp, 1);
                Pen pn = new Pen(sbn, 1);
                Path path = new Path();
                path.Stroke = Brushes.Black;
                path.StrokeThickness = 1;
                StreamGeometry specialGeometry = new StreamGeometry();
                specialGeometry.FillRule = FillRule.EvenOdd;
                using (StreamGeometryContext sgc = specialGeometry.Open())
                {
                    // Left-pointing arrow with its tip at ActualWidth - padding - 2 * switchBtnW -
                    // 10 and its flat side 12 pixels to the right; with ActualWidth 260 it spans x
                    // 216 to 228.
                    sgc.BeginFigure(new Point(ActualWidth - padding - switchBtnW - 10 - switchBtnW, switchBtnH / 2 + switchBtnV), true /* is filled */, true /* is closed */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW - 10 - switchBtnPadding, switchBtnH + switchBtnV), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW - 10, switchBtnH + switchBtnV), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW - 10, switchBtnV), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW - 10 - switchBtnPadding, switchBtnV - switchBtnPadding), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW - 10 - switchBtnW, switchBtnH / 2 + switchBtnV - switchBtnPadding), true /* is stroked */, false /* is smooth join */);
                }
                specialGeometry.Freeze();
                // 设置Path绘制的几何图形  
                path.Data = specialGeometry;
                dc.DrawGeometry(new SolidColorBrush(FiveHeYueNameColor), pp, specialGeometry);

                // 向右
                Rect rectNext = new Rect(new Point(ActualWidth - padding - switchBtnW, 0), new Size(switchBtnW, switchBtnH));
                specialGeometry = new StreamGeometry();
                specialGeometry.FillRule = FillRule.EvenOdd;
                using (StreamGeometryContext sgc = specialGeometry.Open())
                {
                    // Right-pointing arrow with its tip at ActualWidth - padding and its flat side
                    // switchBtnW to the left; with ActualWidth 260 it spans x 238 to 250.
                    sgc.BeginFigure(new Point(ActualWidth - padding, switchBtnH / 2 + switchBtnV), true /* is filled */, true /* is closed */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW + switchBtnPadding, switchBtnH + switchBtnV), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW, switchBtnH + switchBtnV), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW, switchBtnV - switchBtnPadding), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding - switchBtnW + switchBtnPadding, switchBtnV - switchBtnPadding), true /* is stroked */, false /* is smooth join */);
                    sgc.LineTo(new Point(ActualWidth - padding, switchBtnH / 2 + switchBtnV - switchBtnPadding), true /* is stroked */, false /* is smooth join */);
                }
                specialGeometry.Freeze();
                dc.DrawGeometry(new SolidColorBrush(FiveHeYueNameColor), pn, specialGeometry);

                // isClickPreArrow measures pnBtnW to the right of prevBtnPt and isClickNextArrow
                // measures pnBtnW to the left of nextBtnPt, matching the two arrows; both boxes
                // reach switchBtnH down from switchBtnV.
                prevBtnPt = new Point(ActualWidth - padding - switchBtnW - 10 - switchBtnW, switchBtnV);
                nextBtnPt = new Point(ActualWidth - padding, switchBtnV);
                pnBtnH = switchBtnH;
                pnBtnW = switchBtnW;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 绘制买入卖出
        /// </summary>
        /// <param name="dc"></param>
        public void drawBuySale(DrawingContext dc, Pen p, FontFamily fontFamily, Brush titleBrush)
        {
            // Draws three quote rows (last price and change, percent change and previous close or
            // settle, open and high) and a fourth row with the low. It returns as soon as top
            // comes within 2 pixels of the bottom.
            try
            {
                if (top > this.ActualHeight - 2) { return; }
                #region draw Buy Sale

                string tempStr = "";
                double vt = fivePicWidth / (3);
                //买 卖
                dicFiveTenLabelValueData.TryGetValue("sale", out tempStr);
                FormattedText fds = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, titleBrush);
                top += rowGap;
                if (top > this.ActualHeight - 2) { return; }

                // Four columns each a quarter of the panel wide, holding label, value, label,
                // value; with width 250 they start at drawLeft, +62.5, +125 and +187.5, and values
                // move left by smallWidth.
                vt = fivePicWidth / (4);
                double smallWidth = 4;
                double jianDistence = 6;
                //最新价格和涨跌
                Brush lastPriceBrush = new SolidColorBrush(upColor);
                decimal duibi = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastOldClose);
                decimal lastValue = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastPrice);
                if (lastValue == duibi)
                {
                    lastPriceBrush = titleBrush;
                }
                else if (lastValue < duibi)
                {
                    lastPriceBrush = new SolidColorBrush(downColor);
                }
                dicFiveTenLabelValueData.TryGetValue("LastPrice", out tempStr);
                FormattedText fds1 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(fds1, new Point(drawLeft, top));

                FormattedText fds2 = new FormattedText(myMarketData.lastPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, lastPriceBrush);
                dc.DrawText(fds2, new Point(drawLeft + vt - smallWidth, top));

                dicFiveTenLabelValueData.TryGetValue("UpDown", out tempStr);
                FormattedText fds31 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(fds31, new Point(drawLeft + vt * 2, top));
                FormattedText fds32 = new FormattedText(myMarketData.upDown, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, lastPriceBrush);
                // A leading minus sign moves the change 6 pixels further left so its digits line
                // up with those of positive values.
                dc.DrawText(fds32, new Point(drawLeft + vt * 3 - smallWidth - (myMarketData.upDown.StartsWith("-") ? jianDistence : 0), top));
                top = top + fds31.Height + rowGap;

                if (top > this.ActualHeight - 2) { return; }
                //涨跌幅度 和昨日结算
                dicFiveTenLabelValueData.TryGetValue("UpDownPercent", out tempStr);
                FormattedText fds111 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(fds111, new Point(drawLeft, top));
                // A percent sign is appended unless the value is empty or the dash placeholder.
                FormattedText fds112 = new FormattedText(myMarketData.upDownPercent + (myMarketData.upDownPercent == "—" || string.IsNullOrEmpty(myMarketData.upDownPercent) ? "" : "%"), System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, lastPriceBrush);
                dc.DrawText(fds112, new Point(drawLeft + vt - smallWidth, top));

                if (isStock)//股票
                {
                    dicFiveTenLabelValueData.TryGetValue("OldClose", out tempStr);
                }
                else//期货
                {
                    dicFiveTenLabelValueData.TryGetValue("OldSettle", out tempStr);
                }
                FormattedText fds21 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(fds21, new Point(drawLeft + vt * 2, top));
                if (myMarketData.lastOldClose!=null)
                {
                    FormattedText fds22 = new FormattedText(myMarketData.lastOldClose, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, titleBrush);
                    dc.DrawText(fds22, new Point(drawLeft + vt * 3 - smallWidth, top));
                }

                top = top + fds31.Height + rowGap;
                //今开 最高
                if (top > this.ActualHeight - 2) { return; }
                lastPriceBrush = new SolidColorBrush(upColor);
                decimal openV = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastOpen);
                if (openV == duibi)
                {
                    lastPriceBrush = titleBrush;
                }
                else if (openV < duibi)
                {
                    lastPriceBrush = new SolidColorBrush(downColor);
                }
                dicFiveTenLabelValueData.TryGetValue("Open", out tempStr);
                FormattedText dds14 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(dds14, new Point(drawLeft, top));
                FormattedText dds15 = new FormattedText(myMarketData.lastOpen, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, lastPriceBrush);
                dc.DrawText(dds15, new Point(drawLeft + vt - smallWidth, top));

                lastPriceBrush = new SolidColorBrush(upColor);
                decimal highV = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastHigh); ;
                if (highV == duibi)
                {
                    lastPriceBrush = titleBrush;
                }
                else if (highV < duibi)
                {
                    lastPriceBrush = new SolidColorBrush(downColor);
                }
                dicFiveTenLabelValueData.TryGetValue("High", out tempStr);
                FormattedText dds24 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(dds24, new Point(drawLeft + vt * 2, top));
                FormattedText dds25 = new FormattedText(myMarketData.lastHigh, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, lastPriceBrush);
                dc.DrawText(dds25, new Point(drawLeft + vt * 3 - smallWidth, top));

                top = top + dds24.Height + rowGap;
                //最低
                if (top > this.ActualHeight - 2) { return; }
                lastPriceBrush = new SolidColorBrush(upColor);
                decimal lowV = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastLow);
                if (lowV == duibi)
                {
                    lastPriceBrush = titleBrush;
                }
                else if (lowV < duibi)
                {
                    lastPriceBrush = new SolidColorBrush(downColor);
                }
                dicFiveTenLabelValueData.TryGetValue("Low", out tempStr);
                FormattedText dds34 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(dds34, new Point(drawLeft, top));
                FormattedText dds35 = new FormattedText(myMarketData.lastLow, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, lastPriceBrush);
                dc.DrawText(dds35, new Point(drawLeft + vt - smallWidth, top));

                // In layout 2 the levels sit above this block, so an extra row height separates it
                // from the sections below.
                if (fiveUpDown == 2)
                {
                    top = top + fds.Height + rowGap;
                }
                top += rowGap;
                #endregion
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 绘制五档数据
        /// </summary>
        /// <param name="dc"></param>
        public void drawFiveTen(DrawingContext dc, Pen p, FontFamily fontFamily, Brush titleBrush)
        {
            // Draws the level header with its toggle glyph, then sell levels above and buy levels
            // below a middle line, and records each row's band in fiveXYList for click lookups.
            try
            {
                #region draw FiveTen

                // 五档数据
                foreach (FiveSelectXY data in fiveXYList)
                {
                    InitFiveDataXY(data.FiveFlag, "", "", 0, 0, 0, 0);
                }
                // Sample text measured only for its height, which sets the gap before the divider
                // in layout 1.
                FormattedText ght = new FormattedText("最低", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, titleBrush);
                if (fiveUpDown == 1)
                {
                    top = top + ght.Height + 1;
                    dc.DrawLine(p, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top++;
                }
                if (top > this.ActualHeight - 2) { return; }
                string tempStr = "";
                dicFiveTenLabelValueData.TryGetValue("FiveTenTitle", out tempStr);
                FormattedText fds1_1 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                dc.DrawRectangle(new SolidColorBrush(titleBackColor), null, new Rect(drawLeft - 4, top, drawLeft + fivePicWidth + 4, fds1_1.Height + 4));
                dc.DrawText(fds1_1, new Point(drawLeft, top + 2));
                // The glyph is ∧ when expanded and ∨ when collapsed, drawn in a fixed typeface.
                string isShowText = "∧";
                if (!isShowFivePrice)
                {
                    isShowText = "∨";
                }
                FormattedText isShowButton = new FormattedText(isShowText, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface("微软雅黑"), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                // The glyph is drawn twice, 4 pixels apart vertically; the hit box starts at the
                // upper copy and is 2 pixels wider and taller than the glyph.
                showBtnPt = new Point(drawLeft + fivePicWidth - isShowButton.Width - 10, top - 4 + 2);
                showBtnW = (int)isShowButton.Width + 2;
                showBtnH = (int)isShowButton.Height + 2;
                dc.DrawText(isShowButton, showBtnPt);
                dc.DrawText(isShowButton, new Point(drawLeft + fivePicWidth - isShowButton.Width - 10, top + 2));

                top = top + fds1_1.Height + 4;

                dc.DrawLine(p, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));

                // drawBroker and drawFilled overwrite tradeLineY later in the same pass, so after
                // a full render it holds the top of the trade header.
                tradeLineY = (int)top;

                if (!isShowFivePrice)
                {
                    return;
                }

                // The price column starts a third of the panel plus 30 pixels in; quantities are
                // drawn right to left, ending at wss.
                double vt = fivePicWidth / (3) + 30;
                FormattedText fds1_0 = new FormattedText("测试", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(sellOutColor));
                // Row height of one level, measured from sample text at the level font size;
                // drawFilled also reads it.
                tFiveHeight = fds1_0.Height;
                int me = 10;
                if (DrwTen)
                    me = 20;
                // Finds the largest row count that fits above the bottom margin. The index drops
                // twice per pass, so only even counts (10, 8, 6, and so on, or 20, 18 and below)
                // are tried, keeping both sides equal. With top 200, rowGap 2 and 16-pixel rows in
                // a 350-high control, 10 rows reach 380 and fail, while 8 rows reach 344 and fit,
                // giving four levels a side.
                for (int index = me; index > 0; index--)
                {
                    if ((tFiveHeight + rowGap) * index + top < this.ActualHeight - 2)
                    {
                        fiveCount = index;
                        break;
                    }
                    index--;
                }
                Brush sellBrush = new SolidColorBrush(sellOutColor);
                Brush buyBrush = new SolidColorBrush(buyInColor);
                // middle splits the rows in half; with top 200, rowGap 2, 18-pixel rows and ten
                // rows, middle = 200 + 2 + 18 * 10 / 2 = 292.
                middle = top + rowGap + (tFiveHeight + rowGap) * fiveCount / 2.0;
                if (fiveCount > 0)
                {
                    dc.DrawLine(p, new Point(drawLeft - 4, middle), new Point(drawLeft + fivePicWidth, middle));
                }
                // From here on, fiveCount counts levels per side.
                fiveCount /= 2;
                tempStr = "";
                // This works out to ActualWidth - 8, because drawLeft exceeds ActualWidth -
                // fivePicWidth by exactly 4; right-to-left quantities end at this x.
                double wss = ActualWidth - (drawLeft - (ActualWidth - fivePicWidth)) * 2;
                if (fiveCount >= 1)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale1", out tempStr);
                    FormattedText fds1_11 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    // Sell level n is drawn n rows above middle; with middle 292 and 18-pixel
                    // rows, sell 1 sits at 274 and sell 5 at 202.
                    dc.DrawText(fds1_11, new Point(drawLeft, middle - (tFiveHeight + rowGap)));
                    if (myMarketData.lastSalePrice != null && myMarketData.lastSalePrice != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        GuidelineSet gss = new GuidelineSet();
                        gss.GuidelinesX.Add(drawLeft + vt);
                        gss.GuidelinesY.Add(middle - (tFiveHeight + rowGap));
                        dc.PushGuidelineSet(gss);
                        dc.DrawText(fds1_12, new Point(drawLeft + vt, middle - (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.lastSaleNumber != null && myMarketData.lastSaleNumber != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.lastSaleNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - (tFiveHeight + rowGap)));
                    }
                    // The band for sell 1 runs from one row above middle down to middle; Width is
                    // passed as rightX, and MouseSelectXY does not read rightX.
                    InitFiveDataXY(21, myMarketData.lastSalePrice, myMarketData.lastSaleNumber, drawLeft, Width, middle - (tFiveHeight + rowGap), middle);

                    dicFiveTenLabelValueData.TryGetValue("buy1", out tempStr);
                    FormattedText fds2_11 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    // Buy level n is drawn rowGap below middle plus n - 1 rows; with middle 292,
                    // buy 1 sits at 294 and buy 5 at 366.
                    dc.DrawText(fds2_11, new Point(drawLeft, middle + rowGap));
                    if (myMarketData.lastBuyPrice != null && myMarketData.lastBuyPrice != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_12, new Point(drawLeft + vt, middle + rowGap));
                    }
                    if (myMarketData.lastBuyNumber != null && myMarketData.lastBuyNumber != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.lastBuyNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap));
                    }
                    // The band for buy 1 starts at middle rather than at its text, so a click in
                    // the rowGap strip just below middle still picks buy 1.
                    InitFiveDataXY(11, myMarketData.lastBuyPrice, myMarketData.lastBuyNumber, drawLeft, Width, middle, middle + rowGap + (tFiveHeight + rowGap));
                }

                if (fiveCount >= 2)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale2", out tempStr);
                    FormattedText fds1_21 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_21, new Point(drawLeft, middle - 2 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice2 != null && myMarketData.SalePrice2 != "")
                    {
                        FormattedText fds1_22 = new FormattedText(myMarketData.SalePrice2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_22, new Point(drawLeft + vt, middle - 2 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber2 != null && myMarketData.SaleNumber2 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 2 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(22, myMarketData.SalePrice2, myMarketData.SaleNumber2, drawLeft, Width, middle - 2 * (tFiveHeight + rowGap), middle - (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy2", out tempStr);
                    FormattedText fds2_21 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_21, new Point(drawLeft, middle + rowGap + (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice2 != null && myMarketData.BuyPrice2 != "")
                    {
                        FormattedText fds2_22 = new FormattedText(myMarketData.BuyPrice2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_22, new Point(drawLeft + vt, middle + rowGap + (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber2 != null && myMarketData.BuyNumber2 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(12, myMarketData.BuyPrice2, myMarketData.BuyNumber2, drawLeft, Width, middle + rowGap + (tFiveHeight + rowGap), middle + rowGap + 2 * (tFiveHeight + rowGap));
                }
                if (fiveCount >= 3)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale3", out tempStr);
                    FormattedText fds1_31 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_31, new Point(drawLeft, middle - 3 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice3 != null && myMarketData.SalePrice3 != "")
                    {
                        FormattedText fds1_32 = new FormattedText(myMarketData.SalePrice3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_32, new Point(drawLeft + vt, middle - 3 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber3 != null && myMarketData.SaleNumber3 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 3 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(23, myMarketData.SalePrice3, myMarketData.SaleNumber3, drawLeft, Width, middle - 3 * (tFiveHeight + rowGap), middle - 2 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy3", out tempStr);
                    FormattedText fds2_31 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_31, new Point(drawLeft, middle + rowGap + 2 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice3 != null && myMarketData.BuyPrice3 != "")
                    {
                        FormattedText fds2_32 = new FormattedText(myMarketData.BuyPrice3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_32, new Point(drawLeft + vt, middle + rowGap + 2 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber3 != null && myMarketData.BuyNumber3 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 2 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(13, myMarketData.BuyPrice3, myMarketData.BuyNumber3, drawLeft, Width, middle + rowGap + 2 * (tFiveHeight + rowGap), middle + rowGap + 3 * (tFiveHeight + rowGap));
                }
                if (fiveCount >= 4)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale4", out tempStr);
                    FormattedText fds1_41 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_41, new Point(drawLeft, middle - 4 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice4 != null && myMarketData.SalePrice4 != "")
                    {
                        FormattedText fds1_42 = new FormattedText(myMarketData.SalePrice4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_42, new Point(drawLeft + vt, middle - 4 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber4 != null && myMarketData.SaleNumber4 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 4 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(24, myMarketData.SalePrice4, myMarketData.SaleNumber4, drawLeft, Width, middle - 4 * (tFiveHeight + rowGap), middle - 3 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy4", out tempStr);
                    FormattedText fds2_41 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_41, new Point(drawLeft, middle + rowGap + 3 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice4 != null && myMarketData.BuyPrice4 != "")
                    {
                        FormattedText fds2_32 = new FormattedText(myMarketData.BuyPrice4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_32, new Point(drawLeft + vt, middle + rowGap + 3 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber4 != null && myMarketData.BuyNumber4 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 3 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(14, myMarketData.BuyPrice4, myMarketData.BuyNumber4, drawLeft, Width, middle + rowGap + 3 * (tFiveHeight + rowGap), middle + rowGap + 4 * (tFiveHeight + rowGap));
                }
                if (fiveCount >= 5)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale5", out tempStr);
                    FormattedText fds1_51 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_51, new Point(drawLeft, middle - 5 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice5 != null && myMarketData.SalePrice5 != "")
                    {
                        FormattedText fds1_52 = new FormattedText(myMarketData.SalePrice5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_52, new Point(drawLeft + vt, middle - 5 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber5 != null && myMarketData.SaleNumber5 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 5 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(25, myMarketData.SalePrice5, myMarketData.SaleNumber5, drawLeft, Width, middle - 5 * (tFiveHeight + rowGap), middle - 4 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy5", out tempStr);
                    FormattedText fds2_51 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_51, new Point(drawLeft, middle + rowGap + 4 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice5 != null && myMarketData.BuyPrice5 != "")
                    {
                        FormattedText fds2_52 = new FormattedText(myMarketData.BuyPrice5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_52, new Point(drawLeft + vt, middle + rowGap + 4 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber5 != null && myMarketData.BuyNumber5 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 4 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(15, myMarketData.BuyPrice5, myMarketData.BuyNumber5, drawLeft, Width, middle + rowGap + 4 * (tFiveHeight + rowGap), middle + rowGap + 5 * (tFiveHeight + rowGap));
                }
                // Levels 6 to 10 need DrwTen as well as enough rows; without DrwTen the fit search
                // stops at 10 rows, which is five per side.
                if (DrwTen && fiveCount >= 6)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale6", out tempStr);
                    FormattedText fds1_61 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_61, new Point(drawLeft, middle - 6 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice6 != null && myMarketData.SalePrice6 != "")
                    {
                        FormattedText fds1_62 = new FormattedText(myMarketData.SalePrice6, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_62, new Point(drawLeft + vt, middle - 6 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber6 != null && myMarketData.SaleNumber6 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber6, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 6 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(26, myMarketData.SalePrice6, myMarketData.SaleNumber6, drawLeft, Width, middle - 6 * (tFiveHeight + rowGap), middle - 5 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy6", out tempStr);
                    FormattedText fds2_61 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_61, new Point(drawLeft, middle + rowGap + 5 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice6 != null && myMarketData.BuyPrice6 != "")
                    {
                        FormattedText fds2_62 = new FormattedText(myMarketData.BuyPrice6, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_62, new Point(drawLeft + vt, middle + rowGap + 5 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber6 != null && myMarketData.BuyNumber6 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber6, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 5 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(16, myMarketData.BuyPrice6, myMarketData.BuyNumber6, drawLeft, Width, middle + rowGap + 5 * (tFiveHeight + rowGap), middle + rowGap + 6 * (tFiveHeight + rowGap));
                }

                if (DrwTen && fiveCount >= 7)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale7", out tempStr);
                    FormattedText fds1_71 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_71, new Point(drawLeft, middle - 7 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice7 != null && myMarketData.SalePrice7 != "")
                    {
                        FormattedText fds1_72 = new FormattedText(myMarketData.SalePrice7, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_72, new Point(drawLeft + vt, middle - 7 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber7 != null && myMarketData.SaleNumber7 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber7, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 7 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(27, myMarketData.SalePrice7, myMarketData.SaleNumber7, drawLeft, Width, middle - 7 * (tFiveHeight + rowGap), middle - 6 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy7", out tempStr);
                    FormattedText fds2_71 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_71, new Point(drawLeft, middle + rowGap + 6 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice7 != null && myMarketData.BuyPrice7 != "")
                    {
                        FormattedText fds2_72 = new FormattedText(myMarketData.BuyPrice7, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_72, new Point(drawLeft + vt, middle + rowGap + 6 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber7 != null && myMarketData.BuyNumber7 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber7, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 6 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(17, myMarketData.BuyPrice7, myMarketData.BuyNumber7, drawLeft, Width, middle + rowGap + 6 * (tFiveHeight + rowGap), middle + rowGap + 7 * (tFiveHeight + rowGap));
                }

                if (DrwTen && fiveCount >= 8)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale8", out tempStr);
                    FormattedText fds1_81 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_81, new Point(drawLeft, middle - 8 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice8 != null && myMarketData.SalePrice8 != "")
                    {
                        FormattedText fds1_82 = new FormattedText(myMarketData.SalePrice8, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_82, new Point(drawLeft + vt, middle - 8 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber8 != null && myMarketData.SaleNumber8 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber8, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 8 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(28, myMarketData.SalePrice8, myMarketData.SaleNumber8, drawLeft, Width, middle - 8 * (tFiveHeight + rowGap), middle - 7 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy8", out tempStr);
                    FormattedText fds2_81 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_81, new Point(drawLeft, middle + rowGap + 7 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice8 != null && myMarketData.BuyPrice8 != "")
                    {
                        FormattedText fds2_82 = new FormattedText(myMarketData.BuyPrice8, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_82, new Point(drawLeft + vt, middle + rowGap + 7 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber8 != null && myMarketData.BuyNumber8 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber8, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 7 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(18, myMarketData.BuyPrice8, myMarketData.BuyNumber8, drawLeft, Width, middle + rowGap + 7 * (tFiveHeight + rowGap), middle + rowGap + 8 * (tFiveHeight + rowGap));
                }
                if (DrwTen && fiveCount >= 9)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale9", out tempStr);
                    FormattedText fds1_91 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_91, new Point(drawLeft, middle - 9 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice9 != null && myMarketData.SalePrice9 != "")
                    {
                        FormattedText fds1_92 = new FormattedText(myMarketData.SalePrice9, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_92, new Point(drawLeft + vt, middle - 9 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber9 != null && myMarketData.SaleNumber9 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber9, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 9 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(29, myMarketData.SalePrice9, myMarketData.SaleNumber9, drawLeft, Width, middle - 9 * (tFiveHeight + rowGap), middle - 8 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy9", out tempStr);
                    FormattedText fds2_91 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_91, new Point(drawLeft, middle + rowGap + 8 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice9 != null && myMarketData.BuyPrice9 != "")
                    {
                        FormattedText fds2_92 = new FormattedText(myMarketData.BuyPrice9, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_92, new Point(drawLeft + vt, middle + rowGap + 8 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber9 != null && myMarketData.BuyNumber9 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber9, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 8 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(19, myMarketData.BuyPrice9, myMarketData.BuyNumber9, drawLeft, Width, middle + rowGap + 8 * (tFiveHeight + rowGap), middle + rowGap + 9 * (tFiveHeight + rowGap));
                }

                if (DrwTen && fiveCount >= 10)
                {
                    dicFiveTenLabelValueData.TryGetValue("sale10", out tempStr);
                    FormattedText fds1_101 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, sellBrush);
                    dc.DrawText(fds1_101, new Point(drawLeft, middle - 10 * (tFiveHeight + rowGap)));
                    if (myMarketData.SalePrice10 != null && myMarketData.SalePrice10 != "")
                    {
                        FormattedText fds1_102 = new FormattedText(myMarketData.SalePrice10, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, sellBrush);
                        dc.DrawText(fds1_102, new Point(drawLeft + vt, middle - 10 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.SaleNumber10 != null && myMarketData.SaleNumber10 != "")
                    {
                        FormattedText fds1_12 = new FormattedText(myMarketData.SaleNumber10, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds1_12, new Point(wss, middle - 10 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(30, myMarketData.SalePrice10, myMarketData.SaleNumber10, drawLeft, Width, middle - 10 * (tFiveHeight + rowGap), middle - 9 * (tFiveHeight + rowGap));

                    dicFiveTenLabelValueData.TryGetValue("buy10", out tempStr);
                    FormattedText fds2_101 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, buyBrush);
                    dc.DrawText(fds2_101, new Point(drawLeft, middle + rowGap + 9 * (tFiveHeight + rowGap)));
                    if (myMarketData.BuyPrice10 != null && myMarketData.BuyPrice10 != "")
                    {
                        FormattedText fds2_102 = new FormattedText(myMarketData.BuyPrice10, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyBrush);
                        dc.DrawText(fds2_102, new Point(drawLeft + vt, middle + rowGap + 9 * (tFiveHeight + rowGap)));
                    }
                    if (myMarketData.BuyNumber10 != null && myMarketData.BuyNumber10 != "")
                    {
                        FormattedText fds2_12 = new FormattedText(myMarketData.BuyNumber10, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(fds2_12, new Point(wss, middle + rowGap + 9 * (tFiveHeight + rowGap)));
                    }
                    InitFiveDataXY(20, myMarketData.BuyPrice10, myMarketData.BuyNumber10, drawLeft, Width, middle + rowGap + 9 * (tFiveHeight + rowGap), middle + rowGap + 10 * (tFiveHeight + rowGap));
                }
                // Moves top past both sides plus two gaps; with 18-pixel rows, rowGap 2 and five
                // levels, that is 18 * 5 * 2 + 4 = 184.
                top += (tFiveHeight + rowGap) * fiveCount * 2 + rowGap * 2;
                if (fiveUpDown==2)
                {
                    // In layout 2 a divider separates the levels from the quote block that
                    // OnRender draws next.
                    dc.DrawLine(p, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top += rowGap;
                }
                #endregion
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 绘制经纪商
        /// </summary>
        /// <param name="dc"></param>
        public void drawBroker(DrawingContext dc, Pen p, FontFamily fontFamily, Brush titleBrush)
        {
            // Draws the broker header with labels for both sides and a toggle glyph. When
            // expanded, it then draws two grids of columnCount columns filled column by column,
            // and finally rechecks which broker is under the pointer.
            try
            {
                dc.DrawLine(p, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                top++;
                if (top > this.ActualHeight - 2) return;
                string tempStr = "";
                dicFiveTenLabelValueData.TryGetValue("BuyBroker", out tempStr);
                FormattedText fds1 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                dc.DrawRectangle(new SolidColorBrush(titleBackColor), null, new Rect(drawLeft - 4, top, drawLeft + fivePicWidth + 4, fds1.Height + 4));
                dc.DrawText(fds1, new Point(drawLeft, top + 2));

                dicFiveTenLabelValueData.TryGetValue("SaleBroker", out tempStr);
                fds1 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                dc.DrawText(fds1, new Point(drawLeft + fivePicWidth / 2, top + 2));
                string isShowText = "∧";
                if (!isExpandBroker)
                {
                    isShowText = "∨";
                }
                FormattedText isShowButton = new FormattedText(isShowText, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface("微软雅黑"), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                // Uses the same double-glyph and hit-box arrangement as the level header, in
                // separate fields so both toggles can be tested.
                showBrokerBtnPt = new Point(drawLeft + fivePicWidth - isShowButton.Width - 10, top - 4 + 2);
                showBrokerBtnW = (int)isShowButton.Width + 2;
                showBrokerBtnH = (int)isShowButton.Height + 2;

                dc.DrawText(isShowButton, showBrokerBtnPt);
                dc.DrawText(isShowButton, new Point(drawLeft + fivePicWidth - isShowButton.Width - 10, top + 2));

                top = top + fds1.Height + 4;
                dc.DrawLine(p, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                tradeLineY = (int)top;
                if (!isExpandBroker)
                {
                    return;
                }
                // The grids and MouseEnterBroker read these references, so a newly assigned
                // BuyBrokerList or SaleBrokerList object is used only from the next render on.
                curBuyBrokerList = BuyBrokerList;
                curSaleBrokerList = SaleBrokerList;
                brokerTop = top;
                // Rows needed for the longer side, clamped to 1 through 10; 10 buy and 6 sell
                // brokers in 4 columns give ceil(10 / 4) = 3 rows, and at most 40 entries per side
                // appear.
                rowCount = (int)Math.Ceiling(Math.Max(curBuyBrokerList.Count, curSaleBrokerList.Count) * 1.0 / columnCount);
                rowCount = Math.Min(rowCount, maxRowCount);
                rowCount = Math.Max(rowCount, minRowCount);
                double h = rowHeight * rowCount;
                double ktop = top;

                Brush bgOddBrush = new SolidColorBrush(BuyOddRowBackColor);
                Brush bgEvenBrush = new SolidColorBrush(BuyEvenRowRowBackColor);
                Brush foreBrush = new SolidColorBrush(titleForeColor);
                // Buy grid columns start at x 0, each columnWidth wide, with alternating
                // backgrounds.
                for (int i = 0; i < columnCount; i++)
                {
                    double left = i * columnWidth;
                    dc.DrawRectangle(i % 2 == 0 ? bgEvenBrush : bgOddBrush, null, new Rect(left, top, columnWidth, h));

                    for (int j = 0; j < rowCount; j++)
                    {
                        // Column-major fill: with 3 rows, column 0 holds entries 0 to 2 and column
                        // 1 entries 3 to 5, and the inner loop stops at the first index past the
                        // list.
                        int index = i * rowCount + j;
                        if (index >= curBuyBrokerList.Count)
                            break;
                        string txt = curBuyBrokerList[index];
                        // Entries starting with + or - use the title brush; all others use the
                        // header text colour.
                        Brush foreBrushTmp = txt.StartsWith("+") || txt.StartsWith("-") ? titleBrush : foreBrush;

                        fds1 = new FormattedText(txt, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), 12, foreBrushTmp);
                        // Centres the text in its column; the width difference is truncated to an
                        // int before halving, and an entry wider than the column gets a negative
                        // offset.
                        var chaX = (int)(columnWidth - fds1.Width) / 2;
                        dc.DrawText(fds1, new Point(left + chaX, ktop));
                        ktop += rowHeight;
                    }
                    ktop = top;
                }
                ktop = top;

                bgOddBrush = new SolidColorBrush(SaleOddRowBackColor);
                bgEvenBrush = new SolidColorBrush(SaleEvenRowRowBackColor);
                for (int i = 0; i < columnCount; i++)
                {
                    // Sell grid columns start at drawLeft plus half the control width.
                    double left = drawLeft + ActualWidth / 2 + i * columnWidth;
                    dc.DrawRectangle(i % 2 == 0 ? bgEvenBrush : bgOddBrush, null, new Rect(left, top, columnWidth, h));

                    for (int j = 0; j < rowCount; j++)
                    {
                        int index = i * rowCount + j;
                        if (index >= curSaleBrokerList.Count)
                            break;

                        string txt = curSaleBrokerList[index];
                        Brush foreBrushTmp = txt.StartsWith("+") || txt.StartsWith("-") ? titleBrush : foreBrush;

                        fds1 = new FormattedText(txt, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), 12, foreBrushTmp);
                        var chaX = (int)(columnWidth - fds1.Width) / 2;
                        dc.DrawText(fds1, new Point(left + chaX, ktop));
                        ktop += rowHeight;
                    }
                    ktop = top;
                }

                // Vertical divider at the horizontal centre of the control, spanning the grid
                // height.
                dc.DrawLine(p, new Point(ActualWidth / 2, top), new Point(ActualWidth / 2, top + h));

                top += rowCount * rowHeight;
                brokerBottom = top;

                // Reruns the broker hit test at the current pointer position, since the grid may
                // have moved under a pointer that stayed still; this can raise
                // OnSelectedBrokerChanged during rendering.
                MouseMoveBroker(Mouse.GetPosition(this));
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 绘制成交数据
        /// </summary>
        /// <param name="dc"></param>
        public void drawFilled(DrawingContext dc, Pen p, FontFamily fontFamily, Brush titleBrush)
        {
            // Draws the trade header (time, optional type, price and volume labels) and fills the
            // remaining height with trades from ListTradeData, newest at the bottom.
            try
            {
                // This local Width hides the element's Width and equals ActualWidth - 8, the
                // right-to-left anchor for volumes.
                double Width = ActualWidth - (drawLeft - (ActualWidth - fivePicWidth)) * 2;

                // Sample text used only for the trade row height.
                FormattedText fds = new FormattedText("最低", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, titleBrush);

                dc.DrawLine(p, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                top++;

                double vt = fivePicWidth / (3);
                string tempStr = "";
                dicFiveTenLabelValueData.TryGetValue("Time", out tempStr);
                FormattedText fds1_1 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                dc.DrawRectangle(new SolidColorBrush(titleBackColor), null, new Rect(drawLeft - 4, top, drawLeft + fivePicWidth + 4, fds1_1.Height + 4));
                dc.DrawText(fds1_1, new Point(drawLeft, top + 2));

                dc.DrawLine(p, new Point(drawLeft - 4, top + fds1_1.Height + 4), new Point(drawLeft + fivePicWidth, top + fds1_1.Height + 4));
                if (DrwType)
                {
                    dicFiveTenLabelValueData.TryGetValue("Type", out tempStr);
                    FormattedText fds2_11 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                    dc.DrawText(fds2_11, new Point(drawLeft + vt - 25, top + 2));

                    dicFiveTenLabelValueData.TryGetValue("Price", out tempStr);
                    FormattedText fds2_12 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                    dc.DrawText(fds2_12, new Point(drawLeft + vt + 30, top + 2));
                    string tempString = "手数";
                    if (isStock)
                    {
                        tempString = "股数";
                        dicFiveTenLabelValueData.TryGetValue("VolStock", out tempStr);
                    }
                    else
                    {
                        dicFiveTenLabelValueData.TryGetValue("VolFutures", out tempStr);
                    }
                    FormattedText fds2_13 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                    dc.DrawText(fds2_13, new Point(Width, top + 2));
                }
                else
                {
                    dicFiveTenLabelValueData.TryGetValue("Price", out tempStr);
                    FormattedText fds2_12 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                    dc.DrawText(fds2_12, new Point(drawLeft + vt + 30, top + 2));
                    string tempString = "手数";
                    if (isStock)
                    {
                        tempString = "股数";
                        dicFiveTenLabelValueData.TryGetValue("VolStock", out tempStr);
                    }
                    else
                    {
                        dicFiveTenLabelValueData.TryGetValue("VolFutures", out tempStr);
                    }
                    FormattedText fds2_13 = new FormattedText(tempStr, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(FiveFontName), fivePriceFontSize, new SolidColorBrush(titleForeColor));
                    dc.DrawText(fds2_13, new Point(Width, top + 2));

                }

                // Stored before top moves past the header, so tradeLineY is the top of this
                // header; the loose double-click toggle tests treat any y at or below it as a hit.
                tradeLineY = (int)top;

                // Moves past the header height, its 4 pixels of padding and 5 more pixels of
                // space.
                top = top + fds1_1.Height + 4 + 5;
                int super = 0;
                
                // Counts the rows that fit: super rises until the next row would pass the bottom
                // margin, then steps back by one. With top 400, ActualHeight 500 and 18-pixel
                // rows, super ends at 5. If tFiveHeight is still 0, the loop is skipped, super
                // stays 0, and no trades are drawn.
                while(tFiveHeight>0)
                {
                    if((fds.Height + rowGap) * super + top > this.ActualHeight - 2)
                    {
                        super--;
                        break;
                    }
                    super++;
                }
                
                // filledMax only grows, from 50 up to the most rows ever shown, and caps how many
                // trades the list keeps.
                if (super > filledMax && tFiveHeight>0)
                {
                    filledMax = super;
                }
                // Drops entries past filledMax from the end, the oldest ones; with 70 trades and
                // filledMax 50, the last 20 are removed.
                if (ListTradeData.Count > filledMax)
                {
                    int k = ListTradeData.Count() - filledMax;
                    ListTradeData.RemoveRange(filledMax, k);
                }
                // Entry index goes on row super - index - 1, so index 0, the newest since
                // AddTradeData inserts at the front, lands on the bottom row. With super 5 and
                // only 3 trades, rows 4, 3 and 2 are used and the top two stay empty.
                for (int index = Math.Min(super, ListTradeData.Count) - 1; index >= 0; index--)
                {
                    if (index < super)
                    {
                        FormattedText fds20 = new FormattedText(ListTradeData[index].timeValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        double p10 = top + (fds.Height + rowGap) * (super - index - 1);
                        dc.DrawText(fds20, new Point(drawLeft, p10));
                        Brush valueBrush1 = new SolidColorBrush(upColor);
                        decimal duibi1 = CommonFunction.CommonFunction.PaseDecimal(ListTradeData[index].priceValue);
                        // Trade prices are coloured against the previous close: lower uses
                        // downColor, equal uses the title brush, and higher uses upColor.
                        decimal DataValue1 = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastOldClose);

                        if (DataValue1 == duibi1)
                        {
                            valueBrush1 = titleBrush;
                        }
                        else if (DataValue1 > duibi1)
                        {
                            valueBrush1 = new SolidColorBrush(downColor);
                        }
                        //如果显示成交类型
                        if (DrwType)
                        {
                            FormattedText fds21 = new FormattedText(string.IsNullOrEmpty(ListTradeData[index].typeValue)?"":ListTradeData[index].typeValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(fds21, new Point(drawLeft + vt - 15, p10));

                            FormattedText fds22 = new FormattedText(ListTradeData[index].priceValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, valueBrush1);
                            dc.DrawText(fds22, new Point(drawLeft + vt + 30, p10));
                            if (ListTradeData[index].numValue != null)
                            {
                                FormattedText fds23 = new FormattedText(ListTradeData[index].numValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                                dc.DrawText(fds23, new Point(Width, p10));
                            }

                        }
                        else
                        {

                            FormattedText fds22 = new FormattedText(ListTradeData[index].priceValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, valueBrush1);
                            dc.DrawText(fds22, new Point(drawLeft + vt + 30, p10));
                            if (ListTradeData[index].numValue != null)
                            {
                                FormattedText fds23 = new FormattedText(ListTradeData[index].numValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                                dc.DrawText(fds23, new Point(Width, p10));
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Resets the shared layout state and runs the draw methods in order, each continuing from
        /// where the previous one left top.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                Pen myPen = new Pen(Brushes.Black, 1);
                // A guideline at half the pen thickness snaps 1-pixel lines to whole device pixels
                // instead of spreading them across two.
                double penAllignOffset = myPen.Thickness / 2.0;
                GuidelineSet myGuidelines = new GuidelineSet(new double[] { penAllignOffset }, new double[] { penAllignOffset });
                dc.PushGuidelineSet(myGuidelines);
                base.OnRender(dc);
                if (picDraw != 0)
                {
                    return;
                }
                // Half-pixel divider pen in lineColor, shared by all draw methods.
                Pen p = new Pen();
                Brush sb = new SolidColorBrush(lineColor);
                p.Thickness = 0.5;
                p.Brush = sb;

                // With ActualWidth 300 and a 250-wide panel, drawing starts at x 54.
                drawLeft = ActualWidth - fivePicWidth + 4;

                // top is the shared vertical cursor; every draw method reads and advances it, so
                // it must be reset before each pass.
                top = 2;
                if (!drawFivePic)
                {
                    return;
                }

                //绘制五档数据
                FontFamily fontFamily = new FontFamily(fontName);
                //画合约名称
                Brush titleBrush = new SolidColorBrush(heYueNameColor);
                drawTitle(dc, p, fontFamily, titleBrush);
                // Layout 1 puts the quotes above the levels and layout 2 puts the levels above the
                // quotes; drawBuySale and drawFiveTen add different dividers and spacing based on
                // the same flag.
                if (fiveUpDown == 1)
                {
                    drawBuySale(dc, p, fontFamily, titleBrush);//价
                    drawFiveTen(dc, p, fontFamily, titleBrush);//量
                }
                else
                {
                    double v1 = (fivePicWidth / (3));
                    drawFiveTen(dc, p, fontFamily, titleBrush);
                    drawBuySale(dc, p, fontFamily, titleBrush);
                }
                if (IsShowBroker)
                    drawBroker(dc, p, fontFamily, titleBrush);
                // The trade list is drawn last so it can take whatever height remains.
                drawFilled(dc, p, fontFamily, titleBrush);
                needDrawFlag = false;
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// Keeps the time text from index 11 on; for a stamp laid out as yyyy-MM-dd HH:mm:ss that
        /// leaves HH:mm:ss, and shorter text throws. The trade goes to the front, where drawFilled
        /// shows it on the bottom row, and a redraw is requested.
        /// </summary>
        public void AddTradeData(String strTime, String strPrice, String strNum, String strType)
        {
            TradeData temp = new TradeData();
            temp.timeValue = strTime.Substring(11);
            temp.priceValue = strPrice;
            temp.numValue = strNum;
            temp.typeValue = strType;
            ListTradeData.Insert(0, temp);
            this.InvalidateVisual();
        }
        /// <summary>
        /// Inserts at the front like the other overload, but only sets needDrawFlag instead of
        /// invalidating.
        /// </summary>
        public void AddTradeData(TradeData data)
        {
            ListTradeData.Insert(0, data);
            needDrawFlag = true;

        }
        /// <summary>
        /// 将五档数据加入缓存
        /// </summary>
        /// <param name="fiveFlag">挡位标志</param>
        /// <param name="priceValue">价格</param>
        /// <param name="numValue">数量</param>
        /// <param name="leftX">左 X</param>
        /// <param name="rightX">右X</param>
        /// <param name="topY">上Y</param>
        /// <param name="bottomY">下Y</param>
        private void InitFiveDataXY(int fiveFlag, string priceValue, string numValue, double leftX, double rightX, double topY, double bottomY)
        {
            // Find returns null for an unknown flag, and the assignments below would then throw,
            // so callers must pass one of the flags 11 to 30 created in InitPar.
            FiveSelectXY data = fiveXYList.Find(p => p.FiveFlag == fiveFlag);
            data.PriceValue = priceValue;
            data.NumValue = numValue;
            data.LeftX = leftX;
            data.RightX = rightX;
            data.TopY = topY;
            data.BottomY = bottomY;
        }

        /// <summary>
        /// Returns true when an entry with the same time, price, quantity and type strings is
        /// already in the list; a null list counts as not present.
        /// </summary>
        public bool isDataExist(TradeData data)
        {
            if (ListTradeData == null)
            {
                return false;
            }
            lock (ListTradeData)
            {
                if (ListTradeData.FirstOrDefault(p => p.timeValue == data.timeValue && p.priceValue == data.priceValue && p.numValue == data.numValue && p.typeValue == data.typeValue) == null)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// ClearFiveData
        /// </summary>
        public void ClearFiveData()
        {
            // Empties the trades and market data and blanks the name, code and last trade date;
            // the single-space name makes drawTitle take its blank branch.
            ListTradeData.Clear();
            myMarketData.ClearData();
            HeYueName = " ";
            HeyueCode = "";
            LastTradeDate = "";
            this.InvalidateVisual();
        }
        /// <summary>
        /// Hover flags for the two arrows; each change triggers a redraw so the outline tint
        /// follows the pointer.
        /// </summary>
        public bool IsMouseEnterArrowLeft
        {
            get { return isMouseEnterArrowLeft; }
            set
            {
                if (isMouseEnterArrowLeft != value)
                {
                    isMouseEnterArrowLeft = value;
                    this.InvalidateVisual();
                }
            }
        }
        public bool IsMouseEnterArrowRight
        {
            get { return isMouseEnterArrowRight; }
            set
            {
                if (isMouseEnterArrowRight != value)
                {
                    isMouseEnterArrowRight = value;
                    this.InvalidateVisual();
                }
            }
        }
        private bool isMouseEnterArrowLeft = false;
        private bool isMouseEnterArrowRight = false;
        /// <summary>
        /// Recomputes arrow hover from the leave position and clears the selected broker, which
        /// raises OnSelectedBrokerChanged only if a broker was selected.
        /// </summary>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            try
            {
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsMouseEnterArrowRight = true;
                }
                else
                {
                    IsMouseEnterArrowRight = false;
                }

                if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsMouseEnterArrowLeft = true;
                }
                else
                {
                    IsMouseEnterArrowLeft = false;
                }
                SelectedBroker = "";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates arrow hover on every move and, with brokers shown, the broker under the pointer.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsMouseEnterArrowRight = true;
                }
                else
                {
                    IsMouseEnterArrowRight = false;
                }

                if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsMouseEnterArrowLeft = true;
                }
                else
                {
                    IsMouseEnterArrowLeft = false;
                }
                if (IsShowBroker)
                    MouseMoveBroker(e.GetPosition(this));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shared by OnMouseMove and drawBroker so both update SelectedBroker the same way.
        /// </summary>
        private void MouseMoveBroker(Point point)
        {
            try
            {
                SelectedBroker = MouseEnterBroker(point.X, point.Y);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            try
            {
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsMouseEnterArrowRight = true;
                }
                else
                {
                    IsMouseEnterArrowRight = false;
                }

                if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsMouseEnterArrowLeft = true;
                }
                else
                {
                    IsMouseEnterArrowLeft = false;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// OnMouseDown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // Checks in order: next arrow, previous arrow, level toggle, broker toggle. Only the
            // first match acts, and the toggles here need a hit inside the glyph's own box.
            try
            {
                string out1 = "";
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    out1 = "2";
                    if (uInfoEvent != null)
                    {
                        // The message is ChangeCode@2@code for the next arrow and
                        // ChangeCode@1@code for the previous one, built only when a handler is
                        // attached.
                        out1 = "ChangeCode" + "@" + out1 + "@" + MyMarketData.code;
                        uInfoEvent(this, new UserControlInfoEvent(out1));
                    }
                }
                else if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    out1 = "1";
                    if (uInfoEvent != null)
                    {
                        out1 = "ChangeCode" + "@" + out1 + "@" + MyMarketData.code;
                        uInfoEvent(this, new UserControlInfoEvent(out1));
                    }
                }
                else if (isClickShowFivePriceBtn(e.GetPosition(this).X, e.GetPosition(this).Y, true))
                {
                    IsShowFivePrice = !IsShowFivePrice;
                }
                else if (IsClickBrokerBtn(e.GetPosition(this).X, e.GetPosition(this).Y, true))
                {
                    IsExpandBroker = !IsExpandBroker;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// ChangeInstrument
        /// </summary>
        /// <param name="i"></param>
        public void ChangeInstrument(int i)
        {
            // Sends the same messages as the arrows: 1 sends the next-arrow message with 2, and
            // any other value sends the previous-arrow message with 1.
            if (i == 1)
            {
                string out1 = "2";
                if (uInfoEvent != null)
                {
                    out1 = "ChangeCode" + "@" + out1 + "@" + MyMarketData.code;
                    uInfoEvent(this, new UserControlInfoEvent(out1));
                }
            }
            else
            {
                string out1 = "1";
                if (uInfoEvent != null)
                {
                    out1 = "ChangeCode" + "@" + out1 + "@" + MyMarketData.code;
                    uInfoEvent(this, new UserControlInfoEvent(out1));
                }
            }
        }
        private bool isClickNextArrow(double x, double y)
        {
            bool b = false;
            try
            {
                if (!ShowSwitchButton)
                    return false;
                // Before the first title render these fields are all zero, so only the point (0,
                // 0) matches.
                if (x >= nextBtnPt.X - pnBtnW && x <= nextBtnPt.X && y >= nextBtnPt.Y && y <= nextBtnPt.Y + pnBtnH)
                {
                    b = true;
                }
            }
            catch (Exception)
            {
            }
            return b;
        }
        private bool isClickPreArrow(double x, double y)
        {
            bool b = false;
            try
            {
                if (!ShowSwitchButton)
                    return false;
                if (x >= prevBtnPt.X && x <= prevBtnPt.X + pnBtnW && y >= prevBtnPt.Y && y <= prevBtnPt.Y + pnBtnH)
                {
                    b = true;
                }
            }
            catch (Exception)
            {
            }
            return b;
        }

        /// <summary>
        /// With btnOnly, the point must lie inside the glyph box; without it, any y at or below
        /// tradeLineY or within the glyph's vertical band counts, whatever x is.
        /// </summary>
        private bool isClickShowFivePriceBtn(double x, double y, bool btnOnly = false)
        {
            bool b = false;
            try
            {
                if (btnOnly)
                {
                    if (x >= showBtnPt.X && x < showBtnPt.X + showBtnW && y >= showBtnPt.Y && y < showBtnPt.Y + showBtnH)
                    {
                        b = true;
                    }
                }
                else
                {
                    if (y >= tradeLineY || (y >= showBtnPt.Y && y < showBtnPt.Y + showBtnH))
                    {
                        b = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return b;
        }

        /// <summary>
        /// Same two rules as isClickShowFivePriceBtn, tested against the broker glyph box.
        /// </summary>
        private bool IsClickBrokerBtn(double x, double y, bool btnOnly = false)
        {
            bool b = false;
            try
            {
                if (btnOnly)
                {
                    if (x >= showBrokerBtnPt.X && x < showBrokerBtnPt.X + showBrokerBtnW && y >= showBrokerBtnPt.Y && y < showBrokerBtnPt.Y + showBrokerBtnH)
                    {
                        b = true;
                    }
                }
                else
                {
                    if (y >= tradeLineY || (y >= showBrokerBtnPt.Y && y < showBrokerBtnPt.Y + showBrokerBtnH))
                    {
                        b = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return b;
        }
        /// <summary>
        /// OnMouseDoubleClick
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            // The loose level toggle test runs first, so a double-click at or below tradeLineY
            // toggles the level display and returns without reaching the level lookup. The broker
            // toggle is reached only within its glyph's vertical band, and otherwise a hit level
            // sends FillOrder.
            try
            {
                if (isClickShowFivePriceBtn(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsShowFivePrice = !IsShowFivePrice;
                    return;
                }

                if (IsClickBrokerBtn(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    IsExpandBroker = !IsExpandBroker;
                    return;
                }
                string out1 = MouseSelectXY(e.GetPosition(this).X, e.GetPosition(this).Y);
                if (out1 != "")
                {
                    if (uInfoEvent != null)
                    {
                        // The message is FillOrder@flag@price@code; for example, buy 1 at price P
                        // gives FillOrder@11@P followed by the instrument code.
                        out1 = "FillOrder" + "@" + out1 + "@" + MyMarketData.code;
                        uInfoEvent(this, new UserControlInfoEvent(out1));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// OnMouseLeftButtonDown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            try
            {
                // A single left click on a level band sends FillOrder at once; OnMouseDoubleClick
                // sends the same kind of message for a double-click.
                string out1 = MouseSelectXY(e.GetPosition(this).X, e.GetPosition(this).Y);
                if (out1 != "")
                {
                    if (uInfoEvent != null)
                    {
                        out1 = "FillOrder" + "@" + out1 + "@" + MyMarketData.code;
                        uInfoEvent(this, new UserControlInfoEvent(out1));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// MouseSelectXY
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public string MouseSelectXY(double x, double y)
        {
            // Returns flag@price for the first level band that contains the point, or an empty
            // string. Only LeftX, TopY and BottomY are checked, so any x to the right of drawLeft
            // within a row's band counts.
            string value = "";
            for (int i = 0; i < fiveXYList.Count; i++)
            {
                if ((fiveXYList[i].LeftX < x) && (fiveXYList[i].TopY < y) && (y < fiveXYList[i].BottomY))
                {
                    int fiveFlag = fiveXYList[i].FiveFlag;
                    // The tenth levels are reported as 10 for buy and 20 for sell instead of 20
                    // and 30; all other levels keep their flag, so sell 3 stays 23.
                    if (fiveFlag == 20 || fiveFlag == 30)
                    {
                        fiveFlag -= 10;
                    }
                    value = fiveFlag + "@" + fiveXYList[i].PriceValue;
                    break;
                }
            }
            return value;
        }
        /// <summary>
        /// MouseEnterBroker
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public string MouseEnterBroker(double x, double y)
        {
            // Maps the point to a grid cell using brokerTop, rowHeight and columnWidth from the
            // last drawBroker pass; columns 0 to columnCount - 1 index the buy list and higher
            // columns the sell list.
            try
            {
                if (!IsShowBroker || !isExpandBroker)
                    return "";
                if (!(x < 0 || x > ActualWidth || y < brokerTop || y > brokerBottom))
                {
                    // With rowHeight 18, columnWidth 33 and 3 rows, a point 40 pixels below
                    // brokerTop at x 70 gives row 2 and column 2, so buy index 2 * 3 + 2 = 8; at x
                    // 140, column 4 becomes sell column 0, giving index 2.
                    int row = (int)Math.Floor((y - brokerTop) / rowHeight);
                    int column = (int)Math.Floor(x / columnWidth);
                    if (column < columnCount)//买
                    {
                        int index = column * rowCount + row;
                        if (index >= curBuyBrokerList.Count)
                            return "";
                        return curBuyBrokerList[index];
                    }
                    else//卖
                    {
                        column -= columnCount;
                        int index = column * rowCount + row;
                        if (index >= curSaleBrokerList.Count)
                            return "";
                        return curSaleBrokerList[index];
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// Same as assigning MyMarketData, which also requests a redraw.
        /// </summary>
        public void ModifyFiveInfo(FiveTenMarketData data)
        {
            MyMarketData = data;
        }
    }
}
