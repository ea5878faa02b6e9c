using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Xaml;
using System.Globalization;
using System.IO;
using Util;
using CommonFunction;

namespace WPFFiveTen
{
    /// <summary>
    /// FiveTenPic.xaml 的交互逻辑
    /// </summary>
    public partial class FiveTenPic : UserControl
    {
        /// <summary>
        /// Set by initTradeData and AddTradeData(TradeData), which change data without
        /// invalidating, and cleared at the end of a complete OnRender pass; setting it does not
        /// itself trigger a redraw.
        /// </summary>
        public bool needDrawFlag = false; //需要重绘，非主动触发的重绘

        // 变量--行间距
        private double rowGap = 0;

        /// <summary>
        /// Width in pixels of the drawn panel. OnRender right-aligns the panel, so with ActualWidth
        /// 300 and the default 250 the content starts at drawLeft = 300 - 250 + 4 = 54.
        /// </summary>
        public double fivePicWidth;
        /// <summary>
        /// Running y cursor, reset to 2 at the start of each OnRender and advanced by every draw
        /// method in turn. Each method starts where the previous one stopped, so changing the call
        /// order in OnRender moves whole sections.
        /// </summary>
        private double top;
        private int titleFontSize;
        private int newValueFontSize;
        private int buySaleFontSize;
        private int fivePriceFontSize;
        private string fontName;
        private Color heYueNameColor;
        private Color sellOutColor;
        private Color buyInColor;
        /// <summary>
        /// InitPar creates an empty instance; the MyMarketData setter stores whatever reference it
        /// receives and requests a redraw.
        /// </summary>
        private FiveTenMarketData myMarketData;
        private int dotLen;
        /// <summary>
        /// Left x of the panel content, recomputed each render as ActualWidth - fivePicWidth + 4.
        /// Labels start here, and the separator lines start 4 px to its left.
        /// </summary>
        private double drawLeft;
        private Color upColor;
        private Color downColor;
        private Color lineColor;
        private Color tradeColor;
        private bool drawFivePic;
        private string heYueName;
        /// <summary>
        /// Lines drawn under the title, next to a clock icon; when there is only one line the icon
        /// is smaller (radius 7 instead of 10).
        /// </summary>
        public List<string> TradeTimeStringList;
        /// <summary>
        /// Any non-zero value makes OnRender draw only the base control and skip the whole panel.
        /// </summary>
        public int picDraw;
        /// <summary>
        /// Trades in newest-first order (AddTradeData inserts at index 0); drawFilled trims the
        /// list to filledMax entries while drawing.
        /// </summary>
        private List<TradeData> ListTradeData;
        /// <summary>
        /// Hit rectangles for the ladder rows: twenty fixed entries, with FiveFlag 11–20 for buy
        /// levels 1–10 and 21–30 for sell levels 1–10. drawFiveTen rewrites them on each render and
        /// MouseSelectXY reads them.
        /// </summary>
        private List<FiveSelectXY> fiveXYList;
        private Color titleForeColor;
        private Color titleBackColor;
        /// <summary>
        /// Rows per broker column from the last drawBroker pass. MouseEnterBroker uses it to turn a
        /// row and column into a list index, so it must match the drawn grid.
        /// </summary>
        private int rowCount;
        private string selectedBroker;
        /// <summary>
        /// Vertical bounds of the broker grid as last drawn; outside them MouseEnterBroker reports
        /// no broker.
        /// </summary>
        private double brokerTop;
        private double brokerBottom;

        #region 属性

        /// <summary>
        /// Gap added after most rows. Like the other set-only style setters below, a new value is
        /// stored without InvalidateVisual and only appears on the next render.
        /// </summary>
        public double RowGap { set { if (rowGap != value) { rowGap = value; } } }

        public string HeyueCode = "";

        /// <summary>
        /// Size of the short-name line in drawTitle; the code line below it is drawn two points
        /// smaller.
        /// </summary>
        public int TitleFontSize
        {
            set
            {
                if (titleFontSize != value)
                {
                    titleFontSize = value;
                }
            }
        }

        // 属性--最新值
        public int NewValueFontSize
        {
            // Used for the price, open, high and low rows and the last-trade-date line. It also
            // sizes the hidden text whose height sets the row pitch of the trade list in
            // drawFilled.
            set
            {
                if (newValueFontSize != value)
                {
                    newValueFontSize = value;
                }
            }
        }

        // 属性--买卖外盘内盘金额
        public int BuySaleFontSize
        {
            // Only sizes a measured text whose height adds extra spacing at the end of drawBuySale
            // when FiveUpDown is 2.
            set
            {
                if (buySaleFontSize != value)
                {
                    buySaleFontSize = value;
                }
            }
        }
        // 属性--五档行情的画笔大小
        public int FivePriceFontSize
        {
            // Sizes the ladder, broker and trade-list headers and rows. fiveHeight, which fixes
            // the ladder row pitch, is measured at this size.
            set
            {
                if (fivePriceFontSize != value)
                {
                    fivePriceFontSize = value;
                }
            }
        }

        // 属性--设置所有字体
        public string FontName
        {
            // Family name for value text; OnRender builds a FontFamily from it on every pass.
            // Label text uses FiveFontName instead.
            set
            {
                if (fontName != value)
                {
                    fontName = value;
                }
            }
        }

        // 属性--合约名称的颜色
        public Color HeYueNameColor
        {
            // Its brush is the titleBrush passed to every draw method, and drawTitle also uses it
            // as the base for the arrow hover colour.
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
        /// Size of the trading-time lines drawn in drawTitle.
        /// </summary>
        public int FiveTitleFontSize = 14;
        public int FiveNewValueFontSize = 12;
        public int FiveBuySaleFontSize = 12;
        /// <summary>
        /// Typeface name used for labels and titles; value text uses FontName.
        /// </summary>
        public string FiveFontName = "";
        public Color FiveHeYueNameColor = System.Windows.Media.Colors.Black;
        public Color FiveSellOutColor = System.Windows.Media.Colors.Green;
        public Color FiveBuyInColor = System.Windows.Media.Colors.Red;

        // 属性--卖出颜色
        public Color SellOutColor
        {
            // Colour of the sell labels and sell prices in the ladder.
            get { return sellOutColor; }
            set
            {
                if (sellOutColor != value)
                {
                    sellOutColor = value;
                }
            }
        }

        // 属性--买入颜色
        public Color BuyInColor
        {
            // Colour of the buy labels and buy prices in the ladder.
            set
            {
                if (buyInColor != value)
                {
                    buyInColor = value;
                }
            }
        }


        // 属性--数据变量
        public FiveTenMarketData MyMarketData
        {
            get
            {
                return myMarketData;
            }

            // Unlike the style setters, any assignment, even of the same object, requests a
            // redraw.
            set
            {
                myMarketData = value;
                this.InvalidateVisual();
            }
        }

        // 属性--数据保留位数
        public int DotLen
        {
            set
            {
                if (dotLen != value)
                {
                    dotLen = value;
                }
            }
        }
        public int FiveDotLen = 0;
        public Color FiveUpColor = System.Windows.Media.Colors.Red;
        public Color FiveDownColor = System.Windows.Media.Colors.Green;
        public Color FiveLineColor = System.Windows.Media.Colors.DarkCyan;
        public double FiveRowGap = 2;
        public double picFiveWidth = 250;
        /// <summary>
        /// True lets levels 6 to 10 be drawn. It also raises the row budget checked in drawFiveTen
        /// from 10 to 20.
        /// </summary>
        public bool DrwTen = false;
        /// <summary>
        /// True adds a type column to the trade list and moves the header texts to make room for
        /// it.
        /// </summary>
        public bool DrwType = false;
        /// <summary>
        /// Chooses the OldClose and VolStock labels instead of OldSettle and VolFutures.
        /// </summary>
        public bool isStock = false;



        // 属性--涨的颜色
        public Color UpColor
        {
            // Colour for a value above the previous close; drawBuySale and drawFilled apply it.
            set
            {
                if (upColor != value)
                {
                    upColor = value;
                }
            }
        }

        // 属性--跌得颜色
        public Color DownColor
        {
            // Colour for a value below the previous close.
            set
            {
                if (downColor != value)
                {
                    downColor = value;
                }
            }
        }

        // 属性--线的颜色
        public Color LineColor
        {
            // Colour of the 0.5 px pen that OnRender builds for every separator and divider.
            set
            {
                if (lineColor != value)
                {
                    lineColor = value;
                }
            }
        }

        // 属性--总成交线的颜色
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

        // 属性--绘制五档行情
        public bool DrawFivePic
        {
            get
            {
                return drawFivePic;
            }

            // When false, OnRender stops after setting drawLeft and top, so the panel is blank and
            // the hit areas keep the values from the last full render.
            set
            {
                if (drawFivePic != value)
                {
                    drawFivePic = value;
                    this.InvalidateVisual();
                }
            }
        }

        // 属性--合约名称
        public string HeYueName
        {
            // Never returns null: a missing name reads as a single space, which drawTitle treats
            // as blank through IsNullOrWhiteSpace.
            get
            {
                if (heYueName == null)
                    return " ";
                else
                    return heYueName;
            }


            set
            {
                if (value != heYueName)
                {
                    heYueName = value;
                }
            }
        }

        //属性--分时时间字体颜色
        public Color TradeTimeForeColor { get; set; }

        /// <summary>
        /// 1 draws the quote figures above the ladder; any other value draws the ladder first. The
        /// value 2 also adds extra spacing and a closing separator.
        /// </summary>
        private int fiveUpDown = 1;
        public int FiveUpDown
        {
            get { return fiveUpDown; }
            set { if (fiveUpDown != value) { fiveUpDown = value; } }
        }

        #endregion

        #region 事件
        /// <summary>
        /// Carries the ChangeCode and FillOrder messages built by the mouse handlers and by
        /// ChangeInstrument.
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent;

        #endregion

        /// <summary>
        /// When false, drawFiveTen stops after the ladder header, so neither the ladder rows nor
        /// their hit areas are drawn.
        /// </summary>
        private bool isShowFivePrice = true;
        /// <summary>
        /// Hit rectangle of the ladder collapse arrow, written by drawFiveTen and read by
        /// isClickShowFivePriceBtn.
        /// </summary>
        private Point showBtnPt = default(Point);
        private int showBtnW = 0;
        private int showBtnH = 0;
        /// <summary>
        /// Y of the last section header written. drawFiveTen, drawBroker and drawFilled each
        /// overwrite it, and because drawFilled runs last in OnRender it ends up at the top of the
        /// trade-list header.
        /// </summary>
        private int tradeLineY = 0;
        /// <summary>
        /// prevBtnPt is the left edge of the previous arrow and nextBtnPt is the right tip of the
        /// next arrow, which matches how the two hit tests measure their ranges.
        /// </summary>
        private Point prevBtnPt = default(Point);
        private Point nextBtnPt = default(Point);
        /// <summary>
        /// Arrow size copied from drawTitle's locals (12 by 18); it stays zero until the first
        /// title render with ShowSwitchButton on.
        /// </summary>
        private int pnBtnW = 0;
        private int pnBtnH = 0;
        /// <summary>
        /// A broker grid cell is 33 by 18 px, with 4 columns per side; MouseEnterBroker divides by
        /// the same numbers to find a cell.
        /// </summary>
        private int rowHeight = 18;
        private int columnWidth = 33;
        private int columnCount = 4;
        /// <summary>
        /// Broker rows per column are clamped to 1..10, so at most 40 names per side are shown.
        /// </summary>
        private int maxRowCount = 10;
        private int minRowCount = 1;
        private bool isExpandBroker = true;
        private Point showBrokerBtnPt = default(Point);
        private int showBrokerBtnW = 0;
        private int showBrokerBtnH = 0;
        /// <summary>
        /// During drawBroker these point at the same list objects as BuyBrokerList and
        /// SaleBrokerList, so hover lookups use the lists that were actually drawn.
        /// </summary>
        private List<string> curBuyBrokerList = new List<string>();
        public List<string> BuyBrokerList = new List<string>();
        private List<string> curSaleBrokerList = new List<string>();
        public List<string> SaleBrokerList = new List<string>();
        /// <summary>
        /// Display labels keyed by fixed names such as sale1..sale10, buy1..buy10, LastPrice, Open
        /// and Time, filled through addResouce.
        /// </summary>
        public ConcurrentDictionary<string, string> dicFiveTenLabelValueData = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// After drawFiveTen runs, the number of ladder levels shown on each side; drawFiveTen also
        /// uses it to advance top.
        /// </summary>
        private int fiveCount = 0;
        /// <summary>
        /// Height of one ladder text line at FivePriceFontSize. drawFilled uses it to count how
        /// many rows still fit; it stays 0 until drawFiveTen measures it, and while it is 0 that
        /// counting loop does not run.
        /// </summary>
        private double fiveHeight = 0;
        /// <summary>
        /// Y of the separator line between the sell side above and the buy side below.
        /// </summary>
        private double middle = 0;
        /// <summary>
        /// Upper bound on the number of kept trades: it starts at 50 and only grows when more rows
        /// fit on screen.
        /// </summary>
        private int filledMax = 50;

        public FiveTenPic()
        {
            // Loads the XAML content, then applies the same defaults as the other constructor.
            InitializeComponent();
            // The near-transparent background (alpha 1) gives the empty parts of the control a
            // hit-testable fill, so mouse events arrive anywhere in it and not only over drawn
            // text.
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(1, 0, 0, 0));
            fivePicWidth = 250.0;
            InitPar();
        }

