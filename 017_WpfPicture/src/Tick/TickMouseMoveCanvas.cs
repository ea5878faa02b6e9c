/*
 * Draws the interactive overlay of a tick chart: a nearly transparent control that follows the
 * mouse and paints a crosshair, a time label at the bottom, a value label at the right edge, a
 * detail panel at the top left and the moving outline of a selected line. Mouse moves, double
 * clicks, the MX/MY setters and DrawMouseLeavePicture only store a point and request a repaint,
 * and OnRender then does all drawing from that point. Layout sizes, colors, value ranges and the
 * tick list come from the shared TickLineValue object. drawBottomData writes the hovered tick
 * index back into that object before drawLeftTopData reads it. Each method catches and logs its
 * own exceptions, so a failure skips only its own part of the drawing.
 */
namespace WpfPicture.Tick
{
    /*****************************************************************
         * 历史数据图画布类
         ******************************************************************/
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Input;
    using WpfPicture.CommonFunction;

    public class TickMouseMoveCanvas : UserControl
    {
        /// <summary>
        /// Shared chart state, set only by the second constructor. Every drawing helper reads
        /// layout sizes, colors and data from it, and drawBottomData also writes
        /// mouseSelectDataIndex back into it.
        /// </summary>
        private TickLineValue self_Value;

        /// <summary>
        /// Lets other code read or place the stored mouse X without a mouse event. Setting it does
        /// not repaint; the new value is used on the next OnRender.
        /// </summary>
        public double MX
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Write-only counterpart of MX for the stored Y. Like MX, it does not call
        /// InvalidateVisual.
        /// </summary>
        public double MY
        {
            set { y = value; }
        }


        /// <summary>
        /// 鼠标实际像素X坐标
        /// </summary>
        double x = 0;
        /// <summary>
        /// 鼠标实际像素Y坐标
        /// </summary>
        double y = 0;
        /// <summary>
        /// Used for every FormattedText this control draws, through new
        /// Typeface(fontFamily.ToString()).
        /// </summary>
        FontFamily fontFamily = new FontFamily("宋体");

        public TickMouseMoveCanvas()
        {
            // An alpha of 1 out of 255 is almost invisible, but unlike a null background it makes
            // WPF hit-test the whole control, so OnMouseMove fires anywhere over it and not only
            // over drawn shapes.
            this.Background = new SolidColorBrush(Color.FromArgb(1, 0, 0, 0));
        }

        /// <summary>
        /// The constructor to use for drawing: it stores the shared chart state that every render
        /// step depends on.
        /// </summary>
        public TickMouseMoveCanvas(TickLineValue in_Value)
        {
            this.Background = new SolidColorBrush(Color.FromArgb(1, 0, 0, 0));
            self_Value = in_Value;
            // Snapping to device pixels keeps the one-pixel crosshair and label borders sharp
            // instead of spread across two pixels.
            this.SnapsToDevicePixels = true;
        }

        /// <summary>
        /// Repaints the overlay from the stored x and y; it runs after each InvalidateVisual call
        /// made by the mouse handlers.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);

                #region 绘制数据提示

                // Labels and the crosshair are drawn only while the stored point lies inside the
                // plot area; after DrawMouseLeavePicture the point is (-1,-1), which fails this
                // test when the left margin is zero or more.
                if (mouseInDraw(x, y))
                {
                    // Must run before drawLeftTopData, because it recomputes mouseSelectDataIndex
                    // for the current x and drawLeftTopData reads that index.
                    drawBottomData(dc, x, y);
                    // drawTenCursor switches both the crosshair and the detail panel on or off,
                    // while the bottom time label and right value label are drawn either way.
                    if (self_Value.drawTenCursor)
                    {
                        //绘制十字光标
                        if (!(Mouse.LeftButton == System.Windows.Input.MouseButtonState.Pressed))
                        {
                            // The crosshair is left out while the left button is held down, so it
                            // does not cover the chart during a drag; the detail panel is still
                            // drawn.
                            drawCrossLine(dc, x, y);
                        }
                         
                        drawLeftTopData(dc, x, y);
                    }
                    drawRightData(dc, x, y);
                }

                #endregion

                #region 绘制线段移动背景

                // Runs even when the point is outside the plot area, so a selected line keeps its
                // moving outline; the red pen and the current mouse point are passed on to the
                // line object.
                if(self_Value.lineObject.Selected)
                {
                    Pen p = new Pen();
                    p.Brush = new SolidColorBrush(System.Windows.Media.Colors.Red);
                    self_Value.lineObject.MoveDrawPaint(dc, p, new System.Windows.Point(x, y));
                }



