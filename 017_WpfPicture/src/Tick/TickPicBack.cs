/*
 * Draws the tick chart's fixed backdrop: the frame, the title buttons, the contract name, the
 * divider between price and volume, and the price and volume scales. On every render it recomputes
 * tickHeight and volHeight from the divider's y position and stores them in the shared
 * TickLineValue, so TickPictureCanvas lays its lines and bars out in the same areas. The
 * constructor creates the divider. It starts unplaced and is set to two thirds of the height on
 * the first render that has a height. Clicks and drags on the title buttons and the divider go to
 * MinutePicBack's static helpers, using this chart's own buttons, width and divider.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WpfPicture.CommonFunction;
using WpfPicture.Minute;

namespace WpfPicture.Tick
{
    /// <summary>
    /// 分笔图背景: frame, header buttons, the divider between the price and the volume area,
    /// and the price and volume scales. It also lays the two areas out: the price area runs from
    /// picTopHeight + perPicTxtHeight down to the divider, the volume area from one text row below
    /// the divider down to the time row.
    /// </summary>
    public class TickPicBack : UserControl
    {
        /// <summary>
        /// Shared with TickPictureCanvas and the owner. OnRender writes the divider position and
        /// both area heights into it, and the canvas reads them back.
        /// </summary>
        private TickLineValue self_Value;

        public TickPicBack(TickLineValue in_Value)
        {
            self_Value = in_Value;
            // Any divider already on the shared value is replaced, so building a TickPicBack
            // resets the divider. TickPictureCanvas reads lineObject, so this constructor has to
            // run before that canvas renders.
            self_Value.lineObject = new LineObject();
        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // Before layout the height is 0, and placing the divider then would put it at 0
                // and leave neither area any room.
                if (this.ActualHeight == 0)
                    return;
                // An infinite y is treated as not yet placed. Two thirds of the height gives the
                // price area the larger share: with a height of 600 the divider starts at 400.
                if (double.IsInfinity(self_Value.lineObject.GetYValue()))
                {
                    self_Value.lineObject.SetYValue(this.ActualHeight * 2.0 / 3.0);
                }
                // The divider always spans the current chart width, so a width change is picked up
                // on the next render.
                self_Value.lineObject.SetXValue(0, self_Value.tickPicWidth);
                self_Value.lineObject.b_draw = true;
                double lineY = self_Value.lineObject.GetYValue();
                // Price area height is the divider y less the top strip and one text row. With
                // picTopHeight 20, perPicTxtHeight 18 and the divider at 400, tickHeight is 362.
                self_Value.tickHeight = lineY - self_Value.picTopHeight - self_Value.perPicTxtHeight;
                // Volume area runs from one text row below the divider to the time row. With
                // height 600, the divider at 400, perPicTxtHeight 18 and timeHeight 20, volHeight
                // is 162.
                self_Value.volHeight = this.ActualHeight - lineY - self_Value.perPicTxtHeight - self_Value.timeHeight;
                // A divider that leaves either area without height goes back to two thirds.
                if (self_Value.tickHeight < 0 || self_Value.volHeight < 0)
                {
                    self_Value.lineObject.SetYValue(this.ActualHeight * 2.0 / 3.0);
                    lineY = self_Value.lineObject.GetYValue();
                    self_Value.tickHeight = lineY - self_Value.picTopHeight - self_Value.perPicTxtHeight;
                    self_Value.volHeight = this.ActualHeight - lineY - self_Value.perPicTxtHeight - self_Value.timeHeight;
                }
                double width = self_Value.tickPicWidth;
                double left = self_Value.picLeftWidth;
                // x of the right axis, leaving picRightWidth for the strip on the right.
                double right = width - self_Value.picRightWidth;
                // Top of the time row and the lower end of every vertical grid line.
                double bottom = this.ActualHeight - self_Value.timeHeight;
                Pen pen = new Pen(new SolidColorBrush(self_Value.gridColor), 1);
                // Rect rejects a negative width, so Math.Max clamps it to 0 while tickPicWidth is
                // still too small.
                dc.DrawRectangle(null, pen, new Rect(0, 0, Math.Max(0, width), this.ActualHeight));
                dc.DrawLine(pen, new Point(0, bottom), new Point(width, bottom));
                dc.DrawLine(pen, new Point(left, self_Value.picTopHeight), new Point(left, bottom));
                dc.DrawLine(pen, new Point(right, self_Value.picTopHeight), new Point(right, bottom));
                dc.DrawLine(pen, new Point(0, self_Value.picTopHeight), new Point(width, self_Value.picTopHeight));
                // Drawn after the frame, in gapLineColor, so the divider sits over the grid lines.
                self_Value.lineObject.DrawPaint(dc, new Pen(new SolidColorBrush(self_Value.gapLineColor), 1));
                // Title buttons are drawn from formButton and width. CloseWindows tests clicks
                // against the same two values, so both must stay in step.
                ZdFunction.DrawWindowsColseItem(this, dc, self_Value.formButton, self_Value.gridColor, width);
                if (!string.IsNullOrEmpty(self_Value.heYueName))
                {
                    DrawText(dc, self_Value.heYueName, self_Value.picTopTxtColor, self_Value.picTopTxtSize, self_Value.picTopTxtFontName, 2, 1);
                }
                // Until data is ready, only the frame, divider, buttons and name appear. The
                // scales need tickMaxValue, tickMinValue, yPrice and volMaxValue.
                if (!self_Value.beginDraw)
                    return;
                // Price scale: four bands; above yesterday's price in its high colour, below in
                // its low colour.
                Pen dash = new Pen(pen.Brush, 1) { DashStyle = DashStyles.Dash };
                double priceTop = self_Value.picTopHeight + self_Value.perPicTxtHeight;
                // Five lines mark four bands, with i running from 0 at the top of the price area
                // to 4 at its bottom.
                for (int i = 0; i <= 4; i++)
                {
                    double y = priceTop + self_Value.tickHeight * i / 4;
                    // Price falls linearly from max at the top to min at the bottom. With max 110
                    // and min 90, i = 1 gives 105 and i = 2 gives 100.
                    double price = self_Value.tickMaxValue - (self_Value.tickMaxValue - self_Value.tickMinValue) * i / 4;
                    dc.DrawLine(dash, new Point(left, y), new Point(right, y));
                    // In that example, with yPrice 100, the 110 and 105 labels take
                    // hYesterDayColor, 100 takes pYesterdayColor, and 95 and 90 take
                    // lYesterDayColor.
                    Color color = price > self_Value.yPrice ? self_Value.hYesterDayColor : price < self_Value.yPrice ? self_Value.lYesterDayColor : self_Value.pYesterdayColor;
                    // The price goes through getPictureLineValue with comUnit and dotLen, and the
                    // result is formatted with marketDotLen as its format string.
                    string text = ZdFunction.getPictureLineValue(self_Value.comUnit, price, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    // Moving the text up by half the font size centres each label on its grid
                    // line.
                    DrawText(dc, text, color, self_Value.leftRightFontSize, self_Value.gridTxtFontName, 2, y - self_Value.leftRightFontSize / 2);
                }
                // Volume area starts one text row below the divider, matching volHeight above and
                // the canvas's volume top.
                double volTop = lineY + self_Value.perPicTxtHeight;
                // Only two dashed lines are drawn, at the top of the volume area and at its
                // midpoint. The lower edge is the time-row line drawn earlier.
                for (int i = 0; i < 2; i++)
                {
                    double y = volTop + self_Value.volHeight * i / 2;
                    dc.DrawLine(dash, new Point(left, y), new Point(right, y));
                    // Labels read volMaxValue at the top and half of it at the midpoint, rounded
                    // up. With volMaxValue 40 they read 40 and 20. These labels sit below their
                    // lines, not centred on them.
                    DrawText(dc, Math.Ceiling(self_Value.volMaxValue * (2 - i) / 2).ToString(), self_Value.tickVolColor, self_Value.leftRightFontSize, self_Value.gridTxtFontName, 2, y);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so a bad value leaves a partly drawn
                // frame and the render pass goes on.
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickPicBack|OnRender|" + ex.ToString());
            }
        }

        /// <summary>
        /// Draws text with its top-left corner at (x, y). A null font name falls back to 宋体, and a
        /// size of 0 or less falls back to 12.
        /// </summary>
        private void DrawText(DrawingContext dc, string text, Color color, double size, string fontName, double x, double y)
        {
            FormattedText formatted = new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                new Typeface(fontName ?? "宋体"), size > 0 ? size : 12, new SolidColorBrush(color));
            dc.DrawText(formatted, new Point(x, y));
        }

        /// <summary>
        /// 点击了哪个标题按钮, and the divider's selection and drop: the minute chart's, over this
        /// chart's flags, width and divider.
        /// </summary>
        public int CloseWindows(Point e, int CloseSize = 10)
        {
            // Returns whatever the shared helper reports for a click at e. CloseSize is passed
            // through and defaults to 10.
            return MinutePicBack.CloseWindows(self_Value.formButton, self_Value.tickPicWidth, e, CloseSize);
        }

        public bool SelectPicGapLine(MouseEventArgs e)
        {
            // Hit-tests the mouse against this chart's divider, through the same code the minute
            // chart uses.
            return MinutePicBack.SelectPicGapLine(self_Value.lineObject, e, this);
        }

        public bool SetPicGapLine(Point p)
        {
            // Moves the divider to p. The next OnRender recomputes both heights and resets the
            // divider to two thirds if either height comes out negative.
            return MinutePicBack.SetPicGapLine(self_Value.lineObject, p);
        }
    }
}
