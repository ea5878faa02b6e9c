/*
 * Draws a market panel on a WPF UserControl: a title, sell and buy summary rows, a block of
 * latest, change, percent, previous-close, open, high and low figures, an order book of up to five
 * sell and five buy levels, and a list of recent trades. OnRender does all of the drawing from one
 * FiveMarketData object and a newest-first trade list. It moves a shared top cursor down the
 * control and returns as soon as the next section would pass the bottom edge. fiveUpDown sets the
 * section order: 1 puts the summary rows above the order book, and any other value puts the book
 * first. While drawing the book, OnRender records each level's band and price through
 * InitFiveDataXY, so MouseSelectXY can map a click to a level only after a render has run.
 * AddTradeData and the MyMarketData and DrawFivePic setters request a redraw, and each render
 * trims the trade list to the rows that fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using CommonFunction;
using WpfPicture.CommonFunction;

namespace WpfPicture.Test
{
    /// <summary>
    /// Panel anchored to the right edge of the control. Most of its style properties are set-only,
    /// and most setters just store the value, so a change appears at the next OnRender.
    /// MyMarketData, DrawFivePic and AddTradeData start that render through InvalidateVisual.
    /// </summary>
    public class FivePic : UserControl
    {
        #region 成员变量


        /// <summary>
        /// Panel width in device-independent pixels. Only the FivePic(double) constructor sets it.
        /// OnRender uses it to place drawLeft against the right edge and to split the panel into
        /// columns of width/3 or width/4.
        /// </summary>
        private double fivePicWidth = 0; //五档行情图的宽度
        /// <summary>
        /// Vertical space added after each text row and around each separator line. It is also the
        /// offset from the centre line of the order book down to the first buy level.
        /// </summary>
        private double rowGap = 2;//固定行间隔
        /// <summary>
        /// Running y cursor for OnRender. It is reset to 2 at the start of every render and
        /// advanced past each row and separator, so its value only means something during a render.
        /// </summary>
        private double top = 0; //当前行的top位置

        private int titleFontSize;//标题的字体大小
        private int newValueFontSize; //大的数值字体大小
        private int buySaleFontSize;//买卖的数值字体大小
        private int fivePriceFontSize; //五档的字体大小
        private string fontName;//显示的字体名字

        private Color heYueNameColor;
        private Color sellOutColor;//卖出的背景色
        private Color buyInColor; ///买入的背景色
        private Color upColor;//跌或涨的颜色
        private Color downColor;
        private FiveMarketData myMarketData = null; //五档行情的数据
        /// <summary>
        /// Decimal places for the change value, used as the "f" format precision. For example, 2
        /// turns a difference of 20 into "20.00". The percent value does not use it and is
        /// formatted with two places in both layouts.
        /// </summary>
        private int dotLen; //小数点的位数
        /// <summary>
        /// Left x of the panel contents, recomputed from ActualWidth on each render. Separator
        /// lines start 4 pixels further left than this.
        /// </summary>
        private double drawLeft = 0; //绘图的左侧留空

        private Color lineColor;
        private Color tradeColor;//交易的颜色

        /// <summary>
        /// Layout switch read by OnRender. 1 draws the title, summary rows, the figures block, the
        /// order book and then the trades. Any other value draws the order book right under the
        /// title, with the summary rows and block below it.
        /// </summary>
        private int fiveUpDown = 1; //表示五档是横板还是竖板
        /// <summary>
        /// Backing field for DrawFivePic. When false, OnRender returns after setting drawLeft and
        /// top, before the title is drawn.
        /// </summary>
        private bool drawFivePic; //当前要不要画五档图
        /// <summary>
        /// Null means the HeYueName getter falls back to its fixed default label.
        /// </summary>
        private string heYueName = null;

        /// <summary>
        /// Public mode flag. OnRender draws only when it is 0 and returns right after the base call
        /// for any other value. Both constructors leave it at 0.
        /// </summary>
        public int picDraw = 0; //图片类型0是五档图 1是折线图 2是K线图

        #endregion

        /// <summary>
        /// 交易数据
        /// </summary>
        private List<TradeData> ListTradeData = null;
        /// <summary>
        /// 点击选择区域xy坐标
        /// </summary>
        private List<FiveSelectXY> fiveXYList = null;



        #region 属性
        /// <summary>
        /// Like most setters below, this stores the value only when it changes and does not
        /// invalidate the control. The new gap therefore shows at the next render that something
        /// else starts.
        /// </summary>
        public double RowGap
        {
            set
            {
                if (rowGap != value)
                {
                    rowGap = value;
                }
            }
        }

        /// <summary>
        /// Em size of the title text drawn from HeYueName. InitPar sets it to 20.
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

        /// <summary>
        /// Em size of the labels and values in the latest, change, percent, close, open, high and
        /// low block. The default is 18.
        /// </summary>
        public int NewValueFontSize
        {
            set
            {
                if (newValueFontSize != value)
                {
                    newValueFontSize = value;
                }
            }
        }

        /// <summary>
        /// Em size of the sell and buy summary rows (label, price and volume). The default is 16.
        /// </summary>
        public int BuySaleFontSize
        {
            set
            {
                if (buySaleFontSize != value)
                {
                    buySaleFontSize = value;
                }
            }
        }


        /// <summary>
        /// Em size of the order book rows, the trade header and the trade rows. It also sets the
        /// probe text whose height fixes the pitch of one book row. The default is 14.
        /// </summary>
        public int FivePriceFontSize
        {
            set
            {
                if (fivePriceFontSize != value)
                {
                    fivePriceFontSize = value;
                }
            }
        }

        /// <summary>
        /// Family name turned into a FontFamily on each render. The default is 宋体.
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
        /// Colour of the title, the summary and block labels, the summary volumes and the
        /// previous-close value.
        /// </summary>
        public Color HeYueNameColor
        {
            get
            {
                return heYueNameColor;
            }
            set
            {
                if (heYueNameColor != value)
                {
                    heYueNameColor = value;
                }
            }
        }

        /// <summary>
        /// Colour of the sell-side order book text, meaning its labels, prices and volumes. The
        /// same brush colour is given to the probe text that only measures row height.
        /// </summary>
        public Color SellOutColor
        {
            get
            {
                return sellOutColor;
            }
            set
            {
                if (sellOutColor != value)
                {
                    sellOutColor = value;
                }
            }
        }


        /// <summary>
        /// Colour of the buy-side order book text, meaning its labels, prices and volumes.
        /// </summary>
        public Color BuyInColor
        {
            set
            {
                if (buyInColor != value)
                {
                    buyInColor = value;
                }
            }
        }

        /// <summary>
        /// Source of every value drawn in the summary rows, the block and the order book.
        /// </summary>
        public FiveMarketData MyMarketData
        {
            get
            {
                return myMarketData;
            }
            set
            {
                // No equality check here, and InvalidateVisual runs on every assignment.
                // Reassigning the same object after changing its fields therefore still forces a
                // redraw.
                myMarketData = value;
                //触发OnRender
                InvalidateVisual();
            }
        }


        /// <summary>
        /// Write-only. The new precision takes effect at the next render.
        /// </summary>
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


        /// <summary>
        /// Colour for values strictly above the previous close (lastOldClose). A value equal to the
        /// close does not count as above and is drawn in DownColor.
        /// </summary>
        public Color UpColor
        {
            set
            {
                if (upColor != value)
                {
                    upColor = value;
                }
            }
        }

        /// <summary>
        /// Colour for values at or below the previous close. In the horizontal layout it is also
        /// used for sell and buy summary prices when TryParse fails.
        /// </summary>
        public Color DownColor
        {
            set
            {
                if (downColor != value)
                {
                    downColor = value;
                }
            }
        }

        /// <summary>
        /// Colour of the pen used for every separator line and for the order book's centre line.
        /// </summary>
        public Color LineColor
        {
            set
            {
                if (lineColor != value)
                {
                    lineColor = value;
                }
            }
        }

        /// <summary>
        /// Colour of the trade list header row and of every trade row.
        /// </summary>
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
        /// The setter invalidates only when the value actually changes. False makes OnRender return
        /// before drawing the title, so none of the panel appears.
        /// </summary>
        public bool DrawFivePic
        {
            get
            {
                return drawFivePic;
            }
            set
            {
                if (drawFivePic != value)
                {
                    drawFivePic = value;
                    InvalidateVisual();
                }
            }

        }
        /// <summary>
        /// Title text for the panel. Null returns the fixed label 合约名称, while an empty string is
        /// returned unchanged and draws an empty title. OnRender draws this property, not
        /// myMarketData.code, and the setter does not invalidate.
        /// </summary>
        public string HeYueName
        {
            get
            {
                if (heYueName == null)
                {
                    return "合约名称";
                }
                else
                {
                    return heYueName;
                }
            }
            set
            {
                if (value != heYueName)
                {
                    heYueName = value;
                }
            }
        }

        /// <summary>
        /// Changing the layout does not redraw on its own. The new order appears only after a
        /// MyMarketData or DrawFivePic change, a new trade, or an explicit InvalidateVisual call.
        /// </summary>
        public int FiveUpDown
        {
            get
            {
                return fiveUpDown;
            }
            set
            {
                if (fiveUpDown != value)
                {
                    fiveUpDown = value;
                }
            }
        }


        #endregion


        /// <summary>
        /// fivePicWidth keeps its 0 default here, and no setter changes it. OnRender then puts
        /// drawLeft 4 pixels right of ActualWidth, and every column offset is 0.
        /// </summary>
        public FivePic()
        {
            // A Transparent brush, unlike a null Background, makes the whole control area take
            // part in mouse hit testing.
            Background = Brushes.Transparent;
            InitPar();
            this.picDraw = 0;
        }

        /// <summary>
        /// Takes the panel width used for all horizontal layout in OnRender.
        /// </summary>
        public FivePic(double in_Value)
        {
            Background = Brushes.Transparent;
            this.fivePicWidth = in_Value;
            // Snaps drawn edges to device pixels, so the one-pixel separator lines render on whole
            // pixels.
            this.SnapsToDevicePixels = true;

            // Both constructors must call InitPar. It creates ListTradeData, myMarketData and
            // fiveXYList, which OnRender and the public methods use without null checks.
            InitPar();
        }

        private void InitPar()
        {
            // Resets every style field to its default and creates the collections. Because it runs
            // from the constructors, values assigned through the setters afterwards override these
            // defaults.
            ListTradeData = new List<TradeData>();

            fontName = "宋体";
            titleFontSize = 20;
            newValueFontSize = 18;
            buySaleFontSize = 16;
            fivePriceFontSize = 14;
            heYueNameColor = Color.FromArgb(255, 10, 10, 10);
            sellOutColor = Color.FromArgb(255, 255, 20, 20);
            buyInColor = Color.FromArgb(255, 20, 255, 20);
            upColor = Color.FromArgb(255, 255, 255, 20);
            downColor = Color.FromArgb(255, 20, 255, 255);
            // Starts with an empty FiveMarketData, so OnRender has an object to read before
            // MyMarketData is ever assigned.
            myMarketData = new FiveMarketData();
            lineColor = Color.FromArgb(255, 0, 255, 0);
            drawFivePic = true;
            rowGap = 2.0;
            tradeColor = Color.FromArgb(255, 255, 153, 0);

            // Creates ten click regions, one per book level. Flags 11 to 15 are buy levels 1 to 5
            // and flags 21 to 25 are sell levels 1 to 5, matching the flags OnRender passes to
            // InitFiveDataXY. InitFiveDataXY looks entries up by flag, so every flag it receives
            // must be created here.
            fiveXYList = new List<FiveSelectXY>();
            for (int i = 1; i < 6; i++)
            {
                FiveSelectXY oneFiveXY = new FiveSelectXY();
                oneFiveXY.FiveFlag = 10 + i;
                fiveXYList.Add(oneFiveXY);
            }
            for (int i = 1; i < 6; i++)
            {
                FiveSelectXY oneFiveXY = new FiveSelectXY();
                oneFiveXY.FiveFlag = 20 + i;
                fiveXYList.Add(oneFiveXY);
            }

        }



        /// <summary>
        /// Draws the whole panel in one pass from top to bottom using the shared top cursor. Each
        /// section compares the cursor with ActualHeight - 2 and returns early when the next part
        /// would not fit, so a short control shows only the upper sections. Any exception, such as
        /// a number string that double.Parse rejects, ends the render and is logged by the catch at
        /// the end. Whatever was drawn before the exception stays on screen.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {

            try
            {
                base.OnRender(dc);

                if (picDraw != 0) //如果不是五档图 直接返回
                {
                    return;
                }

                // Pen for all separator lines. Only Brush is set, so Thickness stays at the WPF
                // Pen default of 1.
                Pen myDrawPen = new Pen();
                myDrawPen.Brush = new SolidColorBrush(lineColor);

                // Places the panel against the right edge. For example, ActualWidth 800 and
                // fivePicWidth 240 give drawLeft 564, and separators, which span drawLeft - 4 to
                // drawLeft + fivePicWidth, run from 560 to 804.
                drawLeft = ActualWidth - fivePicWidth + 4; //给四个象素与主图留空
                // Starts the cursor 2 pixels down, the same 2-pixel margin the bottom tests leave
                // with ActualHeight - 2.
                top = 2;


                // The check comes after drawLeft and top are updated, so those fields change even
                // when nothing is drawn.
                if (!drawFivePic)
                {
                    return;
                }

                FontFamily fontFamily = new FontFamily(fontName);
                Brush heYueNameBrush = new SolidColorBrush(heYueNameColor);

                //显示合约名称
                FormattedText heYueNameText = new FormattedText(HeYueName, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), titleFontSize, heYueNameBrush);
                // Centres the title in the panel with x = drawLeft + width/2 - textWidth/2. For
                // example, 564 + 120 - 40 gives 644 for a title 80 pixels wide.
                dc.DrawText(heYueNameText, new Point((drawLeft + fivePicWidth / 2 - heYueNameText.Width / 2), top));
                // The cursor passes the title's measured height plus rowGap. The separator is
                // drawn at that y, and rowGap is then added again below it.
                top = top + heYueNameText.Height + rowGap;

                dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                top = top + rowGap;


                if (fiveUpDown == 1) //如果五档为竖置模式
                {
                    // In this layout, each bottom test compares only the cursor position with
                    // ActualHeight - 2. The horizontal layout adds the next row's height to the
                    // cursor before comparing.
                    if (top > (ActualHeight - 2))
                    {
                        return;
                    }

                    // The summary rows use three columns: the label at drawLeft, the price at one
                    // third, and the volume centred at 2.5 thirds. With width 240, the price
                    // starts at drawLeft + 80 and the volume is centred on drawLeft + 200.
                    double leftPosi = fivePicWidth / 3;
                    //显示卖出
                    FormattedText sellOutText = new FormattedText("卖出", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                    dc.DrawText(sellOutText, new Point(drawLeft, top));

                    //最新价位置 //卖出价
                    if (myMarketData.lastSalePrice != null && myMarketData.lastSalePrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        string tempValue = "";
                        // Only the text after the first '*' is parsed. The prefix is dropped for
                        // the comparison, but the full string is still drawn. For example,
                        // "a*3520" is compared as 3520 and shown as "a*3520".
                        if (myMarketData.lastSalePrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastSalePrice.Substring(myMarketData.lastSalePrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastSalePrice;
                        }

                        // double.Parse reads with the current culture and throws on text it cannot
                        // read, which ends the render through the outer catch. A price above the
                        // close picks upColor, and an equal or lower price picks downColor.
                        if (double.Parse(tempValue) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }
                        else
                        {
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }

                        //最新量位置
                        FormattedText numText = new FormattedText(myMarketData.lastSaleNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                        // Centres the volume on x = drawLeft + 2.5 * width/3 by subtracting half
                        // of its measured width.
                        dc.DrawText(numText, new Point(drawLeft + leftPosi * 2.5 - numText.Width / 2, top));
                    }

                    // The row height comes from the 卖出 label. Price and volume use the same
                    // buySaleFontSize, so they share that height.
                    top = top + sellOutText.Height + rowGap;
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;


                    // Stops before the buy row when the cursor is already past the bottom margin.
                    if (top > (ActualHeight - 2))
                    {
                        return;
                    }

                    //显示买入
                    FormattedText BuyInText = new FormattedText("买入", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                    dc.DrawText(BuyInText, new Point(drawLeft, top));

                    // The buy row mirrors the sell row with lastBuyPrice and lastBuyNumber,
                    // including the '*' prefix handling and the colour rule.
                    if (myMarketData.lastBuyPrice != null && myMarketData.lastBuyPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        string tempValue = "";
                        if (myMarketData.lastBuyPrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastBuyPrice.Substring(myMarketData.lastBuyPrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastBuyPrice;
                        }


                        if (double.Parse(tempValue) > double.Parse(myMarketData.lastOldClose))
                        {
                            //买入价
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }
                        else
                        {
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }

                        FormattedText numText = new FormattedText(myMarketData.lastBuyNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                        dc.DrawText(numText, new Point(drawLeft + leftPosi * 2.5 - numText.Width / 2, top));

                    }

                    // A separator closes the summary rows before the figures block.
                    top = top + BuyInText.Height + rowGap;
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;

                    if (top > (ActualHeight - 2))
                    {
                        return;
                    }

                    // The figures block switches to four columns. The first label is at 0, its
                    // value at width/4 - 8, the second label at width/2, and its value at
                    // 3*width/4 - 8. With width 240, the values sit at drawLeft + 52 and drawLeft
                    // + 172.
                    leftPosi = fivePicWidth / 4;
                    double upPosi2 = 8;

                    //显示最新  顺序： 最新，涨跌 //幅度，昨收 //开盘，最高 //最低显示
                    FormattedText NewText = new FormattedText("最新", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(NewText, new Point(drawLeft, top));

                    //第一行数值
                    if (myMarketData.lastPrice != null && myMarketData.lastPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        string tempValue = "";
                        if (myMarketData.lastPrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastPrice;
                        }

                        // Only the text after '*' is parsed, as for the sell and buy rows.
                        if (double.Parse(tempValue) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }

                    }

                    // The change label shares the row with 最新 and sits at the third column.
                    FormattedText ZhangDieText = new FormattedText("涨跌", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(ZhangDieText, new Point(drawLeft + leftPosi * 2, top));
                    if (myMarketData.lastPrice != null && myMarketData.lastPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        // Substring(IndexOf('*') + 1) needs no separate branch. With no '*',
                        // IndexOf returns -1, so the substring starts at 0 and yields the whole
                        // string.
                        if (double.Parse(myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1)) > double.Parse(myMarketData.lastOldClose))
                        {
                            string tempValue = "";
                            if (myMarketData.lastPrice.IndexOf('*') != -1)
                            {
                                tempValue = myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1);
                            }
                            else
                            {
                                tempValue = myMarketData.lastPrice;
                            }

                            string Province_Value = "";
                            // The change stays blank when the close parses to 0. Otherwise it is
                            // price minus close with dotLen decimals, so 3520 - 3500 with dotLen 2
                            // gives "20.00" in upColor.
                            if (double.Parse(myMarketData.lastOldClose) != 0)
                            {
                                Province_Value = (double.Parse(tempValue) - double.Parse(myMarketData.lastOldClose)).ToString("f" + dotLen.ToString());
                            }
                            FormattedText lowValueText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }
                        else
                        {
                            string Province_Value = "";
                            // This is the down branch. For example, 3480 against a close of 3500
                            // with dotLen 2 gives "-20.00" in downColor, and an equal price gives
                            // "0.00".
                            if (double.Parse(myMarketData.lastOldClose) != 0)
                            {
                                Province_Value = (double.Parse(myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1)) - double.Parse(myMarketData.lastOldClose)).ToString("f" + dotLen.ToString());
                            }
                            FormattedText lowValueText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }

                    }



                    // Rows in this block advance by the 涨跌 label height plus rowGap. Both columns
                    // of a row share the same top.
                    top = top + ZhangDieText.Height + rowGap;

                    if (top > (ActualHeight - 2))
                    {
                        return;
                    }

                    FormattedText ZhangDieValueText = new FormattedText("幅度", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(ZhangDieValueText, new Point(drawLeft, top));
                    if (myMarketData.lastPrice != null && myMarketData.lastPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {

                        string tempValue = "";
                        if (myMarketData.lastPrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastPrice;
                        }

                        // The percent change is taken relative to the close with two decimals and
                        // a "%" sign. For example, (3520 - 3500) / 3500 * 100 = 0.571... is shown
                        // as "0.57%".
                        if (double.Parse(tempValue) > double.Parse(myMarketData.lastOldClose))
                        {
                            string Province_Value = ((double.Parse(tempValue) - double.Parse(myMarketData.lastOldClose)) / double.Parse(myMarketData.lastOldClose) * 100).ToString("f2") + "%";

                            FormattedText numText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(numText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            // The down branch uses the same formula, so a price of 3480 against
                            // 3500 gives "-0.57%" in downColor.
                            string Province_Value = ((double.Parse(tempValue) - double.Parse(myMarketData.lastOldClose)) / double.Parse(myMarketData.lastOldClose) * 100).ToString("f2") + "%";

                            FormattedText numText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(numText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }

                    }

                    FormattedText lastCloseText = new FormattedText("昨收", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(lastCloseText, new Point(drawLeft + leftPosi * 2, top));
                    // Drawn whenever lastOldClose is not null, so an empty close draws an empty
                    // value. It uses the plain label colour, with no up or down rule.
                    if (myMarketData.lastOldClose != null)
                    {
                        FormattedText opValueText = new FormattedText(myMarketData.lastOldClose, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                        dc.DrawText(opValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                    }

                    // The row height is again taken from the 涨跌 label.
                    top = top + ZhangDieText.Height + rowGap;

                    if (top > ActualHeight - 2)
                    {
                        return;
                    }

                    FormattedText openText = new FormattedText("开盘", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(openText, new Point(drawLeft, top));
                    if (myMarketData.lastOpen != null && myMarketData.lastOpen != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        // Open, high and low are parsed exactly as stored, without removing a '*'
                        // prefix. They are coloured against the close like the prices above.
                        if (double.Parse(myMarketData.lastOpen) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText openValueText = new FormattedText(myMarketData.lastOpen, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(openValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            FormattedText openValueText = new FormattedText(myMarketData.lastOpen, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(openValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }


                    }

                    FormattedText highText = new FormattedText("最高", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(highText, new Point(drawLeft + leftPosi * 2, top));

                    if (myMarketData.lastHigh != null && myMarketData.lastHigh != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        // The high follows the same rule: strictly above the close uses upColor,
                        // otherwise downColor.
                        if (double.Parse(myMarketData.lastHigh) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastHigh, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }
                        else
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastHigh, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }
                    }

                    top = top + highText.Height + rowGap;

                    if (top > ActualHeight - 2)
                    {
                        return;
                    }

                    //最低显示lowValueText
                    FormattedText lowText = new FormattedText("最低", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(lowText, new Point(drawLeft, top));
                    if (myMarketData.lastLow != null && myMarketData.lastLow != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        // The low uses the same greater-than rule, so a low that is still above
                        // the close is drawn in upColor.
                        if (double.Parse(myMarketData.lastLow) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText lowValueText = new FormattedText(myMarketData.lastLow, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            FormattedText lowValueText = new FormattedText(myMarketData.lastLow, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }


                    }
                    // The cursor passes the 最低 row, and a separator closes the block before the
                    // order book.
                    top = top + lowText.Height + rowGap;
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;

                    if (top > ActualHeight - 2)
                    {
                        return;
                    }

                    ///五档的显示

                    leftPosi = fivePicWidth / 3;
                    // Probe text, measured once to get the height of one order book row at
                    // fivePriceFontSize. The text itself is never drawn. The row pitch used below
                    // is this height plus 2.
                    FormattedText fiveText = new FormattedText("测试", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(sellOutColor));
                    int maxFiveCount = 0;
                    //下面的代码只能计算出当前能显示的数据量
                    double oneFiveHeight = fiveText.Height;
                    // Finds how many book rows fit below the cursor, counting down from 10. The
                    // extra i-- in the body plus the loop's own i-- step by 2, so only 10, 8, 6, 4
                    // and 2 are tried and the count stays even. For example, with height 18 (pitch
                    // 20), top 200 and ActualHeight 380, 10 rows need 400 and fail, while 8 rows
                    // need 360 < 378 and are taken.
                    for (int i = 10; i > 0; i--)
                    {
                        if ((oneFiveHeight + 2) * i + top < ActualHeight - 2)
                        {
                            maxFiveCount = i;
                            break;
                        }
                        i--;
                    }

                    Brush doingBrush = new SolidColorBrush(sellOutColor);
                    Brush buyingBrush = new SolidColorBrush(buyInColor);

                    // The buy/sell dividing line sits halfway down the rows that fit. With 8 rows
                    // of pitch 20 from top 200, lineTop is 280. If no row fits, maxFiveCount is 0
                    // and lineTop equals top.
                    double lineTop = top + (oneFiveHeight + 2) * maxFiveCount / 2;

                    // No dividing line is drawn when not even two rows fit.
                    if (maxFiveCount > 0)
                    {
                        dc.DrawLine(myDrawPen, new Point(drawLeft - 4, lineTop), new Point(drawLeft + fivePicWidth, lineTop));
                    }

                    // Halves the row count into levels per side. Eight rows give 4 sell levels
                    // above lineTop and 4 buy levels below it, and levels above the halved count
                    // are not drawn.
                    maxFiveCount /= 2;
                    if (maxFiveCount >= 1)
                    {
                        FormattedText oneSale = new FormattedText("卖①", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        // Sell level n is drawn at lineTop - n * pitch, so level 1 sits just above
                        // the line and higher levels stack upward. With lineTop 280 and pitch 20,
                        // level 1 is at 260 and level 4 is at 200, the cursor where the book
                        // began.
                        dc.DrawText(oneSale, new Point(drawLeft, lineTop - (oneFiveHeight + 2)));

                        if (myMarketData.lastSalePrice != null && myMarketData.lastSalePrice != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - (oneFiveHeight + 2)));
                        }


                        if (myMarketData.lastSaleNumber != null && myMarketData.lastSaleNumber != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.lastSaleNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - (oneFiveHeight + 2)));
                        }
                        // Records the clickable band for sell level 1 with flag 21, from its text
                        // top to lineTop. rightX receives the layout Width property, which is NaN
                        // unless set explicitly. MouseSelectXY does not read this value.
                        InitFiveDataXY(21, myMarketData.lastSalePrice, myMarketData.lastSaleNumber, drawLeft, Width, lineTop - (oneFiveHeight + 2), lineTop);

                        FormattedText oneBuy = new FormattedText("买①", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        // Buy level n is drawn at lineTop + rowGap + (n - 1) * pitch. In the
                        // example, level 1 is at 282 and level 4 at 342.
                        dc.DrawText(oneBuy, new Point(drawLeft, lineTop + rowGap));

                        if (myMarketData.lastBuyPrice != null && myMarketData.lastBuyPrice != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap));
                        }

                        if (myMarketData.lastBuyNumber != null && myMarketData.lastBuyNumber != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.lastBuyNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap));
                        }

                        // Buy level 1's band starts at lineTop itself, not at lineTop + rowGap,
                        // and ends at lineTop + rowGap + pitch.
                        InitFiveDataXY(11, myMarketData.lastBuyPrice, myMarketData.lastBuyNumber, drawLeft, Width, lineTop, lineTop + rowGap + (oneFiveHeight + 2));
                    }

                    if (maxFiveCount >= 2)
                    {
                        FormattedText twoSale = new FormattedText("卖②", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        // Each further level repeats level 1 with the pitch multiplier raised by
                        // one. It reads SalePriceN/SaleNumberN and BuyPriceN/BuyNumberN and
                        // registers flags 20 + n and 10 + n.
                        dc.DrawText(twoSale, new Point(drawLeft, lineTop - 2 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice2 != null && myMarketData.SalePrice2 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 2 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber2 != null && myMarketData.SaleNumber2 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 2 * (oneFiveHeight + 2)));
                        }

                        // Sell bands tile without gaps. Level 2 spans lineTop - 2 * pitch to
                        // lineTop - pitch, which is the top of level 1's band.
                        InitFiveDataXY(22, myMarketData.SalePrice2, myMarketData.SaleNumber2, drawLeft, Width, lineTop - 2 * (oneFiveHeight + 2), lineTop - (oneFiveHeight + 2));

                        FormattedText twoBuy = new FormattedText("买②", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(twoBuy, new Point(drawLeft, lineTop + rowGap + (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice2 != null && myMarketData.BuyPrice2 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber2 != null && myMarketData.BuyNumber2 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + (oneFiveHeight + 2)));
                        }

                        // Buy bands also tile, each one pitch tall, starting where the previous
                        // level's band ends.
                        InitFiveDataXY(12, myMarketData.BuyPrice2, myMarketData.BuyNumber2, drawLeft, Width, lineTop + rowGap + (oneFiveHeight + 2), lineTop + rowGap + 2 * (oneFiveHeight + 2));
                    }


                    if (maxFiveCount >= 3)
                    {
                        FormattedText threeSale = new FormattedText("卖③", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(threeSale, new Point(drawLeft, lineTop - 3 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice3 != null && myMarketData.SalePrice3 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 3 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber3 != null && myMarketData.SaleNumber3 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 3 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(23, myMarketData.SalePrice3, myMarketData.SaleNumber3, drawLeft, Width, lineTop - 3 * (oneFiveHeight + 2), lineTop - 2 * (oneFiveHeight + 2));

                        FormattedText threeBuy = new FormattedText("买③", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(threeBuy, new Point(drawLeft, lineTop + rowGap + 2 * (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice3 != null && myMarketData.BuyPrice3 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + 2 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber3 != null && myMarketData.BuyNumber3 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + 2 * (oneFiveHeight + 2)));
                        }

                        // Registers buy level 3 with flag 13. That band is only refreshed when at
                        // least six rows fit.
                        InitFiveDataXY(13, myMarketData.BuyPrice3, myMarketData.BuyNumber3, drawLeft, Width, lineTop + rowGap + 2 * (oneFiveHeight + 2), lineTop + rowGap + 3 * (oneFiveHeight + 2));
                    }


                    if (maxFiveCount >= 4)
                    {
                        FormattedText fourSale = new FormattedText("卖④", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(fourSale, new Point(drawLeft, lineTop - 4 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice4 != null && myMarketData.SalePrice4 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 4 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber4 != null && myMarketData.SaleNumber4 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 4 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(24, myMarketData.SalePrice4, myMarketData.SaleNumber4, drawLeft, Width, lineTop - 4 * (oneFiveHeight + 2), lineTop - 3 * (oneFiveHeight + 2));

                        FormattedText fourBuy = new FormattedText("买④", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(fourBuy, new Point(drawLeft, lineTop + rowGap + 3 * (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice4 != null && myMarketData.BuyPrice4 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + 3 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber4 != null && myMarketData.BuyNumber4 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + 3 * (oneFiveHeight + 2)));
                        }

                        // Registers buy level 4 with flag 14. That band needs at least eight rows
                        // to fit.
                        InitFiveDataXY(14, myMarketData.BuyPrice4, myMarketData.BuyNumber4, drawLeft, Width, lineTop + rowGap + 3 * (oneFiveHeight + 2), lineTop + rowGap + 4 * (oneFiveHeight + 2));
                    }
                    // Level 5 is drawn only when all ten rows fit below the cursor.
                    if (maxFiveCount >= 5)
                    {
                        FormattedText fiveSale = new FormattedText("卖⑤", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(fiveSale, new Point(drawLeft, lineTop - 5 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice5 != null && myMarketData.SalePrice5 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 5* (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber5 != null && myMarketData.SaleNumber5 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 5 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(25, myMarketData.SalePrice5, myMarketData.SaleNumber5, drawLeft, Width, lineTop - 5* (oneFiveHeight + 2), lineTop - 4 * (oneFiveHeight + 2));

                        FormattedText fiveBuy = new FormattedText("买⑤", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(fiveBuy, new Point(drawLeft, lineTop + rowGap + 4 * (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice5 != null && myMarketData.BuyPrice5 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + 4 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber5 != null && myMarketData.BuyNumber5 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + 4 * (oneFiveHeight + 2)));
                        }
                        // Registers buy level 5 with flag 15, the last band below the dividing
                        // line.
                        InitFiveDataXY(15, myMarketData.BuyPrice5, myMarketData.BuyNumber5, drawLeft, Width, lineTop + rowGap + 4 * (oneFiveHeight + 2), lineTop + rowGap + 5 * (oneFiveHeight + 2));
                    }

                    // After a drawn book, the cursor moves to lineTop + rowGap + 4 * pitch, which
                    // is 280 + 2 + 80 = 362 in the example. With no levels drawn, it stays where
                    // the book began.
                    if (maxFiveCount != 0)
                    {
                        top = lineTop + rowGap + 4 * (oneFiveHeight + 2);
                    }
                    // Adds one more 最低-label row height plus rowGap before the separator that
                    // heads the trade list.
                    top = top + lowText.Height + rowGap;
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;

                    //显示交易数据

                    int flashCount = 0;
                    //下面的代码只能计算出当前能显示的数据量
                    while (true)
                    {
                        // Counts the trade rows that fit. The loop stops at the first count whose
                        // bottom passes ActualHeight - 2 and then steps back one, so flashCount is
                        // the largest n with top + n * pitch <= ActualHeight - 2. For example, top
                        // 400, pitch 20 and ActualHeight 600 give 9, and a cursor already past the
                        // limit gives -1.
                        if (((oneFiveHeight + 2) * flashCount + top) > (ActualHeight - 2))
                        {
                            flashCount--;
                            break;
                        }
                        flashCount++;
                    }


                    leftPosi = fivePicWidth / 3;

                    // The header row is drawn at the cursor. Trade i is drawn in row i + 1 below
                    // it.
                    FormattedText timeText = new FormattedText("时间", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                    dc.DrawText(timeText, new Point(drawLeft, top));

                    FormattedText priceText = new FormattedText("价格", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                    dc.DrawText(priceText, new Point(drawLeft + leftPosi, top));

                    FormattedText numTitleText = new FormattedText("现手", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                    dc.DrawText(numTitleText, new Point(drawLeft + leftPosi * 2, top));


                    // ListTradeData is newest first, because AddTradeData inserts at index 0, so
                    // the newest trade appears directly under the header.
                    for (int i = 0; i < ListTradeData.Count(); i++)
                    {
                        // Rows 0 to flashCount are drawn. At the first index past that, the rest
                        // of the list is removed and the render ends.
                        if (i > flashCount)
                        {
                            int needRemoveNum = ListTradeData.Count() - i;
                            // The trim changes the list itself, so trades that did not fit are
                            // gone at later renders even if the control grows. With flashCount -1,
                            // the whole list is cleared.
                            ListTradeData.RemoveRange(i, needRemoveNum);
                            return;
                        }

                        FormattedText timeText2 = new FormattedText(ListTradeData[i].timeValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                        // Trade rows are spaced by the 最低 label height plus rowGap.
                        dc.DrawText(timeText2, new Point(drawLeft, top + (lowText.Height + rowGap) * (i + 1)));

                        FormattedText priceText2 = new FormattedText(ListTradeData[i].priceValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                        dc.DrawText(priceText2, new Point(drawLeft + leftPosi, top + (lowText.Height + rowGap) * (i + 1)));

                        // The volume is optional. Time and price are drawn exactly as given.
                        if (ListTradeData[i].numValue != null)
                        {
                            FormattedText numText2 = new FormattedText(ListTradeData[i].numValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                            dc.DrawText(numText2, new Point(drawLeft + leftPosi * 2, top + (lowText.Height + rowGap) * (i + 1)));
                        }
                    }
                }
                else//如果五档图为横板模式
                {
                    // Horizontal layout. The order book comes straight after the title, then the
                    // summary rows and the figures block, then the trades. Column width and row
                    // pitch are worked out as in the vertical layout.
                    double leftPosi = fivePicWidth / 3;


                    if (top > (ActualHeight - 2))
                    {
                        return;
                    }

                    leftPosi = fivePicWidth / 3;
                    // upPosi2 starts at 0 and becomes 8 when the four-column block begins.
                    double upPosi2 = 0;
                    FormattedText fiveText = new FormattedText("测试", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(sellOutColor));
                    int maxFiveCount = 0;
                    //下面的代码只能计算出当前能显示的数据量
                    double oneFiveHeight = fiveText.Height;
                    // Uses the same even-count search as the vertical layout, measured from the
                    // cursor just below the title.
                    for (int i = 10; i > 0; i--)
                    {
                        if ((oneFiveHeight + 2) * i + top < ActualHeight - 2)
                        {
                            maxFiveCount = i;
                            break;
                        }
                        i--;
                    }

                    Brush doingBrush = new SolidColorBrush(sellOutColor);
                    Brush buyingBrush = new SolidColorBrush(buyInColor);

                    // Book rows are centred on lineTop exactly as in the vertical layout.
                    double lineTop = top + (oneFiveHeight + 2) * maxFiveCount / 2;

                    if (maxFiveCount > 0)
                    {
                        dc.DrawLine(myDrawPen, new Point(drawLeft - 4, lineTop), new Point(drawLeft + fivePicWidth, lineTop));
                    }

                    maxFiveCount /= 2;
                    if (maxFiveCount >= 1)
                    {
                        FormattedText oneSale = new FormattedText("卖①", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(oneSale, new Point(drawLeft, lineTop - (oneFiveHeight + 2)));

                        if (myMarketData.lastSalePrice != null && myMarketData.lastSalePrice != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - (oneFiveHeight + 2)));
                        }


                        if (myMarketData.lastSaleNumber != null && myMarketData.lastSaleNumber != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.lastSaleNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - (oneFiveHeight + 2)));
                        }
                        // Click bands and flags match the vertical layout, so MouseSelectXY gives
                        // the same results in either mode.
                        InitFiveDataXY(21, myMarketData.lastSalePrice, myMarketData.lastSaleNumber, drawLeft, Width, lineTop - (oneFiveHeight + 2), lineTop);

                        FormattedText oneBuy = new FormattedText("买①", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(oneBuy, new Point(drawLeft, lineTop + rowGap));

                        if (myMarketData.lastBuyPrice != null && myMarketData.lastBuyPrice != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap));
                        }

                        if (myMarketData.lastBuyNumber != null && myMarketData.lastBuyNumber != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.lastBuyNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap));
                        }

                        // Buy level 1's band again starts at lineTop.
                        InitFiveDataXY(11, myMarketData.lastBuyPrice, myMarketData.lastBuyNumber, drawLeft, Width, lineTop, lineTop + rowGap + (oneFiveHeight + 2));
                    }

                    if (maxFiveCount >= 2)
                    {
                        FormattedText twoSale = new FormattedText("卖②", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(twoSale, new Point(drawLeft, lineTop - 2 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice2 != null && myMarketData.SalePrice2 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 2 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber2 != null && myMarketData.SaleNumber2 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 2 * (oneFiveHeight + 2)));
                        }

                        // Sell level 2's band, flag 22, ends where level 1's band begins.
                        InitFiveDataXY(22, myMarketData.SalePrice2, myMarketData.SaleNumber2, drawLeft, Width, lineTop - 2 * (oneFiveHeight + 2), lineTop - (oneFiveHeight + 2));

                        FormattedText twoBuy = new FormattedText("买②", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(twoBuy, new Point(drawLeft, lineTop + rowGap + (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice2 != null && myMarketData.BuyPrice2 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber2 != null && myMarketData.BuyNumber2 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber2, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(12, myMarketData.BuyPrice2, myMarketData.BuyNumber2, drawLeft, Width, lineTop + rowGap + (oneFiveHeight + 2), lineTop + rowGap + 2 * (oneFiveHeight + 2));
                    }


                    if (maxFiveCount >= 3)
                    {
                        FormattedText threeSale = new FormattedText("卖③", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(threeSale, new Point(drawLeft, lineTop - 3 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice3 != null && myMarketData.SalePrice3 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 3 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber3 != null && myMarketData.SaleNumber3 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 3 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(23, myMarketData.SalePrice3, myMarketData.SaleNumber3, drawLeft, Width, lineTop - 3 * (oneFiveHeight + 2), lineTop - 2 * (oneFiveHeight + 2));

                        FormattedText threeBuy = new FormattedText("买③", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(threeBuy, new Point(drawLeft, lineTop + rowGap + 2 * (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice3 != null && myMarketData.BuyPrice3 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + 2 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber3 != null && myMarketData.BuyNumber3 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber3, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + 2 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(13, myMarketData.BuyPrice3, myMarketData.BuyNumber3, drawLeft, Width, lineTop + rowGap + 2 * (oneFiveHeight + 2), lineTop + rowGap + 3 * (oneFiveHeight + 2));
                    }


                    if (maxFiveCount >= 4)
                    {
                        FormattedText fourSale = new FormattedText("卖④", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(fourSale, new Point(drawLeft, lineTop - 4 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice4 != null && myMarketData.SalePrice4 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 4 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber4 != null && myMarketData.SaleNumber4 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 4 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(24, myMarketData.SalePrice4, myMarketData.SaleNumber4, drawLeft, Width, lineTop - 4 * (oneFiveHeight + 2), lineTop - 3 * (oneFiveHeight + 2));

                        FormattedText fourBuy = new FormattedText("买④", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(fourBuy, new Point(drawLeft, lineTop + rowGap + 3 * (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice4 != null && myMarketData.BuyPrice4 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + 3 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber4 != null && myMarketData.BuyNumber4 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber4, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + 3 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(14, myMarketData.BuyPrice4, myMarketData.BuyNumber4, drawLeft, Width, lineTop + rowGap + 3 * (oneFiveHeight + 2), lineTop + rowGap + 4 * (oneFiveHeight + 2));
                    }
                    if (maxFiveCount >= 5)
                    {
                        FormattedText fiveSale = new FormattedText("卖⑤", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                        dc.DrawText(fiveSale, new Point(drawLeft, lineTop - 5 * (oneFiveHeight + 2)));

                        if (myMarketData.SalePrice5 != null && myMarketData.SalePrice5 != "")
                        {
                            FormattedText oneSalePrice = new FormattedText(myMarketData.SalePrice5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSalePrice, new Point(drawLeft + leftPosi, lineTop - 5 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.SaleNumber5 != null && myMarketData.SaleNumber5 != "")
                        {
                            FormattedText oneSaleNum = new FormattedText(myMarketData.SaleNumber5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, doingBrush);
                            dc.DrawText(oneSaleNum, new Point(drawLeft + leftPosi * 2, lineTop - 5 * (oneFiveHeight + 2)));
                        }

                        InitFiveDataXY(25, myMarketData.SalePrice5, myMarketData.SaleNumber5, drawLeft, Width, lineTop - 5 * (oneFiveHeight + 2), lineTop - 4 * (oneFiveHeight + 2));

                        FormattedText fiveBuy = new FormattedText("买⑤", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                        dc.DrawText(fiveBuy, new Point(drawLeft, lineTop + rowGap + 4 * (oneFiveHeight + 2)));

                        if (myMarketData.BuyPrice5 != null && myMarketData.BuyPrice5 != "")
                        {
                            FormattedText oneBuyPrice = new FormattedText(myMarketData.BuyPrice5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyPrice, new Point(drawLeft + leftPosi, lineTop + rowGap + 4 * (oneFiveHeight + 2)));
                        }

                        if (myMarketData.BuyNumber5 != null && myMarketData.BuyNumber5 != "")
                        {
                            FormattedText oneBuyNum = new FormattedText(myMarketData.BuyNumber5, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, buyingBrush);
                            dc.DrawText(oneBuyNum, new Point(drawLeft + leftPosi * 2, lineTop + rowGap + 4 * (oneFiveHeight + 2)));
                        }
                        // The fifth buy band, flag 15, ends at lineTop + rowGap + 5 * pitch.
                        InitFiveDataXY(15, myMarketData.BuyPrice5, myMarketData.BuyNumber5, drawLeft, Width, lineTop + rowGap + 4 * (oneFiveHeight + 2), lineTop + rowGap + 5 * (oneFiveHeight + 2));
                    }


                    ///显示卖出
                    FormattedText sellOutText = new FormattedText("卖出", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                    // The cursor resumes at lineTop + rowGap + 5 * pitch. For example, with
                    // lineTop 280 and pitch 20 it is 382.
                    top = lineTop + rowGap + 5 * (oneFiveHeight + 2);

                    // This layout tests whether the next row's full height fits, not just its top,
                    // before drawing the separator and the sell row.
                    if (top + sellOutText.Height > this.ActualHeight - 2)
                    { return; }

                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;
                    dc.DrawText(sellOutText, new Point(drawLeft, top));

                    //最新价位置 //卖出价
                    if (myMarketData.lastSalePrice != null && myMarketData.lastSalePrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        string tempValue = "";
                        if (myMarketData.lastSalePrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastSalePrice.Substring(myMarketData.lastSalePrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastSalePrice;
                        }

                        double salePriceNum = 0;
                        double lastCloseNum = 0;
                        // The colour test here uses TryParse. A price or close that does not parse
                        // falls to downColor instead of ending the render.
                        if (double.TryParse(tempValue, out salePriceNum) && double.TryParse(myMarketData.lastOldClose, out lastCloseNum) && salePriceNum > lastCloseNum)
                        {
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }
                        else
                        {
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastSalePrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }

                        //最新量位置
                        FormattedText numText = new FormattedText(myMarketData.lastSaleNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                        dc.DrawText(numText, new Point(drawLeft + leftPosi * 2.5 - numText.Width / 2, top));
                    }

                    // Advances past the sell row, draws a separator, and adds rowGap, as in the
                    // vertical layout.
                    top = top + sellOutText.Height + rowGap;
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;

                    // The fit test again includes the next row's height.
                    if (top + sellOutText.Height > this.ActualHeight - 2)
                    { return; }

                    //显示买入
                    FormattedText BuyInText = new FormattedText("买入", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                    dc.DrawText(BuyInText, new Point(drawLeft, top));

                    if (myMarketData.lastBuyPrice != null && myMarketData.lastBuyPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        string tempValue = "";
                        if (myMarketData.lastBuyPrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastBuyPrice.Substring(myMarketData.lastBuyPrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastBuyPrice;
                        }

                        double salePriceNum = 0;
                        double lastCloseNum = 0;

                        // The buy row uses the same TryParse rule as the sell row.
                        if (double.TryParse(tempValue, out salePriceNum) && double.TryParse(myMarketData.lastOldClose, out lastCloseNum) && salePriceNum > lastCloseNum)
                        {
                            //买入价
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }
                        else
                        {
                            FormattedText lastPriceText = new FormattedText(myMarketData.lastBuyPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lastPriceText, new Point(drawLeft + leftPosi, top));
                        }


                        FormattedText numText = new FormattedText(myMarketData.lastBuyNumber, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), buySaleFontSize, heYueNameBrush);
                        dc.DrawText(numText, new Point(drawLeft + leftPosi * 2.5 - numText.Width / 2, top));

                    }

                    // A separator closes the summary rows.
                    top = top + BuyInText.Height + rowGap;
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;
                    //显示最新  顺序： 最新，涨跌 //幅度，昨收 //开盘，最高 //最低显示
                    FormattedText NewText = new FormattedText("最新", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);

                    // The 最新 label is built before the fit test so that its height can be used in
                    // the test.
                    if (top + NewText.Height > this.ActualHeight - 2)
                    { return; }

                    // The four-column layout and the 8-pixel value shift are set only after the
                    // test passes.
                    leftPosi = fivePicWidth / 4;
                    upPosi2 = 8;
                    dc.DrawText(NewText, new Point(drawLeft, top));

                    //第一行数值
                    if (myMarketData.lastPrice != null && myMarketData.lastPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        string tempValue = "";
                        if (myMarketData.lastPrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastPrice;
                        }


                        // Only the text after '*' is parsed, as for the sell and buy rows.
                        if (double.Parse(tempValue) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastPrice, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }


                    }

                    FormattedText ZhangDieText = new FormattedText("涨跌", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(ZhangDieText, new Point(drawLeft + leftPosi * 2, top));
                    if (myMarketData.lastPrice != null && myMarketData.lastPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        // Uses the same rules as the vertical change cell. double.Parse may throw
                        // here, unlike the TryParse in the summary rows, and a zero close leaves
                        // the value blank.
                        if (double.Parse(myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1)) > double.Parse(myMarketData.lastOldClose))
                        {
                            string tempValue = "";
                            if (myMarketData.lastPrice.IndexOf('*') != -1)
                            {
                                tempValue = myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1);
                            }
                            else
                            {
                                tempValue = myMarketData.lastPrice;
                            }
                            string Province_Value = "";
                            if (double.Parse(myMarketData.lastOldClose) != 0)
                            {
                                // For example, 3520 - 3500 with dotLen 2 gives "20.00" in upColor.
                                Province_Value = (double.Parse(tempValue) - double.Parse(myMarketData.lastOldClose)).ToString("f" + dotLen.ToString());
                            }
                            FormattedText lowValueText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }
                        else
                        {
                            string Province_Value = "";
                            if (double.Parse(myMarketData.lastOldClose) != 0)
                            {
                                Province_Value = (double.Parse(myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1)) - double.Parse(myMarketData.lastOldClose)).ToString("f" + dotLen.ToString());
                            }
                            FormattedText lowValueText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }

                    }



                    // Advances by the 涨跌 label height plus rowGap.
                    top = top + ZhangDieText.Height + rowGap;

                    // The later fit tests in this block reuse the 最新 label height for each row.
                    if (top + NewText.Height > this.ActualHeight - 2)
                    { return; }

                    FormattedText ZhangDieValueText = new FormattedText("幅度", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(ZhangDieValueText, new Point(drawLeft, top));
                    if (myMarketData.lastPrice != null && myMarketData.lastPrice != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {

                        string tempValue = "";
                        if (myMarketData.lastPrice.IndexOf('*') != -1)
                        {
                            tempValue = myMarketData.lastPrice.Substring(myMarketData.lastPrice.IndexOf('*') + 1);
                        }
                        else
                        {
                            tempValue = myMarketData.lastPrice;
                        }

                        if (double.Parse(tempValue) > double.Parse(myMarketData.lastOldClose))
                        {
                            // The percent is computed as in the vertical layout, so 3520 against
                            // 3500 gives "0.57%".
                            string Province_Value = ((double.Parse(tempValue) - double.Parse(myMarketData.lastOldClose)) / double.Parse(myMarketData.lastOldClose) * 100).ToString("f2") + "%";

                            FormattedText numText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(numText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            string Province_Value = ((double.Parse(tempValue) - double.Parse(myMarketData.lastOldClose)) / double.Parse(myMarketData.lastOldClose) * 100).ToString("f2") + "%";

                            FormattedText numText = new FormattedText(Province_Value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(numText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }

                    }
                    FormattedText lastCloseText = new FormattedText("昨收", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(lastCloseText, new Point(drawLeft + leftPosi * 2, top));
                    // The previous close is drawn if it is not null, in the plain label colour.
                    if (myMarketData.lastOldClose != null)
                    {
                        FormattedText opValueText = new FormattedText(myMarketData.lastOldClose, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                        dc.DrawText(opValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                    }

                    // The row after close again advances by the 涨跌 label height.
                    top = top + ZhangDieText.Height + rowGap;

                    if (top + NewText.Height > this.ActualHeight - 2)
                    { return; }

                    FormattedText openText = new FormattedText("开盘", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(openText, new Point(drawLeft, top));
                    if (myMarketData.lastOpen != null && myMarketData.lastOpen != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        // Open, high and low use double.Parse on the stored text. A '*' prefix or
                        // other non-numeric text ends the render through the catch.
                        if (double.Parse(myMarketData.lastOpen) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText openValueText = new FormattedText(myMarketData.lastOpen, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(openValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            FormattedText openValueText = new FormattedText(myMarketData.lastOpen, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(openValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }


                    }

                    FormattedText zuigaoText = new FormattedText("最高", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(zuigaoText, new Point(drawLeft + leftPosi * 2, top));

                    if (myMarketData.lastHigh != null && myMarketData.lastHigh != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        if (double.Parse(myMarketData.lastHigh) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastHigh, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }
                        else
                        {
                            FormattedText highValueText = new FormattedText(myMarketData.lastHigh, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(highValueText, new Point(drawLeft + leftPosi * 3 - upPosi2, top));
                        }
                    }

                    // Advances past the open/high row by the 最高 label height.
                    top = top + zuigaoText.Height + rowGap;

                    if (top + NewText.Height > this.ActualHeight - 2)
                    { return; }

                    //最低显示lowValueText
                    FormattedText zuiDiText = new FormattedText("最低", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, heYueNameBrush);
                    dc.DrawText(zuiDiText, new Point(drawLeft, top));
                    if (myMarketData.lastLow != null && myMarketData.lastLow != "" && myMarketData.lastOldClose != null && myMarketData.lastOldClose != "")
                    {
                        if (double.Parse(myMarketData.lastLow) > double.Parse(myMarketData.lastOldClose))
                        {
                            FormattedText lowValueText = new FormattedText(myMarketData.lastLow, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(upColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }
                        else
                        {
                            FormattedText lowValueText = new FormattedText(myMarketData.lastLow, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), newValueFontSize, new SolidColorBrush(downColor));
                            dc.DrawText(lowValueText, new Point(drawLeft + leftPosi - upPosi2, top));
                        }


                    }
                    // The cursor passes the 最低 row.
                    top = top + zuiDiText.Height + rowGap;

                    // After the 最低 row, only the cursor is tested, as in the vertical layout,
                    // before the separator that heads the trades.
                    if (top > this.ActualHeight - 2)
                    {
                        return;
                    }

                    // The separator, followed by rowGap, marks the start of the trade list.
                    dc.DrawLine(myDrawPen, new Point(drawLeft - 4, top), new Point(drawLeft + fivePicWidth, top));
                    top = top + rowGap;

                    //显示交易数据

                    int flashCount = 0;
                    //下面的代码只能计算出当前能显示的数据量
                    while (true)
                    {
                        // The limit here is ActualHeight - oneFiveHeight - 2. For example, with
                        // ActualHeight 590, top 400 and height 18 (pitch 20), the limit is 570 and
                        // flashCount is 8, where the vertical rule with limit 588 gives 9.
                        if (((oneFiveHeight + 2) * flashCount + top) > (ActualHeight - oneFiveHeight - 2))
                        {
                            flashCount--;
                            break;
                        }
                        flashCount++;
                    }


                    // The trade list goes back to three columns.
                    leftPosi = fivePicWidth / 3;

                    FormattedText timeText = new FormattedText("时间", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                    dc.DrawText(timeText, new Point(drawLeft, top));

                    FormattedText priceText = new FormattedText("价格", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                    dc.DrawText(priceText, new Point(drawLeft + leftPosi, top));

                    FormattedText numTitleText = new FormattedText("现手", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                    dc.DrawText(numTitleText, new Point(drawLeft + leftPosi * 2, top));


                    // Uses the same drawing and trimming as the vertical layout. Trades past
                    // flashCount are removed from the list and the render ends.
                    for (int i = 0; i < ListTradeData.Count(); i++)
                    {
                        if (i > flashCount)
                        {
                            int needRemoveNum = ListTradeData.Count() - i;
                            ListTradeData.RemoveRange(i, needRemoveNum);
                            return;
                        }

                        FormattedText timeText2 = new FormattedText(ListTradeData[i].timeValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                        // Trades are spaced by the 最低 label height plus rowGap.
                        dc.DrawText(timeText2, new Point(drawLeft, top + (zuiDiText.Height + rowGap) * (i + 1)));

                        FormattedText priceText2 = new FormattedText(ListTradeData[i].priceValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                        dc.DrawText(priceText2, new Point(drawLeft + leftPosi, top + (zuiDiText.Height + rowGap) * (i + 1)));

                        // The volume is skipped when it is null.
                        if (ListTradeData[i].numValue != null)
                        {
                            FormattedText numText2 = new FormattedText(ListTradeData[i].numValue, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fivePriceFontSize, new SolidColorBrush(tradeColor));
                            dc.DrawText(numText2, new Point(drawLeft + leftPosi * 2, top + (zuiDiText.Height + rowGap) * (i + 1)));
                        }
                    }


                }

            }
            catch (Exception ex1)
            {
                // Logs the full exception text at level 5 with a "FivePic|OnRender|" prefix and
                // swallows it, so the exception does not leave OnRender. Sections drawn before the
                // exception remain.
                PicErrLogFile.picErrorLog.log(5, "FivePic|OnRender|" + ex1.ToString());
            }
        }

        /// <summary>
        /// 添加新的交易数据
        /// </summary>
        public void AddTradeData(string strTime, string strPrice, string strNum)
        {
            TradeData tempTradeData = new TradeData();
            // Keeps the text from index 10 onward, so a 15-character value keeps its last 5
            // characters. A string shorter than 10 characters makes Substring throw
            // ArgumentOutOfRangeException before anything is added.
            tempTradeData.timeValue = strTime.Substring(10); //不要前面的时间
            tempTradeData.priceValue = strPrice;
            tempTradeData.numValue = strNum;

            // The newest trade goes to index 0. The list is not bounded here; the next OnRender
            // trims it to the rows that fit.
            ListTradeData.Insert(0, tempTradeData);
            // Requests the render that draws the new trade and trims the list.
            this.InvalidateVisual();
        }

        /// <summary>
        /// 更初始化五档行情的数据XY
        /// </summary>
        private void InitFiveDataXY(int fiveFlag, string priceValue, string numValue, double leftX, double rightX, double topY, double bottomY)
        {

            FiveSelectXY tempXY;
            // Looks the region up by flag. InitPar creates flags 11 to 15 and 21 to 25, and Find
            // returns null for any other flag, which makes the next line throw.
            tempXY = fiveXYList.Find(p => p.FiveFlag == fiveFlag);

            // Stores the price text drawn for this level. MouseSelectXY returns it together with
            // the flag.
            tempXY.PriceValue = priceValue;
            tempXY.NumValue = numValue;
            // The band's left edge is drawLeft, the panel's left x at render time.
            tempXY.LeftX = leftX;
            tempXY.RightX = rightX;
            tempXY.TopY = topY;
            tempXY.BottomY = bottomY;
        }

        /// <summary>
        /// 清空五档数据
        /// </summary>
        public void ClearFiveData()
        {
            // Empties the trade list and resets the market data in place, keeping the same
            // FiveMarketData object that MyMarketData returns. No InvalidateVisual call is made,
            // so the cleared panel appears at the next render.
            ListTradeData.Clear();

            // code is reset to the same label HeYueName falls back to. The title itself comes from
            // HeYueName, not from code.
            myMarketData.code = "合约名称";
            myMarketData.lastNumber = "";
            myMarketData.lastPrice = "";
            myMarketData.lastBuyPrice = "";
            myMarketData.lastSalePrice = "";
            myMarketData.lastBuyNumber = "";
            myMarketData.lastSaleNumber = "";
            myMarketData.lastHigh = "";
            myMarketData.lastLow = "";
            myMarketData.lastOpen = "";
            myMarketData.lastFilledNumber = "";
            myMarketData.lastHoldNumber = "";
            // The close becomes "1" while the other values are emptied. The empty prices, open,
            // high and low fail their guards and draw no values, and the previous-close cell shows
            // 1.
            myMarketData.lastOldClose = "1";
            myMarketData.BuyPrice2 = "";
            myMarketData.BuyNumber2 = "";
            myMarketData.SalePrice2 = "";
            myMarketData.SaleNumber2 = "";
            myMarketData.BuyPrice3 = "";
            myMarketData.BuyNumber3 = "";
            myMarketData.SalePrice3 = "";
            myMarketData.SaleNumber3 = "";
            myMarketData.BuyPrice4 = "";
            myMarketData.BuyNumber4 = "";
            myMarketData.SalePrice4 = "";
            myMarketData.SaleNumber4 = "";
            myMarketData.BuyPrice5 = "";
            myMarketData.BuyNumber5 = "";
            myMarketData.SalePrice5 = "";
            myMarketData.SaleNumber5 = "";
            myMarketData.hideBuyPrice = "";
            myMarketData.hideBuyNumber = "";
            myMarketData.hideSalePrice = "";
            myMarketData.hideSaleNumber = "";
        }

        /// <summary>
        /// 鼠标点击的地方
        /// </summary>
        public string MouseSelectXY(double x, double y)
        {
            // Returns "flag@price" for the first region with LeftX < x and TopY < y < BottomY, or
            // an empty string when none matches. Buy flags 11 to 15 are scanned before sell flags
            // 21 to 25. For example, a click inside buy level 2 whose price is "3512" gives
            // "12@3512".
            string fiveFlagStr = "";
            for (int i = 0; i < fiveXYList.Count; i++)
            {
                // x and y must be in this control's coordinates, the space OnRender drew in. A
                // region holds the band from the last render that drew its level, so levels not
                // drawn since keep older values. RightX is not tested, so any x right of the
                // panel's left edge can match.
                if ((fiveXYList[i].LeftX < x) && (fiveXYList[i].TopY < y) && (y < fiveXYList[i].BottomY))
                {
                    //找到相应的区域
                    fiveFlagStr = fiveXYList[i].FiveFlag.ToString() + "@" + fiveXYList[i].PriceValue;
                    // Stops at the first hit. The bands of sell level 1 and buy level 1 meet at
                    // lineTop, and the strict comparisons leave a point exactly on a band edge
                    // unmatched.
                    break;
                }
            }
            return fiveFlagStr;
        }




    }//end class
}