                #endregion

            }
            catch (Exception e)
            {
                // Errors from drawLineObject or from mouseInDraw's caller are logged at level 5
                // with a "class|method|" prefix, the same format used by every handler here.
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|OnRender|" + e.ToString());
            }
        }

        /// <summary>
        /// Stores the pointer position relative to this control and asks for a repaint; all drawing
        /// happens later in OnRender.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                System.Windows.Point point = e.GetPosition(this);
                x = point.X;
                y = point.Y;

                // A hidden cursor is switched back to the arrow as soon as the mouse moves over
                // the overlay.
                if (this.Cursor == System.Windows.Input.Cursors.None)
                {
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                this.InvalidateVisual();            //强制重绘    Visual 允许在表示视觉对象上进行渲染和保存其视觉数据的显示代码。 此类包括依赖属性系统、转换、剪辑和不透明蒙板的支持。 对于复杂的图形，可以派生 Visual 类的自定义实现。

            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|OnMouseMove|" + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制右边数据
        /// </summary>
        private void drawRightData(DrawingContext dc, double x1, double y1)
        {
            try
            {
                #region 绘制价格

                // The price band starts below the top margin plus one text row and is tickHeight
                // pixels tall.
                double height = self_Value.picTopHeight + self_Value.perPicTxtHeight;

                if (y1 >= height && y1 < height + self_Value.tickHeight)
                {
                    // Linear mapping from pixels to price: with max 110, min 90 and tickHeight
                    // 200, each pixel is 0.1, so a point 50 pixels below the band top reads 110 -
                    // 0.1 * 50 = 105.
                    double lPerValue = (self_Value.tickMaxValue - self_Value.tickMinValue) / (self_Value.tickHeight);
                    lPerValue = self_Value.tickMaxValue - lPerValue * (y1 - height);
                    // The raw value goes through ZdFunction.getPictureLineValue with the unit and
                    // dot length, then is formatted with the market's format string before
                    // drawing.
                    string value = ZdFunction.getPictureLineValue(self_Value.comUnit, lPerValue, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    DrawText(dc, value, y1);
                    // Returning here means at most one right-edge label is drawn per render.
                    return;
                }
                #endregion

                #region 绘制量

                // The volume band starts after the price band and another text row, and is
                // volHeight pixels tall.
                height = height + self_Value.tickHeight + self_Value.perPicTxtHeight;
                if (y1 >= height && y1 < height + self_Value.volHeight)
                {
                    double lPerValue = self_Value.volMaxValue / (self_Value.volHeight);
                    // Volume runs from volMaxValue at the band top down to 0 at its bottom, with
                    // the pixel offset rounded up: with max 1000 and volHeight 100, an offset of
                    // 25.3 gives 1000 - ceil(253) = 747.
                    lPerValue = self_Value.volMaxValue - Math.Ceiling(lPerValue * (y1 - height));
                    string value = lPerValue.ToString("f0");

                    // This call passes the field y rather than the parameter y1; OnRender passes
                    // the field as y1, so both hold the same value there.
                    DrawText(dc, value, y);
                }
                #endregion
            }
            catch (Exception e)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|drawRightData|" + e.ToString());
            }
        }

        /// <summary>
        /// Draws a label box whose right side sits at tickPicWidth, with its top at the given y so
        /// the text hangs just below the mouse height.
        /// </summary>
        private void DrawText(DrawingContext dc, string value, double y)
        {
            try
            {
                Pen p = new Pen();
                Brush borderColor = new SolidColorBrush(self_Value.tenCursorTextColor);
                p.Brush = borderColor;
                Brush fillColor = new SolidColorBrush(self_Value.tenCursorRectColor);

                FormattedText pText = new FormattedText(value, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.tenFontSize, borderColor);

                // The box runs from 3 pixels left of the text to 1 pixel short of tickPicWidth,
                // and from 1 pixel above to 2 pixels below the text, leaving a small margin around
                // it.
                Rect textRect = new Rect(new Point(self_Value.tickPicWidth - pText.Width - 3, y - 1),
                    new Point(self_Value.tickPicWidth - 1, y + pText.Height + 2));
                dc.DrawRectangle(fillColor, p, textRect);
                // The text starts 2 pixels left of its own width from the right edge, which places
                // it inside the box drawn above.
                dc.DrawText(pText, new Point(self_Value.tickPicWidth - pText.Width - 2, y));
            }
            catch (Exception e)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|DrawText|" + e.ToString());
            }
        }

        /// <summary>
        /// 绘制左上角详细数据
        /// </summary>
        private void drawLeftTopData(DrawingContext dc, double x1, double y1)
        {
            try
            {
                // Nothing is drawn until drawing has started and there is at least one tick,
                // because the reference price below is read from the first tick.
                if (!self_Value.beginDraw || self_Value.drawTickData == null || self_Value.drawTickData.Count() <= 0)
                {
                    return;
                }

                TickData tData = null;
                // The first tick's yesDayPrice is the reference for coloring and for the change
                // and percent rows.
                double hisPrice = self_Value.drawTickData[0].yesDayPrice;

                if (self_Value.mouseSelectDataIndex != -1)
                {
                    tData = self_Value.drawTickData[self_Value.mouseSelectDataIndex];
                }

                Brush fillColor = new SolidColorBrush(self_Value.mouseSelectDataRectColor);
                Pen p = new Pen();
                Brush borderColor = new SolidColorBrush(self_Value.mouseSelectDataTxtColor);
                p.Brush = borderColor;
                // The panel is fixed at (4,50) with the width of the left margin and a height of
                // 250; the text rows below start at (8,54).
                Rect rect = new Rect(new Point(4, 50), new Size(self_Value.picLeftWidth, 250));
                dc.DrawRectangle(fillColor, p, rect);
                //昨收
                Brush hYesterDayColor = new SolidColorBrush(self_Value.hYesterDayColor);
                Brush lYesterDayColor = new SolidColorBrush(self_Value.lYesterDayColor);

                Point point = new Point();
                point.X = 8;
                point.Y = 54;

                string displaydata = "";

                // Each label comes from the text table, and the built-in text is used when that
                // entry is null.
                FormattedText pText = new FormattedText(self_Value.tickText.Text_CrossBox_Time ?? "时间", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                if (self_Value.mouseSelectDataIndex == -1)
                {
                    displaydata = "--";
                    // Rows are stacked 14 pixels apart, so the panel layout depends on the font
                    // size fitting in that step.
                    point.Y = point.Y + 14;
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                    dc.DrawText(pText, point);
                }
                else
                {
                    // With hyphens removed, the first 8 characters are shown on one row and the 8
                    // characters from position 9 on the next, so dateTime must have at least 17
                    // characters after removal or Substring throws and the panel stops here.
                    displaydata = tData.dateTime.Replace("-", "").Trim().Substring(0, 8);
                    point.Y = point.Y + 14;
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                    dc.DrawText(pText, point);
                    displaydata = " " + tData.dateTime.Replace("-", "").Trim().Substring(9, 8);
                    point.Y = point.Y + 14;
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                    dc.DrawText(pText, point);
                }

                //黄线数据
                point.Y = point.Y + 14;
                pText = new FormattedText(self_Value.tickText.Text_CrossBox_Price ?? "价 位", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    displaydata = "--";
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                }
                else
                {
                    displaydata = ZdFunction.getPictureLineValue(self_Value.comUnit, tData.newPrice, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    // A price above the reference uses the h color; an equal or lower price uses
                    // the l color.
                    if (hisPrice < tData.newPrice)
                    {
                        pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, hYesterDayColor);
                    }
                    else
                    {
                        pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, lYesterDayColor);
                    }

                }
                dc.DrawText(pText, point);

                //输出涨跌
                point.Y = point.Y + 14;
                pText = new FormattedText(self_Value.tickText.Text_CrossBox_Updown ?? "涨 跌", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    displaydata = "--";
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                }
                else
                {
                    // The change is the tick price minus the reference price, formatted with the
                    // market format string.
                    displaydata = (tData.newPrice - hisPrice).ToString(self_Value.marketDotLen);
                    if (hisPrice < tData.newPrice)
                    {
                        pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, hYesterDayColor);
                    }
                    else
                    {
                        pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, lYesterDayColor);
                    }
                }
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                pText = new FormattedText(self_Value.tickText.Text_CrossBox_UpdownRatio ?? "幅 度", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                double lPer = 0;
                // The percent is computed only with a selected tick and a nonzero reference,
                // otherwise it stays 0: with reference 100 and price 102.5 the result is 2.5,
                // drawn as "2.5000".
                if (hisPrice != 0 && tData != null)
                {
                    lPer = (tData.newPrice - hisPrice) / hisPrice * 100;
                }
                else
                    lPer = 0;
                // This row tests the percent for >= 0, so an unchanged price shows 0.0000 in the h
                // color here, while the price row uses the l color for the same case.
                if (lPer >= 0)
                {
                    pText = new FormattedText(lPer.ToString("f4"), System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, hYesterDayColor);
                }
                else
                {
                    pText = new FormattedText(lPer.ToString("f4"), System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, lYesterDayColor);
                }
                dc.DrawText(pText, point);

                //输出成交量
                point.Y = point.Y + 14;
                pText = new FormattedText(self_Value.tickText.Text_CrossBox_TradedVol ?? "成 交", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    displaydata = "--";
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                }
                else
                {
                    displaydata = tData.tradeVol.ToString("f0");
                    // The volume is colored by the same price comparison as the price row, not by
                    // anything in the volume itself.
                    if (hisPrice < tData.newPrice)
                    {
                        pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, hYesterDayColor);
                    }
                    else
                    {
                        pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, lYesterDayColor);
                    }
                }
                dc.DrawText(pText, point);

                //输出均价
                point.Y = point.Y + 14;
                pText = new FormattedText(self_Value.tickText.Text_CrossBox_AvgPrice ?? "均  价", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    displaydata = "--";
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                }
                else
                {
                    // The average price is formatted like the price row but always drawn in the
                    // border color.
                    displaydata = ZdFunction.getPictureLineValue(self_Value.comUnit, tData.perPrice, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                }
                dc.DrawText(pText, point);

                //输出持仓
                point.Y = point.Y + 14;
                pText = new FormattedText(self_Value.tickText.Text_CrossBox_Hold ?? "持 仓", System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);

                point.Y = point.Y + 14;
                if (self_Value.mouseSelectDataIndex == -1)
                {
                    displaydata = "--";
                }
                else
                {
                    // Holdings are always drawn in the border color, with or without a selection.
                    displaydata = tData.holdVol.ToString("f0");
                }
                pText = new FormattedText(displaydata, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.mouseSelectDataFontSize, borderColor);
                dc.DrawText(pText, point);
            }
            catch (Exception e)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|drawLeftTopData|" + e.ToString());
            }
        }

        /// <summary>
        /// 十字光标
        /// </summary>
        private void drawCrossLine(DrawingContext dc, double x1, double y1)
        {
            try
            {
                // Truncating and adding 0.5 puts the one-pixel line on a pixel center so it
                // renders sharp: x1 = 120.7 gives 120.5.
                double tXPostion = (int)x1 + 0.5;
                double tYPostion = (int)y1 + 0.5;
                Pen p = new Pen();
                p.Thickness = 1;
                p.Brush = new SolidColorBrush(self_Value.tenCursor);

                // The vertical line runs from the top margin to the top of the time strip at the
                // bottom.
                dc.DrawLine(p, new Point(tXPostion, self_Value.picTopHeight),
                    new Point(tXPostion, this.ActualHeight - self_Value.timeHeight));
                // The horizontal line spans from the left margin to the start of the right margin.
                dc.DrawLine(p, new Point(self_Value.picLeftWidth, tYPostion),
                    new Point(self_Value.tickPicWidth - self_Value.picRightWidth, tYPostion));
            }
            catch (Exception e)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|drawCrossLine|" + e.ToString());
            }
        }

        /// <summary>
        /// 绘制底部时间标注
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        private void drawBottomData(DrawingContext dc, double x1, double y1)
        {
            try
            {
                if (!self_Value.beginDraw)
                {
                    return;
                }

                // The index is reset before each test, so it stays -1 whenever the mouse is
                // outside the columns or drawing has not begun beyond this point.
                self_Value.mouseSelectDataIndex = -1;
                if (x1 > self_Value.picLeftWidth && x1 < self_Value.tickPicWidth - self_Value.picRightWidth)
                {
                    Pen p = new Pen();
                    Brush borderColor = new SolidColorBrush(self_Value.tenCursorTextColor);
                    p.Brush = borderColor;
                    Brush fillColor = new SolidColorBrush(self_Value.tenCursorRectColor);

                    int tDrawIndex = 0;
                    int cout = self_Value.drawTickData.Count();
                    double tXPositon = 0;
                    self_Value.mouseSelectDataIndex = -1;
                    // Column i is centered at picLeftWidth + i * picWidth and owns the range
                    // (center - picWidth/2, center + picWidth/2]: with left margin 50 and width 4,
                    // column 3 covers (60,64], so x1 = 63 selects index 3.
                    for (int i = 0; i < cout; i++)
                    {
                        tXPositon = tDrawIndex * self_Value.picWidth + self_Value.picLeftWidth;
                        if ((tXPositon - self_Value.picWidth / 2) < x1 && x1 <= tXPositon + self_Value.picWidth / 2)
                        {
                            self_Value.mouseSelectDataIndex = i;
                            break;
                        }
                        tDrawIndex++;
                    }

                    string strDateTime = "";
                    if (self_Value.mouseSelectDataIndex != -1)
                    {
                        strDateTime = self_Value.drawTickData[self_Value.mouseSelectDataIndex].dateTime.Trim();
                        // The label joins the 2 characters at position 4 and the 8 characters from
                        // position 6 with a hyphen, so the trimmed dateTime needs at least 14
                        // characters or Substring throws and the error is logged.
                        strDateTime = string.Format("{0}-{1}", strDateTime.Substring(4, 2), strDateTime.Substring(6, 8));
                    }
                    else
                    {
                        return;
                    }

                    if (strDateTime == "")
                    {
                        return;
                    }

                    FormattedText pText = new FormattedText(strDateTime, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), self_Value.timeFontSize, borderColor);

                    Rect textRect;
                    // The box normally starts at the mouse x and extends right by the text width
                    // plus 1.5.
                    if ((x1 + 1.5 + pText.Width) <= (self_Value.tickPicWidth - 2))
                    {
                        textRect = new Rect(new Point(x1, this.ActualHeight - self_Value.timeHeight + 1),
                        new Point(x1 + 1.5 + pText.Width, this.ActualHeight - 2));
                    }
                    else
                    {
                        // When that would pass tickPicWidth - 2, x1 is moved left so the box ends
                        // about half a pixel before tickPicWidth and stays fully visible.
                        x1 = self_Value.tickPicWidth - 2 - pText.Width;
                        textRect = new Rect(new Point(x1, this.ActualHeight - self_Value.timeHeight + 1),
                        new Point(x1 + 1.5 + pText.Width, this.ActualHeight - 2));
                    }

                    dc.DrawRectangle(fillColor, p, textRect);
                    // The two half-width terms cancel, so the text starts half a pixel right of
                    // the box's left edge and 2 pixels below the top of the time strip.
                    dc.DrawText(pText, new Point(x1 + pText.Width / 2 - pText.Width / 2 + 0.5, this.ActualHeight - self_Value.timeHeight + 2));
                }
            }
            catch (Exception e)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|drawBottomData|" + e.ToString());
            }
        }

        /// <summary>
        /// 鼠标是否在有效区，不会有清空标记
        /// </summary>
        private bool mouseInDraw(double x, double y)
        {
            try
            {
                bool inDraw = false;

                if (self_Value.picTopHeight < y && y < this.ActualHeight - self_Value.timeHeight)
                {
                    if (self_Value.picLeftWidth < x && x < self_Value.tickPicWidth - self_Value.picRightWidth)
                    {
                        inDraw = true;
                    }
                }
                else
                    return false;

                if (self_Value.picLeftWidth < x && x < self_Value.tickPicWidth - self_Value.picRightWidth)
                {
                    inDraw = true;
                }
                else
                    return false;

                return inDraw;
            }
            catch (Exception e)
            {
                PicErrLogFile.picTicketErrorLog.log(5, "TickMouseMoveCanvas|mouseInDraw|" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 鼠标离开图形
        /// </summary>
        public void DrawMouseLeavePicture()
        {
            if (self_Value.drawTenCursor)
            {
                // (-1,-1) is used as the "no mouse" point, which mouseInDraw rejects when the left
                // margin is zero or more.
                x = -1;
                y = -1;
                this.InvalidateVisual();
            }
        }

        /// <summary>
        /// Updates the stored point from a double click and repaints, so the overlay matches the
        /// click position even without a preceding mouse move; unlike OnMouseMove it leaves the
        /// cursor unchanged.
        /// </summary>
        public void DoubleClickDraw(MouseButtonEventArgs e)
        {
            this.x = e.GetPosition(this).X;
            this.y = e.GetPosition(this).Y;
            this.InvalidateVisual();

            
        }


    }
}
