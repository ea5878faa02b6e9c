/*
 * Paints mouse-driven feedback on a transparent overlay that sits over a minute price chart.
 * OnMouseMove stores the pointer position in x and y and invalidates the control. OnRender then
 * checks the position against the plot bounds held in the shared MinuteLineValue. If it is inside,
 * it draws the bottom time tag (which also sets mouseSelectDataIndex), optionally the crosshair
 * and the left data panel that read that index, and the value tag on the right edge. On every
 * render it also draws the segment from the last stored point to drawLastData, plus a move preview
 * when the line object is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using WpfPicture.CommonFunction;

namespace WpfPicture.Minute
{
    /// <summary>
    /// Layout, data, colors and the selected index all live on self_Value; this control reads most
    /// of them and also writes mouseSelectDataIndex and the scaling fields of the last data points.
    /// </summary>
    public class MinuteMouseMove : UserControl
    {
        /// <summary>
        /// Only the second constructor sets this; with the parameterless one it stays null, and
        /// each render reaches the catch and log path instead of drawing.
        /// </summary>
        private MinuteLineValue self_Value;
        /// <summary>
        /// Last pointer X in this control's coordinates, the same space as the self_Value layout
        /// fields; DrawMouseLeavePicture sets it to -1 so mouseInDraw fails.
        /// </summary>
        private double x = 0;
        /// <summary>
        /// Setting MX does not redraw; the new value is used on the next OnRender.
        /// </summary>
        public double MX
        {
            get { return x; }
            set { x = value; }
        }
        private double y = 0;
        /// <summary>
        /// Write-only counterpart of MX; like MX it takes effect only on the next render.
        /// </summary>
        public double MY
        {
            set { y = value; }
        }
        /// <summary>
        /// Every FormattedText in this control builds its Typeface from this family's name.
        /// </summary>
        private FontFamily fontFamily = new FontFamily("宋体");

        public MinuteMouseMove()
            : base()
        {
            // A Transparent brush, unlike a null background, makes the whole control hit-testable
            // in WPF, so it receives mouse moves over empty areas.
            this.Background = Brushes.Transparent;
        }

        public MinuteMouseMove(MinuteLineValue in_Value)
            : base()
        {
            this.Background = Brushes.Transparent;
            this.self_Value = in_Value;
            // Keeps the one-pixel lines and tag borders aligned to device pixels; drawCrossLine
            // adds its own half-pixel offset for the vertical line.
            this.SnapsToDevicePixels = true;
        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);



                // Order matters here: drawBottomData resets and recomputes mouseSelectDataIndex,
                // and drawLeftTopData reads it afterwards. Reordering would make the panel show
                // the previous render's selection.
                if (this.mouseInDraw(x, y))
                {
                    //画底部时间数据
                    this.drawBottomData(dc, x, y);
                    if (self_Value.drawTenCursor)
                    {
                        // Mouse.LeftButton is the global button state, so the crosshair disappears
                        // during any left-button drag over the chart; the left panel below is
                        // still drawn.
                        if (Mouse.LeftButton != MouseButtonState.Pressed)
                        {
                            this.drawCrossLine(dc, x, y);
                        }
                        drawLeftTopData(dc, x, y);
                    }
                    //画右侧数据
                    this.drawRightData(dc, x, y);
                }
                // Runs whether or not the pointer is inside the plot, so the newest segment is
                // painted even after the mouse leaves.
                DrawLastMinutePic(dc);
                // While the line object is selected, its preview follows the pointer and is drawn
                // with a red pen.
                if (self_Value.lineObject.Selected)
                {
                    Pen pen = new Pen();
                    pen.Brush = new SolidColorBrush(Colors.Red);
                    self_Value.lineObject.MoveDrawPaint(dc, pen, new Point(this.x, this.y));
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|OnRender|" + ex.ToString());
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // GetPosition(this) gives coordinates relative to this overlay, the same origin as
                // picLeftWidth, picTopHeight and the other layout values.
                Point p = e.GetPosition(this);
                x = p.X;
                y = p.Y;
                // Restores a visible arrow when the cursor was hidden, so the pointer reappears as
                // soon as it moves.
                if (this.Cursor == Cursors.None)
                {
                    this.Cursor = Cursors.Arrow;
                }
                // InvalidateVisual only schedules OnRender, so many mouse moves between frames
                // lead to a single redraw with the latest x and y.
                this.InvalidateVisual();
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|OnMouseMove|" + ex.ToString());
            }



        }

        private void drawRightData(DrawingContext dc, double x1, double y1)
        {
            try
            {
                // The price band starts perPicHeight below picTopHeight and is minuteHeight tall.
                // The test below is half-open, so the band's bottom pixel belongs to whatever
                // comes next.
                double minuteTopPos = self_Value.picTopHeight + self_Value.perPicHeight;
                if (y1 >= minuteTopPos && y1 < (minuteTopPos + self_Value.minuteHeight))
                {
                    //价格
                    double topRange = (self_Value.maxMinutePrice - self_Value.minMinutePrice) / self_Value.minuteHeight;
                    // Linear map from max at the band top to min at its bottom. For example, max
                    // 110, min 90 and minuteHeight 200 give 0.1 per pixel, so 50 px below the top
                    // reads 105. OnRender passes y, so y1 and this.y hold the same value here.
                    double dataValue = self_Value.maxMinutePrice - topRange * (this.y - minuteTopPos);
                    // The raw value goes through getPictureLineValue with comUnit and dotLen and
                    // is then formatted with marketDotLen, the same path the panel uses for
                    // prices.
                    string val = ZdFunction.getPictureLineValue(self_Value.comUnit, dataValue, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    DrawText(dc, val, this.y, self_Value.tenCursorTextColor, self_Value.tenCursorRectColor);
                    // The return makes the price band take precedence, so the volume band is only
                    // tested when the pointer is not over prices.
                    return;
                }

                // The volume band's top comes from the line object's Y value plus perPicHeight, so
                // it moves with that object rather than with picTopHeight.
                minuteTopPos = self_Value.lineObject.GetYValue() + self_Value.perPicHeight;
                if (y1 >= minuteTopPos && y1 < (minuteTopPos + self_Value.tradeVolHeight))
                {
                    //成交量指标
                    double topRange = self_Value.maxTradeVol / self_Value.tradeVolHeight;
                    // Volume runs from maxTradeVol at the top to 0 at the band bottom. For
                    // example, maxTradeVol 5000 over a 100 px band is 50 per pixel, so 20 px down
                    // reads 4000, shown as a whole number by "f0".
                    double dataValue = self_Value.maxTradeVol - topRange * (this.y - minuteTopPos);
                    string val = dataValue.ToString("f0");
                    DrawText(dc, val, this.y, self_Value.tenCursorTextColor, self_Value.tenCursorRectColor);
                }

            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|drawRightData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Draws a filled tag flush with the right edge of minutePicWidth at the given y. The y
        /// parameter hides the field of the same name.
        /// </summary>
        private void DrawText(DrawingContext dc, string value, double y, System.Windows.Media.Color textColor, System.Windows.Media.Color rectColor)
        {
            try
            {
                Pen pen = new Pen();
                Brush brush = new SolidColorBrush(textColor);
                pen.Brush = brush;
                Brush brush1 = new SolidColorBrush(rectColor);
                FormattedText txt = new FormattedText(value,
                  System.Globalization.CultureInfo.InvariantCulture,
                  FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.tenFontSize, brush);

                // The box spans from minutePicWidth - width - 3 to minutePicWidth - 1, and from y
                // - 1 to y + height + 2. For example, width 600 and text 40 wide give x 557..599,
                // with the text starting at 558, one pixel inside.
                Rect rect = new Rect(new Point(self_Value.minutePicWidth - txt.Width - 3, y - 1), new Point(self_Value.minutePicWidth - 1, y + txt.Height + 2));
                dc.DrawRectangle(brush1, pen, rect);
                dc.DrawText(txt, new Point(self_Value.minutePicWidth - txt.Width - 2, y)); //文字                
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|DrawText|" + ex.ToString());
            }
        }

        private void drawLeftTopData(DrawingContext dc, double x1, double y1)
        {
            try
            {
                // Nothing is drawn until data is loaded and non-empty, so the panel never appears
                // over an empty chart.
                if (!self_Value.beginDraw || self_Value.allDrawData == null || self_Value.allDrawData.Count() <= 0)
                {
                    return;
                }
                MinuteData drawObject = null;
                // Every row compares against the first point's yesDayPrice, whichever point is
                // selected.
                double yesDayPrice = self_Value.allDrawData[0].yesDayPrice;
                // An index of -1 means drawBottomData found no slot under the pointer; drawObject
                // stays null and the rows that test the index show "--".
                if (self_Value.mouseSelectDataIndex != -1)
                {
                    drawObject = self_Value.allDrawData[self_Value.mouseSelectDataIndex];
                }

                // The panel is a fixed 250 px tall box at (4, 50), as wide as picLeftWidth. Each
                // label and value below is placed 14 px under the previous one, starting at (8,
                // 54).
                double startX = 4;
                //矩形区域
                Brush rectangleBrush = new SolidColorBrush(self_Value.mouseSelectDataRectColor);
                Pen rectanglePen = new Pen();
                rectanglePen.Thickness = 0.8;
                Brush penBrush = new SolidColorBrush(self_Value.mouseSelectDataTxtColor);
                rectanglePen.Brush = penBrush;
                Rect rectangle = new Rect(new Point(startX, 50), new Size(self_Value.picLeftWidth, 250));
                dc.DrawRectangle(rectangleBrush, rectanglePen, rectangle);

                //红色
                Brush txtNegBrush = new SolidColorBrush(self_Value.upYesPriceColor);
                //绿色
                Brush txtPolBrush = new SolidColorBrush(self_Value.downYesPriceColor);
                Point startPoint = default(Point);
                startPoint.X = startX + 4;
                startPoint.Y = 54;
                //时间
                string txt = "";
                FormattedText txtReplay = new FormattedText("时间",
                  System.Globalization.CultureInfo.InvariantCulture,
                  FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);
                //数据
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    txt = "--";
                    startPoint.Y += 14;
                    txtReplay = new FormattedText(txt,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                    dc.DrawText(txtReplay, startPoint);
                }
                else
                {
                    //日
                    txt = drawObject.dateTime.Replace("-", "").Trim().Substring(0, 8);
                    // After the dashes are removed and the string is trimmed, characters 0–7 form
                    // the date line and characters 9–16 form the time line. This expects one
                    // separator at index 8 and at least 17 characters; a shorter string throws and
                    // the catch ends the panel partway through.
                    startPoint.Y += 14;
                    txtReplay = new FormattedText(txt,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                    dc.DrawText(txtReplay, startPoint);
                    //时：分：秒
                    txt = " " + drawObject.dateTime.Replace("-", "").Trim().Substring(9, 8);
                    startPoint.Y += 14;
                    txtReplay = new FormattedText(txt,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                    dc.DrawText(txtReplay, startPoint);
                }

                //价格
                startPoint.Y += 14;
                txtReplay = new FormattedText("价 位",
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);

                startPoint.Y += 14;
                // With no selection, "--" is drawn in the up color. Otherwise the color is the up
                // brush only when newPrice is strictly above yesDayPrice; equal prices use the
                // down brush.
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    txt = "--";
                    txtReplay = new FormattedText(txt,
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                }
                else
                {
                    // A tradeVol of -1 marks a slot without trades. Its text becomes "--" but it
                    // is still colored by comparing newPrice.
                    if (drawObject.tradeVol == -1)
                    {
                        txt = "--";
                    }
                    else
                    {
                        txt = ZdFunction.getPictureLineValue(self_Value.comUnit, drawObject.newPrice, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    }
                    if (yesDayPrice < drawObject.newPrice)
                    {
                        txtReplay = new FormattedText(txt,
                       System.Globalization.CultureInfo.InvariantCulture,
                       FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                    }
                    else
                    {
                        txtReplay = new FormattedText(txt,
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtPolBrush);
                    }
                }
                dc.DrawText(txtReplay, startPoint);//最新价
                //涨跌
                startPoint.Y += 14;
                txtReplay = new FormattedText("涨 跌",
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);

                startPoint.Y += 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    txt = "--";
                    txtReplay = new FormattedText(txt,
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                }
                else
                {
                    if (drawObject.tradeVol == -1)
                    {
                        txt = "--";
                    }
                    else
                    {
                        // The change is the raw difference, not passed through getPictureLineValue
                        // as the price row is. For example, 105 against 100 shows 5 formatted with
                        // marketDotLen.
                        txt = (drawObject.newPrice - yesDayPrice).ToString(self_Value.marketDotLen);
                    }

                    if (yesDayPrice < drawObject.newPrice)
                    {
                        txtReplay = new FormattedText(txt,
                       System.Globalization.CultureInfo.InvariantCulture,
                       FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                    }
                    else
                    {
                        txtReplay = new FormattedText(txt,
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtPolBrush);
                    }
                }
                dc.DrawText(txtReplay, startPoint);//涨跌
                //幅度
                startPoint.Y += 14;
                txtReplay = new FormattedText("幅 度",
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);

                startPoint.Y += 14;
                // range stays 0 unless a percentage is computed. Because the color test is range
                // >= 0, "--" and "0" are drawn in the up color.
                double range = 0;
                if (drawObject == null || drawObject.tradeVol == -1)
                {
                    txt = "--";
                }
                else
                {
                    //价差                 
                    if (yesDayPrice != 0 && drawObject != null)
                    {
                        // Percent change against yesDayPrice, shown with four decimals; for
                        // example, 105 against 100 gives 5.0000. A zero yesDayPrice skips the
                        // division and shows "0".
                        range = (drawObject.newPrice - yesDayPrice) / yesDayPrice * 100;
                        txt = range.ToString("f4");
                    }
                    else
                    {
                        txt = "0";
                    }
                }
                if (range >= 0)
                {
                    txtReplay = new FormattedText(txt,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                }
                else
                {
                    txtReplay = new FormattedText(txt,
                    System.Globalization.CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtPolBrush);
                }
                dc.DrawText(txtReplay, startPoint);//差价
                //成交
                startPoint.Y += 14;
                txtReplay = new FormattedText("成 交",
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);

                startPoint.Y += 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    txt = "--";
                    txtReplay = new FormattedText(txt,
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                }
                else
                {
                    if (drawObject.tradeVol == -1)
                    {
                        txt = "--";
                    }
                    else
                    {
                        // Volume is shown as a whole number and colored by the price direction,
                        // not by the volume itself.
                        txt = drawObject.tradeVol.ToString("f0");
                    }

                    if (yesDayPrice < drawObject.newPrice) //涨为正,显示红色
                    {
                        txtReplay = new FormattedText(txt,
                       System.Globalization.CultureInfo.InvariantCulture,
                       FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtNegBrush);
                    }
                    else
                    {
                        txtReplay = new FormattedText(txt,
                        System.Globalization.CultureInfo.InvariantCulture,
                        FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, txtPolBrush);
                    }

                }
                dc.DrawText(txtReplay, startPoint);//成交
                //均价
                startPoint.Y += 14;
                txtReplay = new FormattedText("均  价",
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);

                startPoint.Y += 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    txt = "--";
                }
                else
                {
                    if (drawObject.tradeVol == -1)  //没有交易就为--
                    {
                        txt = "--";
                    }
                    else
                    {
                        // The average price uses the same getPictureLineValue conversion as the
                        // price row but is always drawn in the neutral text brush.
                        txt = ZdFunction.getPictureLineValue(self_Value.comUnit, drawObject.perPrice, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    }
                }
                txtReplay = new FormattedText(txt,
                    System.Globalization.CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);//均价
                //持仓
                startPoint.Y += 14;
                txtReplay = new FormattedText("持 仓", System.Globalization.CultureInfo.InvariantCulture,
                     FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);

                startPoint.Y += 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    txt = "--";
                }
                else
                {
                    if (drawObject.tradeVol == -1)  //没有交易就为--
                    {
                        txt = "--";
                    }
                    else
                    {
                        // Open interest (holdVol) is also neutral-colored and hidden as "--" for
                        // no-trade slots.
                        txt = drawObject.holdVol.ToString("f0");
                    }
                }
                txtReplay = new FormattedText(txt,
                    System.Globalization.CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, penBrush);
                dc.DrawText(txtReplay, startPoint);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|drawLeftTopData|" + ex.ToString());
            }
        }

        /// <summary>
        /// 五档行情 十字光标
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        private void drawCrossLine(DrawingContext dc, double x1, double y1)
        {
            try
            {
                // The vertical line is drawn at integer X plus 0.5, so a 1-pixel pen covers one
                // device column instead of blurring across two. The horizontal line uses the
                // truncated integer Y.
                double x2 = (int)x1 + 0.5;
                int y2 = (int)y1;
                Pen pen = new Pen();
                pen.Thickness = 1;
                pen.Brush = new SolidColorBrush(self_Value.tenCursorColor);
                // The vertical line spans from picTopHeight down to the top of the time strip; the
                // horizontal one runs between the left and right margins of the plot.
                dc.DrawLine(pen, new Point(x2, self_Value.picTopHeight), new Point(x2, this.ActualHeight - self_Value.timeHeight));//十字光标 y
                dc.DrawLine(pen, new Point(self_Value.picLeftWidth, y2), new Point(self_Value.minutePicWidth - self_Value.picRightWidth, y2));//十字光标 x
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|drawCrossLine|" + ex.ToString());
            }
        }

        /// <summary>
        /// 是否休市函数
        /// </summary>
        /// <param name="drawTime">绘图的时间</param>
        /// <returns></returns>
        public bool TimeIsStop(DateTime drawTime, out int drawCount)
        {
            // Starts with drawCount 30 and ok true. ok is not reset for each stop pair, and only
            // the cross-day check breaks out of the loop, so the last pair whose branch assigns ok
            // decides the result. TimeSpan.Hours and Minutes are components, not totals, and both
            // are negative for negative spans.
            drawCount = 30;
            bool ok = true;
            for (int i = 0; i < self_Value.stopBeginList.Count(); i++)
            {
                // stopEndList must have at least as many entries as stopBeginList. The DateValue
                // strings are parsed with the current culture, and this method has no catch, so a
                // FormatException goes to the caller.
                string endtime = self_Value.stopEndList[i].DateValue;
                string begintime = self_Value.stopBeginList[i].DateValue;
                DateTime dtEnd = DateTime.Parse(endtime);
                DateTime dtBegin = DateTime.Parse(begintime);
                TimeSpan ts = dtBegin.Subtract(drawTime);
                TimeSpan ts1 = dtEnd.Subtract(drawTime);
                TimeSpan ts2 = dtEnd.Subtract(dtBegin);
                // When marketEndTime's Day is more than one greater than marketBeginTime's Day, a
                // drawTime strictly between begin and end returns false at once.
                if ((self_Value.marketEndTime.Day - self_Value.marketBeginTime.Day) > 1)//跨天股票
                {
                    if (DateTime.Compare(dtBegin, drawTime) < 0 && DateTime.Compare(drawTime, dtEnd) < 0)
                    {
                        ok = false;
                        break;
                    }
                }
                //是否是30只能显示[15:00:00,16:30:00],且差值为30分钟
                if (ts2.Hours == 0 && ts2.Minutes > 0 && ts2.Minutes < 30)
                {
                    //drawtime小时为0,drawtime分钟为0
                    if (ts1.Hours == 0 && ts1.Minutes == 0)
                    {
                        drawCount = dtBegin.Minute;//等于begintime的分钟
                    }
                }
                //是否是90秒[14:58:30,15:00:00] ,且差值为90分钟
                else if (ts2.Hours > 0 && ts2.Minutes > 0 && ts2.Minutes < 30)
                {
                    //drawtime更早15:00
                    if (ts.Hours == 0 && ts.Minutes < 0)
                    {
                        if (dtBegin.Minute == (30 + ts.Minutes))//等于begintime的分钟
                        {
                            drawCount = dtBegin.Minute;
                        }
                        else if (ts.Hours == 0 && Math.Abs(ts.Minutes) < 30)
                        {
                            drawCount = Math.Abs(ts.Minutes);
                            ok = true;
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                    else if (ts1.Hours >= 0 && ts1.Minutes >= 0)
                    {
                        if (ts.Hours <= -1 && ts1.Hours >= 1)
                        {
                            ok = false;
                        }
                        else if (ts1.Hours > 0 && ts1.Minutes >= 0)
                        {
                            ok = true;
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                }
                else
                {
                    //trade小于15:00:00
                    if (ts.Hours <= 0 && ts.Minutes <= 0 && ts1.Hours >= 0 && ts1.Minutes >= 0)
                    {
                        ok = false;
                        //trade大于第一笔数据的时间
                        if (ts.Hours == 0 && ts.Minutes == 0)
                        {
                            ok = true;
                        }
                        else if (ts.Hours > 0 && ts.Minutes < 0)
                        {
                            if (Math.Abs(ts.Minutes) > 30)
                            {
                                ok = false;
                            }
                            else
                            {
                                drawCount = Math.Abs(ts.Minutes);
                                ok = true;
                            }
                        }
                        else if (ts.Hours == 0 && Math.Abs(ts.Minutes) < 30)
                        {
                            drawCount = Math.Abs(ts.Minutes);
                            ok = true;
                        }
                        else if (ts.Hours == 0 && (Math.Abs(ts.Minutes) == 30))
                        {
                            ok = false;
                        }
                    }
                    else if (ts.Hours <= 0 && ts.Minutes <= 0 && ts1.Hours >= 0 && ts1.Minutes < 0)
                    {
                        ok = true;
                        drawCount = Math.Abs(ts1.Minutes);

                        if (drawCount > 30)
                        {
                            drawCount = 30;
                        }
                        else if (ts1.Hours == 0 && ts1.Minutes < 0)
                        {
                            drawCount = Math.Abs(ts1.Minutes);
                            ok = true;
                        }
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Builds the list of distinct trade days by comparing tradeDay from index 5 onward with
        /// the previous entry. Only consecutive repeats are merged, so a day that reappears later
        /// is added again. A tradeDay shorter than 5 characters throws, and the method returns null
        /// after logging.
        /// </summary>
        private List<string> getAllDataTime()
        {
            try
            {
                List<string> dateTimes = new List<string>();
                string tradeDay = string.Empty;
                string today = string.Empty;
                foreach (MinuteData data in self_Value.allDrawData)
                {
                    today = data.tradeDay.Substring(5);
                    if (tradeDay == string.Empty)
                    {
                        tradeDay = today;
                        dateTimes.Add(tradeDay);
                    }
                    else
                    {
                        if (!tradeDay.Equals(today))
                        {
                            tradeDay = today;
                            dateTimes.Add(tradeDay);
                        }
                    }
                }
                return dateTimes;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|getAllDataTime|" + ex.ToString());
            }
            return null;
        }

        private void drawBottomData(DrawingContext dc, double x1, double y1)
        {
            try
            {
                //当加载数据后才能画出选中的
                if (!self_Value.beginDraw)
                {
                    return;
                }
                // The index is cleared on every render, so a pointer between slots shows no
                // selection rather than the previous one.
                self_Value.mouseSelectDataIndex = -1;
                if (x > self_Value.picLeftWidth && x < self_Value.minutePicWidth - self_Value.picRightWidth)
                {
                    //---字体颜色
                    Pen pen = new Pen();
                    Brush brush = new SolidColorBrush(self_Value.tenCursorTextColor);
                    pen.Brush = brush;
                    //---矩形颜色
                    Brush brush1 = new SolidColorBrush(self_Value.tenCursorRectColor);

                    //避免停盘时间没有计算进去
                    int index = 0;
                    int lineCount = self_Value.allDrawData.Count();
                    self_Value.mouseSelectDataIndex = -1;
                    for (int i = 0; i < lineCount; i++)
                    {
                        string dt = self_Value.allDrawData[i].dateTime;
                        // A 17-character dateTime gets dashes inserted after its first four and
                        // six characters, with the rest appended from index 8, so DateTime.Parse
                        // can read it. Other lengths are parsed as they are.
                        if (dt.Length == 17)
                        {
                            dt = dt.Substring(0, 4) + "-" + dt.Substring(4, 2) + "-" + dt.Substring(6, 2) + dt.Substring(8);
                        }
                        DateTime drawTime = DateTime.Parse(dt);
                        int drawCount = 30;
                        // Points for which self_Value.TimeIsStop returns true are skipped, so they
                        // can never be selected.
                        bool ok = self_Value.TimeIsStop(drawTime, out drawCount);
                        if (ok)
                        {
                            continue;
                        }
                        // Slot i is centered at picLeftWidth + i * picWidth and accepts X within
                        // half a slot on each side. For example, picLeftWidth 50 and picWidth 2
                        // put slot 10 at 70, hit for 69 < x <= 71.
                        double dataPos = i * self_Value.picWidth + self_Value.picLeftWidth;
                        if (x > dataPos - self_Value.picWidth / 2 && x <= dataPos + self_Value.picWidth / 2)
                        {
                            self_Value.mouseSelectDataIndex = i;
                            break;
                        }
                        index++;
                    }
                    string txt = "";
                    if (self_Value.mouseSelectDataIndex != -1)
                    {
                        txt = self_Value.allDrawData[self_Value.mouseSelectDataIndex].dateTime.Trim();
                        // The tag is characters 4–5 of the trimmed dateTime, a dash, then
                        // characters 6–13. The string must have at least 14 characters, or the
                        // catch ends the drawing.
                        txt = txt.Substring(4, 2) + "-" + txt.Substring(6, 8);
                    }
                    else
                    {
                        return;
                    }
                    if (txt == "")
                    {
                        return;
                    }
                    FormattedText txt1 = new FormattedText(txt,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.timeTxtFontSize, brush);
                    Rect rect1;
                    //鼠标停止的x点加上文字长度后超过右边减2的点
                    if ((x + (1.5 + txt1.Width)) <= (self_Value.minutePicWidth - 2)) //分割线在x轴上的范围
                    {
                        // The tag box starts at the pointer X, is the text width plus 1.5 wide,
                        // and fills the time strip from one pixel below its top to two pixels
                        // above the control bottom.
                        rect1 = new Rect(new Point(x, this.ActualHeight - self_Value.timeHeight + 1), new Point(x + 1.5 + (double)txt1.Width, this.ActualHeight - 2));
                    }
                    else
                    {
                        rect1 = new Rect(new Point(x, this.ActualHeight - self_Value.timeHeight + 1), new Point(x + 1.5 + (double)txt1.Width, this.ActualHeight - 2));
                    }
                    dc.DrawRectangle(brush1, pen, rect1);
                    // The text is inset half a pixel right of the box edge and one pixel below the
                    // box top.
                    dc.DrawText(txt1, new Point(x + 0.5, this.ActualHeight - self_Value.timeHeight + 2));
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|drawBottomData|" + ex.ToString());
            }
        }

        private bool mouseInDraw(double x, double y)
        {
            try
            {
                bool ok = false;
                // The test is strict on every side: picTopHeight < y < ActualHeight - timeHeight
                // and picLeftWidth < x < minutePicWidth - picRightWidth. The -1 position set on
                // mouse leave therefore always fails.
                if (y > self_Value.picTopHeight && y < this.ActualHeight - self_Value.timeHeight
                   && x > self_Value.picLeftWidth && x < self_Value.minutePicWidth - self_Value.picRightWidth)
                {
                    ok = true;
                }
                else
                    return false;
                if (x > self_Value.picLeftWidth && x < self_Value.minutePicWidth - self_Value.picRightWidth)
                {
                    ok = true;
                }
                else
                    return false;

                return ok;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|mouseInDraw|" + ex.ToString());
            }
            return false;
        }

        private void DrawLastMinutePic(DrawingContext dc)
        {
            try
            {
                //分时最高
                double minuteTopPos = self_Value.picTopHeight + self_Value.perPicHeight;
                //成交量最高
                double tradeTopPos = self_Value.lineObject.GetYValue() + self_Value.perPicHeight;

                Pen minutePen = new Pen();
                Brush brush = new SolidColorBrush(self_Value.minuteLineColor);
                minutePen.Thickness = 1;
                minutePen.Brush = brush;
                Pen perPen = new Pen();
                Brush brush2 = new SolidColorBrush(self_Value.perLineColor);
                perPen.Thickness = 1;
                perPen.Brush = brush2;
                Pen tradeVolPen = new Pen();
                Brush brush3 = new SolidColorBrush(self_Value.volLineColor);
                tradeVolPen.Thickness = 1;
                tradeVolPen.Brush = brush3;
                // The bottom of the plot, where the time strip begins; the volume bar is drawn
                // down to it.
                double bottomPos = this.ActualHeight - self_Value.timeHeight;
                int dataCount = self_Value.allDrawData.Count() - 1;
                // An empty list returns before any index into allDrawData; a list with one entry
                // uses index 0.
                if (dataCount < 0) return;
                //分时各个x点坐标
                double x = self_Value.picLeftWidth + (self_Value.drawDataIndex - 1) * self_Value.picWidth;
                // The current scale and band positions are copied onto the last stored point here,
                // and onto drawLastData further down. The newPriceY, perPriceY and tradeVolY
                // values used below are read only after these fields are set.
                self_Value.allDrawData[dataCount].priceTop = minuteTopPos;
                self_Value.allDrawData[dataCount].PriceMinValue = self_Value.minMinutePrice;
                self_Value.allDrawData[dataCount].PriceMaxValue = self_Value.maxMinutePrice;
                self_Value.allDrawData[dataCount].PriceScreenHeight = self_Value.minuteHeight;
                //量各个x点坐标
                self_Value.allDrawData[dataCount].tradeVolTop = tradeTopPos;
                self_Value.allDrawData[dataCount].TradeVolMax = self_Value.maxTradeVol;
                self_Value.allDrawData[dataCount].TradeVolScreenHeight = self_Value.tradeVolHeight;
                // The last stored point is rescaled even when there is no pending point, or when
                // the pending point's newPrice is 0 and it is not drawn.
                if (self_Value.drawLastData == null)
                {
                    return;
                }
                if (self_Value.drawLastData.newPrice == 0)
                {
                    return;
                }
                self_Value.drawLastData.priceTop = minuteTopPos;
                self_Value.drawLastData.PriceMinValue = self_Value.minMinutePrice;
                self_Value.drawLastData.PriceMaxValue = self_Value.maxMinutePrice;
                self_Value.drawLastData.PriceScreenHeight = self_Value.minuteHeight;
                //量各个x点坐标
                self_Value.drawLastData.tradeVolTop = tradeTopPos;
                self_Value.drawLastData.TradeVolMax = self_Value.maxTradeVol;
                self_Value.drawLastData.TradeVolScreenHeight = self_Value.tradeVolHeight;
                Point p1 = default(Point);
                p1.X = x;
                p1.Y = self_Value.allDrawData[dataCount].newPriceY;
                Point p2 = default(Point);
                p2.X = x + self_Value.picWidth;
                p2.Y = self_Value.drawLastData.newPriceY;
                // Price line from the last stored point to the pending one, one picWidth to the
                // right.
                dc.DrawLine(minutePen, p1, p2);
                //均价
                p1.Y = self_Value.allDrawData[dataCount].perPriceY;
                p2.Y = self_Value.drawLastData.perPriceY;
                // The average-price line joins the same two X positions, using their perPriceY
                // values.
                dc.DrawLine(perPen, p1, p2);
                //成交量
                p1.Y = self_Value.drawLastData.tradeVolY;
                p2.Y = bottomPos;
                p1.X = x + self_Value.picWidth;
                p2.X = x + self_Value.picWidth;
                // The volume is a vertical bar at the pending slot's X, from its tradeVolY down to
                // the bottom of the plot.
                dc.DrawLine(tradeVolPen, p1, p2);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteMouseMove|DrawLastMinutePic|" + ex.ToString());
            }
        }

        public void DrawMouseLeavePicture()
        {
            // When drawTenCursor is off, the old position is kept and the overlays stay where they
            // were. When it is on, -1 makes mouseInDraw fail, so only the last segment and the
            // selected line preview are redrawn.
            if (self_Value.drawTenCursor)
            {
                x = -1;
                y = -1;
                this.InvalidateVisual();
            }
        }

        public void DoubleClickDraw(MouseButtonEventArgs e)
        {
            // Same position update as OnMouseMove, but it leaves the cursor unchanged; it applies
            // the click point to the next render.
            x = e.GetPosition(this).X;
            y = e.GetPosition(this).Y;
            this.InvalidateVisual();
        }
    }
}
