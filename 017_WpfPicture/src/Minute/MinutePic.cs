/*
 * Draws an intraday minute chart inside a WPF UserControl from one shared MinuteLineValue, which
 * carries both the data points and all layout numbers. On each render, when beginDraw is set,
 * drawAllPic strokes three StreamGeometry paths: the price curve, a second per-point line and the
 * volume bars. DrawHoldData then lays up to two holding-price markers over them. drawAllPic also
 * writes the current layout values back into every data item before reading that item's Y values.
 * TimeIsStop is a separate public check of a time against the market break lists, and render
 * exceptions are logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using WpfPicture.CommonFunction;

using System.Globalization;

namespace WpfPicture.Minute
{
    ///-----------------------------------------------------------------------------------------
    /// <summary>
    ///     商品期现货模块Demo的具体商品视图Panel
    /// </summary>

    public class MinutePic : UserControl
    {
        /// <summary>
        /// Leaves self_Value null, so a later render throws inside OnRender's try block and only
        /// produces a log entry; a usable instance needs the other constructor.
        /// </summary>
        public MinutePic()
            : base()
        {
            // A transparent background, unlike a null one, makes the whole control area
            // hit-testable while showing what lies behind it.
            this.Background = Brushes.Transparent;
        }

        /// <summary>
        /// Keeps a reference to the caller's MinuteLineValue; the chart reads and writes that same
        /// object, so changes made elsewhere show up on the next render.
        /// </summary>
        public MinutePic(MinuteLineValue in_Value)
            : base()
        {
            this.Background = Brushes.Transparent;
            self_Value = in_Value;
            // Aliased edge mode turns off anti-aliasing for this element, so the 1-unit lines are
            // drawn without blurred edges.
            this.SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
        }

   
        #region 画图

        /// <summary>
        /// The curves are drawn first and the holding lines second, so the markers lie on top. Any
        /// exception, including one from a null self_Value, is logged at level 5, and the frame
        /// keeps whatever was drawn before it.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);

                // Only the base is drawn until beginDraw is set, so the caller decides when the
                // data is ready.
                if (self_Value.beginDraw)
                {
                    //分时图
                    drawAllPic(dc);

                    //成本画线
                    DrawHoldData(dc);
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePic|OnRender|" + ex.ToString());
            }
        }

        /// <summary>
        /// 画持仓线
        /// </summary>
        private void DrawHoldLine( DrawingContext dc, HoldData holdData, double yValue)
        {
            // holdDire 1 gives hot pink and any other value green; the label colour in
            // DrawHoldText uses a different mapping (2 green, otherwise red).
            Color lineColor = Colors.Green;
            if (holdData.holdDire == 1)
            {
                lineColor = Colors.HotPink;
            }
            
            //准备画笔
            Pen holdPen = new Pen();
            holdPen.Thickness = 1;
            holdPen.DashStyle = DashStyles.Dash;
            holdPen.Brush = new SolidColorBrush(lineColor);
            // The dashed line runs from the left margin to minutePicWidth minus the right margin,
            // at the price's y.
            dc.DrawLine(holdPen, new Point(self_Value.picLeftWidth, yValue), new Point(self_Value.minutePicWidth - self_Value.picRightWidth, yValue));

        }
        /// <summary>
        /// Writes the holding's DataString in size-12 text at a fixed x, 350 units left of
        /// picLeftWidth plus minutePicWidth, and 16 units above y so it sits over the dashed line.
        /// </summary>
        private void DrawHoldText(DrawingContext dc, HoldData holdData, double yValue)
        {
            Color lineColor = Colors.Red;
            if (holdData.holdDire == 2)
            {
                lineColor = Colors.Green;
            }
            FontFamily fontFamily = new FontFamily(self_Value.picTopTxtFontName);
            //准备画笔
            Brush holdPenBrush = new SolidColorBrush(lineColor);

            string oneValue = holdData.DataString();
            FormattedText holdText = new FormattedText(
                                oneValue,
                               CultureInfo.InvariantCulture,
                               FlowDirection.LeftToRight,
                               new Typeface(fontFamily.ToString()),
                               12,
                               holdPenBrush);

            //画价格以及备注
            double xValue = self_Value.picLeftWidth + self_Value.minutePicWidth -350;
                               
            dc.DrawText(holdText,
                            new Point(xValue, yValue - 16));

        }
        /// <summary>
        /// Same text as DrawHoldText but at an x chosen by the caller, which lets DrawHoldData move
        /// a second label aside when both are pinned to the same edge.
        /// </summary>
        private void DrawHoldText2(DrawingContext dc, HoldData holdData, double yValue,double xValue)
        {
            Color lineColor = Colors.Red;
            if (holdData.holdDire == 2)
            {
                lineColor = Colors.Green;
            }
            FontFamily fontFamily = new FontFamily(self_Value.picTopTxtFontName);
            //准备画笔
            Brush holdPenBrush = new SolidColorBrush(lineColor);

            string oneValue = holdData.DataString();
            FormattedText holdText = new FormattedText(
                                oneValue,
                               CultureInfo.InvariantCulture,
                               FlowDirection.LeftToRight,
                               new Typeface(fontFamily.ToString()),
                               12,
                               holdPenBrush);

          

            dc.DrawText(holdText,
                            new Point(xValue, yValue - 16));

        }


        /// <summary>
        /// 分钟图画成本线
        /// </summary>
        private void DrawHoldData(DrawingContext dc, HoldData holdData)
        {
            //检查持仓
            if (holdData.holdNum == 0)
            {
                // A zero position draws nothing, so an empty holding leaves no line or label.
                return;
            }

            double markBuyPrice = holdData.holdPrice;
            // topValue is the y of the price area's top edge, built from the same sum as in
            // drawAllPic.
            double topValue = self_Value.picTopHeight + self_Value.perPicHeight;
            // Height per unit of price. Example: minuteHeight 200, max 110, min 100 gives 20, so a
            // holding price of 105 maps to (110-105)*20 + topValue, i.e. 100 below the top.
            double price_height = self_Value.minuteHeight / (self_Value.maxMinutePrice - self_Value.minMinutePrice);

            //绘制持仓线
            double y_value = (self_Value.maxMinutePrice - markBuyPrice) * price_height + topValue;
            if (y_value == double.NaN)
            {
                return;
            }
            double x_Value;


            //情况1：最高价底于持仓均价
            if (self_Value.maxMinutePrice <= markBuyPrice)
            {
                // A price at or above the chart maximum cannot be placed on the scale, so only the
                // label is drawn, pinned to the top edge, with no dashed line.
                y_value = topValue;
                x_Value = self_Value.picLeftWidth + self_Value.minutePicWidth - 350;


                //如果有相同的价格线
                if (holdData == self_Value.holdDraw2 && self_Value.holdDraw.holdPrice >= self_Value.maxMinutePrice)
                {
                    // When holdDraw2 is pinned to the top and holdDraw's price is at or above the
                    // maximum too, holdDraw2's label moves 250 units further left so the two
                    // labels do not overlap.
                    x_Value -= 250;

                }

                DrawHoldText2(dc, holdData, y_value, x_Value);
            }

            ///情况2.最低价高于持仓均价
            else if (markBuyPrice <= self_Value.minMinutePrice)
            {
                // Mirror of the top case: a price at or below the minimum pins the label to the
                // bottom edge of the price area, with the same 250-unit shift for holdDraw2.
                y_value = topValue + self_Value.minuteHeight;
                x_Value = self_Value.picLeftWidth + self_Value.minutePicWidth - 350;


                //如果有相同的价格线
                if (holdData == self_Value.holdDraw2 && self_Value.holdDraw.holdPrice <= self_Value.minMinutePrice)
                {
                    x_Value -= 250;

                }
                DrawHoldText2(dc, holdData, y_value, x_Value);

            }
            else
            {
                //直接绘制
                DrawHoldLine(dc, holdData, y_value); 
                // Inside the range, the dashed line and the label share the computed y.
                DrawHoldText(dc, holdData, y_value);

                
            }

        }

        /// <summary>
        /// Both holdings are drawn only when drawDataDay equals 1; holdDraw2 is the one whose label
        /// shifts when both sit on the same edge.
        /// </summary>
        private void DrawHoldData(DrawingContext dc)
        {

            //绘制数据
            if (self_Value.drawDataDay == 1)
            {
                DrawHoldData(dc, self_Value.holdDraw);
                DrawHoldData(dc, self_Value.holdDraw2);
            }
        }

        /// <summary>
        /// 判断时间在分时图波动范围中
        /// </summary>
        public bool TimeIsStop(DateTime drawTime, out int drawCount)
        {
            ///盘中：true;  
            ///盘后：false
            drawCount = 30;
            // Returns false when drawTime falls in a break that should stay blank, and sets
            // drawCount to a minute count near a break, 30 by default. canDraw and drawCount carry
            // over between loop passes, so a later break entry can overwrite what an earlier one
            // set; only the multi-day test stops the loop.
            bool canDraw = true;
            // stopEndList is read with the same index, so it must hold at least as many entries as
            // stopBeginList.
            for (int i = 0; i < self_Value.stopBeginList.Count(); i++)
            {
                string endListTime = self_Value.stopEndList[i].DateValue;
                string beginListTime = self_Value.stopBeginList[i].DateValue;
                // DateTime.Parse uses the current culture and throws on an unreadable string;
                // nothing here catches it, so the caller gets the exception.
                DateTime stopEndTime = DateTime.Parse(endListTime);
                DateTime stopBeginTime = DateTime.Parse(beginListTime);
                // TimeSpan.Hours and Minutes used below are components, not totals; both turn
                // negative when the span is negative, and seconds are ignored. Example: begin
                // 11:30 and drawTime 11:45 give Hours 0 and Minutes -15.
                TimeSpan timeSpend_1 = stopBeginTime.Subtract(drawTime);
                TimeSpan timeSpend_2 = stopEndTime.Subtract(drawTime);
                TimeSpan timeSpaend_3 = stopEndTime.Subtract(stopBeginTime);
                // When the session's end Day minus begin Day exceeds 1, any time strictly inside a
                // break is rejected at once. Only the Day fields are subtracted, so months and
                // years play no part.
                if (((self_Value.marketEndTime.Day - self_Value.marketBeginTime.Day) > 1) && (DateTime.Compare(stopBeginTime, drawTime) < 0) && (DateTime.Compare(drawTime, stopEndTime) < 0))
                {
                    canDraw = false;
                    break;
                }

                ///如果休市为半小时
                if (timeSpaend_3.Hours == 0 && timeSpaend_3.Minutes > 0 && timeSpaend_3.Minutes < 30)
                {
                    // Break under 30 minutes: drawCount becomes the break's start minute only when
                    // drawTime is within a minute of the break end. Example: break 10:15 to 10:30
                    // and drawTime 10:30 give drawCount 15.
                    if (timeSpend_2.Hours == 0 && timeSpend_2.Minutes == 0)
                    {
                        drawCount = stopBeginTime.Minute;
                    }
                }
                ///如果休市为整小时数但不足一天
                else if (timeSpaend_3.Hours > 0 && timeSpaend_3.Minutes > 0 && timeSpaend_3.Minutes < 30)
                {

                    //如果抛开半小时时间相等
                    if (timeSpend_1.Hours == 0 && timeSpend_1.Minutes < 0)
                    {
                        // For a break of whole hours plus 1 to 29 minutes, a drawTime 1 to 59
                        // minutes after the start lands here. Example: start 10:15 and drawTime
                        // 10:30 give Minutes -15, and 30 + (-15) equals the start minute 15, so
                        // drawCount is 15.
                        if (stopBeginTime.Minute == (30 + timeSpend_1.Minutes))
                        {
                            drawCount = stopBeginTime.Minute;
                        }
                        else if (timeSpend_1.Hours == 0 && Math.Abs(timeSpend_1.Minutes) < 30)
                        {
                            // Otherwise, a gap under 30 minutes past the start becomes drawCount,
                            // e.g. 20 for 20 minutes; 30 or more rejects the time.
                            drawCount = Math.Abs(timeSpend_1.Minutes);
                            canDraw = true;
                        }
                        else
                        {
                            canDraw = false;
                        }
                    }
                    /////不相等的比较
                    else if (timeSpend_2.Hours >= 0 && timeSpend_2.Minutes >= 0)
                    {
                        // drawTime at or before the break end is rejected when it is at least an
                        // hour after the start and an hour before the end. It is accepted when at
                        // least an hour remains before the end, and rejected otherwise.
                        if (timeSpend_1.Hours <= -1 && timeSpend_2.Hours >= 1)
                        {
                            canDraw = false;
                        }
                        else if (timeSpend_2.Hours > 0 && timeSpend_2.Minutes >= 0)
                        {
                            canDraw = true;
                        }
                        else
                        {
                            canDraw = false;
                        }
                    }

                }
                ///如果休市为整天
                else
                {

                    ///如果有中午休市
                    ///在中午
                    if (timeSpend_1.Hours <= 0 && timeSpend_1.Minutes <= 0 && timeSpend_2.Hours >= 0 && timeSpend_2.Minutes >= 0)
                    {
                        // This branch takes breaks of whole hours, breaks with 30 or more extra
                        // minutes, and zero or negative spans. Here drawTime lies between start
                        // and end by component sign, and it is rejected unless a case below allows
                        // it.
                        canDraw = false;
                        //在中午开盘
                        if (timeSpend_1.Hours == 0 && timeSpend_1.Minutes == 0)
                        {
                            // Exactly at the break start, to the minute, the point is still drawn.
                            canDraw = true;
                        }
                        //在下午开盘以后
                        else if (timeSpend_1.Hours > 0 && timeSpend_1.Minutes < 0)
                        {
                            if (Math.Abs(timeSpend_1.Minutes) > 30)
                            {
                                canDraw = false;
                            }
                            else
                            {
                                drawCount = Math.Abs(timeSpend_1.Minutes);
                                canDraw = true;
                            }
                        }
                        //在午休
                        else if (timeSpend_1.Hours == 0 && Math.Abs(timeSpend_1.Minutes) < 30)
                        {
                            // Up to 29 minutes into the break the point stays drawable, with
                            // drawCount set to those minutes. Example: break 11:30 to 13:30 and
                            // drawTime 11:45 give drawCount 15; at 12:00 the next case rejects it,
                            // and later times match no case and stay rejected.
                            drawCount = Math.Abs(timeSpend_1.Minutes);
                            canDraw = true;
                        }
                        //在开盘后半小时
                        else if (timeSpend_1.Hours == 0 && Math.Abs(timeSpend_1.Minutes) == 30)
                        {
                            canDraw = false;
                        }
                    }
                    /////在中午
                    else if (timeSpend_1.Hours <= 0 && timeSpend_1.Minutes <= 0 && timeSpend_2.Hours >= 0 && timeSpend_2.Minutes < 0)
                    {
                        // drawTime 1 to 59 minutes after the break end is drawn, with drawCount
                        // the minutes since the end, capped at 30. Example: end 13:30 and drawTime
                        // 13:40 give 10; 14:10 gives 40, capped to 30.
                        canDraw = true;
                        drawCount = Math.Abs(timeSpend_2.Minutes);
                        if (drawCount > 30)
                        {
                            drawCount = 30;
                        }
                        //在中午开盘
                        else if (timeSpend_2.Hours == 0 && timeSpend_2.Minutes < 0)
                        {
                            drawCount = Math.Abs(timeSpend_2.Minutes);
                            canDraw = true;
                        }
                    }
                }
            }
            // With an empty stopBeginList the loop never runs, so the result is true and drawCount
            // is 30.
            return canDraw;

        }

        /// <summary>
        /// Takes tradeDay from the sixth character on and adds a value only when it differs from
        /// the previous item's. Runs of equal values collapse to one entry, but a value that
        /// returns later is added again.
        /// </summary>
        private List<string> getAllDataTime()
        {
            try
            {
                List<string> newList = new List<string>();

                //获取数据
                string onePoint = "";
                foreach (MinuteData minuteData in self_Value.allDrawData)
                {
                    // Substring(5) throws for strings shorter than five characters, and a null
                    // tradeDay throws too; the catch logs and returns null instead of a partial
                    // list.
                    string valueTime = minuteData.tradeDay.Substring(5);
                    if (onePoint == "")
                    {
                        onePoint = valueTime;
                        newList.Add(onePoint);
                    }
                    else 
                    {
                        if (!onePoint.Equals(valueTime))
                        {
                            onePoint = valueTime;
                            newList.Add(onePoint);
                        }
                    }
                }
                return newList;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePicBack|getAllDataTime|" + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 画分时图
        /// </summary>
        /// <param name="dc">传进来的分时图DC</param>
        private void drawAllPic(DrawingContext dc)
        {
            try
            {
                // A second call made while one is still running returns at once; ondoing is
                // cleared on both the normal and the error path.
                if (ondoing) return;
                ondoing = true;
              
                // drawDataIndex is reset and then counts every item visited, skipped ones
                // included, so after a full loop it equals the item count.
                self_Value.drawDataIndex = 0;
                bool isFirstPoint = true;
                

                //准备画笔
                double topValue = self_Value.picTopHeight + self_Value.perPicHeight;
                // priceVolValue is the top of the volume area, taken from lineObject and shifted
                // by the same perPicHeight offset as the price area.
                double priceVolValue = self_Value.lineObject.GetYValue() + self_Value.perPicHeight;

                Pen priceBlock_pen = new Pen();
                Brush priceBlock_Brush = new SolidColorBrush(self_Value.minuteLineColor);
                priceBlock_pen.Thickness = 1;
                priceBlock_pen.Brush = priceBlock_Brush;
                //准备价格画笔
                Pen perPrice_pen = new Pen();
                Brush perPrice_Brush = new SolidColorBrush(self_Value.perLineColor);
                perPrice_pen.Thickness = 1;
                perPrice_pen.Brush = perPrice_Brush;

                //准备成交量画笔
                Pen volPrice_pen = new Pen();
                Brush volPrice_Brush = new SolidColorBrush(self_Value.volLineColor);
                volPrice_pen.Thickness = 1;
                volPrice_pen.Brush = volPrice_Brush;

                //成交量区
                double volMaxTop = this.ActualHeight - self_Value.timeHeight;

                // The three geometries are fields reused across renders, so they are emptied
                // before being refilled.
                _cueGeometry.Clear();
                _perGeometry.Clear();
                _volGeometry.Clear();
                int pointNum = 0;
                // The using blocks close all three contexts before the geometries are drawn below.
                using (StreamGeometryContext sgcCue = _cueGeometry.Open())
                using (StreamGeometryContext sgcper = _perGeometry.Open())
                using (StreamGeometryContext sgcVol = _volGeometry.Open())
                {
                    for (int index = 0; index <= self_Value.allDrawData.Count() - 1; index++)
                    {
                        //将索引的记录值标记为已经被绘制
                        self_Value.drawDataIndex = self_Value.drawDataIndex + 1;

                        // x comes from pointNum, which advances even for items skipped below, so a
                        // missing minute leaves an empty slot instead of closing the gap. Example:
                        // picLeftWidth 50, picWidth 2, third item gives 50 + 2*2 = 54.
                        double perStep = self_Value.picLeftWidth + pointNum * self_Value.picWidth;
                        pointNum = pointNum + 1;

                        //价格画图区数据变化
                        self_Value.allDrawData[index].priceTop = topValue;
                        self_Value.allDrawData[index].PriceMinValue = self_Value.minMinutePrice;
                        self_Value.allDrawData[index].PriceMaxValue = self_Value.maxMinutePrice;
                        self_Value.allDrawData[index].PriceScreenHeight = self_Value.minuteHeight;

                        //成交量画图区变化
                        self_Value.allDrawData[index].tradeVolTop = priceVolValue;
                        self_Value.allDrawData[index].TradeVolMax = self_Value.maxTradeVol;
                        self_Value.allDrawData[index].TradeVolScreenHeight = self_Value.tradeVolHeight;


                        //如果遇到
                        if (self_Value.allDrawData[index].tradeVol == -1)
                        {
                            continue;
                        }

                        //需要的pointindex作为x坐标
                        Point price_Point = new Point();
                        price_Point.X = perStep;
                        price_Point.Y = self_Value.allDrawData[index].newPriceY;
                        Point last_tradeVol_point = new Point();
                        last_tradeVol_point.X = perStep + self_Value.picWidth;
                        // The price path starts at yesterday's price at the first drawn x, so the
                        // curve begins with a segment from that level to the first price.
                        if (isFirstPoint)
                        {
                            Point yestodayPrice_Point = new Point();
                            yestodayPrice_Point.X = perStep;
                            yestodayPrice_Point.Y = self_Value.allDrawData[index].CalPriceY(self_Value.allDrawData[index].yesDayPrice);
                            sgcCue.BeginFigure(yestodayPrice_Point, true, false);
                        }
                        //画价格线
                        sgcCue.LineTo(price_Point, true, true);
                        price_Point.Y = self_Value.allDrawData[index].perPriceY;
                        // The second line starts and first draws to the same point, giving a
                        // zero-length first segment, and then follows perPriceY.
                        if (isFirstPoint)
                            sgcper.BeginFigure(price_Point, true, false);
                        sgcper.LineTo(price_Point, true, true);

                        //画成交量线
                        price_Point.Y = self_Value.allDrawData[index].tradeVolY;
                        // Each volume bar is its own figure, a vertical line from tradeVolY to the
                        // baseline at the same x; the X set on last_tradeVol_point earlier is
                        // overwritten here.
                        last_tradeVol_point.Y = volMaxTop;
                        last_tradeVol_point.X = perStep;
                        // A Y below the baseline would draw the bar downward, so that item gets no
                        // bar.
                        if (price_Point.Y > last_tradeVol_point.Y)
                        {
                            continue;
                        }
                        // A Y above the volume area's top is logged to the console and recomputed
                        // with CalVolY. After that, the item's volume top and height are reset
                        // from volMaxTop, and then the bar is drawn.
                        if (price_Point.Y < (volMaxTop - self_Value.tradeVolHeight) || price_Point.Y < self_Value.allDrawData[index].tradeVolTop)
                        {
                            Console.WriteLine("成交量=" + self_Value.allDrawData[index].tradeVol +
                                        ";Y坐标=" + price_Point.Y +
                                        ";底部=" + volMaxTop +
                                        ";高度=" + self_Value.tradeVolHeight +
                                        ";最大成交量=" + self_Value.maxTradeVol +
                                        ";成交量顶部坐标=" + self_Value.allDrawData[index].tradeVolTop +
                                        ";成交量屏幕高度=" + self_Value.allDrawData[index].TradeVolScreenHeight);


                            price_Point.Y = self_Value.allDrawData[index].tradeVolY = self_Value.allDrawData[index].CalVolY(self_Value.allDrawData[index].tradeVol);
                            self_Value.allDrawData[index].tradeVolTop = volMaxTop - self_Value.tradeVolHeight;
                            self_Value.allDrawData[index].TradeVolScreenHeight = self_Value.tradeVolHeight;

                            Console.WriteLine("修正后的Y坐标=" + price_Point.Y +
                                        "修正后的成交量顶部坐标=" + self_Value.allDrawData[index].tradeVolTop +
                                        "修正后的成交量屏幕高度=" + self_Value.allDrawData[index].TradeVolScreenHeight);
                        }

                        sgcVol.BeginFigure(price_Point, true, false);
                        //绘制成交量
                        sgcVol.LineTo(last_tradeVol_point, true, true);


                        //不在需要上次点
                        if (isFirstPoint == true)
                        {
                            isFirstPoint = false;
                        }
                    }
                }
                // The paths are stroked only, with no fill brush: price first, then the second
                // line, then volume.
                dc.DrawGeometry(null, priceBlock_pen, _cueGeometry);
                dc.DrawGeometry(null, perPrice_pen, _perGeometry);
                dc.DrawGeometry(null, volPrice_pen, _volGeometry);
                                    
                ondoing = false;
            }
            catch (Exception ex)
            {
                // ondoing is cleared here too, so one failed render does not block every later
                // one.
                ondoing = false;
                PicErrLogFile.picMinuteErrorLog.log(5, "MinutePic|drawAllPic|" + ex.ToString());
            }
        }
        #endregion

        #region 属性值

        /// <summary>
        /// Supplies layout sizes, prices and data, and receives drawDataIndex and the per-item
        /// scale values written during drawing.
        /// </summary>
        private MinuteLineValue self_Value;

        /// <summary>
        /// These geometries are kept between renders and cleared at the start of each drawAllPic.
        /// </summary>
        private StreamGeometry _cueGeometry = new StreamGeometry();
        private StreamGeometry _perGeometry = new StreamGeometry();
        private StreamGeometry _volGeometry = new StreamGeometry();
        /// <summary>
        /// Set while drawAllPic runs, so that a second call returns at once.
        /// </summary>
        private bool ondoing = false;
        #endregion

    }
}