        public FiveTenPic(double in_Value)
        {
            // Sets the panel width from the argument and does not call InitializeComponent, so no
            // XAML content is loaded.
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(1, 0, 0, 0));
            fivePicWidth = in_Value;
            InitPar();
        }

        // 函数--初始化参数
        private void InitPar()
        {
            // Sets the drawing defaults shared by both constructors; the public setters replace
            // these values afterwards.
            ListTradeData = new List<TradeData>();
            fontName = "宋体";
            titleFontSize = 20;
            newValueFontSize = 18;
            buySaleFontSize = 16;
            fivePriceFontSize = 14;
            heYueNameColor = System.Windows.Media.Color.FromArgb(255, 10, 10, 10);
            sellOutColor = System.Windows.Media.Color.FromArgb(255, 255, 20, 20);
            buyInColor = System.Windows.Media.Color.FromArgb(255, 20, 255, 20);
            upColor = System.Windows.Media.Color.FromArgb(255, 255, 255, 20);
            downColor = System.Windows.Media.Color.FromArgb(255, 20, 255, 255);
            // An empty snapshot, so rendering before the first ModifyFiveInfo still has a market
            // data object to read.
            myMarketData = new FiveTenMarketData();
            lineColor = System.Windows.Media.Color.FromArgb(255, 0, 255, 0);
            drawFivePic = true;
            rowGap = 2;
            tradeColor = System.Windows.Media.Color.FromArgb(255, 255, 153, 0);


            // The twenty entries are created once here. InitFiveDataXY finds them by FiveFlag, so
            // these flags must cover every flag drawFiveTen passes: 11–20 for buy and 21–30 for
            // sell.
            fiveXYList = new List<FiveSelectXY>();
            for (int i = 1; i <= 10; i++)
            {
                FiveSelectXY xy = new FiveSelectXY();
                xy.FiveFlag = 10 + i;
                fiveXYList.Add(xy);
            }
            for (int i = 1; i <= 10; i++)
            {
                FiveSelectXY xy = new FiveSelectXY();
                xy.FiveFlag = 20 + i;
                fiveXYList.Add(xy);
            }
        }

