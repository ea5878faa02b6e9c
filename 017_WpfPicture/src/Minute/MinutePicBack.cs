/*
 * Paints the fixed backdrop of an intraday price-and-volume chart onto a WPF UserControl: the
 * frame, title and legend, the movable divider between the price pane and the volume pane,
 * time-axis ticks and labels, and labelled horizontal grids for price and volume. All layout
 * settings and data live in the shared MinuteLineValue object. OnRender also writes derived values
 * back into that object: pane heights, per-point width and the rounded price and volume ranges.
 * Order matters, because DrawTickBackGrid fixes the divider and the pane heights before the
 * time-axis and grid methods read them. Static helpers turn header clicks into result codes and
 * let a mouse drag move the divider, and TimeIsStop checks a time against the configured stop
 * intervals.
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
    public class MinutePicBack : UserControl
    {
        /// <summary>
        /// Shared chart state: layout sizes, colours, fonts, price and volume data and the divider
        /// LineObject. The render methods read it and write derived values back into it.
        /// </summary>
        MinuteLineValue self_Value;
        /// <summary>
        /// Rebuilt on every single-day render and stroked with the solid grid pen once both
        /// geometry contexts have closed.
        /// </summary>
        StreamGeometry _cueGeometry = new StreamGeometry();//垂直线簇
        /// <summary>
        /// Holds the dashed time-tick verticals of the single-day view. It is cleared, refilled
        /// through its own context and stroked with the dashed pen.
        /// </summary>
        StreamGeometry _perGeometry = new StreamGeometry();
        /// <summary>
        /// Start label of a stop slot while that slot is being labelled. It is reset to empty at
        /// the start of each slot and again after its combined label is placed.
        /// </summary>
        string stopBeginTimeStr = "";
        /// <summary>
        /// End label paired with stopBeginTimeStr; it is written only when a slot is reported as a
        /// stop.
        /// </summary>
        string stopEndTimeStr = "";
        public MinutePicBack()
        {
            // A transparent brush, unlike no brush, makes the whole area hit-testable, so mouse
            // events over empty parts still reach the divider handlers.
            this.Background = Brushes.Transparent;
        }

        /// <summary>
        /// Binds the chart to its shared state. The caller keeps the same object and sees the
        /// values written back during rendering.
        /// </summary>
        public MinutePicBack(MinuteLineValue in_Value)
        {
            this.Background = Brushes.Transparent;
            this.self_Value = in_Value;
            // Replaces any existing divider, so DrawTickBackGrid works out its position afresh on
            // the next render.
            this.self_Value.lineObject = new LineObject();
            // Snapping keeps the one-pixel grid lines crisp instead of spreading them across two
            // device pixels.
            this.SnapsToDevicePixels = true;
        }
       
        protected override void OnRender(DrawingContext dc)
        {
            try
            {

                base.OnRender(dc);
                // Runs before the data checks below, so the flag string, grid colour and chart
                // width reach ZdFunction.DrawWindowsColseItem even when no grid is drawn.
                ZdFunction.DrawWindowsColseItem(this, dc, self_Value.formButton, self_Value.backGridColor,self_Value.minutePicWidth);
                // Grids are drawn only once drawing is switched on and the height, width and
                // per-day count are positive. dataCountOneDay later divides the plot width, so a
                // zero would give an infinite point width.
                if (self_Value.beginDraw
                    && ActualHeight > 0
                    && self_Value.minutePicWidth > 0
                    && self_Value.dataCountOneDay > 0)
                {
                    // Must run first: it places the divider and stores minuteHeight and
                    // tradeVolHeight, which every later step reads.
                    DrawTickBackGrid(dc);//画分时背景
                    // A single day gets per-slot time ticks; several days get one band per trading
                    // day instead.
                    if (self_Value.drawDataDay == 1)
                    {
                        DrawTodayPicBackGrid(dc);
                    }
                    else
                    {
                        DrawOtherDayPicBackGrid(dc);
                    }


                    // Price grid comes before the volume grid. Each one overwrites the max and min
                    // values in self_Value with its own rounded range.
                    DrawHPriceGird(dc);
                    DrawHVolGrid(dc);

                }

            }
            catch (Exception ex)
            {

                // Any failure is logged at level 5 with the method tag and then swallowed, so a
                // bad frame leaves a partly drawn background instead of an exception escaping
                // rendering.
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|OnRender|"+ex.ToString());
            }

        }

        /// <summary>
        /// Each pane keeps perPicHeight at its top for a legend row. Price space runs from
        /// picTopHeight + perPicHeight down to the divider, and volume space runs from divider +
        /// perPicHeight down to the top of the time strip.
        /// </summary>
        private void DrawTickBackGrid(DrawingContext dc)
        {
            try
            {
                if (this.ActualHeight == 0)
                    return;
                //画基本的背景
                if (double.IsInfinity( self_Value.lineObject.GetYValue()))
                {

                    // An infinite Y means the divider has no position yet, so it starts two thirds
                    // of the way down, for example at 400 on a control 600 high.
                    self_Value.lineObject.SetYValue((this.ActualHeight * 2.0 / 3.0));
                }
                Pen pen = new Pen();
                pen.Brush = new System.Windows.Media.SolidColorBrush(self_Value.backGridColor);
                pen.Thickness = 1;
                //画左边纵线
                dc.DrawLine(pen, new Point(0, 0), new Point(0, self_Value.minutePicWidth));

                //画上边的横线
                if (self_Value.heYueName == null || self_Value.heYueName == "")
                {

                    // An empty or missing name is replaced inside self_Value itself, so the
                    // placeholder stays in place across renders.
                    self_Value.heYueName = "合约名称";
                }
                string newsteName = "";
                // For a multi-day view the title gets a suffix giving the number of days.
                if (self_Value.drawDataDay > 1)
                {
                    newsteName = " 最近 " + self_Value.drawDataDay.ToString() + " 天";
                }
                if (self_Value.heYueName != "")
                {
                    FontFamily drawTodayLineFont = new FontFamily(self_Value.picTopTxtFontName);
                    Pen p1 = new Pen();
                    p1.Thickness = 1;
                    SolidColorBrush sc = new SolidColorBrush(self_Value.picTopTxtFontColor);
                    p1.Brush = sc;
                    FormattedText ct = new FormattedText(self_Value.heYueName + newsteName,
                            System.Globalization.CultureInfo.InvariantCulture,
                            FlowDirection.LeftToRight,
                            new Typeface(drawTodayLineFont.ToString()),
                            self_Value.picTopTxtSize,
                            sc);
                    // The title sits at (2,1) inside the header band above picTopHeight.
                    dc.DrawText(ct, new Point(2, 1));
                }
                // This line under the header marks the top of both plot areas.
                dc.DrawLine(pen, new Point(0, self_Value.picTopHeight), new Point(self_Value.minutePicWidth, self_Value.picTopHeight));
                //画结尾两根横线和一根纵线
                dc.DrawLine(pen, new Point(0, 0), new Point(0, this.ActualHeight));
                // Bottom and right borders; together with the left edge they close the frame.
                dc.DrawLine(pen, new Point(0, this.ActualHeight), new Point(self_Value.minutePicWidth, this.ActualHeight));
                dc.DrawLine(pen, new Point(self_Value.minutePicWidth, this.ActualHeight), new Point(self_Value.minutePicWidth, 0));

                // Top edge of the time-label strip, timeHeight above the bottom.
                dc.DrawLine(pen, new Point(0, this.ActualHeight - self_Value.timeHeight), new Point(self_Value.minutePicWidth, this.ActualHeight - self_Value.timeHeight));
                //纵线
                dc.DrawLine(pen, new Point(self_Value.picLeftWidth, self_Value.picTopHeight), new Point(self_Value.picLeftWidth, this.ActualHeight - self_Value.timeHeight));
                // The left and right axis lines bound the plot area. The margins outside them hold
                // the price labels on the left and the percent labels on the right.
                dc.DrawLine(pen, new Point(self_Value.minutePicWidth - self_Value.picRightWidth, self_Value.picTopHeight), new Point(self_Value.minutePicWidth - self_Value.picRightWidth, this.ActualHeight - self_Value.timeHeight));

                //分割线
                if (!self_Value.lineObject.b_draw)
                {
                    // The first placement spans the full width at two thirds of the height.
                    // Setting b_draw stops later renders from moving the divider back, so a
                    // dragged position is kept.
                    self_Value.lineObject.First = new Point(0, (this.ActualHeight * 2.0 / 3.0)); ;
                    self_Value.lineObject.Second = new Point(self_Value.minutePicWidth, (this.ActualHeight * 2.0 / 3.0));
                    self_Value.lineObject.b_draw = true;

                }
                Pen gapPen = new Pen();
                gapPen.Brush = new System.Windows.Media.SolidColorBrush(self_Value.gapLineColor);

                // The divider uses its own colour, separate from the grid colour.
                self_Value.lineObject.DrawPaint(dc, gapPen);
                //计算图形区域的高度
                double minuteHeight = self_Value.lineObject.GetYValue() - self_Value.picTopHeight - self_Value.perPicHeight;
                // Worked example: with height 600, picTopHeight 20, perPicHeight 16, timeHeight 20
                // and the divider at 400, the price pane gets 400-20-16 = 364 and the volume pane
                // gets 600-400-20-16 = 164.
                double tradeVolHeight = this.ActualHeight - self_Value.lineObject.GetYValue() - self_Value.timeHeight - self_Value.perPicHeight;
                // A divider dragged into the header or into the time strip makes one pane
                // negative; for example, a divider at 30 gives 30-20-16 = -6. The divider then
                // snaps back to two thirds of the height and both heights are recomputed.
                if (tradeVolHeight < 0 || minuteHeight < 0)
                {
                    self_Value.lineObject.First = new Point(0, (this.ActualHeight * 2.0 / 3.0)); ;
                    self_Value.lineObject.Second = new Point(self_Value.minutePicWidth, (this.ActualHeight * 2.0 / 3.0));
                    self_Value.lineObject.b_draw = true;
                    minuteHeight = self_Value.lineObject.GetYValue() - self_Value.picTopHeight - self_Value.perPicHeight;
                    tradeVolHeight = this.ActualHeight - self_Value.lineObject.GetYValue() - self_Value.timeHeight - self_Value.perPicHeight;

                }


                // Only positive heights are stored, so a zero height leaves the earlier stored
                // value in place for the grid methods.
                if (minuteHeight > 0)
                {
                    self_Value.minuteHeight = minuteHeight;
                }
                if (tradeVolHeight > 0)
                {
                    self_Value.tradeVolHeight = tradeVolHeight;
                }

                //画文字

                double bx = self_Value.picLeftWidth + 2;
                // The legend row starts 2 pixels inside the top-left corner of the price pane.
                double by = self_Value.picTopHeight + 2;
                FontFamily drawFont = new FontFamily(self_Value.perPicTopFontName);
                System.Windows.Media.Brush minutebrush = new System.Windows.Media.SolidColorBrush(self_Value.minuteLineColor);
                FormattedText ft = new FormattedText("分时走势",
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight,
                      new Typeface(drawFont.ToString()),
                      self_Value.picTopTxtSize,
                      minutebrush);
                dc.DrawText(ft, new Point(bx, by));

                // The second legend word follows the first, 4 pixels after the first word's
                // measured width.
                bx = bx + ft.Width + 4;
                System.Windows.Media.Brush perbrush = new System.Windows.Media.SolidColorBrush(self_Value.perLineColor);
                ft = new FormattedText("均线",
                 System.Globalization.CultureInfo.InvariantCulture,
                 FlowDirection.LeftToRight,
                 new Typeface(drawFont.ToString()),
                 self_Value.picTopTxtSize,
                 perbrush);
                dc.DrawText(ft, new Point(bx, by));

                by = self_Value.lineObject.GetYValue() + 2;
                // The volume legend sits just under the divider, in the volume pane's reserved
                // row.
                bx = self_Value.picLeftWidth + 2;
                System.Windows.Media.Brush volbrush = new System.Windows.Media.SolidColorBrush(self_Value.volLineColor);
                ft = new FormattedText("成交量",
           System.Globalization.CultureInfo.InvariantCulture,
           FlowDirection.LeftToRight,
           new Typeface(drawFont.ToString()),
           self_Value.picTopTxtSize,
           volbrush);
                dc.DrawText(ft, new Point(bx, by));
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|DrawTickBackGrid|" + ex.ToString());
            }

        }

        /// <summary>
        /// Splits one trading day into consecutive slots of timeMinutes each. An x cursor steps
        /// across the plot by each slot's width, a dashed vertical goes into both panes per slot,
        /// and an HH:mm label goes under each slot, with the market close time added at the right
        /// edge. Slots that self_Value.TimeIsStop reports as stops get a combined begin/end label
        /// and skip one extra slot of clock time.
        /// </summary>
        private void DrawTodayPicBackGrid(DrawingContext dc)
        {
            // Width per data point, for example (600-60-60)/240 = 2 pixels. It is stored in
            // self_Value for whatever plots the data.
            try
            {
                //计算每分钟图形的宽度
                self_Value.picWidth = (self_Value.minutePicWidth - self_Value.picLeftWidth - self_Value.picRightWidth) / self_Value.dataCountOneDay;
                int hour = self_Value.marketBeginTime.Hour;
               
                Pen drawPen = new Pen();
                Pen perPen = new Pen();
                
                System.Windows.Media.Brush backcolorBrush = new System.Windows.Media.SolidColorBrush(self_Value.backGridColor);
                drawPen.Brush = backcolorBrush;
                perPen.Brush = backcolorBrush;
                perPen.DashStyle = DashStyles.Dash;
                perPen.Thickness = 0.5;
                FontFamily todayLineFont = new FontFamily(self_Value.timeTxtFontName);
                System.Windows.Media.Brush todayLineBrush = new System.Windows.Media.SolidColorBrush(self_Value.timeTxtFontColor);
                double begin_xx = 0;
                // Price-pane verticals run from below the legend row down to the divider.
                double begin_drawy = self_Value.picTopHeight + self_Value.perPicHeight;
                double end_drawy = self_Value.lineObject.GetYValue();
                // Volume-pane verticals run from below the volume legend down to the top of the
                // time strip. Labels go 4 pixels into that strip.
                double begin_perdrawy = self_Value.lineObject.GetYValue() + self_Value.perPicHeight;
                double end_perdrawy = this.ActualHeight - self_Value.timeHeight;
                double drawText_y = end_perdrawy + 4;
                double begin_x = self_Value.picLeftWidth;
                int total_timeDraw = 0;

                // Both geometries are fields reused across renders, so clearing them drops the
                // previous render's figures before new ones are added.
                _cueGeometry.Clear();
                _perGeometry.Clear();

                using (StreamGeometryContext ctx = _cueGeometry.Open())
                {
                    using (StreamGeometryContext ctx1 = _perGeometry.Open())
                    {

                        // The slot clock starts at market open, cut to whole minutes by rebuilding
                        // the time from its year, month, day, hour and minute.
                        DateTime currtime = DateTime.Parse(self_Value.marketBeginTime.Year.ToString() + "-" + self_Value.marketBeginTime.Month.ToString() + "-" + self_Value.marketBeginTime.Day.ToString() + " " + self_Value.marketBeginTime.Hour.ToString() + ":" + self_Value.marketBeginTime.Minute.ToString() + ":00");
                        int total_second_number = 0;
                        // The slot count rounds up: 270 points at 30 minutes give 9 slots and 275
                        // give 10, so a partial last slot still gets a label.
                        int total_portDrawCount = self_Value.dataCountOneDay / self_Value.timeMinutes;
                        if ((self_Value.dataCountOneDay % self_Value.timeMinutes) != 0)
                        {
                            total_portDrawCount++;
                        }
                        DateTime smallCurrtime = currtime.AddMinutes(0);
                        for (int i = 0; i < total_portDrawCount; i++)
                        {

                            stopBeginTimeStr = "";
                            DateTime beginSmall = smallCurrtime.AddMinutes(0);
                            // A candidate slot runs from beginSmall to timeMinutes later. Both
                            // bounds are passed by ref to self_Value.TimeIsStop, which may move
                            // them; its out value is used as the slot's width in minutes.
                            DateTime endSmall = beginSmall.AddMinutes(self_Value.timeMinutes);

                            int drawstepMin = 0; ;
                            bool bdraw = self_Value.TimeIsStop(ref beginSmall, ref endSmall, out drawstepMin);

                            // The next slot begins where this one ended, after any change the call
                            // made to the end.
                            smallCurrtime = endSmall.AddMinutes(0);
                            string drawText = "";
                            // Label for the slot start, zero-padded to HH:mm.
                            int currhour = beginSmall.Hour;
                            int currmimute = beginSmall.Minute;
                            string hourText = "";
                            string miniText = "";
                            if (currhour == 24)
                            {
                                hourText = "00";
                            }
                            else if (currhour < 10)
                            {
                                hourText = "0" + currhour;
                            }
                            else
                            {
                                hourText = currhour + "";
                            }
                            if (currmimute < 10)
                            {
                                miniText = "0" + currmimute;
                            }
                            else
                            {
                                miniText = currmimute + "";
                            }
                            drawText = hourText + ":" + miniText;
                            // For a stop slot the label becomes begin/end of the returned bounds
                            // and the width is forced to a full timeMinutes. The next slot starts
                            // one more timeMinutes after the returned end, which skips that span
                            // of clock time.
                            if (bdraw)
                            {
                                if (stopBeginTimeStr == "")
                                {
                                    stopBeginTimeStr = drawText;
                                    currhour = endSmall.Hour;
                                    currmimute = endSmall.Minute;
                                    hourText = "";
                                    miniText = "";
                                    if (currhour == 24)
                                    {
                                        hourText = "00";
                                    }
                                    else if (currhour < 10)
                                    {
                                        hourText = "0" + currhour;
                                    }
                                    else
                                    {
                                        hourText = currhour + "";
                                    }
                                    if (currmimute < 10)
                                    {
                                        miniText = "0" + currmimute;
                                    }
                                    else
                                    {
                                        miniText = currmimute + "";
                                    }
                                    stopEndTimeStr = hourText + ":" + miniText;

                                }
                                smallCurrtime = endSmall.AddMinutes(self_Value.timeMinutes);
                                drawstepMin = self_Value.timeMinutes;
                            }

                            // The cursor moves to the slot's right edge; with picWidth 2 and a
                            // width of 30 minutes, 60 becomes 120.
                            begin_x = begin_x + drawstepMin * self_Value.picWidth;
                            if (stopBeginTimeStr != "")
                            {
                                drawText = stopBeginTimeStr + "/" + stopEndTimeStr;
                            }

                            double drawText_x = 0;

                            // A tick is added only inside the plot, because the right axis line
                            // already marks the far edge.
                            if (begin_x < self_Value.minutePicWidth - self_Value.picRightWidth)
                            {
                                // Each tick is two separate unfilled figures, one per pane, so the
                                // band across the divider and the volume legend row stays empty.
                                ctx1.BeginFigure(new Point(begin_x, begin_drawy), true, false);
                                ctx1.LineTo(new Point(begin_x, end_drawy), true, true);
                                ctx1.BeginFigure(new Point(begin_x, begin_perdrawy), true, false);
                                ctx1.LineTo(new Point(begin_x, end_perdrawy), true, true);
                            }

                            // The label moves back to the slot's left edge and then 15 pixels
                            // further left, for example 120-60-15 = 45. A combined stop label is
                            // wider and shifts 23 more.
                            drawText_x = begin_x - drawstepMin * self_Value.picWidth - 15;
                            if (stopBeginTimeStr != "")
                            {
                                drawText_x -= 23;
                                stopBeginTimeStr = "";
                            }

                            FormattedText ft = new FormattedText(drawText,
                          System.Globalization.CultureInfo.InvariantCulture,
                          FlowDirection.LeftToRight,
                          new Typeface(todayLineFont.ToString()),
                          self_Value.timeTxtFontSize,
                          todayLineBrush);
                            if ((begin_xx + ft.Width + 2) > drawText_x)
                            {
                            }
                            // begin_xx keeps the x of the label just drawn.
                            begin_xx = drawText_x;
                            dc.DrawText(ft, new Point(drawText_x, drawText_y));
                            total_second_number++;
                            // After the last slot, the market close time is written at the plot's
                            // right edge, 15 pixels left of the axis.
                            if (i == (total_portDrawCount - 1))
                            {
                                drawText = "";
                                currhour = self_Value.marketEndTime.Hour;
                                currmimute = self_Value.marketEndTime.Minute;
                                hourText = "";
                                miniText = "";
                                if (currhour == 24)
                                {
                                    hourText = "00";
                                }
                                else if (currhour < 10)
                                {
                                    hourText = "0" + currhour;
                                }
                                else
                                {
                                    hourText = currhour + "";
                                }
                                if (currmimute < 10)
                                {
                                    miniText = "0" + currmimute;
                                }
                                else
                                {
                                    miniText = currmimute + "";
                                }
                                drawText = hourText + ":" + miniText;
                                drawText_x = self_Value.minutePicWidth - self_Value.picRightWidth - 15;
                                ft = new FormattedText(drawText,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight,
                      new Typeface(todayLineFont.ToString()),
                      self_Value.timeTxtFontSize,
                      todayLineBrush);
                                if ((begin_xx + ft.Width + 2) > drawText_x)
                                {
                                }
                                begin_xx = drawText_x;
                                dc.DrawText(ft, new Point(drawText_x, drawText_y));

                            }
                            total_timeDraw++;

                        }

                    }
                }
                // The geometries are stroked only after the using blocks have disposed their
                // contexts, which commits the figures into each StreamGeometry.
                dc.DrawGeometry(null, drawPen, _cueGeometry);
                dc.DrawGeometry(null, perPen, _perGeometry);
            }
            catch (Exception ex)
            {

                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|DrawTodayPicBackGrid|" + ex.ToString());
            }
        }

        /// <summary>
        /// Places drawDataDay days side by side, each in an equal band of the plot. Every band
        /// except the last is shaded in both panes, and each band gets a dividing line at its left
        /// edge with its date label under it.
        /// </summary>
        private void DrawOtherDayPicBackGrid(DrawingContext dc)
        {
            try
            {
                // Per-point width spreads every day's points across the plot, for example
                // (600-60-60)/(240*2) = 1 pixel for two days of 240 points.
                self_Value.picWidth = (self_Value.minutePicWidth - self_Value.picLeftWidth - self_Value.picRightWidth) / (self_Value.dataCountOneDay * self_Value.drawDataDay);
                // One label per distinct trading day, in data order.
                List<string> data_Time_List = getAllDataTime();
                FontFamily drawTodayLineFont = new FontFamily(self_Value.timeTxtFontName);
                System.Windows.Media.Brush drawTodayLineBrush = new System.Windows.Media.SolidColorBrush(self_Value.timeTxtFontColor);

                // Band width per day, for example 480/3 = 160.
                double tradeOneDayWidth = (self_Value.minutePicWidth - self_Value.picLeftWidth - self_Value.picRightWidth) / self_Value.drawDataDay;
                System.Windows.Media.Brush backcolorBrush = new System.Windows.Media.SolidColorBrush(self_Value.otherdayFilleColor);
                Pen pen = new Pen();
                pen.Brush = backcolorBrush;
                // Shading runs from the left axis across all bands except the rightmost, 480-160 =
                // 320 wide for three days. Its heights come from the values DrawTickBackGrid
                // stored.
                Rect drawRect = new Rect(self_Value.picLeftWidth, self_Value.picTopHeight + self_Value.perPicHeight, self_Value.minutePicWidth - self_Value.picLeftWidth - self_Value.picRightWidth - tradeOneDayWidth, self_Value.minuteHeight);
                dc.DrawRectangle(backcolorBrush, pen, drawRect);
                Rect drawRectPro = new Rect(self_Value.picLeftWidth, self_Value.lineObject.GetYValue()+ self_Value.perPicHeight, self_Value.minutePicWidth - self_Value.picLeftWidth - self_Value.picRightWidth - tradeOneDayWidth, self_Value.tradeVolHeight);
                dc.DrawRectangle(backcolorBrush, pen, drawRectPro);
                //画分割线
                Pen drawPen = new Pen();
              
                drawPen.Brush = new System.Windows.Media.SolidColorBrush(self_Value.otherdayGapColor);

                double beginY = self_Value.picTopHeight + self_Value.perPicHeight;
                double endY = self_Value.lineObject.GetYValue();
                double drawX = self_Value.picLeftWidth;

                double begin_perdrawy = endY + self_Value.perPicHeight;
                double end_perdrawy = this.ActualHeight - self_Value.timeHeight;
                // With three bands of 160 starting at x 60, lines fall at 60, 220 and 380. When
                // the data has fewer distinct days than drawDataDay, the method stops at the first
                // band with no label, and later bands get neither line nor label.
                for (int i = 0; i < self_Value.drawDataDay; i++)
                {
                    if (i>= data_Time_List.Count())
                    {
                        return;
                    }
                   
                   dc.DrawLine(drawPen, new Point(drawX + tradeOneDayWidth * i, beginY), new Point(drawX + tradeOneDayWidth * i, endY));
                   dc.DrawLine(drawPen, new Point(drawX + tradeOneDayWidth * i, begin_perdrawy), new Point(drawX + tradeOneDayWidth * i, end_perdrawy));
                    FormattedText ft = new FormattedText(data_Time_List[i],
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    FlowDirection.LeftToRight,
                                    new Typeface(drawTodayLineFont.ToString()),
                                    self_Value.timeTxtFontSize,
                                    drawTodayLineBrush);
                    // The date label starts at the band's left edge, 4 pixels into the time strip.
                    dc.DrawText(ft, new Point(drawX + tradeOneDayWidth * i, end_perdrawy+4));

                }

            }
            catch (Exception ex)
            {

                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|DrawOtherDayPicBackGrid|" + ex.ToString());
            }
        }


        /// <summary>
        /// Takes each point's tradeDay with its first five characters dropped (for a yyyy-MM-dd
        /// value this leaves the month and day) and adds it whenever it differs from the previous
        /// point's value. Only consecutive repeats are merged, so a day that reappears after
        /// another day is listed twice. A tradeDay shorter than five characters throws, and the
        /// method then logs and returns null.
        /// </summary>
        private List<string> getAllDataTime()
        {
            try
            {
                List<string> data_Time_List = new List<string>();
                string old_dataTimeStr = "";
                foreach (MinuteData data in self_Value.allDrawData)
                {
                    string str=data.tradeDay.Substring(5);
                    if (old_dataTimeStr=="")
	                {
                        old_dataTimeStr = str;
                        data_Time_List.Add(old_dataTimeStr);
                    }
                    else if(!old_dataTimeStr.Equals(str))
	                {
                        old_dataTimeStr = str;
                        data_Time_List.Add(old_dataTimeStr);
                    }
                   
                }
                return data_Time_List;

            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|getAllDataTime|" + ex.ToString());
                return null;
               
            }
        }


        /// <summary>
        /// Picks an even number of price rows from the pane height and widens the price range so it
        /// is symmetric about yesterdayPrice. It writes that range back to self_Value, then draws
        /// one line per row with the price in the left margin and the percent change in the right.
        /// </summary>
        private void DrawHPriceGird(DrawingContext dc)
        {
            try
            {
                if (self_Value == null)
                    return;
                // An infinite height would keep the row-splitting loop below from ever ending.
                if (double.IsInfinity(self_Value.minuteHeight))
                    return;
                // Rows change two at a time starting from 4 and never drop below 2. The count
                // therefore stays even, and the middle row lands exactly on yesterdayPrice.
                int defaultNum = 4;
                double cellHeight = self_Value.minuteHeight / defaultNum;

                //自动计算分段数
                while (cellHeight > 80)
                {
                    // Worked example: a height of 500 gives cells of 125, then 83.3 with 6 rows,
                    // then 62.5 with 8 rows, which falls inside 40 to 80.
                    defaultNum += 2;
                    cellHeight = self_Value.minuteHeight / defaultNum;

                }
                // Short panes lower the count. Under 80 pixels it stops at 2 rows even though the
                // cells stay under 40.
                while (cellHeight < 40)
                {
                    defaultNum -= 2;
                    if (defaultNum < 2)
                    {
                        defaultNum = 2;
                        cellHeight = self_Value.minuteHeight / defaultNum;
                        break;
                    }
                    cellHeight = self_Value.minuteHeight / defaultNum;
                }



                // Starts from the extremes of both the price and the average price in the data.
                CalMaxMinPriceValue(self_Value.allDrawData, out self_Value.maxMinutePrice, out self_Value.minMinutePrice);
                // The latest quote can extend the range, but a non-positive latest price is not
                // allowed to lower the minimum.
                if (self_Value.drawLastData != null)
                {
                    if (self_Value.maxMinutePrice < self_Value.drawLastData.newPrice)
                    {

                        self_Value.maxMinutePrice = self_Value.drawLastData.newPrice;
                    }
                    if (self_Value.minMinutePrice > self_Value.drawLastData.newPrice && self_Value.drawLastData.newPrice > 0)
                    {

                        self_Value.minMinutePrice = self_Value.drawLastData.newPrice;
                    }
                }



                double first = 0;


                // The half-range is the larger distance from yesterdayPrice. With yesterday 100,
                // max 103 and min 98 it is 3, so the step is 2*3/8 = 0.75 for 8 rows.
                if (Math.Abs(self_Value.yesterdayPrice - self_Value.minMinutePrice) < Math.Abs(self_Value.maxMinutePrice - self_Value.yesterdayPrice))
                {
                    first = (2 * Math.Abs(self_Value.maxMinutePrice - self_Value.yesterdayPrice) / defaultNum);
                }
                else
                {
                    first = (2 * Math.Abs(self_Value.yesterdayPrice - self_Value.minMinutePrice) / defaultNum);
                }

                // The range becomes yesterday plus or minus step*rows/2, here 103 and 97, so the
                // rows read 103, 102.25 and so on down to 97, with 100 in the middle. From here on
                // self_Value holds this widened range instead of the raw extremes.
                self_Value.maxMinutePrice = self_Value.yesterdayPrice + first * defaultNum / 2;
                self_Value.minMinutePrice = self_Value.yesterdayPrice - first * defaultNum / 2;
                double begin_y = self_Value.picTopHeight + self_Value.perPicHeight;
                double begin_x = self_Value.picLeftWidth;
                double end_x = self_Value.minutePicWidth - self_Value.picRightWidth;
                Pen pen = new Pen();
                System.Windows.Media.Brush gridColorBrush = new System.Windows.Media.SolidColorBrush(self_Value.backGridColor);
                pen.Brush = gridColorBrush;
                pen.DashStyle = DashStyles.Solid;
                pen.Thickness = 0.5;
                Pen pen1 = new Pen();
                pen1.Brush = gridColorBrush;
                pen1.DashStyle = DashStyles.Solid;
                pen1.Thickness = 1.5;
                string PriceDrawText = "";
                string ratePriceDrawText = "";
                FontFamily drawTodayLineFont = new FontFamily(self_Value.picGridFontName);
                System.Windows.Media.Brush upPriceBrush = new System.Windows.Media.SolidColorBrush(self_Value.upYesPriceColor);
                System.Windows.Media.Brush downPriceBrush = new System.Windows.Media.SolidColorBrush(self_Value.downYesPriceColor);
                System.Windows.Media.Brush pricePriceBrush = new System.Windows.Media.SolidColorBrush(self_Value.yesterPriceColor);

                for (int i = 0; i <= defaultNum; i++)
                {

                    double drawy = begin_y + (i * cellHeight);
                    // The middle row, yesterday's price, gets the thicker 1.5 pen.
                    if (i == (defaultNum / 2))
                    {
                        dc.DrawLine(pen1, new Point(begin_x, drawy), new Point(end_x, drawy));
                    }
                    else
                    {
                        dc.DrawLine(pen, new Point(begin_x, drawy), new Point(end_x, drawy));
                    }
                    // Row prices count down from the top by one step per row.
                    double drawText = self_Value.maxMinutePrice - (first * i);

                    // The price passes through ZdFunction.getPictureLineValue with comUnit and
                    // dotLen, and is then formatted with marketDotLen as the format string.
                    PriceDrawText = ZdFunction.getPictureLineValue(self_Value.comUnit, drawText, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    // Percent change from yesterdayPrice, to three decimals; for example
                    // (103-100)*100/100 gives 3.000%. A zero yesterdayPrice would divide by zero,
                    // so it shows 0% instead.
                    if (self_Value.yesterdayPrice != 0)
                    {
                        ratePriceDrawText = (((self_Value.maxMinutePrice - first * i - self_Value.yesterdayPrice) * 100.0) / self_Value.yesterdayPrice).ToString("f3") + "%";
                    }
                    else
                    {
                        ratePriceDrawText = "0%";
                    }

                    // Text that spells not-a-number is shown as 0 instead.
                    if (PriceDrawText == "非数字")
                    {
                        PriceDrawText = "0";
                    }
                    if (ratePriceDrawText == "非数字%")
                    {
                        ratePriceDrawText = "0";
                    }
                    FormattedText ft;
                    FormattedText ricet;
                    // Rows above the middle use the up colour, the middle row the yesterday
                    // colour, and rows below the down colour.
                    if (i < (defaultNum / 2))
                    {
                        ft = new FormattedText(PriceDrawText,
                               System.Globalization.CultureInfo.InvariantCulture,
                               FlowDirection.LeftToRight,
                               new Typeface(drawTodayLineFont.ToString()),
                               self_Value.timeTxtFontSize,
                               upPriceBrush);
                        ricet = new FormattedText(ratePriceDrawText,
                                 System.Globalization.CultureInfo.InvariantCulture,
                                 FlowDirection.LeftToRight,
                                 new Typeface(drawTodayLineFont.ToString()),
                                self_Value.timeTxtFontSize,
                                upPriceBrush);


                    }
                    else if (i == (defaultNum / 2))
                    {
                        ft = new FormattedText(PriceDrawText,
                              System.Globalization.CultureInfo.InvariantCulture,
                              FlowDirection.LeftToRight,
                              new Typeface(drawTodayLineFont.ToString()),
                              self_Value.timeTxtFontSize,
                              pricePriceBrush);
                        ricet = new FormattedText(ratePriceDrawText,
                                System.Globalization.CultureInfo.InvariantCulture,
                                FlowDirection.LeftToRight,
                                new Typeface(drawTodayLineFont.ToString()),
                                self_Value.timeTxtFontSize,
                                pricePriceBrush);
                    }
                    else
                    {
                        ft = new FormattedText(PriceDrawText,
                              System.Globalization.CultureInfo.InvariantCulture,
                              FlowDirection.LeftToRight,
                              new Typeface(drawTodayLineFont.ToString()),
                              self_Value.timeTxtFontSize,
                              downPriceBrush);
                        ricet = new FormattedText(ratePriceDrawText,
                                System.Globalization.CultureInfo.InvariantCulture,
                                FlowDirection.LeftToRight,
                                new Typeface(drawTodayLineFont.ToString()),
                                self_Value.timeTxtFontSize,
                             downPriceBrush);

                    }

                    // Label tops sit 8 pixels above each line. For the bottom row they sit 16
                    // above, so its text stays inside the pane.
                    if (i == defaultNum)
                    {
                        dc.DrawText(ft, new Point(begin_x - ft.Width - 2, drawy - 16));
                        dc.DrawText(ricet, new Point(end_x + 2, drawy - 16));
                    }
                    else
                    {
                        dc.DrawText(ft, new Point(begin_x - ft.Width - 2, drawy - 8));
                        dc.DrawText(ricet, new Point(end_x + 2, drawy - 8));
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|DrawHPriceGird|" + ex.ToString());
            }
        }

        /// <summary>
        /// Picks a row count from the pane height and rounds the maximum volume up to a multiple of
        /// that count. It draws one line and one left-margin label per row from the top; the bottom
        /// zero level gets neither line nor label.
        /// </summary>
        private void DrawHVolGrid(DrawingContext dc)
        {
            try
            {
                if (self_Value == null)
                    return;
                // An infinite height would keep the row-splitting loop below from ever ending.
                if (double.IsInfinity(self_Value.tradeVolHeight))
                    return;
                int defaultNum = 3;
                double cellHeight = self_Value.tradeVolHeight / defaultNum;
                // Worked example: a height of 200 gives 66.7 with 3 rows, then 50 with 4 rows,
                // inside 30 to 60. Rows change one at a time and never drop below 1.
                while (cellHeight > 60)
                {
                    defaultNum += 1;
                    cellHeight = self_Value.tradeVolHeight / defaultNum;

                }
                while (cellHeight < 30)
                {
                    defaultNum -= 1;
                    if (defaultNum < 1)
                    {
                        defaultNum = 1;
                        cellHeight = self_Value.tradeVolHeight / defaultNum;
                        break;
                    }
                    cellHeight = self_Value.tradeVolHeight / defaultNum;
                }

                // The maximum covers all points, then the latest point's volume if that is larger.
                CalMaxVolValue(self_Value.allDrawData, out self_Value.maxTradeVol);
                if (self_Value.drawLastData != null)
                {
                    if (self_Value.drawLastData.tradeVol > self_Value.maxTradeVol)
                    {
                        self_Value.maxTradeVol = self_Value.drawLastData.tradeVol;
                    }
                }
                // The step is rounded up so labels are whole numbers: a max of 1234 over 4 rows
                // gives 308.5, rounded up to 309, and the stored maximum becomes 1236.
                double first = self_Value.maxTradeVol / defaultNum;

                first = Math.Ceiling(first);

                self_Value.maxTradeVol = first * defaultNum;
                double begin_y = self_Value.lineObject.GetYValue() + self_Value.perPicHeight;
                double begin_x = self_Value.picLeftWidth;
                double end_x = self_Value.minutePicWidth - self_Value.picRightWidth;
                Pen pen = new Pen();
                pen.Brush = new System.Windows.Media.SolidColorBrush(self_Value.backGridColor);
                pen.DashStyle = DashStyles.Solid;
                pen.Thickness = 0.5;
                System.Windows.Media.Brush volColorBrush = new System.Windows.Media.SolidColorBrush(self_Value.volLineColor);
                FontFamily drawVolFont = new FontFamily(self_Value.picGridFontName);
                for (int i = 0; i < defaultNum; i++)
                {

                    double drawy = begin_y + (i * cellHeight);
                    dc.DrawLine(pen, new Point(begin_x, drawy), new Point(end_x, drawy));
                    // For that example the labels read 1236, 927, 618 and 309, formatted with no
                    // decimals.
                    string drawVol = (self_Value.maxTradeVol - i * first).ToString("f0");
                    FormattedText ft = new FormattedText(drawVol,
                      System.Globalization.CultureInfo.InvariantCulture,
                      FlowDirection.LeftToRight,
                      new Typeface(drawVolFont.ToString()),
                      self_Value.timeTxtFontSize,
                      volColorBrush);
                    dc.DrawText(ft, new Point(begin_x - ft.Width - 2, drawy - 8));

                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|DrawHVolGrid|" + ex.ToString());
            }
        }

        /// <summary>
        /// Finds the highest and lowest of both newPrice and perPrice, skipping points whose
        /// tradeVol is -1. The first kept point seeds both values, and with an empty list or no
        /// kept points both stay 0. A failure is logged, and whatever was found up to that point is
        /// returned.
        /// </summary>
        private void CalMaxMinPriceValue(List<MinuteData> l, out double max, out double min)
        {
            max = 0.0;
            min = 0.0;
            Boolean first = true;

            try
            {
                for (int i = 0; i < l.Count(); i++)
                {
                    if (l[i].tradeVol == -1)
                        continue;
                    if (first)
                    {
                        max = l[i].newPrice;
                        min = l[i].newPrice;
                        first = false;
                    }
                    if (max < l[i].newPrice)
                    {
                        max = l[i].newPrice;

                    }
                    if (min > l[i].newPrice)
                    {
                        min = l[i].newPrice;
                    }

                    // perPrice widens the range the same way newPrice does.
                    if (max < l[i].perPrice)
                    {
                        max = l[i].perPrice;

                    }
                    if (min > l[i].perPrice)
                    {
                        min = l[i].perPrice;
                    }
                }





            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|CalMaxMinPriceValue|" + ex.ToString());
            }
        }

        /// <summary>
        /// Finds the largest tradeVol over all points, seeded from the first. Unlike the price scan
        /// it does not skip points with tradeVol -1, and an empty list yields 0.
        /// </summary>
        private void CalMaxVolValue(List<MinuteData> l, out double max)
        {
            max = 0;

            try
            {
                for (int i = 0; i < l.Count(); i++)
                {
                    if (i == 0)
                    {
                        max = l[i].tradeVol;

                    }

                    if (max < l[i].tradeVol)
                    {
                        max = l[i].tradeVol;
                    }
                }


            }
            catch (Exception ex)
            {

                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|CalMaxVolValue|" + ex.ToString());

            }
        }

        /// <summary>
        /// Uses this chart's own flag string.
        /// </summary>
        public int getFormButtonIndex(int buttonNum)
        {
            return getFormButtonIndex(self_Value.formButton, buttonNum);
        }

        /// <summary>The same over any chart's flag string; the tick chart's header uses it too.</summary>
        public static int getFormButtonIndex(string formButton, int buttonNum)
        {
            // Returns the character position of the buttonNum-th '1' in the flag string, counting
            // from 1. For example, "10110" with 2 gives 2, and with 4 gives -1.
            int buttonCount = 0;
            for (int i = 0; i < formButton.Length; i++)
            {
                string buttonStr = formButton.Substring(i, 1);
                if (buttonStr == "1")
                {
                    buttonCount += 1;
                    if (buttonCount == buttonNum)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps flag positions 0 to 4 onto the codes 1, 2, 7, 3 and 4. Any other position,
        /// including -1, gives -1.
        /// </summary>
        public static int getFormButtonReturn(int formButtonIndex)
        {
            if (formButtonIndex == 0)
            {
                return 1;
            }
            else if (formButtonIndex == 1)
            {
                return 2;
            }
            else if (formButtonIndex == 2)
            {
                return 7;
            }
            else if (formButtonIndex == 3)
            {
                return 3;
            }
            else if (formButtonIndex == 4)
            {
                return 4;
            }

            return -1;
        }

        /// <summary>
        /// Hit-tests a point against this chart's header boxes.
        /// </summary>
        public int CloseWindows(Point e, int CloseSize = 10)
        {
            return CloseWindows(self_Value.formButton, self_Value.minutePicWidth, e, CloseSize);
        }

        /// <summary>The same for a chart picWidth wide with the given flag string (the tick chart's header too).</summary>
        public static int CloseWindows(string formButton, double picWidth, Point e, int CloseSize = 10)
        {
            try
            {
                // Boxes are CloseSize square, 2 pixels from the top, and laid out right to left 12
                // pixels apart at size 10. For a width of 500 the first spans x 488 to 498 and the
                // second 476 to 486.
                double pointX = picWidth - CloseSize - 2;
                double pointY = 2;
                for (int buttonType = 1; buttonType <= formButton.Length; buttonType++, pointX = pointX - (CloseSize + 2))
                {
                    // The bounds are strict, so a point exactly on a box edge misses.
                    if (e.X > pointX && e.X < (pointX + CloseSize)
                        && e.Y > pointY && e.Y < (pointY + CloseSize))
                    {
                        // The n-th box from the right maps to the n-th '1' flag and then to its
                        // result code. Any box beyond the number of set flags gives -1.
                        int result = getFormButtonIndex(formButton, buttonType);
                        return getFormButtonReturn(result); ;
                    }

                }
                return -1;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|CloseWindows|" + ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Tests the pointer against this control's divider.
        /// </summary>
        public bool SelectPicGapLine(MouseEventArgs e)
        {
            return SelectPicGapLine(self_Value.lineObject, e, this);
        }

        /// <summary>The same for any chart's divider, with the pointer taken relative to the chart's background.</summary>
        public static bool SelectPicGapLine(LineObject lineObject, MouseEventArgs e, IInputElement back)
        {
            // With the pointer over the line and the left button down, a drag starts: the line is
            // selected and moved to the pointer's Y. Over the line without the button, the method
            // returns true at once. Otherwise the result is whether a drag is in progress, so a
            // drag keeps reporting true even after the pointer leaves the line.
            try
            {
                Point p1 = e.GetPosition(back);
                if (lineObject.SelectPoint(p1))
                {
                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
                        lineObject.Selected = true;
                        lineObject.SetYValue(p1.Y);

                    }
                    else
                    {
                        return true;
                    }

                }
                if (lineObject.Selected)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {

                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|SelectPicGapLine|" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Ends a drag: a selected divider moves to the drop point's Y and is deselected. With no
        /// drag in progress nothing changes and false is returned. The next render checks again
        /// that both panes have positive height.
        /// </summary>
        public bool SetPicGapLine(Point p)
        {
            return SetPicGapLine(self_Value.lineObject, p);
        }

        /// <summary>The same for any chart's divider.</summary>
        public static bool SetPicGapLine(LineObject lineObject, Point p)
        {
            try
            {
                if (lineObject.Selected)
                {

                    lineObject.SetYValue(p.Y);
                    lineObject.Selected = false;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {

                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|SetPicGapLine|" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Checks drawTime against each stop interval, taken by index from stopBeginList and
        /// stopEndList and parsed from DateValue. The result starts true and drawCount starts at
        /// 30, and each interval may overwrite both, so a later interval can replace an earlier
        /// verdict. Only the multi-day case ends the walk early.
        /// </summary>
        public bool TimeIsStop(DateTime drawTime, out int drawCount)
        {


            drawCount = 30;
            bool result = true;
            // Indexes come from the begin list, so stopEndList needs at least as many entries as
            // stopBeginList.
            for (int i = 0; i < self_Value.stopBeginList.Count(); i++)
            {
                string end = self_Value.stopEndList[i].DateValue;
                string begin = self_Value.stopBeginList[i].DateValue;
                DateTime t_end = DateTime.Parse(end);
                DateTime t_begin = System.DateTime.Parse(begin);
                // The Hours and Minutes checked below are components, not totals: 1h30m has Hours
                // 1 and Minutes 30, and a negative span has both parts negative.
                TimeSpan allTsBeginDraw = t_begin.Subtract(drawTime);
                TimeSpan allTsEndDraw = t_end.Subtract(drawTime);
                TimeSpan allTsEndBegin = t_end.Subtract(t_begin);
                // When the market's end day is more than one day after its start day, a drawTime
                // strictly inside an interval gives false and stops the walk. Only the
                // day-of-month numbers are compared.
                if ((self_Value.marketEndTime.Day - self_Value.marketBeginTime.Day) > 1)
                {
                    if (DateTime.Compare(t_begin, drawTime) < 0 && DateTime.Compare(drawTime, t_end) < 0)
                    {
                        result = false;
                        break;
                    }


                }

                // Stops shorter than 30 minutes: a drawTime whose hour and minute gap to the
                // stop's end is zero sets drawCount to the begin time's minute value.
                if (allTsEndBegin.Hours == 0 && (allTsEndBegin.Minutes > 0) && allTsEndBegin.Minutes < 30)
                {
                    if (allTsEndDraw.Hours == 0 && allTsEndDraw.Minutes == 0)
                    {
                        drawCount = t_begin.Minute;
                    }

                }
                else if (allTsEndBegin.Hours > 0 && (allTsEndBegin.Minutes > 0) && allTsEndBegin.Minutes < 30)
                {
                    // Stops longer than an hour with a 1 to 29 minute remainder, and drawTime less
                    // than an hour after begin. If begin's minute equals 30 minus the gap,
                    // drawCount is begin's minute. Otherwise a gap under 30 minutes sets drawCount
                    // to the gap and returns true, and anything else returns false.
                    if (allTsBeginDraw.Hours == 0 && allTsBeginDraw.Minutes < 0)
                    {
                        if (t_begin.Minute == 30 + allTsBeginDraw.Minutes)
                        {
                            drawCount = t_begin.Minute;
                        }
                        else if (allTsBeginDraw.Hours == 0 && (Math.Abs(allTsBeginDraw.Minutes) < 30))
                        {
                            drawCount = Math.Abs(allTsBeginDraw.Minutes);
                            result = true;
                        }
                        else
                        {

                            result = false;
                        }


                    }
                    else if (allTsEndDraw.Hours >= 0 && allTsEndDraw.Minutes >= 0)
                    {
                        // drawTime at or before the end: at least an hour after begin and an hour
                        // or more before the end gives false. Otherwise an hour or more before the
                        // end gives true, and anything else gives false.
                        if (allTsBeginDraw.Hours <= -1 && allTsEndDraw.Hours >= 1)
                        {

                            result = false;
                        }
                        else if (allTsEndDraw.Hours > 0 && allTsEndDraw.Minutes >= 0)
                        {
                            result = true;

                        }
                        else
                        {

                            result = false;
                        }


                    }

                }
                else
                {

                    // All other stops, with drawTime between begin and end by components. Worked
                    // example for a stop from 11:30 to 13:00: at 11:30 the begin gap is zero and
                    // the result is true, while at 12:00 the gap is -30 minutes and the result is
                    // false.
                    if (allTsBeginDraw.Hours <= 0 && allTsBeginDraw.Minutes <= 0
                       && allTsEndDraw.Hours >= 0 && allTsEndDraw.Minutes >= 0)
                    {
                        result = false;
                        if (allTsBeginDraw.Hours == 0 && allTsBeginDraw.Minutes == 0)
                        {
                            result = true;
                        }
                        else if (allTsBeginDraw.Hours > 0 && allTsBeginDraw.Minutes < 0)
                        {
                            if (!(Math.Abs(allTsBeginDraw.Minutes) > 30))
                            {
                                drawCount = Math.Abs(allTsBeginDraw.Minutes);
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }

                        }
                        else if (allTsBeginDraw.Hours == 0 && Math.Abs(allTsBeginDraw.Minutes) < 30)
                        {
                            // A drawTime less than 30 minutes after begin returns true with
                            // drawCount equal to the gap; 11:45 against 11:30 gives 15.
                            drawCount = Math.Abs(allTsBeginDraw.Minutes);
                            result = true;

                        }
                        else if (allTsBeginDraw.Hours == 0 && Math.Abs(allTsBeginDraw.Minutes) == 30)
                        {
                            // Exactly 30 minutes after begin returns false.
                            result = false;
                        }
                    }
                    else if (allTsBeginDraw.Hours <= 0 && allTsBeginDraw.Minutes <= 0
                       && allTsEndDraw.Hours >= 0 && allTsEndDraw.Minutes < 0)
                    {
                        // drawTime less than an hour past the end returns true, with drawCount set
                        // to the minutes past the end, capped at 30. For example, 13:10 against an
                        // end of 13:00 gives 10.
                        result = true;
                        drawCount = Math.Abs(allTsEndDraw.Minutes);
                        if (drawCount > 30)
                        {
                            drawCount = 30;
                        }
                        else if (allTsEndDraw.Hours == 0 && allTsEndDraw.Minutes < 0)
                        {
                            drawCount = Math.Abs(allTsEndDraw.Minutes);
                            result = true;
                        }
                    }
                }

            }
            return result;
        }
    }
}