        // 函数--刷新时间线
        public void initTradeData(List<TradeData> list)
        {
            // A null or empty list is ignored, leaving the current trades in place. Otherwise the
            // contents are replaced under a lock on the list itself, the same lock isDataExist
            // takes.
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
                // Only records that a redraw is due; it does not call InvalidateVisual.
                needDrawFlag = true;
            }
        }
        // 函数--绘制标题
        public void drawTitle(DrawingContext dc, System.Windows.Media.Pen p, System.Windows.Media.FontFamily fontFamily,
            Brush titleBrush)
        {
            // Draws the short name, the code line, the trading times with a clock icon, the last
            // trade date and a separator, then the previous/next arrows. It advances top and, when
            // the arrows are shown, records their hit areas.
            try
            {
                // These locals shadow the pnBtnW and pnBtnH fields; they are copied into the
                // fields at the end so the hit tests use the same size as the drawn arrows.
                int pnBtnH = 18;
                int pnBtnW = 12;
                int btnMargin = 10;
                int arrow = 2;
                // origTop is where the title started; it is used below to centre the arrows
                // vertically within the title block.
                double origTop = top;
                string shortName, fullCode;
                // HeYueName is expected in the form short(code): for AB(XY01) the short name is AB
                // and the code is XY01. A non-blank name without '(' makes Substring throw, and
                // the catch then ends the title drawing.
                if (string.IsNullOrWhiteSpace(this.HeYueName))
                {
                    shortName = " ";
                    fullCode = " ";
                }
                else
                {
                    shortName = this.HeYueName.Substring(0, this.HeYueName.IndexOf("("));
                    fullCode = this.HeYueName.Substring(this.HeYueName.IndexOf("(") + 1).TrimEnd(')');
                }

                FormattedText formText = new FormattedText(shortName, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), titleFontSize, new SolidColorBrush(titleForeColor));

                // Limits the short name to one line within the width left after both arrow slots;
                // with ActualWidth 300 that is 300 - (10 + 12) * 2 = 256.
                double maxWidth = this.ActualWidth - (btnMargin + pnBtnW) * 2;
                formText.MaxTextWidth = maxWidth;
                formText.MaxLineCount = 1;
                double startX = fivePicWidth / 2 - (formText.Width / 2);
                if (startX < pnBtnW)
                    startX = pnBtnW;

                //画线
                System.Windows.Media.Pen xPen = new System.Windows.Media.Pen();
                Brush lineBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(192, 192, 192));
                xPen.Thickness = 1.5;
                xPen.Brush = lineBrush;
                //如果空间不够了就往下挪一下
                top += 0;
                dc.DrawText(formText, new System.Windows.Point(drawLeft, top));

                // Each text row moves top down by its measured height plus rowGap.
                top += formText.Height + rowGap;
                top += 0;

                FormattedText formText2 = new FormattedText(fullCode, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), titleFontSize - 2, titleBrush);
                startX = fivePicWidth / 2 - (formText2.Width / 2);
                dc.DrawText(formText2, new System.Windows.Point(drawLeft, top));

                top += formText2.Height + rowGap;
                double topOfPN = top;

                // The trading times are skipped while no instrument is named.
                if (TradeTimeStringList != null && TradeTimeStringList.Count > 0 && !string.IsNullOrWhiteSpace(this.HeYueName))
                {
                    double timeFontSizeRatio = 1;
                    // A single time line gets a smaller icon, with radius 10 * 0.7 = 7.
                    if (TradeTimeStringList.Count == 1)
                        timeFontSizeRatio = 0.7;
                    double rabbitSize = 10;
                    rabbitSize = rabbitSize * timeFontSizeRatio;
                    Brush timeForeBrush = new SolidColorBrush(TradeTimeForeColor);
                    foreach (string str in TradeTimeStringList)
                    {
                        //如果空间不够了就往下挪一下
                        top += 0;
                        FormattedText formText3 = new FormattedText(str, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(fontFamily.ToString()), FiveTitleFontSize, timeForeBrush);
                        // The time text is indented by the icon's diameter plus 5 px, so the icon
                        // fits to its left.
                        startX = rabbitSize * 2 + 5 + drawLeft;
                        dc.DrawText(formText3, new System.Windows.Point(startX, top));
                        top += formText3.Height + rowGap;
                    }
                    // This works back to drawLeft. The icon is centred vertically on the block of
                    // time lines, which runs from topOfPN to the current top.
                    double rabbitLeft = startX - rabbitSize * 2 - 5;
                    double rabbitTop = topOfPN + (top - topOfPN) / 2 - rabbitSize;
                    System.Windows.Media.Pen rabbitPen = new System.Windows.Media.Pen(timeForeBrush, 1);
                    Brush rabbitBackground = new SolidColorBrush(titleBackColor);
                    Point rabbitCircle = new System.Windows.Point(rabbitLeft + rabbitSize, rabbitTop + rabbitSize);
                    // The icon is a circle with two lines from its centre, one straight up and one
                    // to the right.
                    dc.DrawEllipse(rabbitBackground, rabbitPen, rabbitCircle, rabbitSize, rabbitSize);
                    dc.DrawLine(rabbitPen, rabbitCircle, new Point(rabbitLeft + rabbitSize, rabbitTop));
                    dc.DrawLine(rabbitPen, rabbitCircle, new Point(rabbitLeft + rabbitSize * 2, rabbitTop + rabbitSize));
                }

                // 画最后交易日
                if (!string.IsNullOrWhiteSpace(this.LastTradeDate))
                {
                    // TryGetValue overwrites this literal in either case: with the stored label,
                    // or with null when the key is absent, which the concatenation below turns
                    // into an empty prefix.
                    string lastday = "最后交易日";
                    dicFiveTenLabelValueData.TryGetValue("LastTradeDate", out lastday);
                    FormattedText lastDayFormattText = new FormattedText(lastday + " " + LastTradeDate, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                        new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                    dc.DrawText(lastDayFormattText, new System.Windows.Point(drawLeft, top));
                    top += lastDayFormattText.Height;
                }

                double lineTop = top;
                top += 5;
                // Separator 5 px below the text block; top then moves past it by rowGap.
                dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                top += rowGap;

                // Without the switch buttons the hit-area fields keep their old values, but
                // isClickNextArrow and isClickPreArrow return false through their own
                // ShowSwitchButton check.
                if (!ShowSwitchButton)
                    return;

                // Arrow top offset: half of (top - lineTop) + (topOfPN - origTop) - pnBtnH.
                // Example: origTop 2, topOfPN 50, lineTop 80, top 87 gives (7 + 48 - 18) / 2 = 18
                // after truncation.
                int pnbtnTop = (int)((top - lineTop + topOfPN - origTop - pnBtnH) / 2);
                Rect prePath = new Rect(new System.Windows.Point(0, 0), new System.Windows.Size(pnBtnW, pnBtnH));
                Brush preBrush = new SolidColorBrush(titleForeColor);
                Brush nextBrush = new SolidColorBrush(titleForeColor);
                // Hover colour: each RGB channel of the name colour moves by 20, down when it is
                // above 20 and up otherwise, and alpha is kept. The default (10,10,10) becomes
                // (30,30,30), and (200,100,5) becomes (180,80,25); results stay within 0..255, so
                // byte.Parse accepts them.
                int redValue = int.Parse(this.heYueNameColor.R.ToString());
                int greenValue = int.Parse(this.heYueNameColor.G.ToString());
                int blueValue = int.Parse(this.heYueNameColor.B.ToString());
                int subValue = 20;
                if (redValue > subValue)
                {
                    redValue = redValue - subValue;
                }
                else
                {
                    redValue = redValue + subValue;
                }
                if (greenValue > subValue)
                {
                    greenValue = greenValue - subValue;
                }
                else
                {
                    greenValue = greenValue + subValue;
                }
                if (blueValue > subValue)
                {
                    blueValue = blueValue - subValue;
                }
                else
                {
                    blueValue = blueValue + subValue;
                }
                Color changeTransparent = System.Windows.Media.Color.FromArgb(heYueNameColor.A, byte.Parse(redValue.ToString()), byte.Parse(greenValue.ToString()), byte.Parse(blueValue.ToString()));
                // Hover state comes from IsMouseEnterArrowLeft and IsMouseEnterArrowRight, set by
                // the mouse handlers; each change there invalidates, so the arrow repaints in the
                // new colour.
                if (IsMouseEnterArrowLeft)
                {
                    preBrush = new SolidColorBrush(changeTransparent);
                }
                if (IsMouseEnterArrowRight)
                {
                    nextBrush = new SolidColorBrush(changeTransparent);
                }
                Pen prePen = new Pen(preBrush, 1);
                Pen nextPen = new Pen(nextBrush, 1);
                System.Windows.Shapes.Path arrowPath = new System.Windows.Shapes.Path();
                arrowPath.Stroke = System.Windows.Media.Brushes.Black;
                arrowPath.StrokeThickness = 1;
                StreamGeometry geometry = new StreamGeometry();
                geometry.FillRule = FillRule.EvenOdd;
                using (StreamGeometryContext geometryContext = geometry.Open())
                {
                    // Previous arrow: a left-pointing shape whose tip is at x = ActualWidth - 10 -
                    // 12 - 10 - 12 = ActualWidth - 44 and whose back edge is at ActualWidth - 32,
                    // spanning pnbtnTop - 2 to pnbtnTop + 18.
                    geometryContext.BeginFigure(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW - 10 - pnBtnW, pnBtnH / 2 + pnbtnTop), true, true);//最左边的点起笔
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW - 10 - arrow, pnBtnH + pnbtnTop), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW - 10, pnBtnH + pnbtnTop), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW - 10, 0 + pnbtnTop), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW - 10 - arrow, pnbtnTop - arrow), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW - 10 - pnBtnW, pnBtnH / 2 + pnbtnTop - arrow), true, false);
                }
                // Freeze makes the geometry unmodifiable, which lets WPF skip change notification
                // for it.
                geometry.Freeze();
                arrowPath.Data = geometry;
                dc.DrawGeometry(new SolidColorBrush(titleForeColor), prePen, geometry);

                geometry = new StreamGeometry();
                geometry.FillRule = FillRule.EvenOdd;
                using (StreamGeometryContext geometryContext = geometry.Open())
                {
                    // The next arrow mirrors the previous one: its tip is at ActualWidth - 10 and
                    // its back edge at ActualWidth - 22.
                    geometryContext.BeginFigure(new System.Windows.Point(this.ActualWidth - btnMargin, pnBtnH / 2 + pnbtnTop), true, true);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW + arrow, pnBtnH + pnbtnTop), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW, pnBtnH + pnbtnTop), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW, pnbtnTop - arrow), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin - pnBtnW + arrow, pnbtnTop - arrow), true, false);
                    geometryContext.LineTo(new System.Windows.Point(this.ActualWidth - btnMargin, pnBtnH / 2 + pnbtnTop - arrow), true, false);
                }
                geometry.Freeze();
                dc.DrawGeometry(new SolidColorBrush(titleForeColor), nextPen, geometry);
                // These points match the hit tests: the previous arrow spans x from ActualWidth -
                // 44 to - 32, the next arrow from ActualWidth - 22 to - 10, and both span y from
                // pnbtnTop to pnbtnTop + 18.
                prevBtnPt = new Point(this.ActualWidth - btnMargin - pnBtnW - 10 - pnBtnW, pnbtnTop);
                nextBtnPt = new Point(this.ActualWidth - btnMargin, pnbtnTop);
                this.pnBtnH = pnBtnH;
                this.pnBtnW = pnBtnW;
            }
            catch (Exception ex)
            {
            }
        }

        // 函数--处理标题数据
        public void addResouce(string key, string value)
        {
            try
            {
                // The draw methods read labels on every render. TryAdd keeps an existing key, so
                // the first value given for a key stays. If a label is missing at draw time the
                // text is null, FormattedText throws, and that draw method's catch ends it early.
                dicFiveTenLabelValueData.TryAdd(key, value);
            }
            catch (Exception ex)
            { }


        }

        // 函数--绘制行情的买卖外盘内盘
        public void drawBuySale(DrawingContext dc, System.Windows.Media.Pen p, System.Windows.Media.FontFamily fontFamily,
            Brush titleBrush)
        {
            // Draws four-column rows (label, value, label, value) for last price, change, change
            // percent, previous close or settle, open, high and low. Each row is guarded by a
            // height check, so drawing stops once top passes ActualHeight - 2.
            try
            {
                if (top > this.ActualHeight - 2)
                {
                    return;
                }

                string result = "";
                double gaping = fivePicWidth / 3;


                #region 绘制最新价，开收高低市场、时间
                #region 最新价的绘制

                // This text is only measured; its height pads the end of the section when
                // FiveUpDown is 2.
                dicFiveTenLabelValueData.TryGetValue("sale", out result);
                FormattedText formText2s = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), buySaleFontSize, titleBrush);
                top += rowGap;

                #region 绘制开收高低


                //如果空间不够了就往下挪一下
                top += 7;
                if (top > this.ActualHeight - 2)
                {
                    return;
                }

                // Four equal columns: with fivePicWidth 250 each is 62.5 px wide, so values are
                // drawn at drawLeft + 62.5 - 4 and drawLeft + 187.5 - 4.
                gaping = fivePicWidth / 4;

                // yOffset shifts values 4 px left of their column. xOffset moves a negative change
                // a further 6 px left so its digits line up with a positive one.
                double yOffset = 4;
                double xOffset = 6;

                // Colour rule used for every value here and in drawFilled: above the previous
                // close gets upColor, equal gets titleBrush, below gets downColor. Example: close
                // 100 and last 101.5 gives upColor; last 99 gives downColor.
                System.Windows.Media.Brush colorBrush = new SolidColorBrush(this.upColor);
                decimal oldSettle = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastOldClose);
                decimal newValue = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastPrice);
                if (newValue == oldSettle)
                {
                    colorBrush = titleBrush;
                }
                else if (newValue < oldSettle)
                {
                    colorBrush = new SolidColorBrush(this.downColor);
                }


                dicFiveTenLabelValueData.TryGetValue("LastPrice", out result);
                System.Windows.Media.FormattedText formText3 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formText3, new System.Windows.Point(drawLeft, top));


                FormattedText formText4 = new FormattedText(myMarketData.lastPrice, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, colorBrush);
                dc.DrawText(formText4, new System.Windows.Point(drawLeft + gaping - yOffset, top));


                dicFiveTenLabelValueData.TryGetValue("UpDown", out result);
                FormattedText formTextUpDown = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formTextUpDown, new System.Windows.Point(drawLeft + 2 * gaping, top));

                FormattedText formText5 = new FormattedText(myMarketData.upDown, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, colorBrush);
                dc.DrawText(formText5, new System.Windows.Point(drawLeft + 3 * gaping - yOffset - (myMarketData.upDown.StartsWith("-") ? xOffset : 0), top));


                top += formTextUpDown.Height + rowGap;


                #endregion


                #region 绘制涨跌

                if (top > this.ActualHeight - 2)
                {
                    return;
                }



                dicFiveTenLabelValueData.TryGetValue("UpDownPercent", out result);
                FormattedText formText6 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formText6, new System.Windows.Point(drawLeft, top));


                // '%' is appended unless the value is empty or the dash placeholder, so a missing
                // figure shows without a bare percent sign.
                FormattedText formText7 = new FormattedText(myMarketData.upDownPercent + ((myMarketData.upDownPercent == "—" || string.IsNullOrEmpty(myMarketData.upDownPercent)) ? "" : "%"), System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, colorBrush);
                dc.DrawText(formText7, new System.Windows.Point(drawLeft + gaping - yOffset, top));

                #region 最高最低昨收
                // Stocks label the reference price as previous close and other instruments as
                // previous settle; the value drawn is lastOldClose in both cases.
                if (this.isStock)
                {
                    dicFiveTenLabelValueData.TryGetValue("OldClose", out result);
                }
                else
                {
                    dicFiveTenLabelValueData.TryGetValue("OldSettle", out result);
                }
                FormattedText formText8 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formText8, new System.Windows.Point(drawLeft + 2 * gaping, top));


                // Skipped while lastOldClose is null, leaving only the label on that half of the
                // row.
                if (myMarketData.lastOldClose != null)
                {
                    FormattedText formText9 = new FormattedText(myMarketData.lastOldClose, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                        new Typeface(fontFamily.ToString()), newValueFontSize, titleBrush);
                    dc.DrawText(formText9, new System.Windows.Point(drawLeft + 3 * gaping - yOffset, top));
                }

                // Advances by the height of the change label, which uses the same font size as
                // this row.
                top += formTextUpDown.Height + rowGap;
                #endregion
                #endregion


                #region 开盘 最高

                if (top > this.ActualHeight - 2)
                {
                    return;
                }



                // Open, high and low are each coloured against the same reference price,
                // oldSettle, with the rule used for the last price.
                colorBrush = new SolidColorBrush(this.upColor);
                decimal lastOpen = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastOpen);
                if (lastOpen == oldSettle)
                {
                    colorBrush = titleBrush;
                }
                else if (lastOpen < oldSettle)
                {
                    colorBrush = new SolidColorBrush(this.downColor);
                }


                dicFiveTenLabelValueData.TryGetValue("Open", out result);
                FormattedText formText10 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formText10, new System.Windows.Point(drawLeft, top));



                FormattedText formText11 = new FormattedText(myMarketData.lastOpen, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, colorBrush);
                dc.DrawText(formText11, new System.Windows.Point(drawLeft + gaping - yOffset, top));

                colorBrush = new SolidColorBrush(this.upColor);
                decimal highSettle = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastHigh);
                if (highSettle == oldSettle)
                {
                    colorBrush = titleBrush;
                }
                else if (highSettle < oldSettle)
                {
                    colorBrush = new SolidColorBrush(this.downColor);
                }

                dicFiveTenLabelValueData.TryGetValue("High", out result);
                FormattedText formText12 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formText12, new System.Windows.Point(drawLeft + 2 * gaping, top));


                FormattedText formText13 = new FormattedText(myMarketData.lastHigh, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, colorBrush);
                dc.DrawText(formText13, new System.Windows.Point(drawLeft + 3 * gaping - yOffset, top));

                top += formText12.Height + rowGap;

                #endregion


                #region 最低

                if (top > this.ActualHeight - 2)
                {
                    return;
                }

                colorBrush = new SolidColorBrush(this.upColor);
                decimal lastLow = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastLow);
                if (lastLow == oldSettle)
                {
                    colorBrush = titleBrush;
                }
                else if (lastLow < oldSettle)
                {
                    colorBrush = new SolidColorBrush(this.downColor);
                }

                dicFiveTenLabelValueData.TryGetValue("Low", out result);
                FormattedText formText14 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(this.FiveFontName), newValueFontSize, titleBrush);
                dc.DrawText(formText14, new System.Windows.Point(drawLeft, top));



                FormattedText formText15 = new FormattedText(myMarketData.lastLow, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, colorBrush);
                dc.DrawText(formText15, new System.Windows.Point(drawLeft + gaping - yOffset, top));

                // In the ladder-first layout this section ends the panel block, so it adds one
                // extra line of space before whatever follows.
                if (this.fiveUpDown == 2)
                {
                    top += formText2s.Height + rowGap;
                }
                top += 7;
                #endregion

                #endregion
                #endregion

            }
            catch (Exception ex)
            {
            }
        }

        // 函数--绘制五档行情
        public void drawFiveTen(DrawingContext dc, System.Windows.Media.Pen p, System.Windows.Media.FontFamily fontFamily,
            Brush titleBrush)
        {
            // Draws the ladder header with its collapse arrow and, when expanded, as many sell and
            // buy levels as fit, with sells above the middle line and buys below. Each drawn level
            // writes its hit rectangle into fiveXYList.
            try
            {
                #region 左侧买卖窗口
                if (true)
                {
                    #region 绘制5档行情
                    #region 初始化坐标集合
                    // Every entry is reset to empty with zero bounds first, so levels not drawn
                    // this time cannot be hit by MouseSelectXY: its TopY < y < BottomY test fails
                    // when both bounds are 0.
                    foreach (FiveSelectXY item in fiveXYList)
                    {
                        InitFiveDataXY(item.FiveFlag, "", "", 0, 0, 0, 0);
                    }
                    #endregion

                    #region 绘制最低赋值
                    // This text is only measured; in the figures-first layout its height plus
                    // rowGap is the space left below the quote rows before the separator.
                    FormattedText formTextQs = new FormattedText("最低", System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                        new Typeface(fontFamily.ToString()), newValueFontSize, titleBrush);
                    if (this.fiveUpDown == 1)
                    {
                        top = top + formTextQs.Height + rowGap;
                        #region 画线
                        dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                        top += rowGap;

                        #endregion
                    }

                    if (top > this.ActualHeight - 2)
                    {
                        return;
                    }
                    #endregion



                    #region 绘制5档标题
                    string result = "";
                    dicFiveTenLabelValueData.TryGetValue("FiveTenTitle", out result);
                    FormattedText formText2z = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));

                    // Header bar in titleBackColor, 4 px taller than the text, with the title
                    // inset by 2 px.
                    dc.DrawRectangle(new SolidColorBrush(titleBackColor), null, new Rect(drawLeft - 4, top, drawLeft + fivePicWidth + 4, formText2z.Height + 4));
                    dc.DrawText(formText2z, new System.Windows.Point(drawLeft, top + 2));

                    // The arrow shows ∧ when expanded and ∨ when collapsed. Its hit rectangle
                    // starts 2 px above the header top and is 2 px wider and taller than the
                    // glyph.
                    string btnUpDown = "∧";
                    if (!isShowFivePrice)
                        btnUpDown = "∨";
                    FormattedText formArrow = new FormattedText(btnUpDown, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.LeftToRight, new Typeface("微软雅黑"), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));
                    showBtnPt = new Point(drawLeft + fivePicWidth - formArrow.Width - 10, top - 4 + 2);
                    showBtnW = (int)formArrow.Width + 2;
                    showBtnH = (int)formArrow.Height + 2;
                    dc.DrawText(formArrow, showBtnPt);
                    dc.DrawText(formArrow, new System.Windows.Point(drawLeft + fivePicWidth - formArrow.Width - 10, top + 2));

                    top = top + formText2z.Height + 4;
                    #endregion
                    #region 画线
                    dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                    // Header bottom. isClickShowFivePriceBtn without btnOnly treats everything
                    // from this y downward as the button, until a later section overwrites the
                    // value.
                    tradeLineY = (int)top;
                    // Collapsed: stop here, leaving fiveXYList cleared and top at the header line.
                    if (!isShowFivePrice)
                        return;

                    #endregion

                    #region 绘制空五档留档

                    // Prices sit in a column 30 px right of the first third, about 250 / 3 + 30 ≈
                    // 113 px from drawLeft.
                    double gaping = fivePicWidth / 3 + 30;

                    // A sample string measured at FivePriceFontSize gives the row height; each
                    // level takes fiveHeight + 2.
                    FormattedText formTest = new FormattedText("测试", System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                        new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(sellOutColor));

                    fiveHeight = formTest.Height;
                    // Row budget for both sides together: 10 for five levels per side, 20 for ten.
                    // This local shadows the field, which receives the chosen count.
                    int fiveCount = 10;
                    if (DrwTen)//十档
                    {
                        fiveCount = 20;
                    }
                    // Steps down by two each pass (the extra i -= 1 plus the loop's i--), so only
                    // even totals are tried and halving below gives whole levels per side.
                    // Example: fiveHeight 16, top 200, ActualHeight 350: 10 rows reach 380, which
                    // is not below 348, but 8 rows reach 344, so 8 rows and 4 levels per side. If
                    // nothing fits, the field keeps its previous value.
                    for (int i = fiveCount; i > 0; i--)
                    {
                        if ((fiveHeight + 2) * i + top < this.ActualHeight - 2)
                        {
                            this.fiveCount = i;
                            break;
                        }
                        i -= 1;
                    }


                    #region 卖盘

                    Brush sellOutBrush = new SolidColorBrush(sellOutColor);
                    Brush buyInBrush = new SolidColorBrush(buyInColor);
                    //卖五 卖四 卖三 卖二 卖一 
                    middle = top + (fiveHeight + 2) * this.fiveCount / 2;
                    // The middle line is drawn only when at least one row fits.
                    if (this.fiveCount > 0)
                    {
                        dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, middle), new System.Windows.Point(drawLeft + fivePicWidth, middle));
                    }
                    #endregion
                    #region 五档标题绘制
                    // From here on fiveCount means levels per side.
                    this.fiveCount = this.fiveCount / 2;
                    string result1 = ""; double tmpWidth;
                    // Equals ActualWidth - 8, because drawLeft is ActualWidth - fivePicWidth + 4.
                    // Right-to-left text anchored here ends 8 px from the right edge, which
                    // right-aligns the volumes.
                    tmpWidth = this.ActualWidth - (drawLeft - (this.ActualWidth - fivePicWidth)) * 2;


                    // Level 1 sits next to the middle line: sell 1 in the row just above it, buy 1
                    // starting rowGap below it. In general, sell level n is drawn at middle - n *
                    // pitch and buy level n at middle + rowGap + (n - 1) * pitch.
                    if (this.fiveCount >= 1)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale1", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - (fiveHeight + 2)));


                        // Empty or null prices and volumes are skipped, leaving only the label in
                        // that row.
                        if (myMarketData.lastSalePrice != null && myMarketData.lastSalePrice != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - (fiveHeight + 2)));
                        }


                        if (myMarketData.lastSaleNumber != null && myMarketData.lastSaleNumber != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.lastSaleNumber, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                            new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - (fiveHeight + 2)));
                        }

                        // Sell level 1 is flag 21, and its hit band runs from its text top down to
                        // middle. RightX is stored, but MouseSelectXY checks only LeftX, TopY and
                        // BottomY.
                        InitFiveDataXY(21, myMarketData.lastSalePrice, myMarketData.lastSaleNumber, drawLeft, this.Width, middle - (fiveHeight + 2), middle);

                        dicFiveTenLabelValueData.TryGetValue("buy1", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap));

                        if (myMarketData.lastBuyPrice != null && myMarketData.lastBuyPrice != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap));
                        }


                        if (myMarketData.lastBuyNumber != null && myMarketData.lastBuyNumber != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.lastBuyNumber, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap));
                        }

                        // Buy level 1 is flag 11. Its band starts at middle, so the rowGap strip
                        // just below the line also selects it.
                        InitFiveDataXY(11, myMarketData.lastBuyPrice, myMarketData.lastBuyNumber, drawLeft, this.Width, middle, middle + rowGap + (fiveHeight + 2));
                    }
                    if (this.fiveCount >= 2)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale2", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 2 * (fiveHeight + 2)));

                        if (myMarketData.SalePrice2 != null && myMarketData.SalePrice2 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice2, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 2 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber2 != null && myMarketData.SaleNumber2 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber2, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 2 * (fiveHeight + 2)));
                        }

                        // Sell level 2 occupies the band from middle - 2 * pitch to middle -
                        // pitch; the higher levels stack upward in the same way.
                        InitFiveDataXY(22, myMarketData.SalePrice2, myMarketData.SaleNumber2, drawLeft, this.Width, middle - 2 * (fiveHeight + 2), middle - (fiveHeight + 2));

                        dicFiveTenLabelValueData.TryGetValue("buy2", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + (fiveHeight + 2)));

                        if (myMarketData.BuyPrice2 != null && myMarketData.BuyPrice2 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice2, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber2 != null && myMarketData.BuyNumber2 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber2, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + (fiveHeight + 2)));
                        }

                        // Buy level n's band starts rowGap + (n - 1) pitches below middle,
                        // matching where its text is drawn.
                        InitFiveDataXY(12, myMarketData.BuyPrice2, myMarketData.BuyNumber2, drawLeft, this.Width, middle + rowGap + (fiveHeight + 2), middle + rowGap + 2 * (fiveHeight + 2));

                    }
                    if (this.fiveCount >= 3)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale3", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 3 * (fiveHeight + 2)));

                        if (myMarketData.SalePrice3 != null && myMarketData.SalePrice3 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice3, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 3 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber3 != null && myMarketData.SaleNumber3 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber3, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 3 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(23, myMarketData.SalePrice3, myMarketData.SaleNumber3, drawLeft, this.Width, middle - 3 * (fiveHeight + 2), middle - 2 * (fiveHeight + 2));

                        dicFiveTenLabelValueData.TryGetValue("buy3", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 2 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice3 != null && myMarketData.BuyPrice3 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice3, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 2 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber3 != null && myMarketData.BuyNumber3 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber3, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 2 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(13, myMarketData.BuyPrice3, myMarketData.BuyNumber3, drawLeft, this.Width, middle + rowGap + 2 * (fiveHeight + 2), middle + rowGap + 3 * (fiveHeight + 2));
                    }
                    if (this.fiveCount >= 4)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale4", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 4 * (fiveHeight + 2)));


                        if (myMarketData.SalePrice4 != null && myMarketData.SalePrice4 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice4, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 4 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber4 != null && myMarketData.SaleNumber4 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber4, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 4 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(24, myMarketData.SalePrice4, myMarketData.SaleNumber4, drawLeft, this.Width, middle - 4 * (fiveHeight + 2), middle - 3 * (fiveHeight + 2));

                        dicFiveTenLabelValueData.TryGetValue("buy4", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 3 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice4 != null && myMarketData.BuyPrice4 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice4, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 3 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber4 != null && myMarketData.BuyNumber4 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber4, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 3 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(14, myMarketData.BuyPrice4, myMarketData.BuyNumber4, drawLeft, this.Width, middle + rowGap + 3 * (fiveHeight + 2), middle + rowGap + 4 * (fiveHeight + 2));

                    }
                    if (this.fiveCount >= 5)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale5", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 5 * (fiveHeight + 2)));


                        if (myMarketData.SalePrice5 != null && myMarketData.SalePrice5 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice5, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 5 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber5 != null && myMarketData.SaleNumber5 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber5, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 5 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(25, myMarketData.SalePrice5, myMarketData.SaleNumber5, drawLeft, this.Width, middle - 5 * (fiveHeight + 2), middle - 4 * (fiveHeight + 2));
                        dicFiveTenLabelValueData.TryGetValue("buy5", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 4 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice5 != null && myMarketData.BuyPrice5 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice5, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 4 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber5 != null && myMarketData.BuyNumber5 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber5, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 4 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(15, myMarketData.BuyPrice5, myMarketData.BuyNumber5, drawLeft, this.Width, middle + rowGap + 4 * (fiveHeight + 2), middle + rowGap + 5 * (fiveHeight + 2));
                    }

                    // Levels 6 to 10 are drawn only in ten-level mode; with DrwTen false, the row
                    // budget of 10 already limits fiveCount to at most 5.
                    if (DrwTen && this.fiveCount >= 6)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale6", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 6 * (fiveHeight + 2)));


                        if (myMarketData.SalePrice6 != null && myMarketData.SalePrice6 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice6, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 6 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber6 != null && myMarketData.SaleNumber6 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber6, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 6 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(26, myMarketData.SalePrice6, myMarketData.SaleNumber6, drawLeft, this.Width, middle - 6 * (fiveHeight + 2), middle - 5 * (fiveHeight + 2));
                        dicFiveTenLabelValueData.TryGetValue("buy6", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 5 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice6 != null && myMarketData.BuyPrice6 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice6, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 5 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber6 != null && myMarketData.BuyNumber6 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber6, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 5 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(16, myMarketData.BuyPrice6, myMarketData.BuyNumber6, drawLeft, this.Width, middle + rowGap + 5 * (fiveHeight + 2), middle + rowGap + 6 * (fiveHeight + 2));
                    }

                    if (DrwTen && this.fiveCount >= 7)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale7", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 7 * (fiveHeight + 2)));

                        if (myMarketData.SalePrice7 != null && myMarketData.SalePrice7 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice7, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 7 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber7 != null && myMarketData.SaleNumber7 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber7, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 7 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(27, myMarketData.SalePrice7, myMarketData.SaleNumber7, drawLeft, this.Width, middle - 7 * (fiveHeight + 2), middle - 6 * (fiveHeight + 2));
                        dicFiveTenLabelValueData.TryGetValue("buy7", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 6 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice7 != null && myMarketData.BuyPrice7 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice7, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 6 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber7 != null && myMarketData.BuyNumber7 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber7, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 6 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(17, myMarketData.BuyPrice7, myMarketData.BuyNumber7, drawLeft, this.Width, middle + rowGap + 6 * (fiveHeight + 2), middle + rowGap + 7 * (fiveHeight + 2));
                    }

                    if (DrwTen && this.fiveCount >= 8)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale8", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 8 * (fiveHeight + 2)));


                        if (myMarketData.SalePrice8 != null && myMarketData.SalePrice8 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice8, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 8 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber8 != null && myMarketData.SaleNumber8 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber8, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 8 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(28, myMarketData.SalePrice8, myMarketData.SaleNumber8, drawLeft, this.Width, middle - 8 * (fiveHeight + 2), middle - 7 * (fiveHeight + 2));

                        dicFiveTenLabelValueData.TryGetValue("buy8", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 7 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice8 != null && myMarketData.BuyPrice8 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice8, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 7 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber8 != null && myMarketData.BuyNumber8 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber8, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 7 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(18, myMarketData.BuyPrice8, myMarketData.BuyNumber8, drawLeft, this.Width, middle + rowGap + 7 * (fiveHeight + 2), middle + rowGap + 8 * (fiveHeight + 2));
                    }

                    if (DrwTen && this.fiveCount >= 9)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale9", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 9 * (fiveHeight + 2)));


                        if (myMarketData.SalePrice9 != null && myMarketData.SalePrice9 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice9, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 9 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber9 != null && myMarketData.SaleNumber9 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber9, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 9 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(29, myMarketData.SalePrice9, myMarketData.SaleNumber9, drawLeft, this.Width, middle - 9 * (fiveHeight + 2), middle - 8 * (fiveHeight + 2));

                        dicFiveTenLabelValueData.TryGetValue("buy9", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 8 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice9 != null && myMarketData.BuyPrice9 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice9, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 8 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber9 != null && myMarketData.BuyNumber9 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber9, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 8 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(19, myMarketData.BuyPrice9, myMarketData.BuyNumber9, drawLeft, this.Width, middle + rowGap + 8 * (fiveHeight + 2), middle + rowGap + 9 * (fiveHeight + 2));
                    }

                    if (DrwTen && this.fiveCount >= 10)
                    {
                        dicFiveTenLabelValueData.TryGetValue("sale10", out result1);
                        FormattedText formText4 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, sellOutBrush);
                        dc.DrawText(formText4, new System.Windows.Point(drawLeft, middle - 10 * (fiveHeight + 2)));


                        if (myMarketData.SalePrice10 != null && myMarketData.SalePrice10 != "")
                        {
                            FormattedText formText4_1 = new FormattedText(myMarketData.SalePrice10, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, sellOutBrush);
                            dc.DrawText(formText4_1, new System.Windows.Point(drawLeft + gaping, middle - 10 * (fiveHeight + 2)));
                        }


                        if (myMarketData.SaleNumber10 != null && myMarketData.SaleNumber10 != "")
                        {
                            FormattedText formText4_2 = new FormattedText(myMarketData.SaleNumber10, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText4_2, new System.Windows.Point(tmpWidth, middle - 10 * (fiveHeight + 2)));
                        }

                        // Sell level 10 uses flag 30 and buy level 10 uses flag 20; MouseSelectXY
                        // reports these as 20 and 10.
                        InitFiveDataXY(30, myMarketData.SalePrice10, myMarketData.SaleNumber10, drawLeft, this.Width, middle - 10 * (fiveHeight + 2), middle - 9 * (fiveHeight + 2));
                        dicFiveTenLabelValueData.TryGetValue("buy10", out result1);
                        FormattedText formText5 = new FormattedText(result1, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(this.FiveFontName), fivePriceFontSize, buyInBrush);
                        dc.DrawText(formText5, new System.Windows.Point(drawLeft, middle + rowGap + 9 * (fiveHeight + 2)));

                        if (myMarketData.BuyPrice10 != null && myMarketData.BuyPrice10 != "")
                        {
                            FormattedText formText5_1 = new FormattedText(myMarketData.BuyPrice10, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, buyInBrush);
                            dc.DrawText(formText5_1, new System.Windows.Point(drawLeft + gaping, middle + rowGap + 9 * (fiveHeight + 2)));
                        }


                        if (myMarketData.BuyNumber10 != null && myMarketData.BuyNumber10 != "")
                        {
                            FormattedText formText5_2 = new FormattedText(myMarketData.BuyNumber10, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.RightToLeft,
                                new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText5_2, new System.Windows.Point(tmpWidth, middle + rowGap + 9 * (fiveHeight + 2)));
                        }

                        InitFiveDataXY(20, myMarketData.BuyPrice10, myMarketData.BuyNumber10, drawLeft, this.Width, middle + rowGap + 9 * (fiveHeight + 2), middle + rowGap + 10 * (fiveHeight + 2));
                    }
                    #endregion
                    // Moves top past both sides: levels per side times two rows times the pitch.
                    top += (fiveHeight + 2) * this.fiveCount * 2;
                    // The ladder-first layout closes the block with a separator before the quote
                    // rows.
                    if (this.fiveUpDown == 2)
                    {
                        dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                        top += rowGap;
                    }
                    #endregion
                    #endregion

                }
                #endregion

            }
            catch (Exception ex)
            {
            }
        }


        public void drawBroker(DrawingContext dc, System.Windows.Media.Pen p, System.Windows.Media.FontFamily fontFamily,
            Brush titleBrush)
        {
            // Draws a separator and a header naming the buy and sell brokers with a collapse
            // arrow, then two grids of broker names side by side, each filled column by column.
            try
            {

                #region 画一条线分开
                dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                top += rowGap;
                #endregion

                #region 画标题

                if (top > this.ActualHeight - 2)
                {
                    return;
                }

                string result = "";
                dicFiveTenLabelValueData.TryGetValue("BuyBroker", out result);
                FormattedText formText9 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                    System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                    new SolidColorBrush(titleForeColor));
                dc.DrawRectangle(new SolidColorBrush(titleBackColor), null, new Rect(drawLeft - 4, top, drawLeft + fivePicWidth + 4, formText9.Height + 4));
                dc.DrawText(formText9, new System.Windows.Point(drawLeft, top + 2));

                dicFiveTenLabelValueData.TryGetValue("SaleBroker", out result);
                formText9 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                    System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                    new SolidColorBrush(titleForeColor));
                dc.DrawText(formText9, new System.Windows.Point(drawLeft + fivePicWidth / 2, top + 2));

                // Same arrow scheme as the ladder header, with its own hit rectangle stored in
                // showBrokerBtnPt.
                string btnUpDown = "∧";
                if (!isExpandBroker)
                    btnUpDown = "∨";
                FormattedText formArrow = new FormattedText(btnUpDown, System.Globalization.CultureInfo.InvariantCulture,
                    System.Windows.FlowDirection.LeftToRight, new Typeface("微软雅黑"), fivePriceFontSize,
                    new SolidColorBrush(titleForeColor));
                showBrokerBtnPt = new Point(drawLeft + fivePicWidth - formArrow.Width - 10, top - 4 + 2);
                showBrokerBtnW = (int)formArrow.Width + 2;
                showBrokerBtnH = (int)formArrow.Height + 2;
                dc.DrawText(formArrow, showBrokerBtnPt);
                dc.DrawText(formArrow, new System.Windows.Point(drawLeft + fivePicWidth - formArrow.Width - 10, top + 2));

                top = top + formText9.Height + 4;
                #endregion

                #region 画线
                dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                // Overwrites the ladder's tradeLineY; drawFilled overwrites it again later in the
                // same render.
                tradeLineY = (int)top;
                // Collapsed: the grid is not drawn and brokerTop and brokerBottom keep their
                // previous values, but MouseEnterBroker returns nothing while isExpandBroker is
                // false.
                if (!isExpandBroker)
                    return;

                #endregion

                #region 绘制
                // Keeps the list objects drawn now, so hover lookups match this grid even if the
                // public fields are later pointed at other lists.
                curBuyBrokerList = BuyBrokerList;
                curSaleBrokerList = SaleBrokerList;
                brokerTop = top;
                // Rows per column is the ceiling of the longer list divided by 4, held within
                // 1..10. Example: 9 buy and 5 sell names gives ceiling(9 / 4) = 3 rows; 50 names
                // gives 13, cut to 10, so only the first 40 are shown.
                rowCount = (int)Math.Ceiling(Math.Max(curBuyBrokerList.Count, curSaleBrokerList.Count) / (columnCount + 0.0));
                rowCount = Math.Min(rowCount, maxRowCount);
                rowCount = Math.Max(rowCount, minRowCount);
                double boxHeight = rowHeight * rowCount;
                double buyTop = top;

                Brush buyOddBrush = new SolidColorBrush(BuyOddRowBackColor);
                Brush buyEvenBrush = new SolidColorBrush(BuyEvenRowRowBackColor);
                Brush textBrush = new SolidColorBrush(titleForeColor);
                for (int c = 0; c < columnCount; c++)
                {
                    // Buy columns start at x = 0, not at drawLeft, and alternate between the odd
                    // and even fills.
                    double cLeft = c * columnWidth;
                    dc.DrawRectangle(c % 2 == 0 ? buyEvenBrush : buyOddBrush, null, new Rect(cLeft, top, columnWidth, boxHeight));

                    for (int r = 0; r < rowCount; r++)
                    {
                        // Column-major order: with 3 rows, index 4 is column 1, row 1.
                        int index = c * rowCount + r;
                        if (index >= curBuyBrokerList.Count)
                            break;
                        string broker = curBuyBrokerList[index];
                        // Names beginning with '+' or '-' use titleBrush; all others use
                        // titleForeColor.
                        Brush curBrush = broker.StartsWith("+") || broker.StartsWith("-") ? titleBrush : textBrush;
                        formText9 = new FormattedText(broker, System.Globalization.CultureInfo.InvariantCulture,
                            System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), 12,
                            curBrush);
                        // Centres the name in its 33 px column; a wider name gets a negative
                        // offset and overhangs to the left.
                        int blank = (int)(columnWidth - formText9.Width) / 2;
                        dc.DrawText(formText9, new System.Windows.Point(cLeft + blank, buyTop));
                        buyTop += rowHeight;
                    }

                    buyTop = top;
                }

                buyTop = top;
                buyOddBrush = new SolidColorBrush(SaleOddRowBackColor);
                buyEvenBrush = new SolidColorBrush(SaleEvenRowRowBackColor);
                for (int c = 0; c < columnCount; c++)
                {
                    // Sell columns start at drawLeft + ActualWidth / 2. MouseEnterBroker instead
                    // maps columns by x / 33 and treats column index 4 and above as the sell side.
                    double cLeft = drawLeft + this.ActualWidth / 2 + c * columnWidth;
                    dc.DrawRectangle(c % 2 == 0 ? buyEvenBrush : buyOddBrush, null, new Rect(cLeft, top, columnWidth, boxHeight));

                    for (int r = 0; r < rowCount; r++)
                    {
                        int index = c * rowCount + r;
                        if (index >= curSaleBrokerList.Count)
                            break;
                        string broker = curSaleBrokerList[index];
                        Brush curBrush = broker.StartsWith("+") || broker.StartsWith("-") ? titleBrush : textBrush;
                        formText9 = new FormattedText(broker, System.Globalization.CultureInfo.InvariantCulture,
                            System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), 12,
                            curBrush);
                        int blank = (int)(columnWidth - formText9.Width) / 2;
                        dc.DrawText(formText9, new System.Windows.Point(cLeft + blank, buyTop));
                        buyTop += rowHeight;
                    }

                    buyTop = top;
                }

                // Vertical divider at the control's horizontal centre, as tall as the grid.
                dc.DrawLine(p, new System.Windows.Point(this.ActualWidth / 2, top), new System.Windows.Point(this.ActualWidth / 2, top + boxHeight));
                top += rowCount * rowHeight;
                brokerBottom = top;
                // Re-evaluates the hovered broker against the new grid, so SelectedBroker follows
                // a layout change even without mouse movement.
                MouseMoveBroker(Mouse.GetPosition(this));
                #endregion
            }
            catch (Exception ex)
            {
            }
        }


        // 函数--绘制时间线
        public void drawFilled(DrawingContext dc, System.Windows.Media.Pen p, System.Windows.Media.FontFamily fontFamily, Brush titleBrush)
        {
            // Draws a separator, the trade-list header and as many trades from ListTradeData as
            // fit below it, trimming the stored list along the way.
            try
            {
                double tmpWidth;
                // ActualWidth - 8, the right anchor for right-to-left volume text, as in
                // drawFiveTen.
                tmpWidth = this.ActualWidth - (drawLeft - (this.ActualWidth - fivePicWidth)) * 2;
                //绘制时间线
                #region 标题

                FormattedText formText1 = new FormattedText("最低", System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                    new Typeface(fontFamily.ToString()), newValueFontSize, titleBrush);
                #endregion

                #region 画线
                dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top), new System.Windows.Point(drawLeft + fivePicWidth, top));
                top += rowGap;
                #endregion


                #region 判断剩余的空间能绘制多少个时间--最大不超过100个

                // Counts rows of pitch fiveHeight + 2 below top, then steps back one, so tmpMax is
                // the largest count whose rows end at or above ActualHeight - 2. Example: top 400,
                // pitch 18, height 600: 11 rows reach 598 and 12 reach 616, so tmpMax is 11.
                int tmpMax = 0;
                while (fiveHeight > 0)
                {
                    if ((fiveHeight + 2) * tmpMax + top > this.ActualHeight - 2)
                    {
                        tmpMax--;
                        break;
                    }
                    tmpMax++;
                }

                // filledMax only grows, so the kept history matches the tallest layout seen so
                // far, with 50 as the floor.
                if (tmpMax > filledMax && fiveHeight > 0)
                {
                    filledMax = tmpMax;
                }
                #endregion
                #region removerange

                // Trims the list to filledMax entries by removing cnt items starting at index
                // filledMax - 1. Example: 60 trades with filledMax 50 removes 10 items from index
                // 49, leaving 50.
                if (ListTradeData.Count > filledMax)
                {

                    int cnt = ListTradeData.Count() - filledMax;
                    ListTradeData.RemoveRange(filledMax - 1, cnt);
                }
                #endregion

                #region 绘制成交明细表头标题


                double gaping = fivePicWidth / 3;
                string result = "";
                dicFiveTenLabelValueData.TryGetValue("Time", out result);
                FormattedText formText4 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                    System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                    new SolidColorBrush(titleForeColor));
                dc.DrawRectangle(new SolidColorBrush(titleBackColor), null, new Rect(drawLeft - 4, top, drawLeft + fivePicWidth + 4, formText4.Height + 4));
                dc.DrawText(formText4, new System.Windows.Point(drawLeft, top + 2));
                dc.DrawLine(p, new System.Windows.Point(drawLeft - 4, top + formText4.Height + 4), new System.Windows.Point(drawLeft + fivePicWidth, top + formText4.Height + 4));

                // With DrwType a type column is added and the price header stays at gaping + 30.
                // In both layouts the volume header is right-aligned at tmpWidth.
                if (DrwType)
                {
                    dicFiveTenLabelValueData.TryGetValue("Type", out result);
                    FormattedText formText2 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));
                    dc.DrawText(formText2, new System.Windows.Point(drawLeft + gaping - 25, top + 2));
                    dicFiveTenLabelValueData.TryGetValue("Price", out result);
                    FormattedText formText3 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));

                    dc.DrawText(formText3, new System.Windows.Point(drawLeft + gaping + 30, top + 2));

                    string NumTitle = "手数";
                    if (this.isStock)
                    {
                        NumTitle = "股数";
                        dicFiveTenLabelValueData.TryGetValue("VolStock", out result);
                    }
                    else
                    {
                        dicFiveTenLabelValueData.TryGetValue("VolFutures", out result);
                    }

                    FormattedText formText4_ = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.RightToLeft, new Typeface(this.FiveFontName), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));
                    dc.DrawText(formText4_, new System.Windows.Point(tmpWidth, top + 2));
                }
                else
                {
                    dicFiveTenLabelValueData.TryGetValue("Price", out result);
                    FormattedText formText3 = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.LeftToRight, new Typeface(this.FiveFontName), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));

                    dc.DrawText(formText3, new System.Windows.Point(drawLeft + gaping + 30, top + 2));

                    string NumTitle = "手数";
                    if (this.isStock)
                    {
                        NumTitle = "股数";
                        dicFiveTenLabelValueData.TryGetValue("VolStock", out result);
                    }
                    else
                    {
                        dicFiveTenLabelValueData.TryGetValue("VolFutures", out result);
                    }

                    FormattedText formText4_ = new FormattedText(result, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.RightToLeft, new Typeface(this.FiveFontName), fivePriceFontSize,
                        new SolidColorBrush(titleForeColor));
                    dc.DrawText(formText4_, new System.Windows.Point(tmpWidth, top + 2));
                }
                // The header top becomes tradeLineY. drawFilled runs last in OnRender, so this is
                // the value the double-click test sees.
                tradeLineY = (int)top;
                top += 5;
                #endregion

                #region 绘制时间表
                // Rows 0 to tmpMax are drawn. Row i sits at top + (i + 1) times the height of the
                // hidden NewValueFontSize text plus rowGap, so the first row starts one line below
                // the header; the fit count above used the ladder pitch instead.
                for (int i = 0; i < ListTradeData.Count(); i++)
                {
                    if (i > tmpMax)
                    {
                        return;
                    }

                    //绘制时间
                    FormattedText formText5 = new FormattedText(ListTradeData[i].timeValue, System.Globalization.CultureInfo.InvariantCulture,
                        System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                    dc.DrawText(formText5, new System.Windows.Point(drawLeft, top + (formText1.Height + rowGap) * (i + 1)));
                    System.Windows.Media.Brush colorBrush = new SolidColorBrush(this.upColor);
                    // Same colour rule as drawBuySale, comparing each trade price with
                    // lastOldClose.
                    decimal newValue = CommonFunction.CommonFunction.PaseDecimal(ListTradeData[i].priceValue);
                    decimal oldSettle = CommonFunction.CommonFunction.PaseDecimal(myMarketData.lastOldClose);
                    if (oldSettle == newValue)
                    {
                        colorBrush = titleBrush;
                    }
                    else if (oldSettle > newValue)
                    {
                        colorBrush = new SolidColorBrush(this.downColor);
                    }
                    //绘制价格 如果是总和，就绘制总和，否则就绘制价格


                    if (DrwType)
                    {
                        // A null type is drawn as an empty string.
                        FormattedText formText6 = new FormattedText(ListTradeData[i].typeValue == null ? "" : ListTradeData[i].typeValue,
                            System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight,
                            new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                        dc.DrawText(formText6, new System.Windows.Point(drawLeft + gaping - 15, top + (formText1.Height + rowGap) * (i + 1)));

                        FormattedText formText7 = new FormattedText(ListTradeData[i].priceValue, System.Globalization.CultureInfo.InvariantCulture,
                            System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, colorBrush);
                        dc.DrawText(formText7, new System.Windows.Point(drawLeft + gaping + 30, top + (formText1.Height + rowGap) * (i + 1)));

                        //绘制数量
                        if (ListTradeData[i].numValue != null)
                        {
                            // The volume is drawn only when present, right-aligned at tmpWidth.
                            FormattedText formText8 = new FormattedText(ListTradeData[i].numValue, System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText8, new System.Windows.Point(tmpWidth, top + (formText1.Height + rowGap) * (i + 1)));
                        }
                    }
                    else
                    {
                        FormattedText formText7 = new FormattedText(ListTradeData[i].priceValue, System.Globalization.CultureInfo.InvariantCulture,
                            System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, colorBrush);
                        dc.DrawText(formText7, new System.Windows.Point(drawLeft + gaping + 30, top + (formText1.Height + rowGap) * (i + 1)));

                        //绘制数量
                        if (ListTradeData[i].numValue != null)
                        {
                            FormattedText formText8 = new FormattedText(ListTradeData[i].numValue, System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.RightToLeft, new Typeface(fontFamily.ToString()), fivePriceFontSize, titleBrush);
                            dc.DrawText(formText8, new System.Windows.Point(tmpWidth, top + (formText1.Height + rowGap) * (i + 1)));
                        }
                    }

                }
                #endregion
            }
            catch (Exception ex)
            {
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            // Builds the shared pen, resets drawLeft and top, then calls the sections in order.
            // That order decides both the layout and which section last writes tradeLineY.
            try
            {
                base.OnRender(dc);
                if (picDraw != 0)
                    return;

                #region 画线
                // A single 0.5 px pen in LineColor draws every separator and divider.
                System.Windows.Media.Pen p = new System.Windows.Media.Pen();
                Brush lineBrush = new SolidColorBrush(this.lineColor);
                p.Thickness = 0.5;
                p.Brush = lineBrush;

                #endregion

                // The panel is right-aligned: with ActualWidth 300 and fivePicWidth 250, drawLeft
                // is 54.
                drawLeft = this.ActualWidth - fivePicWidth + 4;
                top = 2;
                if (!drawFivePic)
                {
                    return;
                }
                System.Windows.Media.FontFamily fontFamily = new System.Windows.Media.FontFamily(fontName);

                Brush heYuemBrush = new SolidColorBrush(heYueNameColor);

                this.drawTitle(dc, p, fontFamily, heYuemBrush);
                // FiveUpDown 1 puts the quote figures above the ladder; any other value puts the
                // ladder first.
                if (this.fiveUpDown == 1)//上五档
                {
                    this.drawBuySale(dc, p, fontFamily, heYuemBrush);
                    this.drawFiveTen(dc, p, fontFamily, heYuemBrush);
                }
                else
                {
                    double gaping = fivePicWidth / 3;

                    this.drawFiveTen(dc, p, fontFamily, heYuemBrush);
                    this.drawBuySale(dc, p, fontFamily, heYuemBrush);
                }
                // The broker grid is optional; when it is skipped, drawFilled follows the ladder
                // or figures directly.
                if (IsShowBroker)
                    drawBroker(dc, p, fontFamily, heYuemBrush);
                drawFilled(dc, p, fontFamily, heYuemBrush);

                // Reached when no early return was taken. Each section catches its own exceptions,
                // so one failing section does not stop the later ones.
                needDrawFlag = false;
            }
            catch (Exception ex)
            {
            }
        }


        // 函数--增加成交明细数据
        public void AddTradeData(string strTime, string strPrice, string strNum, string strType)
        {
            // Keeps strTime from index 11 onward, so a timestamp with an 11-character
            // date-and-space prefix (a yyyy-MM-dd pattern plus a space) becomes its time part. A
            // shorter string makes Substring throw to the caller.
            TradeData data = new TradeData();
            data.timeValue = strTime.Substring(11);
            data.priceValue = strPrice;
            data.numValue = strNum;
            data.typeValue = strType;
            // Newest trades go first, followed by an immediate redraw.
            ListTradeData.Insert(0, data);
            this.InvalidateVisual();
        }

        public void AddTradeData(TradeData data)
        {
            // Inserts newest first but only sets needDrawFlag; the caller decides when to redraw.
            ListTradeData.Insert(0, data);
            needDrawFlag = true;
        }

        //初始化5档坐标
        private void InitFiveDataXY(int fiveFlag, string priceValue, string num, double leftX, double rightX, double topY, double bottomY)
        {
            // Updates the fixed entry in place, found by flag; the flag must be one of 11–30
            // created in InitPar, since Find returns null otherwise.
            FiveSelectXY xy = fiveXYList.Find(p => p.FiveFlag == fiveFlag);
            xy.PriceValue = priceValue;
            xy.NumValue = num;
            xy.LeftX = leftX;
            xy.RightX = rightX;
            xy.TopY = topY;
            xy.BottomY = bottomY;
        }

        //是否存在数据
        public bool isDataExist(TradeData data)
        {
            // Duplicate test on all four fields, run under the same lock as initTradeData; a null
            // list counts as no match.
            if (ListTradeData == null)
            {
                return false;
            }
            else
            {
                lock (ListTradeData)
                {
                    if (ListTradeData.FirstOrDefault(p => p.timeValue == data.timeValue && p.priceValue == data.priceValue && p.numValue == data.numValue && p.typeValue == data.typeValue) != null)//判断是否已经存在
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

        }

        // 函数--清空五档行情缓存数据
        public void ClearFiveData()
        {
            // Empties the trades and quotes and blanks the name, so drawTitle shows blank text and
            // skips the trading times; the labels in dicFiveTenLabelValueData are kept.
            ListTradeData.Clear();
            myMarketData.ClearData();
            HeYueName = " ";
            HeyueCode = "";
            LastTradeDate = "";
            this.InvalidateVisual();
        }

        public Color BackBrushColor { get; set; }
        /// <summary>
        /// Text colour of the headers and arrows; TitleBackColor fills the header bars and the
        /// clock icon.
        /// </summary>
        public Color TitleForeColor { set { if (titleForeColor != value) { titleForeColor = value; } } }

        public Color TitleBackColor { set { if (titleBackColor != value) { titleBackColor = value; } } }

        /// <summary>
        /// Toggled by the ladder arrow or a double-click; only an actual change requests a redraw.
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
        /// Read on each render and on mouse move; changing it does not itself request a redraw.
        /// </summary>
        public bool IsShowBroker { get; set; }

        /// <summary>
        /// Toggled by the broker arrow or a double-click; only an actual change requests a redraw.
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
        /// Alternating column fills for the broker grids; even-indexed columns (0 and 2) use the
        /// Even colour.
        /// </summary>
        public Color BuyOddRowBackColor { get; set; }
        public Color BuyEvenRowRowBackColor { get; set; }
        public Color SaleOddRowBackColor { get; set; }
        public Color SaleEvenRowRowBackColor { get; set; }

        /// <summary>
        /// Shown under the title when it is not blank.
        /// </summary>
        public string LastTradeDate { get; set; }

        public string SelectedBroker
        {
            get { return selectedBroker; }
            // Raises OnSelectedBrokerChanged for every non-empty value, even a repeat, and for an
            // empty value only when the selection was not already empty; moving over a name
            // therefore raises it on every move.
            set
            {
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

        public event Action<string> OnSelectedBrokerChanged;

        /// <summary>
        /// False hides the previous and next arrows and makes both of their hit tests return false.
        /// </summary>
        public bool ShowSwitchButton { get; set; } = true;
        private bool isMouseEnterArrowLeft = false;
        /// <summary>
        /// Hover state of the previous arrow; only an actual change invalidates, so repeated moves
        /// over the same arrow do not redraw.
        /// </summary>
        public bool IsMouseEnterArrowLeft
        {
            get
            {
                return isMouseEnterArrowLeft;
            }
            set
            {
                if (isMouseEnterArrowLeft != value)
                {
                    isMouseEnterArrowLeft = value;
                    this.InvalidateVisual();
                }
            }
        }
        private bool isMouseEnterArrowRight = false;
        public bool IsMouseEnterArrowRight
        {
            get
            {
                return isMouseEnterArrowRight;
            }
            set
            {
                if (isMouseEnterArrowRight != value)
                {
                    isMouseEnterArrowRight = value;
                    this.InvalidateVisual();
                }
            }
        }
        /// <summary>
        /// Re-tests the arrows at the leave position and clears the broker selection, which raises
        /// OnSelectedBrokerChanged with an empty string if a broker was selected.
        /// </summary>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            try
            {
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    this.IsMouseEnterArrowRight = true;
                }
                else
                {
                    this.IsMouseEnterArrowRight = false;
                }
                if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    this.IsMouseEnterArrowLeft = true;
                }
                else
                {
                    this.IsMouseEnterArrowLeft = false;
                }
                SelectedBroker = "";
            }
            catch (Exception ex)
            {
            }


        }
        /// <summary>
        /// Updates both arrow hover flags, then the hovered broker when the broker grid is enabled.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    this.IsMouseEnterArrowRight = true;
                }
                else
                {
                    this.IsMouseEnterArrowRight = false;
                }
                if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    this.IsMouseEnterArrowLeft = true;
                }
                else
                {
                    this.IsMouseEnterArrowLeft = false;
                }

                // MouseEnterBroker repeats this check, so the guard only saves the call.
                if (IsShowBroker)
                    MouseMoveBroker(e.GetPosition(this));
            }
            catch (Exception ex)
            {
            }


        }

        /// <summary>
        /// Passes the point through MouseEnterBroker into the SelectedBroker setter; an exception
        /// leaves the selection unchanged.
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

        /// <summary>
        /// Sets the arrow hover flags on entry; unlike OnMouseMove it does not update the broker
        /// selection.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            try
            {
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    this.IsMouseEnterArrowRight = true;
                }
                else
                {
                    this.IsMouseEnterArrowRight = false;
                }
                if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))
                {
                    this.IsMouseEnterArrowLeft = true;
                }
                else
                {
                    this.IsMouseEnterArrowLeft = false;
                }
            }
            catch (Exception ex)
            {
            }


        }
        /// <summary>
        /// Checks in priority order: next arrow, previous arrow, ladder collapse arrow, broker
        /// collapse arrow. The arrows send 'ChangeCode@2@code' (next) or 'ChangeCode@1@code'
        /// (previous) using MyMarketData.code. The collapse arrows are tested with btnOnly true, so
        /// only their exact rectangles count.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                string result = "";
                if (isClickNextArrow(e.GetPosition(this).X, e.GetPosition(this).Y))//Next
                {
                    result = "2";
                    if (this.uInfoEvent != null)
                    {
                        result = "ChangeCode@" + result + "@" + this.MyMarketData.code;
                        this.uInfoEvent(this, new UserControlInfoEvent(result));
                    }
                }
                else if (isClickPreArrow(e.GetPosition(this).X, e.GetPosition(this).Y))//Prev
                {
                    result = "1";
                    if (this.uInfoEvent != null)
                    {
                        result = "ChangeCode@" + result + "@" + this.MyMarketData.code;
                        this.uInfoEvent(this, new UserControlInfoEvent(result));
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
            catch (Exception ex)
            {
            }


        }

        /// <summary>
        /// Sends the same messages as the arrows: 1 sends direction 2 (next), any other value sends
        /// direction 1 (previous). Nothing is sent while uInfoEvent has no handler.
        /// </summary>
        public void ChangeInstrument(int i)
        {
            if (i == 1)
            {
                string result = "2";
                if (this.uInfoEvent != null)
                {
                    result = "ChangeCode@" + result + "@" + this.MyMarketData.code;
                    this.uInfoEvent(this, new UserControlInfoEvent(result));
                }
            }
            else
            {
                string result = "1";
                if (this.uInfoEvent != null)
                {
                    result = "ChangeCode@" + result + "@" + this.MyMarketData.code;
                    this.uInfoEvent(this, new UserControlInfoEvent(result));
                }
            }
        }
        /// <summary>
        /// 判断左键是否下箭头
        /// </summary>
        private bool isClickNextArrow(double x, double y)
        {
            // Inclusive rectangle from nextBtnPt.X - pnBtnW to nextBtnPt.X and from pnbtnTop to
            // pnbtnTop + pnBtnH. Before the first title render both sizes are 0, so only the point
            // itself matches.
            bool flag = false;
            try
            {
                if (!ShowSwitchButton) return false;
                if (x >= (nextBtnPt.X - pnBtnW) && x <= nextBtnPt.X && y >= nextBtnPt.Y && y <= (nextBtnPt.Y + pnBtnH))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
            }
            return flag;
        }
        /// <summary>
        /// 判断左键是否上箭头
        /// </summary>
        private bool isClickPreArrow(double x, double y)
        {
            // prevBtnPt is the left edge, so the x range runs rightward to prevBtnPt.X + pnBtnW.
            bool flag = false;
            try
            {
                if (!ShowSwitchButton) return false;
                if (x >= prevBtnPt.X && x <= (prevBtnPt.X + pnBtnW) && y >= prevBtnPt.Y && y <= (prevBtnPt.Y + pnBtnH))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
            }
            return flag;
        }
        /// <summary>
        /// 判断是否点击了切换成交明细和5档的按钮
        /// </summary>
        private bool isClickShowFivePriceBtn(double x, double y, bool btnOnly = false)
        {
            // With btnOnly, the point must be inside the arrow's rectangle, with the right and
            // bottom edges excluded. Without it, as the double-click handler calls it, any y from
            // tradeLineY down counts, and so does any x within the arrow's row; since tradeLineY
            // ends at the trade-list header, a double-click on that list toggles the ladder.
            bool flag = false;
            try
            {
                if (btnOnly)
                {
                    if (x >= showBtnPt.X && x < (showBtnPt.X + showBtnW) && y >= showBtnPt.Y && y < (showBtnPt.Y + showBtnH))
                    {
                        flag = true;
                    }
                }
                else
                {
                    if (y >= tradeLineY || (y >= showBtnPt.Y && y < (showBtnPt.Y + showBtnH)))
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return flag;
        }
        /// <summary>
        /// 判断是否点击了切换经纪商会员的按钮
        /// </summary>
        private bool IsClickBrokerBtn(double x, double y, bool btnOnly = false)
        {
            // Same rules using the broker arrow's rectangle. Without btnOnly it shares tradeLineY,
            // so in the double-click handler the earlier ladder check catches that region first.
            bool flag = false;
            try
            {
                if (btnOnly)
                {
                    if (x >= showBrokerBtnPt.X && x < (showBrokerBtnPt.X + showBrokerBtnW) && y >= showBrokerBtnPt.Y && y < (showBrokerBtnPt.Y + showBrokerBtnH))
                    {
                        flag = true;
                    }
                }
                else
                {
                    if (y >= tradeLineY || (y >= showBrokerBtnPt.Y && y < (showBrokerBtnPt.Y + showBrokerBtnH)))
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return flag;
        }

        /// <summary>
        /// Toggles first and returns. Only if neither toggle test matches does a double-click on a
        /// ladder row send a FillOrder message, in the same format as a single click.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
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
                string result = MouseSelectXY(e.GetPosition(this).X, e.GetPosition(this).Y);
                if (result != "")
                {
                    if (this.uInfoEvent != null)
                    {
                        result = "FillOrder@" + result + "@" + this.MyMarketData.code;
                        this.uInfoEvent(this, new UserControlInfoEvent(result));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A single left press on a ladder row sends FillOrder@flag@price followed by '@' and
        /// MyMarketData.code; for example, sell level 2 priced 3521 gives FillOrder@22@3521@ plus
        /// the code.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            try
            {
                string result = MouseSelectXY(e.GetPosition(this).X, e.GetPosition(this).Y);
                if (result != "")
                {
                    if (this.uInfoEvent != null)
                    {
                        result = "FillOrder@" + result + "@" + this.MyMarketData.code;
                        this.uInfoEvent(this, new UserControlInfoEvent(result));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }



        //鼠标的坐标落在哪个价位区域
        public string MouseSelectXY(double x, double y)
        {
            // Returns 'flag@price' for the first fiveXYList entry whose band strictly contains y
            // and whose LeftX is left of x, or an empty string if none matches. Flags 20 and 30
            // (the level-10 rows) are reported as 10 and 20. Example: a click in sell level 2's
            // band with price 3521 returns '22@3521'.
            string result = "";
            for (int i = 0; i < fiveXYList.Count; i++)
            {
                if (fiveXYList[i].LeftX < x && fiveXYList[i].TopY < y && y < fiveXYList[i].BottomY)
                {
                    int keyflag = fiveXYList[i].FiveFlag;
                    if (keyflag == 20 || keyflag == 30)
                    {
                        keyflag -= 10;
                    }
                    result = keyflag.ToString() + "@" + fiveXYList[i].PriceValue; break;
                }
            }
            return result;
        }
        //鼠标的坐标落在哪个经纪商会员区域
        public string MouseEnterBroker(double x, double y)
        {
            // Returns the name under the point, or an empty string when the grid is hidden or
            // collapsed or the point lies outside x 0..ActualWidth and y brokerTop..brokerBottom.
            try
            {
                if (!IsShowBroker || !isExpandBroker)
                    return "";
                if (x < 0 || x > ActualWidth || y < brokerTop || y > brokerBottom)
                    return "";
                // Cells are 18 px rows and 33 px columns measured from x = 0, and columns 4 and up
                // map to the sell list. Example: x 150 and y brokerTop + 40 with 3 rows gives row
                // 2 and column 4, which is sell column 0, so index 0 * 3 + 2 = 2.
                int row = (int)Math.Floor((y - brokerTop) / rowHeight);
                int col = (int)Math.Floor(x / columnWidth);
                if (col >= columnCount)
                {
                    col -= columnCount;
                    int index = col * rowCount + row;
                    if (index >= curSaleBrokerList.Count)
                        return "";
                    return curSaleBrokerList[index];
                }
                else
                {
                    int index = col * rowCount + row;
                    if (index >= curBuyBrokerList.Count)
                        return "";
                    return curBuyBrokerList[index];
                }
            }
            catch (Exception)
            {

            }

            return "";
        }


        #region 修改五档行情数据对象
        public void ModifyFiveInfo(FiveTenMarketData data)
        {
            // Same as assigning MyMarketData: stores the reference and requests a redraw.
            MyMarketData = data;
        }
        #endregion

    }
}
