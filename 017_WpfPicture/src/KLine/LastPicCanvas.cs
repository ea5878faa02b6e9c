/*
 * Draws, on a transparent layer, the newest bar and newest indicator segments of a candlestick
 * chart, plus each panel's title row, reading all data and layout from one shared kLineValue.
 * OnRender handles the price panel, then sub-panels 2 to 6 up to drawPicPart, choosing cursor or
 * newest values by drawTenCursor and overlay mode by drawAppend, and ends with the position lines
 * of holdDraw and holdDraw2. The newest bar and segments sit at slot calDrawDataList.Count -
 * picBeforeData - 1. Drawing also changes shared state: volume bars are appended to
 * drawKRectPicList, arrow flags are cleared, and reDraw is raised when the newest volume exceeds
 * its panel's maximum.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using WpfPicture.CommonFunction;
using System.Globalization;
using CommonFunction;

namespace WpfPicture.KLine
{
    /// <summary>
    /// A WPF UserControl that adds no child elements itself; everything it shows comes from
    /// OnRender, which WPF reruns after InvalidateVisual is called through calLastDrawData or
    /// MouseMoveOut.
    /// </summary>
    public class LastPicCanvas : UserControl
    {
        /// <summary>
        /// Backing delegate for uInfoEvent. Keeping it as a field lets OnRender test it for null
        /// and invoke it directly; it is null while nobody is subscribed, and then the reDraw
        /// request is skipped and the volume bar is drawn on the old scale.
        /// </summary>
        private UserControlInfoEvent.UserControlInfoHandler he;
        /// <summary>
        /// Explicit add/remove accessors combine handlers into he with delegate += and -=, so
        /// subscribing the same handler twice makes it run twice and each -= removes one copy.
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent
        {
            add { he += value; }
            remove { he -= value; }
        }
        /// <summary>
        /// Shared chart state supplied by the constructor: data lists, per-panel scales and
        /// heights, widths, colours and flags. This control reads most of it and also writes into
        /// it (drawKRectPicList, drawMaxLogo, drawMinLogo), so the owner sees those changes after
        /// each render.
        /// </summary>
        private kLineValue self_Value;
        /// <summary>
        /// Centre X and price Y of the newest main-panel point, set by drawOneScreenPicLast on each
        /// pass that draws the KLine part with a newest bar; on other passes they keep their
        /// previous values.
        /// </summary>
        private double lastPicX = 0;
        private double lastPicY = 0;
        /// <summary>
        /// The host's contract, kept for the host.
        /// </summary>
        public object StockInfo { get; set; }
        /// <summary>
        /// Read-only view of the newest point's X; zero until the first pass that draws the KLine
        /// part with data.
        /// </summary>
        public double LastPicX
        {
            get { return lastPicX; }
        }
        /// <summary>
        /// Read-only view of the newest point's price Y, measured in this control's coordinates
        /// like the X above.
        /// </summary>
        public double LastPicY
        {
            get { return lastPicY; }
        }
        /// <summary>Whether the position lines are drawn (the program's show/hide-lines menu toggles it).</summary>
        public bool ISVISUALDRAWLINE = true;
        /// <summary>
        /// Leaves self_Value null; OnRender dereferences it on its first drawing step, so a render
        /// in that state throws and the exception is logged by OnRender's catch.
        /// </summary>
        public LastPicCanvas()
        {
            // A Transparent brush, unlike a null background, makes the whole area hit-testable
            // while still letting whatever lies beneath show through.
            this.Background = Brushes.Transparent;
        }
        /// <summary>
        /// Main constructor: binds the shared state that every drawing method below reads.
        /// </summary>
        public LastPicCanvas(kLineValue in_Value)
        {
            this.Background = Brushes.Transparent;
            self_Value = in_Value;

            // Aliased edge mode turns off anti-aliasing for this element, so thin lines and bar
            // edges land on whole pixels instead of blurring across two.
            this.SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
        }

        /// <summary>
        /// Draws one frame in a fixed order: price panel, sub-panels 2 to 6, then position lines.
        /// The thresholds are cumulative, so drawPicPart 3 draws panels 1, 2 and 3 and a value of 0
        /// draws only the position lines. Any exception ends the frame at that point and is logged,
        /// leaving what was already drawn.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);
                // Created once per frame and passed to each title-row helper, so every title uses
                // picPartFontName.
                FontFamily fontFamily = new FontFamily(self_Value.picPartFontName);
                // Without computed bar data there is nothing to position against, so the whole
                // frame, position lines included, is skipped.
                if (self_Value.calDrawDataList == null)
                {
                    return;
                }

                // Panel 1 is the price panel; its helpers select their parts by pic_Id 1 and
                // measure from picTopHeight rather than from a gap line.
                if (self_Value.drawPicPart >= 1)
                {
                    // drawAppend selects overlay mode, in which a second instrument is drawn over
                    // the main bars and the title row shows comparison figures instead of
                    // indicator values.
                    if (self_Value.drawAppend == false)
                    {
                        // drawTenCursor picks the title source: values at the cursor's bar when
                        // set, otherwise the newest values.
                        if (self_Value.drawTenCursor == true)
                        {
                            drawMainPicTopMouseSelectData(dc, fontFamily);
                        }
                        else
                        {
                            drawMainPicTopLastData(dc, fontFamily);
                        }
                        // drawLastPic gates only the newest-bar drawing; the title row above is
                        // drawn either way, so a frame can update titles alone.
                        if (self_Value.drawLastPic)
                        {
                            drawOneScreenPicLast(dc);
                        }
                    }
                    else
                    {
                        // Overlay mode keeps the same cursor/newest split but uses the overlay
                        // title helpers.
                        if (self_Value.drawTenCursor == true)
                        {
                            drawMainPicTopAppendSelectData(dc, fontFamily);
                        }
                        else
                        {
                            drawMainPicTopAppendLastData(dc, fontFamily);
                        }
                        // The overlay path draws the newest main bar and the matching overlay bar
                        // only, with no indicator lines, fill markers or protection marks.
                        if (self_Value.drawLastPic)
                        {
                            drawOneScreenPicLastAppend(dc);
                        }

                    }
                }
                // Sub-panel 2: parts with pic_Id 2, scaled by the two* fields and placed below
                // picGapLine[0]. Panels 3 to 6 repeat this block with the next gap line and their
                // own scale fields.
                if (self_Value.drawPicPart >= 2)
                {

                    // The third argument is the gap-line index, always the panel number minus two
                    // (panel 2 uses 0, panel 6 uses 4).
                    if (self_Value.drawTenCursor == true)
                    {
                        drawPerPicTopMouseSelectData(dc, 2, 0, fontFamily);
                    }
                    else
                    {
                        drawPerPicTopLastData(dc, 2, 0, fontFamily);
                    }

                    if (self_Value.drawLastPic)
                    {
                        // Slot of the newest bar. The test below replaces kPicDrawCount whenever
                        // it differs, so the value used is always calDrawDataList.Count -
                        // picBeforeData - 1; with 150 computed bars and picBeforeData 30 that is
                        // slot 119.
                        int tradeVolCount = self_Value.kPicDrawCount;
                        if (tradeVolCount != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                        {
                            tradeVolCount = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                        }

                        // Top of the plotting area: the separator line's Y plus the title-row
                        // height, so bars start below the text. A gap line at 300 and a 14-pixel
                        // title give 314.
                        double tradeVolTopYValue = self_Value.picGapLine[0].GetYValue() + self_Value.picPartTxtHeight;
                        // Parts come from lastPicPartDrawContent, which holds the newest indicator
                        // values; each part can add a volume bar, histogram bars and line
                        // segments.
                        List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 2);
                        for (int picCount = 0; picCount < perParams.Count; picCount++)
                        {
                            PicPart p = perParams[picCount];
                            // Only the TradeVol part draws a bar from raw market data; every part,
                            // TradeVol included, then continues to its parameter lines below.
                            if (p.pic_Name == "TradeVol")
                            {
                                // The last element of calLastDataList is the bar being updated;
                                // with no newest data no volume bar is drawn.
                                if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                                {
                                    MarketData lastData = self_Value.calLastDataList.Last();
                                    // A volume above the panel's current maximum would not fit the
                                    // scale. With a listener attached, reDraw is raised and
                                    // OnRender stops at once, so later panels and the position
                                    // lines are not drawn on this pass; without one the bar is
                                    // drawn against the old scale.
                                    if (self_Value.twoMaxValue < lastData.tradeVol)
                                    {
                                        if (he != null)
                                        {
                                            he(this, new UserControlInfoEvent("reDraw"));
                                            // Returns from OnRender itself, not just from this
                                            // loop.
                                            return;
                                        }
                                    }

                                    // The volume bar gets the panel's min, max, height and top
                                    // plus the bar's date, open, close and volume; DrawRectPic
                                    // receives the up, down and unchanged colours, so the colour
                                    // choice stays inside KRectDraw.
                                    KRectDraw krect = new KRectDraw();
                                    krect.PicTopY = tradeVolTopYValue;
                                    krect.ScreenMinValue = self_Value.twoMinValue;
                                    krect.ScreenMaxValue = self_Value.twoMaxValue;
                                    krect.ScreenHeight = self_Value.twoHeight;
                                    krect.dateTime = lastData.dateTime;
                                    krect.ClosePrice = lastData.closePrice;
                                    krect.TradeVol = lastData.tradeVol;
                                    krect.OpenPrice = lastData.openPrice;
                                    // Added to the shared list before drawing, so each pass that
                                    // reaches this point appends one more entry to
                                    // drawKRectPicList.
                                    self_Value.drawKRectPicList.Add(krect);

                                    // Drawn at slot tradeVolCount with the same half-width, gap
                                    // and left margin the price bars use, so it lines up under the
                                    // candle above it.
                                    krect.DrawRectPic(dc, tradeVolCount, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);

                                }
                            }
                            // Fallback colour counter, reset for each part so its unnamed lines
                            // take the default colours from the first one on; it advances only
                            // when no configured colour matches.
                            int penIndex = 0;
                            List<DrawParamter> ps = p.pic_D_Param;
                            for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                            {
                                DrawParamter pa = ps[paramCont];

                                // Reference lines are skipped in this newest-bar pass; the name
                                // match ignores case.
                                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }

                                // Histogram parameters: MACD in a MACD part, DDI in a DDI part,
                                // MACD in a VMACD part. They become a vertical bar from the value
                                // to the panel's midline instead of a segment. && binds tighter
                                // than ||, so each name pair is tested on its own.
                                if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                                {
                                    if (self_Value.calDrawDataList == null)
                                    {
                                        continue;
                                    }
                                    // Midline of the panel, used as the zero level of the bar:
                                    // with a top of 314 and twoHeight 80 it is 354.
                                    double t_yLinetop = tradeVolTopYValue + self_Value.twoHeight / 2;
                                    // Only list-valued parameters carry per-bar data; any other
                                    // value shape draws nothing here.
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;

                                        // The window below reads exactly two entries, so a shorter
                                        // list draws nothing for this parameter.
                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        // Two-value window. With picBeforeData 0 it is the last
                                        // two entries (for 60 values, indices 58 and 59);
                                        // otherwise it starts at picBeforeData. GetRange throws
                                        // when picBeforeData + 2 exceeds the count, which ends the
                                        // frame in OnRender's catch.
                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // CalListMACD takes the panel's max, height and top but no
                                        // minimum; its second result is the Y of the newest value.
                                        List<double> t_yValueList = ZdFunction.CalListMACD(drawValueTempList, self_Value.twoMaxValue, self_Value.twoHeight, tradeVolTopYValue);


                                        // Centre X of slot tradeVolCount: each slot is two
                                        // half-widths plus a gap. With kPicWidth 3, kPicGap 2,
                                        // picLeftWidth 40 and slot 119: 119 × 8 + 40 + 3 = 995.
                                        double t_xValue = ((double)tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        // Screen Y grows downward, so a value above the midline
                                        // has the smaller Y and gets upColor; a value on or below
                                        // it gets downColor. Either way the bar runs from the
                                        // value to the midline.
                                        if (t_yValueList[1] < t_yLinetop)
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                        else
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                    }
                                }
                                else
                                {
                                    // Line parameters need calLastDataList; without it the
                                    // parameter is skipped before the colour counter can move.
                                    if (self_Value.calLastDataList == null)
                                    {
                                        continue;
                                    }
                                    Pen t_Pen = new Pen();
                                    // A colour configured for the part under the same parameter
                                    // name wins; this match is case-sensitive, unlike the refLine
                                    // test above.
                                    DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                                    Brush t_Brush;
                                    // No configured colour: take entry penIndex of
                                    // ZdFunction.kPerLineBrush when that list has any entries,
                                    // else ZdFunction's default brush for that index. The counter
                                    // then moves on, so the next unnamed line gets the next
                                    // colour.
                                    if (tempColor == null)
                                    {
                                        if (ZdFunction.kPerLineBrush.Count() > 0)
                                        {
                                            t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                                        }
                                        else
                                        {
                                            t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                                        }
                                        penIndex++;
                                    }
                                    else
                                    {
                                        t_Brush = new SolidColorBrush(tempColor.par_Color);
                                    }
                                    t_Pen.Brush = t_Brush;
                                    // Non-list values are skipped only after the colour step, so
                                    // an unnamed one still uses up a fallback colour.
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;
                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // CalListValue maps both window values into the panel
                                        // using its max, min, height and top; index 0 gives the
                                        // earlier point's Y and index 1 the newest.
                                        List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.twoMaxValue, self_Value.twoMinValue, self_Value.twoHeight, tradeVolTopYValue);
                                        Point t_startPoint = new Point();
                                        Point t_endPoint = new Point();

                                        // The segment runs from the previous slot to the newest
                                        // one, one slot width apart: with the numbers above, from
                                        // X 987 to X 995.
                                        t_startPoint.X = ((double)(tradeVolCount - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_startPoint.Y = t_yValueList[0];


                                        t_endPoint.X = (double)(tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_endPoint.Y = t_yValueList[1];
                                        // Drawn with the pen chosen above at default thickness.
                                        dc.DrawLine(t_Pen, t_startPoint, t_endPoint);
                                    }


                                }
                            }
                        }
                    }
                }
                // Sub-panel 3: the same steps as panel 2, with picGapLine[1], pic_Id 3 and the
                // three* scale fields.
                if (self_Value.drawPicPart >= 3)
                {

                    if (self_Value.drawTenCursor == true)
                    {
                        // Gap index 1 puts this title row on the second separator line.
                        drawPerPicTopMouseSelectData(dc, 3, 1, fontFamily);
                    }
                    else
                    {
                        drawPerPicTopLastData(dc, 3, 1, fontFamily);
                    }
                    if (self_Value.drawLastPic)
                    {
                        // Same newest-slot rule as panel 2, recomputed from the same inputs, so
                        // all sub-panels end at one slot.
                        int tradeVolCount = self_Value.kPicDrawCount;
                        if (tradeVolCount != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                        {
                            tradeVolCount = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                        }

                        // Panel 3's plotting area starts below the second separator line and its
                        // title row.
                        double tradeVolTopYValue = self_Value.picGapLine[1].GetYValue() + self_Value.picPartTxtHeight;
                        List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 3);
                        for (int picCount = 0; picCount < perParams.Count; picCount++)
                        {
                            PicPart p = perParams[picCount];
                            // A TradeVol part can sit in any sub-panel, which is why each block
                            // repeats the volume bar and its scale check.
                            if (p.pic_Name == "TradeVol")
                            {
                                if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                                {
                                    MarketData lastData = self_Value.calLastDataList.Last();
                                    // Checked against threeMaxValue; exceeding it with a listener
                                    // attached stops the frame here just as in panel 2.
                                    if (self_Value.threeMaxValue < lastData.tradeVol)
                                    {
                                        if (he != null)
                                        {
                                            he(this, new UserControlInfoEvent("reDraw"));
                                            return;
                                        }
                                    }

                                    // The bar for panel 3 takes the three* scale and goes into the
                                    // same shared drawKRectPicList as any other panel's volume
                                    // bar.
                                    KRectDraw krect = new KRectDraw();
                                    krect.PicTopY = tradeVolTopYValue;
                                    krect.ScreenMinValue = self_Value.threeMinValue;
                                    krect.ScreenMaxValue = self_Value.threeMaxValue;
                                    krect.ScreenHeight = self_Value.threeHeight;
                                    krect.dateTime = lastData.dateTime;
                                    krect.ClosePrice = lastData.closePrice;
                                    krect.TradeVol = lastData.tradeVol;
                                    krect.OpenPrice = lastData.openPrice;
                                    self_Value.drawKRectPicList.Add(krect);

                                    krect.DrawRectPic(dc, tradeVolCount, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);

                                }
                            }
                            // Colour counter restarts for each part of panel 3 too.
                            int penIndex = 0;
                            List<DrawParamter> ps = p.pic_D_Param;
                            for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                            {
                                DrawParamter pa = ps[paramCont];
                                // Reference lines skipped, case-insensitively.
                                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }
                                // Same three histogram name pairs as panel 2.
                                if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                                {
                                    if (self_Value.calDrawDataList == null)
                                    {
                                        continue;
                                    }
                                    // Midline for panel 3: top + threeHeight / 2; with a top of
                                    // 414 and threeHeight 60 it is 444.
                                    double t_yLinetop = tradeVolTopYValue + self_Value.threeHeight / 2;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;

                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        // Same two-value window: last two entries when nothing is
                                        // hidden, else the pair starting at picBeforeData.
                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped with threeMaxValue and threeHeight from this
                                        // panel's top.
                                        List<double> t_yValueList = ZdFunction.CalListMACD(drawValueTempList, self_Value.threeMaxValue, self_Value.threeHeight, tradeVolTopYValue);


                                        double t_xValue = ((double)tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        // Above the midline draws upColor, otherwise downColor,
                                        // from the value to the midline.
                                        if (t_yValueList[1] < t_yLinetop)
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                        else
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                    }
                                }
                                else
                                {
                                    // Without newest data the line parameter is skipped.
                                    if (self_Value.calLastDataList == null)
                                    {
                                        continue;
                                    }
                                    Pen t_Pen = new Pen();
                                    // Configured colour by exact parameter name, else the fallback
                                    // sequence.
                                    DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                                    Brush t_Brush;
                                    if (tempColor == null)
                                    {
                                        if (ZdFunction.kPerLineBrush.Count() > 0)
                                        {
                                            t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                                        }
                                        else
                                        {
                                            t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                                        }
                                        penIndex++;
                                    }
                                    else
                                    {
                                        t_Brush = new SolidColorBrush(tempColor.par_Color);
                                    }
                                    t_Pen.Brush = t_Brush;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;
                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped into panel 3 using threeMaxValue, threeMinValue,
                                        // threeHeight and its top.
                                        List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.threeMaxValue, self_Value.threeMinValue, self_Value.threeHeight, tradeVolTopYValue);
                                        Point t_startPoint = new Point();
                                        Point t_endPoint = new Point();

                                        // Previous slot to newest slot, one slot width apart, as
                                        // in panel 2.
                                        t_startPoint.X = ((double)(tradeVolCount - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_startPoint.Y = t_yValueList[0];

                                        t_endPoint.X = (double)(tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_endPoint.Y = t_yValueList[1];
                                        dc.DrawLine(t_Pen, t_startPoint, t_endPoint);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sub-panel 4: picGapLine[2], pic_Id 4, four* scale fields.
                if (self_Value.drawPicPart >= 4)
                {
                    if (self_Value.drawTenCursor == true)
                    {
                        // Gap index 2 is the third separator line.
                        drawPerPicTopMouseSelectData(dc, 4, 2, fontFamily);

                    }
                    else
                    {
                        drawPerPicTopLastData(dc, 4, 2, fontFamily);

                    }
                    if (self_Value.drawLastPic)
                    {
                        // Newest slot, again equal to calDrawDataList.Count - picBeforeData - 1.
                        int tradeVolCount = self_Value.kPicDrawCount;
                        if (tradeVolCount != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                        {
                            tradeVolCount = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                        }

                        // Top of panel 4: the third separator line's Y plus the title height.
                        double tradeVolTopYValue = self_Value.picGapLine[2].GetYValue() + self_Value.picPartTxtHeight;
                        List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 4);
                        for (int picCount = 0; picCount < perParams.Count; picCount++)
                        {
                            PicPart p = perParams[picCount];
                            if (p.pic_Name == "TradeVol")
                            {
                                if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                                {
                                    MarketData lastData = self_Value.calLastDataList.Last();
                                    // Scale check against fourMaxValue for a volume part placed in
                                    // panel 4.
                                    if (self_Value.fourMaxValue < lastData.tradeVol)
                                    {
                                        if (he != null)
                                        {
                                            he(this, new UserControlInfoEvent("reDraw"));
                                            return;
                                        }
                                    }

                                    // The bar uses the four* scale; it is appended to
                                    // drawKRectPicList before being drawn.
                                    KRectDraw krect = new KRectDraw();
                                    krect.PicTopY = tradeVolTopYValue;
                                    krect.ScreenMinValue = self_Value.fourMinValue;
                                    krect.ScreenMaxValue = self_Value.fourMaxValue;
                                    krect.ScreenHeight = self_Value.fourHeight;
                                    krect.dateTime = lastData.dateTime;
                                    krect.ClosePrice = lastData.closePrice;
                                    krect.TradeVol = lastData.tradeVol;
                                    krect.OpenPrice = lastData.openPrice;
                                    self_Value.drawKRectPicList.Add(krect);

                                    krect.DrawRectPic(dc, tradeVolCount, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);

                                }
                            }
                            // Per-part colour counter for panel 4.
                            int penIndex = 0;
                            List<DrawParamter> ps = p.pic_D_Param;
                            for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                            {
                                DrawParamter pa = ps[paramCont];
                                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }
                                // Histogram parameters become bars to the midline; all others
                                // become segments.
                                if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                                {
                                    if (self_Value.calDrawDataList == null)
                                    {
                                        continue;
                                    }
                                    // Midline for panel 4: top + fourHeight / 2.
                                    double t_yLinetop = tradeVolTopYValue + self_Value.fourHeight / 2;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;

                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        // Two-value window chosen by picBeforeData, as in the
                                        // other panels.
                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped with fourMaxValue and fourHeight.
                                        List<double> t_yValueList = ZdFunction.CalListMACD(drawValueTempList, self_Value.fourMaxValue, self_Value.fourHeight, tradeVolTopYValue);


                                        double t_xValue = ((double)tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        // Colour by side of the midline: upColor above it,
                                        // downColor on or below.
                                        if (t_yValueList[1] < t_yLinetop)
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                        else
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                    }
                                }
                                else
                                {
                                    // Line parameters need newest data.
                                    if (self_Value.calLastDataList == null)
                                    {
                                        continue;
                                    }
                                    Pen t_Pen = new Pen();
                                    // Configured colour first, fallback sequence otherwise.
                                    DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                                    Brush t_Brush;
                                    if (tempColor == null)
                                    {
                                        if (ZdFunction.kPerLineBrush.Count() > 0)
                                        {
                                            t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                                        }
                                        else
                                        {
                                            t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                                        }
                                        penIndex++;
                                    }
                                    else
                                    {
                                        t_Brush = new SolidColorBrush(tempColor.par_Color);
                                    }
                                    t_Pen.Brush = t_Brush;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;
                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped into panel 4 with its max, min, height and top.
                                        List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.fourMaxValue, self_Value.fourMinValue, self_Value.fourHeight, tradeVolTopYValue);
                                        Point t_startPoint = new Point();
                                        Point t_endPoint = new Point();

                                        // Segment from the previous slot to the newest slot.
                                        t_startPoint.X = ((double)(tradeVolCount - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_startPoint.Y = t_yValueList[0];

                                        t_endPoint.X = (double)(tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_endPoint.Y = t_yValueList[1];
                                        dc.DrawLine(t_Pen, t_startPoint, t_endPoint);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sub-panel 5: picGapLine[3], pic_Id 5, five* scale fields.
                if (self_Value.drawPicPart >= 5)
                {

                    if (self_Value.drawTenCursor == true)
                    {
                        // Gap index 3 is the fourth separator line.
                        drawPerPicTopMouseSelectData(dc, 5, 3, fontFamily);

                    }
                    else
                    {
                        drawPerPicTopLastData(dc, 5, 3, fontFamily);

                    }
                    if (self_Value.drawLastPic)
                    {
                        // Newest slot by the same rule.
                        int tradeVolCount = self_Value.kPicDrawCount;
                        if (tradeVolCount != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                        {
                            tradeVolCount = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                        }

                        // Top of panel 5: the fourth separator line plus the title height.
                        double tradeVolTopYValue = self_Value.picGapLine[3].GetYValue() + self_Value.picPartTxtHeight;
                        List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 5);
                        for (int picCount = 0; picCount < perParams.Count; picCount++)
                        {
                            PicPart p = perParams[picCount];
                            if (p.pic_Name == "TradeVol")
                            {
                                if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                                {
                                    MarketData lastData = self_Value.calLastDataList.Last();
                                    // Scale check against fiveMaxValue; raising reDraw here also
                                    // skips panel 6 and the position lines for this pass.
                                    if (self_Value.fiveMaxValue < lastData.tradeVol)
                                    {
                                        if (he != null)
                                        {
                                            he(this, new UserControlInfoEvent("reDraw"));
                                            return;
                                        }
                                    }

                                    // Volume bar on the five* scale, appended to the shared list.
                                    KRectDraw krect = new KRectDraw();
                                    krect.PicTopY = tradeVolTopYValue;
                                    krect.ScreenMinValue = self_Value.fiveMinValue;
                                    krect.ScreenMaxValue = self_Value.fiveMaxValue;
                                    krect.ScreenHeight = self_Value.fiveHeight;
                                    krect.dateTime = lastData.dateTime;
                                    krect.ClosePrice = lastData.closePrice;
                                    krect.TradeVol = lastData.tradeVol;
                                    krect.OpenPrice = lastData.openPrice;
                                    self_Value.drawKRectPicList.Add(krect);

                                    krect.DrawRectPic(dc, tradeVolCount, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);

                                }
                            }
                            // Per-part colour counter for panel 5.
                            int penIndex = 0;
                            List<DrawParamter> ps = p.pic_D_Param;
                            for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                            {
                                DrawParamter pa = ps[paramCont];
                                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }
                                // Same histogram name pairs.
                                if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                                {
                                    if (self_Value.calDrawDataList == null)
                                    {
                                        continue;
                                    }
                                    // Midline for panel 5: top + fiveHeight / 2.
                                    double t_yLinetop = tradeVolTopYValue + self_Value.fiveHeight / 2;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;

                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        // Two-value window.
                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped with fiveMaxValue and fiveHeight.
                                        List<double> t_yValueList = ZdFunction.CalListMACD(drawValueTempList, self_Value.fiveMaxValue, self_Value.fiveHeight, tradeVolTopYValue);


                                        double t_xValue = ((double)tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        // Colour by side of the midline.
                                        if (t_yValueList[1] < t_yLinetop)
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                        else
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                    }
                                }
                                else
                                {
                                    // Line parameters need newest data.
                                    if (self_Value.calLastDataList == null)
                                    {
                                        continue;
                                    }
                                    Pen t_Pen = new Pen();
                                    // Configured colour first, fallback sequence otherwise.
                                    DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                                    Brush t_Brush;
                                    if (tempColor == null)
                                    {
                                        if (ZdFunction.kPerLineBrush.Count() > 0)
                                        {
                                            t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                                        }
                                        else
                                        {
                                            t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                                        }
                                        penIndex++;
                                    }
                                    else
                                    {
                                        t_Brush = new SolidColorBrush(tempColor.par_Color);
                                    }
                                    t_Pen.Brush = t_Brush;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;
                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped into panel 5 with its max, min, height and top.
                                        List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.fiveMaxValue, self_Value.fiveMinValue, self_Value.fiveHeight, tradeVolTopYValue);
                                        Point t_startPoint = new Point();
                                        Point t_endPoint = new Point();

                                        // Segment from the previous slot to the newest slot.
                                        t_startPoint.X = ((double)(tradeVolCount - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_startPoint.Y = t_yValueList[0];

                                        t_endPoint.X = (double)(tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_endPoint.Y = t_yValueList[1];
                                        dc.DrawLine(t_Pen, t_startPoint, t_endPoint);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sub-panel 6, the last one handled: picGapLine[4], pic_Id 6, six* scale fields.
                if (self_Value.drawPicPart >= 6)
                {

                    if (self_Value.drawTenCursor == true)
                    {
                        // Gap index 4 is the fifth separator line, so picGapLine needs at least
                        // five entries when drawPicPart is 6.
                        drawPerPicTopMouseSelectData(dc, 6, 4, fontFamily);

                    }
                    else
                    {
                        drawPerPicTopLastData(dc, 6, 4, fontFamily);

                    }
                    if (self_Value.drawLastPic)
                    {
                        // Newest slot by the same rule.
                        int tradeVolCount = self_Value.kPicDrawCount;
                        if (tradeVolCount != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                        {
                            tradeVolCount = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                        }

                        // Top of panel 6: the fifth separator line plus the title height.
                        double tradeVolTopYValue = self_Value.picGapLine[4].GetYValue() + self_Value.picPartTxtHeight;
                        List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 6);
                        for (int picCount = 0; picCount < perParams.Count; picCount++)
                        {
                            PicPart p = perParams[picCount];
                            if (p.pic_Name == "TradeVol")
                            {
                                if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                                {
                                    MarketData lastData = self_Value.calLastDataList.Last();
                                    // Scale check against sixMaxValue; stopping here leaves only
                                    // the position lines undrawn.
                                    if (self_Value.sixMaxValue < lastData.tradeVol)
                                    {
                                        if (he != null)
                                        {
                                            he(this, new UserControlInfoEvent("reDraw"));
                                            return;
                                        }
                                    }

                                    // Volume bar on the six* scale, appended to the shared list.
                                    KRectDraw krect = new KRectDraw();
                                    krect.PicTopY = tradeVolTopYValue;
                                    krect.ScreenMinValue = self_Value.sixMinValue;
                                    krect.ScreenMaxValue = self_Value.sixMaxValue;
                                    krect.ScreenHeight = self_Value.sixHeight;
                                    krect.dateTime = lastData.dateTime;
                                    krect.ClosePrice = lastData.closePrice;
                                    krect.TradeVol = lastData.tradeVol;
                                    krect.OpenPrice = lastData.openPrice;
                                    self_Value.drawKRectPicList.Add(krect);

                                    krect.DrawRectPic(dc, tradeVolCount, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);

                                }
                            }
                            // Per-part colour counter for panel 6.
                            int penIndex = 0;
                            List<DrawParamter> ps = p.pic_D_Param;
                            for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                            {
                                DrawParamter pa = ps[paramCont];
                                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }
                                // Same histogram name pairs.
                                if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                                {
                                    if (self_Value.calDrawDataList == null)
                                    {
                                        continue;
                                    }
                                    // Midline for panel 6: top + sixHeight / 2.
                                    double t_yLinetop = tradeVolTopYValue + self_Value.sixHeight / 2;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;

                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        // Two-value window.
                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped with sixMaxValue and sixHeight.
                                        List<double> t_yValueList = ZdFunction.CalListMACD(drawValueTempList, self_Value.sixMaxValue, self_Value.sixHeight, tradeVolTopYValue);


                                        double t_xValue = ((double)tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        // Colour by side of the midline.
                                        if (t_yValueList[1] < t_yLinetop)
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                        else
                                        {
                                            Pen tempPen = new Pen();
                                            tempPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(tempPen, new Point(t_xValue, t_yValueList[1]), new Point(t_xValue, t_yLinetop));
                                        }
                                    }
                                }
                                else
                                {
                                    // Line parameters need newest data.
                                    if (self_Value.calLastDataList == null)
                                    {
                                        continue;
                                    }
                                    Pen t_Pen = new Pen();
                                    // Configured colour first, fallback sequence otherwise.
                                    DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                                    Brush t_Brush;
                                    if (tempColor == null)
                                    {
                                        if (ZdFunction.kPerLineBrush.Count() > 0)
                                        {
                                            t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                                        }
                                        else
                                        {
                                            t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                                        }
                                        penIndex++;
                                    }
                                    else
                                    {
                                        t_Brush = new SolidColorBrush(tempColor.par_Color);
                                    }
                                    t_Pen.Brush = t_Brush;
                                    if (pa.par_value is List<double>)
                                    {
                                        List<double> drawValueList = (List<double>)pa.par_value;
                                        if (drawValueList.Count() < 2)
                                        {
                                            continue;
                                        }
                                        List<double> drawValueTempList;

                                        if (self_Value.picBeforeData == 0)
                                        {
                                            int cindex = drawValueList.Count() - 2;
                                            drawValueTempList = drawValueList.GetRange(cindex, 2);
                                        }
                                        else
                                        {
                                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                                        }
                                        // Mapped into panel 6 with its max, min, height and top.
                                        List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.sixMaxValue, self_Value.sixMinValue, self_Value.sixHeight, tradeVolTopYValue);
                                        Point t_startPoint = new Point();
                                        Point t_endPoint = new Point();

                                        // Segment from the previous slot to the newest slot.
                                        t_startPoint.X = ((double)(tradeVolCount - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_startPoint.Y = t_yValueList[0];

                                        t_endPoint.X = (double)(tradeVolCount) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        t_endPoint.Y = t_yValueList[1];
                                        dc.DrawLine(t_Pen, t_startPoint, t_endPoint);
                                    }
                                }
                            }
                        }
                    }
                }
                // Position lines are drawn last so they sit above the bars and lines of the main
                // panel, unless the program's line toggle hid them.
                if (ISVISUALDRAWLINE) DrawHoldData(dc);
            }
            catch (Exception ex)
            {
                // Every failure in the frame lands here with log level 5 and the class and method
                // names, so a bad list or index appears in the error log instead of propagating
                // out of rendering.
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|OnRender|" + ex.ToString());
            }
        }

        /// <summary>
        /// Overlay-mode newest bar: draws the main instrument's newest bar, its high/low arrows and
        /// the overlay bar at the same time, with no indicator lines, fills or protection marks.
        /// </summary>
        private void drawOneScreenPicLastAppend(DrawingContext dc)
        {
            try
            {
                // Main-panel top: picTopHeight plus the title height; all main-panel Y values are
                // measured from it.
                double t_Top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
                List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 1);
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];

                    // Only the KLine part draws anything in overlay mode; other pic_Id 1 parts are
                    // passed over.
                    if (p.pic_Name == "KLine")
                    {
                        // kPicNumber ends up Count - picBeforeData - 1, the same slot the
                        // sub-panels use.
                        int kPicNumber = 0;
                        if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                        {
                            kPicNumber = self_Value.kPicDrawCount;
                            if (kPicNumber != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                            {
                                kPicNumber = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                            }
                            MarketData item = self_Value.calLastDataList.Last();
                            KLinePicDraw kpic = new KLinePicDraw();
                            kpic.PicTopY = t_Top;
                            kpic.ScreenMinValue = self_Value.oneMinValue;
                            kpic.ScreenMaxValue = self_Value.oneMaxValue;
                            kpic.ScreenHeight = self_Value.oneHeight;
                            kpic.dateTime = item.dateTime;
                            kpic.ClosePrice = item.closePrice;
                            kpic.HighPrice = item.highPrice;
                            kpic.LowPrice = item.lowPrice;
                            kpic.OpenPrice = item.openPrice;

                            // DrawPic receives mainPicType, so the bar style follows the chart
                            // mode; this path does no line-mode joining and leaves lastPicX and
                            // lastPicY unchanged.
                            kpic.DrawPic(self_Value.mainPicType, dc, kPicNumber, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);

                            // An arrow marks the newest bar when its high equals logoMaxPrice;
                            // clearing drawMaxLogo stops later passes from drawing it again until
                            // the owner sets the flag.
                            if (item.highPrice == self_Value.logoMaxPrice && self_Value.drawMaxLogo)
                            {
                                DrawHighOrLowLogo(dc, kPicNumber, kpic, 1);
                                self_Value.drawMaxLogo = false;
                            }
                            // Same one-time rule for the low arrow, keyed on logoMinPrice and
                            // drawMinLogo.
                            if (item.lowPrice == self_Value.logoMinPrice && self_Value.drawMinLogo)
                            {
                                DrawHighOrLowLogo(dc, kPicNumber, kpic, 0);
                                self_Value.drawMinLogo = false;
                            }

                            // 叠加品种
                            MarketData appendData = self_Value.drawAppendDataList.FirstOrDefault(dp => dp.dateTime == item.dateTime);
                            // Overlay bars are matched by exact dateTime, and a time with no
                            // overlay bar draws nothing extra.
                            if (appendData != null)
                            {
                                KLinePicDraw kpicAppend = new KLinePicDraw();
                                kpicAppend.PicTopY = t_Top;
                                kpicAppend.ScreenMinValue = self_Value.oneMinValue;
                                kpicAppend.ScreenMaxValue = self_Value.oneMaxValue;
                                kpicAppend.ScreenHeight = self_Value.oneHeight;
                                kpicAppend.dateTime = appendData.dateTime;
                                // Prices are multiplied by appendScal so the second instrument
                                // fits the main price scale: a close of 50 with appendScal 2 plots
                                // at 100.
                                kpicAppend.ClosePrice = appendData.closePrice * self_Value.appendScal;
                                kpicAppend.HighPrice = appendData.highPrice * self_Value.appendScal;
                                kpicAppend.LowPrice = appendData.lowPrice * self_Value.appendScal;
                                kpicAppend.OpenPrice = appendData.openPrice * self_Value.appendScal;
                                // All three colour arguments are appendColor, so the overlay bar
                                // has one colour whichever way it moved.
                                kpicAppend.DrawPic(self_Value.mainPicType, dc, kPicNumber, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.appendColor, self_Value.appendColor, self_Value.appendColor);
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawOneScreenPicLast|" + ex.ToString());
            }
        }

        /// <summary>
        /// Draws the newest main-panel bar and the newest segment of each main-panel indicator.
        /// penIndex is passed by ref through every helper, so unnamed lines across all parts of the
        /// panel take successive fallback colours.
        /// </summary>
        private void drawOneScreenPicLast(DrawingContext dc)
        {
            try
            {
                int penIndex = 0;
                // Same main-panel top as the overlay path.
                double t_Top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
                List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 1);
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];

                    if (p.pic_Name == "KLine")
                    {
                        int kPicNumber = 0;
                        // With no newest bar the KLine part draws nothing of its own but still
                        // reaches its moving-average lines below.
                        if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                        {
                            kPicNumber = self_Value.kPicDrawCount;
                            if (kPicNumber != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                            {
                                kPicNumber = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                            }
                            MarketData item = self_Value.calLastDataList.Last();
                            KLinePicDraw kpic = new KLinePicDraw();
                            kpic.PicTopY = t_Top;
                            kpic.ScreenMinValue = self_Value.oneMinValue;
                            kpic.ScreenMaxValue = self_Value.oneMaxValue;
                            kpic.ScreenHeight = self_Value.oneHeight;
                            kpic.dateTime = item.dateTime;
                            kpic.ClosePrice = item.closePrice;
                            kpic.HighPrice = item.highPrice;
                            kpic.LowPrice = item.lowPrice;
                            kpic.OpenPrice = item.openPrice;


                            // Types 1 and 2 are drawn by KLinePicDraw, which also supplies picX
                            // for LastPicX; LastPicY comes from getPriceYValue with the same type.
                            if (self_Value.mainPicType == 1 || self_Value.mainPicType == 2)
                            {
                                kpic.DrawPic(self_Value.mainPicType, dc, kPicNumber, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                lastPicX = kpic.picX;
                                lastPicY = kpic.getPriceYValue(self_Value.mainPicType);
                            }
                            else
                            {
                                // Other types are line modes: a 0.5-pixel upColor segment joins
                                // the previous point to the new one, both Ys taken from
                                // getPriceYValue with the current type.
                                Pen drawLinePen = new Pen();
                                drawLinePen.Thickness = 0.5;
                                drawLinePen.Brush = new SolidColorBrush(self_Value.upColor);
                                // Same slot formula as elsewhere: kPicNumber × (2 × kPicWidth +
                                // kPicGap) + picLeftWidth + kPicWidth.
                                lastPicX = kPicNumber * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                lastPicY = kpic.getPriceYValue(self_Value.mainPicType);
                                // The line mode joins from the last bar drawn in this frame,
                                // so at least one bar must have been drawn before this one.
                                int pIndex = self_Value.kPicDrawCount - 1;
                                // The list is indexed directly, so drawKLinePicList must hold at
                                // least kPicDrawCount entries; a shorter list throws and the frame
                                // ends in the catch.
                                KLinePicDraw t_lastDraw = self_Value.drawKLinePicList[pIndex];
                                dc.DrawLine(drawLinePen, new Point(t_lastDraw.picX, t_lastDraw.getPriceYValue(self_Value.mainPicType)), new Point(lastPicX, lastPicY));
                            }

                            // Same one-time high and low arrows as the overlay path.
                            if (item.highPrice == self_Value.logoMaxPrice && self_Value.drawMaxLogo)
                            {
                                DrawHighOrLowLogo(dc, kPicNumber, kpic, 1);
                                self_Value.drawMaxLogo = false;
                            }
                            if (item.lowPrice == self_Value.logoMinPrice && self_Value.drawMinLogo)
                            {
                                DrawHighOrLowLogo(dc, kPicNumber, kpic, 0);
                                self_Value.drawMinLogo = false;
                            }

                            // picFillData 1 turns on fill markers, drawn at the newest bar's picX.
                            if (self_Value.picFillData == 1)
                            {
                                drawMainPicFill(dc, item, t_Top, kpic.picX);
                            }

                            // 保护价
                            if (self_Value.drawProtect)
                            {
                                // The previous bar, taken from the same slot the line mode joins
                                // from, is compared with the new one below.
                                KLinePicDraw t_lastData = self_Value.drawKLinePicList.ElementAtOrDefault(self_Value.kPicDrawCount - 1);
                                // 空
                                if (self_Value.drawPro == 1)
                                {
                                    // drawPro 1 always draws mark type 1 and adds type 2 when the
                                    // new high exceeds the previous bar's high; drawPro 2 mirrors
                                    // this, type 2 first and type 1 when the new low is below the
                                    // previous low.
                                    kpic.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 1);
                                    if (t_lastData.HighPrice < kpic.HighPrice)
                                    {
                                        kpic.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 2);
                                    }
                                }
                                else if (self_Value.drawPro == 2)
                                {
                                    kpic.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 2);
                                    if (t_lastData.LowPrice > kpic.LowPrice)
                                    {
                                        kpic.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 1);
                                    }
                                }
                            }
                        }

                        // drawMainPicMA 0 hides the KLine part's moving-average lines; continue
                        // moves on to the next part.
                        if (self_Value.drawMainPicMA == 0)
                        {
                            continue;
                        }
                        drawMainPicLine(dc, p, t_Top, ref penIndex);
                    }
                    else
                    {
                        // SAR parameters are drawn as small rings; every other main-panel part as
                        // line segments.
                        if (p.pic_Name == "SAR")
                        {
                            DrawCircle(dc, p, t_Top, ref penIndex);
                        }
                        else
                        {
                            // 主图ma
                            drawMainPicLine(dc, p, t_Top, ref penIndex);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure here ends the main-panel drawing for this pass; OnRender then
                // carries on with the sub-panels.
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawOneScreenPicLast|" + ex.ToString());
            }
        }

        /// <summary>
        /// Marks fills recorded at the newest bar's time. Y maps price linearly: rate = oneHeight /
        /// (oneMaxValue - oneMinValue), y = (oneMaxValue - newPrice) × rate + t_Top. With max 110,
        /// min 90, height 200 and top 30, a fill at 105 lands at 5 × 10 + 30 = 80.
        /// </summary>
        private void drawMainPicFill(DrawingContext dc, MarketData data, double t_Top, double picX)
        {
            // Several fills can share one time; each gets its own marker, in list order.
            List<FillData> fills = self_Value.fillDataList.FindAll(ap => ap.dateTime == data.dateTime);
            if (fills.Count > 0)
            {
                foreach (FillData fitem in fills)
                {
                    double t_yValue = self_Value.oneHeight / (self_Value.oneMaxValue - self_Value.oneMinValue);
                    double t_y = (self_Value.oneMaxValue - fitem.newPrice) * t_yValue + t_Top;

                    // fillDir 1 is drawn pink and any other value blue; both have a one-pixel
                    // yellow outline and a radius of 1.5 × kPicWidth, so markers grow with bar
                    // width.
                    if (fitem.fillDir == 1)
                    {
                        System.Windows.Media.EllipseGeometry eg = new System.Windows.Media.EllipseGeometry(new System.Windows.Point(picX, t_y), 1.5 * self_Value.kPicWidth, 1.5 * self_Value.kPicWidth);
                        System.Windows.Media.GeometryDrawing drawing = new System.Windows.Media.GeometryDrawing(System.Windows.Media.Brushes.Pink, new System.Windows.Media.Pen(System.Windows.Media.Brushes.Yellow, 1), eg);
                        dc.DrawDrawing(drawing);
                    }
                    else
                    {
                        System.Windows.Media.EllipseGeometry eg = new System.Windows.Media.EllipseGeometry(new System.Windows.Point(picX, t_y), 1.5 * self_Value.kPicWidth, 1.5 * self_Value.kPicWidth);
                        System.Windows.Media.GeometryDrawing drawing = new System.Windows.Media.GeometryDrawing(System.Windows.Media.Brushes.Blue, new System.Windows.Media.Pen(System.Windows.Media.Brushes.Yellow, 1), eg);
                        dc.DrawDrawing(drawing);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the newest point of each SAR parameter as a ring of radius 2 at the newest slot,
        /// sharing the main panel's fallback colour counter through ref. Unlike drawMainPicLine it
        /// has no refLine test.
        /// </summary>
        private void DrawCircle(DrawingContext dc, PicPart p, double t_Top, ref int penIndex) // 画圆圈
        {
            try
            {
                List<DrawParamter> ps = p.pic_D_Param;
                for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                {
                    DrawParamter pa = ps[paramCont];
                    // Configured colour by exact parameter name, else the next fallback colour.
                    DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                    Brush t_Brush;
                    if (tempColor == null)
                    {
                        if (ZdFunction.kPerLineBrush.Count() > 0)
                        {
                            t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                        }
                        else
                        {
                            t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                        }
                        penIndex++;
                    }
                    else
                    {
                        t_Brush = new SolidColorBrush(tempColor.par_Color);
                    }

                    Pen t_Pen = new Pen();
                    t_Pen.Brush = t_Brush;
                    if (pa.par_value is List<double>)
                    {
                        List<double> drawValueList = (List<double>)pa.par_value;
                        // Null or one-value lists are skipped; for unnamed parameters the colour
                        // counter has already moved.
                        if (drawValueList == null || drawValueList.Count() < 2)
                        {
                            continue;
                        }
                        // cindex ends up Count - picBeforeData - 1, the newest slot; the start
                        // point sits one slot to its left.
                        int cindex = self_Value.kPicDrawCount - 1;
                        if (cindex != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                        {
                            cindex = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                        }
                        List<double> drawValueTempList;
                        // Same two-value window as the sub-panels: the last two values, or the
                        // pair starting at picBeforeData.
                        if (self_Value.picBeforeData == 0)
                        {
                            int iindex = drawValueList.Count() - 2;
                            drawValueTempList = drawValueList.GetRange(iindex, 2);
                        }
                        else
                        {
                            drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                        }
                        // Mapped into the main panel with its max, min, height and top.
                        List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.oneMaxValue, self_Value.oneMinValue, self_Value.oneHeight, t_Top);
                        Point t_startPoint = new Point();
                        Point t_endPoint = new Point();

                        t_startPoint.X = ((double)(cindex - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                        t_startPoint.Y = t_yValueList[0];

                        // Start X plus one slot width is exactly the centre of slot cindex.
                        t_endPoint.X = t_startPoint.X + (self_Value.kPicWidth * 2 + self_Value.kPicGap);
                        t_endPoint.Y = t_yValueList[1];
                        // Only the newest point is drawn; a null brush leaves the ring unfilled.
                        dc.DrawEllipse(null, t_Pen, t_endPoint, 2,2); //绘制结束坐标点
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|DrawCircle|" + ex.ToString());
            }

        }

        /// <summary>
        /// Draws the newest segment of each main-panel indicator parameter. It has no try/catch of
        /// its own, so an exception here ends drawOneScreenPicLast's loop and is logged there.
        /// </summary>
        private void drawMainPicLine(DrawingContext dc, PicPart p, double t_Top, ref int penIndex) // 画线
        {
            List<DrawParamter> ps = p.pic_D_Param;
            for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
            {
                DrawParamter pa = ps[paramCont];
                // Reference lines skipped, case-insensitively.
                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                {
                    continue;
                }

                // Configured colour by exact parameter name, else the fallback sequence shared
                // with the other main-panel helpers.
                DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                Brush t_Brush;
                if (tempColor == null)
                {
                    if (ZdFunction.kPerLineBrush.Count() > 0)
                    {
                        t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                    }
                    else
                    {
                        t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                    }
                    penIndex++;
                }
                else
                {
                    t_Brush = new SolidColorBrush(tempColor.par_Color);
                }

                Pen t_Pen = new Pen();
                t_Pen.Brush = t_Brush;
                if (pa.par_value is List<double>)
                {
                    List<double> drawValueList = (List<double>)pa.par_value;
                    // Null or one-value lists draw nothing.
                    if (drawValueList == null || drawValueList.Count() < 2)
                    {
                        continue;
                    }
                    // Newest slot, Count - picBeforeData - 1, whatever kPicDrawCount holds.
                    int cindex = self_Value.kPicDrawCount - 1;
                    if (cindex != (self_Value.calDrawDataList.Count() - self_Value.picBeforeData - 1))
                    {
                        cindex = self_Value.calDrawDataList.Count - self_Value.picBeforeData - 1;
                    }
                    List<double> drawValueTempList;
                    if (self_Value.picBeforeData == 0)
                    {
                        int iindex = drawValueList.Count() - 2;
                        drawValueTempList = drawValueList.GetRange(iindex, 2);
                    }
                    else
                    {
                        drawValueTempList = drawValueList.GetRange(self_Value.picBeforeData, 2);
                    }
                    // Both window values mapped through the main price scale; index 1 is the
                    // newest.
                    List<double> t_yValueList = ZdFunction.CalListValue(drawValueTempList, self_Value.oneMaxValue, self_Value.oneMinValue, self_Value.oneHeight, t_Top);
                    Point t_startPoint = new Point();
                    Point t_endPoint = new Point();

                    t_startPoint.X = ((double)(cindex - 1)) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                    t_startPoint.Y = t_yValueList[0];

                    // End X is the centre of the newest slot, one slot right of the start.
                    t_endPoint.X = t_startPoint.X + (self_Value.kPicWidth * 2 + self_Value.kPicGap);
                    t_endPoint.Y = t_yValueList[1];
                    // The same histogram name pairs as the sub-panels, here drawn in the price
                    // panel.
                    if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                    {
                        // Zero level: CallYValue maps the value 0 through the main panel's scale,
                        // so these bars start from the zero line rather than a fixed midline.
                        double t_yLinetop = ZdFunction.CallYValue(0, self_Value.oneMaxValue, self_Value.oneMinValue, self_Value.oneHeight, t_Top);
                        // Above the zero line draws upColor, on or below it downColor.
                        if (t_yValueList[1] < t_yLinetop)
                        {
                            Pen tempPen = new Pen();
                            tempPen.Brush = new SolidColorBrush(self_Value.upColor);
                            dc.DrawLine(tempPen, new Point(t_endPoint.X, t_endPoint.Y), new Point(t_endPoint.X, t_yLinetop));
                        }
                        else
                        {
                            Pen tempPen = new Pen();
                            tempPen.Brush = new SolidColorBrush(self_Value.downColor);
                            dc.DrawLine(tempPen, new Point(t_endPoint.X, t_endPoint.Y), new Point(t_endPoint.X, t_yLinetop));
                        }
                    }
                    else
                    {
                        // All other parameters draw a plain segment from the previous point to the
                        // newest.
                        dc.DrawLine(t_Pen, t_startPoint, t_endPoint);
                    }
                }

            }
        }

        /// <summary>
        /// Main-panel title row while the cursor is active: part names, parameters and indicator
        /// values at the cursor's bar. Parts come from picPartDrawContent, not
        /// lastPicPartDrawContent. Text runs left to right from picLeftWidth + 2 with 2-pixel gaps,
        /// and a piece is drawn only if its right edge stays inside picWidth.
        /// </summary>
        private void drawMainPicTopMouseSelectData(DrawingContext dc, System.Windows.Media.FontFamily fontFamily)
        {
            try
            {
                string showStr = "";
                double t_posX = 0.0;
                Point t_Point = new Point();
                // One pixel below the top of the main panel.
                double t_OfY = self_Value.picTopHeight + 1;
                // 第一组
                if (self_Value.mainPicType == 3 || self_Value.mainPicType == 4 || self_Value.mainPicType == 5) // 折线
                {
                    // Line modes show a single label, Close, High or Low, in upColor and return;
                    // no indicator values are listed.
                    t_posX = self_Value.picLeftWidth + 2;
                    if (self_Value.mainPicType == 3)
                        showStr = "Close";
                    else if (self_Value.mainPicType == 4)
                        showStr = "High";
                    else
                        showStr = "Low";
                    System.Windows.Media.Brush t_Brush = new SolidColorBrush(self_Value.upColor);

                    FormattedText t_Text = new FormattedText(showStr,
                                       System.Globalization.CultureInfo.InvariantCulture,
                                       FlowDirection.LeftToRight,
                                       new Typeface(fontFamily.ToString()),
                                       self_Value.picPartFontSize, t_Brush);
                    t_Point.X = t_posX;
                    t_Point.Y = t_OfY;
                    dc.DrawText(t_Text, t_Point);
                    t_posX += t_Text.Width + 2;
                    return;
                }
                // tempIndex counts unnamed parameters across all parts of the row to pick their
                // fallback colours.
                int tempIndex = 0;
                t_posX = self_Value.picLeftWidth + 2;
                List<PicPart> perParams = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 1);
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];
                    // Each part starts its text from pic_drawName.
                    showStr = p.pic_drawName;
                    List<DrawParamter> ps = p.pic_D_Param;
                    List<Paramter> valueList = p.pic_Value_Param;
                    if (p.pic_Name == "KLine")
                    {
                        for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                        {
                            // The part name is kept only for the first parameter's text; each
                            // later parameter starts from a single space.
                            if (paramCont == 0)
                            {
                                showStr += " ";
                            }
                            else
                            {
                                showStr = " ";
                            }
                            DrawParamter pa = ps[paramCont];

                            DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                            Brush t_Brush;
                            if (tempColor == null)
                            {
                                if (ZdFunction.kPerLineBrush.Count() > 0)
                                {
                                    t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[tempIndex]);
                                }
                                else
                                {
                                    t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex, 0);
                                }
                                tempIndex++;
                            }
                            else
                            {
                                t_Brush = new SolidColorBrush(tempColor.par_Color);
                            }
                            // With moving averages shown, the label is the first two characters of
                            // the parameter name plus its configured value, so name MA1 with value
                            // 5 gives MA5:, then the number. A name shorter than two characters
                            // throws in Substring, ending the row. valueList is indexed alongside
                            // ps, so it needs as many entries.
                            if (self_Value.drawMainPicMA != 0)
                            {
                                // Index into the full list: mouseSelectDataIndex counts from the
                                // first visible bar and picBeforeData adds the bars hidden on the
                                // left, so cursor 10 with 30 hidden bars reads index 40.
                                int currentIndex = self_Value.mouseSelectDataIndex + self_Value.picBeforeData;
                                showStr = showStr + pa.par_Name.Substring(0, 2) + valueList[paramCont].par_Value + ":";
                                if (pa.par_value is List<double>)
                                {
                                    List<double> drawValueList = (List<double>)pa.par_value;
                                    // -1 means no cursor bar; that, or an index past the list,
                                    // falls back to the newest value.
                                    if (self_Value.mouseSelectDataIndex != -1 && currentIndex < drawValueList.Count())
                                    {
                                        // marketDotLen is passed as a numeric format string, so it
                                        // sets the decimals shown.
                                        showStr += drawValueList[currentIndex].ToString(self_Value.marketDotLen);
                                    }
                                    else
                                    {
                                        showStr += drawValueList.Last().ToString(self_Value.marketDotLen);
                                    }
                                }
                            }
                            // Text holding the marker string is cut there and given a 0.0 value.
                            showStr = ReplaceString(showStr);
                            FormattedText t_Text = new FormattedText(showStr,
                                           System.Globalization.CultureInfo.InvariantCulture,
                                           FlowDirection.LeftToRight,
                                           new Typeface(fontFamily.ToString()),
                                           self_Value.picPartFontSize, t_Brush);
                            t_Point.X = t_posX;
                            t_Point.Y = t_OfY;
                            // The position advances even when the piece is not drawn, so once one
                            // piece overflows, every later piece on the row is dropped too.
                            t_posX += t_Text.Width + 2;
                            if (t_posX < self_Value.picWidth)
                            {
                                dc.DrawText(t_Text, t_Point);
                            }

                        }
                    }
                    else
                    {
                        // Other parts show their values in brackets: entries with par_Type "2" are
                        // left out and the trailing comma removed, so values 12, 26 and 9 give
                        // NAME(12,26,9). With no listed values the row shows an empty bracket
                        // pair.
                        showStr += "(";
                        for (int valueCont = 0; valueCont < valueList.Count(); valueCont++)
                        {
                            if (valueList[valueCont].par_Type == "2")
                                continue;
                            showStr += valueList[valueCont].par_Value + ",";
                        }
                        int length = showStr.Length;
                        // Substring(length - 1) reads the last character; the string is never
                        // empty here because it already ends with "(".
                        if (showStr.Substring(length - 1) == ",")
                        {
                            showStr = showStr.Substring(0, length - 1);
                        }
                        showStr += ")";

                        for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                        {
                            if (paramCont == 0)
                            {
                                showStr += " ";
                            }
                            else
                            {
                                showStr = " ";
                            }
                            DrawParamter pa = ps[paramCont];
                            DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                            Brush t_Brush;
                            if (tempColor == null)
                            {
                                if (ZdFunction.kPerLineBrush.Count() > 0)
                                {
                                    t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[tempIndex]);
                                }
                                else
                                {
                                    t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex, 0);
                                }
                                tempIndex++;
                            }
                            else
                            {
                                t_Brush = new SolidColorBrush(tempColor.par_Color);
                            }
                            // Here the whole trimmed parameter name is used, not a two-character
                            // prefix.
                            showStr = showStr + pa.par_Name.Trim() + ":";
                            if (pa.par_value is List<double>)
                            {
                                // Same cursor index as the KLine branch, with the newest value as
                                // fallback.
                                int currentIndex = self_Value.mouseSelectDataIndex + self_Value.picBeforeData;
                                List<double> drawValueList = (List<double>)pa.par_value;

                                if (self_Value.mouseSelectDataIndex != -1 && currentIndex < drawValueList.Count())
                                {
                                    showStr += drawValueList[currentIndex].ToString(self_Value.marketDotLen);
                                }
                                else
                                {
                                    showStr += drawValueList.Last().ToString(self_Value.marketDotLen);
                                }
                            }
                            showStr = ReplaceString(showStr);
                            FormattedText t_Text = new FormattedText(showStr,
                                           System.Globalization.CultureInfo.InvariantCulture,
                                           FlowDirection.LeftToRight,
                                           new Typeface(fontFamily.ToString()),
                                           self_Value.picPartFontSize, t_Brush);
                            t_Point.X = t_posX;
                            t_Point.Y = t_OfY;
                            // Same clipping rule: drawn only while the right edge stays inside
                            // picWidth.
                            t_posX += t_Text.Width + 2;
                            if (t_posX < self_Value.picWidth)
                            {
                                dc.DrawText(t_Text, t_Point);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the rest of this row is dropped; OnRender continues with
                // the next panel.
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawMainPicTopMouseSelectData|" + ex.ToString());
            }
        }
        /// <summary>
        /// Newest-value version of the main title row, reading lastPicPartDrawContent and always
        /// the last element of each list; layout, clipping and colour choice follow
        /// drawMainPicTopMouseSelectData.
        /// </summary>
        private void drawMainPicTopLastData(DrawingContext dc, System.Windows.Media.FontFamily fontFamily)
        {
            try
            {
                string showStr = "";
                double t_posX = 0.0;
                Point t_Point = new Point();
                double t_OfY = self_Value.picTopHeight + 1;
                // 第一组
                if (self_Value.mainPicType == 3 || self_Value.mainPicType == 4 || self_Value.mainPicType == 5) // 折线
                {
                    t_posX = self_Value.picLeftWidth + 2;
                    if (self_Value.mainPicType == 3)
                        showStr = "Close";
                    else if (self_Value.mainPicType == 4)
                        showStr = "High";
                    else
                        showStr = "Low";
                    System.Windows.Media.Brush t_Brush = new SolidColorBrush(self_Value.upColor);

                    FormattedText t_Text = new FormattedText(showStr,
                                       System.Globalization.CultureInfo.InvariantCulture,
                                       FlowDirection.LeftToRight,
                                       new Typeface(fontFamily.ToString()),
                                       self_Value.picPartFontSize, t_Brush);
                    t_Point.X = t_posX;
                    t_Point.Y = t_OfY;
                    dc.DrawText(t_Text, t_Point);
                    t_posX += t_Text.Width + 2;
                    return;
                }
                int tempIndex = 0;

                // Unlike the cursor version, parts come from lastPicPartDrawContent.
                List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 1);
                t_posX = self_Value.picLeftWidth + 2;
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];
                    showStr = p.pic_drawName;
                    if (p.pic_Name == "KLine")
                    {
                        List<DrawParamter> ps = p.pic_D_Param;
                        List<Paramter> valueList = p.pic_Value_Param;
                        for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                        {
                            if (paramCont == 0)
                            {
                                showStr += " ";
                            }
                            else
                            {
                                showStr = " ";
                            }
                            DrawParamter pa = ps[paramCont];

                            DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                            Brush t_Brush;
                            if (tempColor == null)
                            {
                                if (ZdFunction.kPerLineBrush.Count() > 0)
                                {
                                    t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[tempIndex]);
                                }
                                else
                                {
                                    t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex, 0);
                                }
                                tempIndex++;
                            }
                            else
                            {
                                t_Brush = new SolidColorBrush(tempColor.par_Color);
                            }
                            // The label is built only when moving averages are shown; otherwise
                            // the piece is just the part name or a space.
                            if (self_Value.drawMainPicMA != 0)
                            {
                                // Two-character prefix plus the configured value, as in the cursor
                                // row; a short name or a short valueList throws and ends the row.
                                showStr = showStr + pa.par_Name.Substring(0, 2) + valueList[paramCont].par_Value + ":";
                                if (pa.par_value is List<double>)
                                {
                                    List<double> drawValueList = (List<double>)pa.par_value;
                                    // Last() throws on an empty list, which ends the row in the
                                    // catch.
                                    showStr += drawValueList.Last().ToString(self_Value.marketDotLen);
                                }
                            }
                            else
                            {
                                // When moving averages are hidden, tempIndex is stepped back.
                                tempIndex--;
                            }
                            showStr = ReplaceString(showStr);
                            FormattedText t_Text = new FormattedText(showStr,
                                           System.Globalization.CultureInfo.InvariantCulture,
                                           FlowDirection.LeftToRight,
                                           new Typeface(fontFamily.ToString()),
                                           self_Value.picPartFontSize, t_Brush);
                            t_Point.X = t_posX;
                            t_Point.Y = t_OfY;
                            t_posX += t_Text.Width + 2;
                            if (t_posX < self_Value.picWidth)
                            {
                                dc.DrawText(t_Text, t_Point);
                            }

                        }
                    }
                    else
                    {
                        List<DrawParamter> ps = p.pic_D_Param;
                        List<Paramter> valueList = p.pic_Value_Param;
                        // Same bracketed parameter list as the cursor row, with par_Type "2"
                        // entries left out.
                        showStr += "(";
                        for (int valueCont = 0; valueCont < valueList.Count(); valueCont++)
                        {
                            if (valueList[valueCont].par_Type == "2")
                                continue;
                            showStr += valueList[valueCont].par_Value + ",";
                        }
                        int length = showStr.Length;
                        if (showStr.Substring(length - 1) == ",")
                        {
                            showStr = showStr.Substring(0, length - 1);
                        }
                        showStr += ")";

                        // Each parameter adds its trimmed name and newest value.
                        for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                        {
                            if (paramCont == 0)
                            {
                                showStr += " ";
                            }
                            else
                            {
                                showStr = " ";
                            }
                            DrawParamter pa = ps[paramCont];
                            DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                            Brush t_Brush;
                            if (tempColor == null)
                            {
                                if (ZdFunction.kPerLineBrush.Count() > 0)
                                {
                                    t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[tempIndex]);
                                }
                                else
                                {
                                    t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex, 0);
                                }
                                tempIndex++;
                            }
                            else
                            {
                                t_Brush = new SolidColorBrush(tempColor.par_Color);
                            }
                            showStr = showStr + pa.par_Name.Trim() + ":";
                            if (pa.par_value is List<double>)
                            {
                                List<double> drawValueList = (List<double>)pa.par_value;
                                // Last() needs a non-empty list; an empty one ends the row.
                                showStr += drawValueList.Last().ToString(self_Value.marketDotLen);
                            }
                            showStr = ReplaceString(showStr);
                            FormattedText t_Text = new FormattedText(showStr,
                                           System.Globalization.CultureInfo.InvariantCulture,
                                           FlowDirection.LeftToRight,
                                           new Typeface(fontFamily.ToString()),
                                           self_Value.picPartFontSize, t_Brush);
                            t_Point.X = t_posX;
                            t_Point.Y = t_OfY;
                            t_posX += t_Text.Width + 2;
                            // Drawn only while the right edge stays inside picWidth.
                            if (t_posX < self_Value.picWidth)
                            {
                                dc.DrawText(t_Text, t_Point);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawMainPicTopLastData|" + ex.ToString());
            }
        }
        /// <summary>
        /// Overlay-mode title row at the cursor: a fixed label, the overlay's appendHeYue in
        /// appendColor, then the close difference and close ratio at the cursor's bar, and
        /// appendScal. All pieces share one row because t_Point.Y is set only once.
        /// </summary>
        private void drawMainPicTopAppendSelectData(DrawingContext dc, System.Windows.Media.FontFamily fontFamily)
        {

            try
            {
                string showStr = "";
                double t_posX = 0.0;
                Point t_Point = new Point();
                double t_OfY = self_Value.picTopHeight + 1;
                int tempIndex = 0;
                t_posX = self_Value.picLeftWidth + 2;
                // Parts come from picPartDrawContent; only the KLine part draws.
                List<PicPart> perParams = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 1);
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];
                    if (p.pic_Name == "KLine")
                    {
                        showStr = "K 叠加";
                        // The label and the figures use ZdFunction's default brushes for indices 0
                        // and 1, not the configured line colours.
                        Brush t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex, 0);
                        showStr = ReplaceString(showStr);
                        FormattedText t_Text = new FormattedText(showStr,
                                            System.Globalization.CultureInfo.InvariantCulture,
                                            FlowDirection.LeftToRight,
                                            new Typeface(fontFamily.ToString()),
                                            self_Value.picPartFontSize, t_Brush);
                        t_Point.X = t_posX;
                        t_Point.Y = t_OfY;
                        t_posX += t_Text.Width + 2;
                        if (t_posX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }
                        Brush t_Brush1 = new SolidColorBrush(self_Value.appendColor);
                        // The overlay name is drawn in appendColor, the same colour as the overlay
                        // bars.
                        showStr = self_Value.appendHeYue;
                        t_Text = new FormattedText(showStr,
                                            System.Globalization.CultureInfo.InvariantCulture,
                                            FlowDirection.LeftToRight,
                                            new Typeface(fontFamily.ToString()),
                                            self_Value.picPartFontSize, t_Brush1);
                        t_Point.X = t_posX;
                        t_posX += t_Text.Width + 2;
                        if (t_posX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }

                        // Same cursor index as the other rows: mouseSelectDataIndex plus
                        // picBeforeData.
                        int currentIndex = self_Value.mouseSelectDataIndex + self_Value.picBeforeData;

                        Brush t_Brush2 = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex + 1, 0);
                        // Negative indices are rejected as well, so no cursor (-1) with
                        // picBeforeData 0 prints dashes; with picBeforeData 30 the same -1 reads
                        // index 29.
                        if (currentIndex >= 0 && currentIndex < self_Value.calDrawDataList.Count())
                        {
                            MarketData mainData = self_Value.calDrawDataList[currentIndex];
                            // The overlay bar is matched by exact dateTime; a time without one
                            // prints dashes.
                            MarketData appendData = self_Value.drawAppendDataList.Find(dp => dp.dateTime == mainData.dateTime);

                            if (appendData != null)
                            {
                                int dotLen = 0;
                                // Decimals are the larger of the two instruments' dotLen plus 2,
                                // as an f format: dotLen 2 and appDotLen 3 give f5.
                                if (self_Value.dotLen > self_Value.appDotLen)
                                {
                                    dotLen = self_Value.dotLen + 2;
                                }
                                else
                                {
                                    dotLen = self_Value.appDotLen + 2;
                                }
                                string dotLenStr = "f" + dotLen.ToString();
                                // Difference is main close minus overlay close, ratio is main over
                                // overlay: closes 100 and 80 give 20.00000 and 1.25000 with f5.
                                // Double division does not throw, so an overlay close of 0 yields
                                // an infinite ratio.
                                showStr = " 价差 " + (mainData.closePrice - appendData.closePrice).ToString(dotLenStr) + " 比价 " + (mainData.closePrice / appendData.closePrice).ToString(dotLenStr) + " 比例  " + self_Value.appendScal.ToString();

                            }
                            else
                            {
                                showStr = " 价差 -- 比价 -- 比例  " + self_Value.appendScal.ToString();
                            }
                        }
                        else
                        {
                            // An index outside the computed bars prints dashes with the scale.
                            showStr = " 价差 -- 比价 -- 比例  " + self_Value.appendScal.ToString();
                        }


                        t_Text = new FormattedText(showStr,
                                            System.Globalization.CultureInfo.InvariantCulture,
                                            FlowDirection.LeftToRight,
                                            new Typeface(fontFamily.ToString()),
                                            self_Value.picPartFontSize, t_Brush2);
                        t_Point.X = t_posX;
                        t_posX += t_Text.Width + 2;
                        if (t_posX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawMainPicTopAppendSelectData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Overlay-mode title row for the newest bar. The label names the chart mode (K for types 1
        /// and 2, otherwise Close, High or Low), and the figures compare the last calLastDataList
        /// close with the overlay close at the same time.
        /// </summary>
        private void drawMainPicTopAppendLastData(DrawingContext dc, System.Windows.Media.FontFamily fontFamily)
        {
            try
            {
                string showStr = "";
                double t_posX = 0.0;
                Point t_Point = new Point();
                double t_OfY = self_Value.picTopHeight + 1;
                int tempIndex = 0;
                // Parts come from lastPicPartDrawContent; only the KLine part draws.
                List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == 1);
                t_posX = self_Value.picLeftWidth + 2;
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];
                    if (p.pic_Name == "KLine")
                    {
                        if (self_Value.mainPicType == 1 || self_Value.mainPicType == 2)
                        {
                            showStr = "K 叠加";
                        }
                        else if (self_Value.mainPicType == 3)
                        {
                            showStr = "Close 叠加";
                        }
                        else if (self_Value.mainPicType == 4)
                        {
                            showStr = "High 叠加";
                        }
                        else
                        {
                            showStr = "Low 叠加";
                        }
                        Brush t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex, 0);
                        showStr = ReplaceString(showStr);
                        FormattedText t_Text = new FormattedText(showStr,
                                            System.Globalization.CultureInfo.InvariantCulture,
                                            FlowDirection.LeftToRight,
                                            new Typeface(fontFamily.ToString()),
                                            self_Value.picPartFontSize, t_Brush);
                        t_Point.X = t_posX;
                        t_Point.Y = t_OfY;
                        t_posX += t_Text.Width + 2;
                        if (t_posX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }
                        // The overlay name follows the label in appendColor.
                        Brush t_Brush1 = new SolidColorBrush(self_Value.appendColor);
                        showStr = self_Value.appendHeYue;
                        t_Text = new FormattedText(showStr,
                                            System.Globalization.CultureInfo.InvariantCulture,
                                            FlowDirection.LeftToRight,
                                            new Typeface(fontFamily.ToString()),
                                            self_Value.picPartFontSize, t_Brush1);
                        t_Point.X = t_posX;
                        t_posX += t_Text.Width + 2;
                        if (t_posX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }
                        // With no newest bar only the label and overlay name appear; return leaves
                        // the whole method.
                        if (self_Value.calLastDataList.Count() == 0)
                        {
                            return;
                        }
                        Brush t_Brush2 = ZdFunction.GetDrabetorGeDefaultBrush(tempIndex + 1, 0);
                        MarketData mainData = self_Value.calLastDataList.Last();
                        // Overlay bar matched by exact dateTime with the newest main bar.
                        MarketData appendData = self_Value.drawAppendDataList.Find(dp => dp.dateTime == mainData.dateTime);
                        if (appendData != null)
                        {
                            int dotLen = 0;
                            if (self_Value.dotLen > self_Value.appDotLen)
                            {
                                dotLen = self_Value.dotLen + 2;
                            }
                            else
                            {
                                dotLen = self_Value.appDotLen + 2;
                            }
                            string dotLenStr = "f" + dotLen.ToString();
                            // Same difference and ratio as the cursor row; here appendScal is also
                            // formatted with the f precision, while the no-match branch prints it
                            // with default formatting.
                            showStr = " 价差 " + (mainData.closePrice - appendData.closePrice).ToString(dotLenStr) + " 比价 " + (mainData.closePrice / appendData.closePrice).ToString(dotLenStr) + " 比例  " + self_Value.appendScal.ToString(dotLenStr);

                        }
                        else
                        {
                            showStr = " 价差 --比价 -- 比例  " + self_Value.appendScal.ToString();
                        };
                        t_Text = new FormattedText(showStr,
                                            System.Globalization.CultureInfo.InvariantCulture,
                                            FlowDirection.LeftToRight,
                                            new Typeface(fontFamily.ToString()),
                                            self_Value.picPartFontSize, t_Brush2);
                        t_Point.X = t_posX;
                        t_posX += t_Text.Width + 2;
                        if (t_posX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawMainPicTopAppendLastData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Title row of one sub-panel at the cursor's bar. picIndex selects parts by pic_Id and
        /// picGapIndex picks the separator line whose Y, plus one, places the text. Font size is
        /// mouseSelectDataFontSize, not picPartFontSize.
        /// </summary>
        private void drawPerPicTopMouseSelectData(DrawingContext dc, int picIndex, int picGapIndex, System.Windows.Media.FontFamily fontFamily)
        {
            try
            {
                // tempIndex is 0 only until the first parameter of the whole call is drawn;
                // lineTempIndex is the fallback colour counter, which runs on across parts.
                int tempIndex = 0;
                int lineTempIndex = 0;
                string showStr = "";
                double t_PosX = self_Value.picLeftWidth + 2;
                Point t_Point = new Point();
                // Cursor index into the full data, as in the main-panel rows.
                int currentIndex = self_Value.mouseSelectDataIndex + self_Value.picBeforeData;
                double t_pointY = self_Value.picGapLine[picGapIndex].GetYValue() + 1;
                List<PicPart> perParams = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == picIndex);
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];
                    // Header is the drawn name plus bracketed parameter values.
                    showStr = p.pic_drawName + "(";
                    List<Paramter> valueList = p.pic_Value_Param;
                    for (int valueCont = 0; valueCont < valueList.Count(); valueCont++)
                    {
                        if (valueList[valueCont].par_Type == "2")
                            continue;
                        showStr += valueList[valueCont].par_Value + ",";
                    }
                    // Trailing comma removed; then an empty bracket pair is removed whole, so a
                    // part with no listed values shows just its name, e.g. VOL() becomes VOL.
                    int length = showStr.Length;
                    if (showStr.Substring(length - 1) == ",")
                    {
                        showStr = showStr.Substring(0, length - 1);
                    }
                    showStr += ")";

                    length = showStr.Length;
                    if (showStr.Substring(length - 1) == ")" && showStr.Substring(length - 2, 1) == "(")
                    {
                        showStr = showStr.Substring(0, length - 2);
                    }

                    // Volume parts add the bar's volume after the header with no decimals; -1 or
                    // an index past the list shows the last volume.
                    if (p.pic_Name == "TradeVol")
                    {
                        if (self_Value.calDrawDataList != null && self_Value.calDrawDataList.Count() > 0)
                        {
                            if (currentIndex != -1 && currentIndex < self_Value.calDrawDataList.Count())
                            {
                                showStr = showStr + " " + self_Value.calDrawDataList[currentIndex].tradeVol.ToString("f0") + " ";
                            }
                            else
                            {
                                showStr = showStr + " " + self_Value.calDrawDataList.Last().tradeVol.ToString("f0") + " ";
                            }
                        }
                    }

                    List<DrawParamter> ps = p.pic_D_Param;
                    for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                    {
                        DrawParamter pa = ps[paramCont];
                        // Reference lines are not listed in the title.
                        if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                        {
                            continue;
                        }
                        // Only the first drawn item of the call keeps the header text; every later
                        // item, including the first one of a second part, starts from a single
                        // space, so only the first part's header reaches the screen.
                        if (tempIndex == 0)
                        {
                            showStr += " ";
                        }
                        else
                        {
                            showStr = " ";
                        }

                        DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                        Brush t_Brush;
                        if (tempColor == null)
                        {
                            if (ZdFunction.kPerLineBrush.Count() > 0)
                            {
                                t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[lineTempIndex]);
                            }
                            else
                            {
                                t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(lineTempIndex, 0);
                            }
                            lineTempIndex++;
                        }
                        else
                        {
                            t_Brush = new SolidColorBrush(tempColor.par_Color);
                        }
                        // The parameter name is used as stored, without trimming.
                        showStr = showStr + ps[paramCont].par_Name + ":";
                        if (pa.par_value is List<double>)
                        {
                            List<double> drawValueList = (List<double>)pa.par_value;
                            // A list shorter than the cursor index, or no cursor, falls back to
                            // the last value; an empty list leaves the value out.
                            if (drawValueList != null && currentIndex != -1 && currentIndex < drawValueList.Count())
                            {
                                // Volume-part lines print two decimals; all other parts use
                                // marketDotLen.
                                if (p.pic_Name == "TradeVol")
                                {
                                    showStr += drawValueList[currentIndex].ToString("f2");
                                }
                                else
                                {
                                    showStr += drawValueList[currentIndex].ToString(self_Value.marketDotLen);
                                }
                            }
                            else if (drawValueList != null && drawValueList.Count() > 0)
                            {
                                if (p.pic_Name == "TradeVol")
                                {
                                    showStr += drawValueList.Last().ToString("f2");
                                }
                                else
                                {
                                    showStr += drawValueList.Last().ToString(self_Value.marketDotLen);
                                }
                            }
                        }
                        // Text holding the marker string is cut there and given a 0.0 value.
                        showStr = ReplaceString(showStr);
                        FormattedText t_Text = new FormattedText(showStr,
                                               System.Globalization.CultureInfo.InvariantCulture,
                                               FlowDirection.LeftToRight,
                                               new Typeface(fontFamily.ToString()),
                                               self_Value.mouseSelectDataFontSize, t_Brush);
                        t_Point.X = t_PosX;
                        t_Point.Y = t_pointY;
                        t_PosX += t_Text.Width + 2;
                        // Drawn only while the right edge stays inside picWidth; the position
                        // advances regardless.
                        if (t_PosX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }
                        // From here on each item starts a fresh string.
                        tempIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawPerPicTopMouseSelectData|" + ex.ToString());
            }
        }
        /// <summary>
        /// Newest-value version of the sub-panel title row, reading lastPicPartDrawContent and the
        /// last element of each list; layout, header trimming and colours follow
        /// drawPerPicTopMouseSelectData.
        /// </summary>
        private void drawPerPicTopLastData(DrawingContext dc, int picIndex, int picGapIndex, System.Windows.Media.FontFamily fontFamily)
        {
            try
            {
                int tempIndex = 0;
                int lineTempIndex = 0;
                string showStr = "";
                double t_PosX = self_Value.picLeftWidth + 2;
                Point t_Point = new Point();
                double t_pointY = self_Value.picGapLine[picGapIndex].GetYValue() + 1;
                // Parts come from lastPicPartDrawContent, filtered by this panel's pic_Id.
                List<PicPart> perParams = self_Value.lastPicPartDrawContent.FindAll(p => p.pic_Id == picIndex);
                for (int picCount = 0; picCount < perParams.Count; picCount++)
                {
                    PicPart p = perParams[picCount];
                    showStr = p.pic_drawName + "(";
                    List<Paramter> valueList = p.pic_Value_Param;
                    for (int valueCont = 0; valueCont < valueList.Count(); valueCont++)
                    {
                        if (valueList[valueCont].par_Type == "2")
                            continue;
                        showStr += valueList[valueCont].par_Value + ",";
                    }
                    int length = showStr.Length;
                    if (showStr.Substring(length - 1) == ",")
                    {
                        showStr = showStr.Substring(0, length - 1);
                    }
                    showStr += ")";

                    length = showStr.Length;
                    if (showStr.Substring(length - 1) == ")" && showStr.Substring(length - 2, 1) == "(")
                    {
                        showStr = showStr.Substring(0, length - 2);
                    }

                    // Volume parts show the newest volume from calLastDataList, not from the
                    // indicator list.
                    if (p.pic_Name == "TradeVol")
                    {
                        if (self_Value.calLastDataList != null && self_Value.calLastDataList.Count() > 0)
                        {
                            // Formatted with no decimals, then padded with a space on each side.
                            showStr = showStr + " " + self_Value.calLastDataList.Last().tradeVol.ToString("f0") + " ";
                        }
                    }
                    List<DrawParamter> ps = p.pic_D_Param;
                    for (int paramCont = 0; paramCont < ps.Count(); paramCont++)
                    {
                        DrawParamter pa = ps[paramCont];
                        if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                        {
                            continue;
                        }
                        // As in the cursor row, only the first drawn item keeps the header.
                        if (tempIndex == 0)
                        {
                            showStr += " ";
                        }
                        else
                        {
                            showStr = " ";
                        }

                        DrawColor tempColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                        Brush t_Brush;
                        if (tempColor == null)
                        {
                            if (ZdFunction.kPerLineBrush.Count() > 0)
                            {
                                t_Brush = new SolidColorBrush(ZdFunction.kPerLineBrush[lineTempIndex]);
                            }
                            else
                            {
                                t_Brush = ZdFunction.GetDrabetorGeDefaultBrush(lineTempIndex, 0);
                            }
                            lineTempIndex++;
                        }
                        else
                        {
                            t_Brush = new SolidColorBrush(tempColor.par_Color);
                        }

                        showStr = showStr + ps[paramCont].par_Name + ":";
                        if (pa.par_value is List<double>)
                        {
                            List<double> drawValueList = (List<double>)pa.par_value;
                            // An empty list leaves the value out but the name and colon are still
                            // drawn.
                            if (drawValueList != null && drawValueList.Count() > 0)
                            {
                                // Two decimals for volume-part lines, marketDotLen for the rest.
                                if (p.pic_Name == "TradeVol")
                                {
                                    showStr += drawValueList.Last().ToString("f2");
                                }
                                else
                                {
                                    showStr += drawValueList.Last().ToString(self_Value.marketDotLen);
                                }
                            }
                        }
                        showStr = ReplaceString(showStr);
                        // Same font size as the cursor row, so switching between them does not
                        // shift the text.
                        FormattedText t_Text = new FormattedText(showStr,
                                               System.Globalization.CultureInfo.InvariantCulture,
                                               FlowDirection.LeftToRight,
                                               new Typeface(fontFamily.ToString()),
                                               self_Value.mouseSelectDataFontSize, t_Brush);
                        t_Point.X = t_PosX;
                        t_Point.Y = t_pointY;
                        t_PosX += t_Text.Width + 2;
                        if (t_PosX < self_Value.picWidth)
                        {
                            dc.DrawText(t_Text, t_Point);
                        }
                        // Later items start from a single space.
                        tempIndex = 1;
                    }
                }

            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "LastPicCanvas|drawPerPicTopLastData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Requests a new render; which title rows appear depends on drawTenCursor and
        /// mouseSelectDataIndex as they stand when OnRender runs.
        /// </summary>
        public void MouseMoveOut()
        {
            this.InvalidateVisual();
        }
        /// <summary>
        /// Requests a new render only; the newest values are read from self_Value when OnRender
        /// runs, not computed here.
        /// </summary>
        public void calLastDrawData()
        {
            this.InvalidateVisual();
        }
        /// <summary>
        /// Cuts the text at the first occurrence of the marker string and appends " 0.0". A match
        /// at position 0 is left alone because the test is index &gt; 0, and no match (-1) returns
        /// the text unchanged; "A:" followed by the marker becomes "A: 0.0".
        /// </summary>
        private string ReplaceString(string inPut)
        {
            string str = "非数字";
            int index = inPut.IndexOf(str);
            if (index > 0)
            {
                return inPut.Substring(0, index) + " 0.0";
            }
            return inPut;
        }
        /// <summary>
        /// Draws an arrow and price label pointing at the newest bar's high (price non-zero) or low
        /// (price 0). getPriceYValue gets 4 for the high and 5 for the low, the codes the title
        /// rows label High and Low.
        /// </summary>
        private void DrawHighOrLowLogo(DrawingContext dc, int index, KLinePicDraw data, int price = 0)
        {
            double yValue = 0;
            string showStr = "";
            Point linePoint1 = new Point();
            Point linePoint0 = new Point();
            if (price == 0)
            {
                yValue = data.getPriceYValue(5);
                showStr = data.LowPrice.ToString(self_Value.marketDotLen);
            }
            else
            {
                yValue = data.getPriceYValue(4);
                showStr = data.HighPrice.ToString(self_Value.marketDotLen);
            }
            Brush t_Brush = new SolidColorBrush(self_Value.logoColor);
            // Same font as the title rows, in logoColor.
            FontFamily fontFamily = new FontFamily(self_Value.picPartFontName
                            );
            FormattedText t_Text = new FormattedText(showStr,
                                               System.Globalization.CultureInfo.InvariantCulture,
                                               FlowDirection.LeftToRight,
                                               new Typeface(fontFamily.ToString()),
                                               self_Value.picPartFontSize, t_Brush);
            // Centre X of slot index: slot 119 with kPicWidth 3, kPicGap 2 and picLeftWidth 40 is
            // 995.
            double x = ((double)index) * (self_Value.kPicWidth * 2 + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;

            Pen linePen = new Pen();
            linePen.Thickness = 0.5;
            linePen.Brush = t_Brush;

            // The arrow comes in from the left when there is room for the label, the 20-pixel
            // shaft and 5 pixels more between the left margin and the bar; with picLeftWidth 40,
            // kPicWidth 3 and a 40-pixel label that needs x ≥ 108. Otherwise it comes from the
            // right.
            if (x >= (self_Value.picLeftWidth + self_Value.kPicWidth + 25 + t_Text.Width))
            {
                linePoint1.X = x;
                linePoint1.Y = yValue;
                linePoint0.X = x - 20;
                linePoint0.Y = yValue;
                // The end cap is set before the shaft is drawn, so the cap applies to the shaft.
                linePen.EndLineCap = PenLineCap.Triangle;
                dc.DrawLine(linePen, linePoint0, linePoint1);

                // Low labels sit above the shaft, shifted up by the text height, and high labels
                // below it, keeping the text off the bar's body.
                if (price == 0)
                {
                    dc.DrawText(t_Text, new Point(linePoint0.X - t_Text.Width, yValue - t_Text.Height));
                }
                else
                {
                    dc.DrawText(t_Text, new Point(linePoint0.X - t_Text.Width, yValue));
                }

                // Two 4-pixel strokes, angled 2 pixels up and down, form the arrowhead at the bar.
                dc.DrawLine(linePen, linePoint1, new Point(linePoint1.X - 4, linePoint1.Y - 2));
                dc.DrawLine(linePen, linePoint1, new Point(linePoint1.X - 4, linePoint1.Y + 2));
            }
            else
            {
                linePoint1.X = x;
                linePoint1.Y = yValue;
                // Mirror case: the shaft starts 20 pixels right of the bar and the label starts at
                // the shaft's far end.
                linePoint0.X = x + 20;
                linePoint0.Y = yValue;
                linePen.EndLineCap = PenLineCap.Triangle;
                dc.DrawLine(linePen, linePoint0, linePoint1);
                if (price == 0)
                {
                    // For a low the label moves up by its own height, as on the left side.
                    linePoint0.Y = linePoint0.Y - t_Text.Height;
                    dc.DrawText(t_Text, linePoint0);
                }
                else
                {
                    dc.DrawText(t_Text, linePoint0);
                }

                // Arrowhead strokes point back to the right.
                dc.DrawLine(linePen, linePoint1, new Point(linePoint1.X + 4, linePoint1.Y - 2));
                dc.DrawLine(linePen, linePoint1, new Point(linePoint1.X + 4, linePoint1.Y + 2));
            }
        }

        /// <summary>
        /// Dashed 1.2-pixel line across the plot at the holding's price, from picLeftWidth to
        /// picWidth; holdDire 1 is hot pink and any other value green.
        /// </summary>
        private void DrawHoldLine(DrawingContext dc, HoldData holdData, double yValue)
        {
            Color t_Color = System.Windows.Media.Colors.Green;
            if (holdData.holdDire == 1)
            {
                t_Color = System.Windows.Media.Colors.HotPink;
            }
            Pen drawLinePen = new Pen();
            drawLinePen.Thickness = 1.2;
            drawLinePen.DashStyle = DashStyles.Dash;
            drawLinePen.Brush = new SolidColorBrush(t_Color);
            dc.DrawLine(drawLinePen, new Point(self_Value.picLeftWidth, yValue), new Point(self_Value.picWidth, yValue));
        }
        /// <summary>
        /// Writes a holding's text on its line, at the left-most spot where it does not run over
        /// bars. The text is red unless holdDire is 2, which is green.
        /// </summary>
        private void DrawHoldText(DrawingContext dc, HoldData holdData, double yValue)
        {
            //文字

            System.Windows.Media.Color t_Color = System.Windows.Media.Colors.Red;
            if (holdData.holdDire == 2)
            {
                t_Color = System.Windows.Media.Colors.Green;
            }
            // Uses the grid text font and size, not the title-row font.
            FontFamily fontFamily = new FontFamily(self_Value.gridTxtFontName);
            Brush t_Brush = new SolidColorBrush(t_Color);
            string showStr = holdData.DataString();
            FormattedText t_Text = new FormattedText(showStr,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        FlowDirection.LeftToRight,
                                        new Typeface(fontFamily.ToString()),
                                        self_Value.gridTxtFontSize, t_Brush);
            // h is the text height plus 2 and w the text width in whole kPicWidth units: 30 pixels
            // at kPicWidth 4 gives 8.
            double h = t_Text.Height + 2;
            double w = Math.Ceiling(t_Text.Width / self_Value.kPicWidth);
            double l = 0;
            // Default spot, 15 pixels right of the left margin.
            double x = self_Value.picLeftWidth + 15;
            // Scans bars left to right, counting consecutive bars that fail the test below; a bar
            // that passes it resets the count. Once the count exceeds w, the text goes at the bar
            // w slots back: with w 8 and bars 4 to 12 clear, i is 12 and bar 4 is used.
            for (int i = 0; i < self_Value.drawKLinePicList.Count(); i++)
            {
                if (self_Value.drawKLinePicList[i].HightPriceY + h > yValue && self_Value.drawKLinePicList[i].LowPriceY - h < yValue)
                {
                    l = 0;
                }
                else
                {
                    l++;
                    if (w < l)
                    {
                        // When the run starts at bar 0, i - w is 0 and the default X is kept.
                        if (i - w != 0)
                        {
                            int tempIndex = (int)(i - w);
                            x = self_Value.drawKLinePicList[tempIndex].picX;
                        }
                        // The first long-enough run wins; if none is found the default X stays.
                        break;
                    }
                }
            }
            // Drawn 16 pixels above the line's Y so the text sits just over the dashed line.
            dc.DrawText(t_Text, new Point(x, yValue - 16));
        }
        /// <summary>
        /// Variant with a caller-supplied X, used when the price is outside the visible range and
        /// the text is pinned to the top or bottom edge.
        /// </summary>
        private void DrawHoldText2(DrawingContext dc, HoldData holdData, double yValue,double xValue)
        {
            //文字

            System.Windows.Media.Color t_Color = System.Windows.Media.Colors.Red;
            if (holdData.holdDire == 2)
            {
                t_Color = System.Windows.Media.Colors.Green;
            }
            FontFamily fontFamily = new FontFamily(self_Value.gridTxtFontName);
            Brush t_Brush = new SolidColorBrush(t_Color);
            string showStr = holdData.DataString();
            FormattedText t_Text = new FormattedText(showStr,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        FlowDirection.LeftToRight,
                                        new Typeface(fontFamily.ToString()),
                                        self_Value.gridTxtFontSize, t_Brush);
            dc.DrawText(t_Text, new Point(xValue, yValue - 16));
        }
        /// <summary>
        /// Positions one holding on the price panel; a holdNum of 0 draws nothing.
        /// </summary>
        private void DrawHoldData(DrawingContext dc, HoldData holdData)
        {

            if (holdData.holdNum == 0)
            {
                return;
            }
            // 持仓
            double t_hPrice = holdData.holdPrice; // 持仓价格

            // Same main-panel top and linear price-to-Y mapping as the fill markers: max 110, min
            // 90, height 200, top 30 and price 105 give 80.
            double t_Top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
            double t_yRate = self_Value.oneHeight / (self_Value.oneMaxValue - self_Value.oneMinValue);
            double t_yValue = (self_Value.oneMaxValue - t_hPrice) * t_yRate + t_Top;
            if (t_yValue == double.NaN)
            {
                return;
            }
            // At or above the visible maximum, the text is pinned to the top edge with no line,
            // 220 pixels left of picLeftWidth + picWidth. For holdDraw2, when holdDraw is also at
            // or above the maximum, it moves 200 further left so the two texts do not overlap.
            if (self_Value.oneMaxValue <= t_hPrice)
            {
                t_yValue = t_Top;
                double holdTextX = self_Value.picLeftWidth + self_Value.picWidth - 220;
                if (holdData == self_Value.holdDraw2 && self_Value.holdDraw.holdPrice >= self_Value.oneMaxValue)
                {
                    holdTextX -= 200;
                }
                DrawHoldText2(dc, holdData, t_yValue, holdTextX);
            }
            else if (t_hPrice <= self_Value.oneMinValue)
            {
                // At or below the visible minimum the text is pinned to the bottom edge of the
                // panel, with the same offset rule for holdDraw2.
                t_yValue = t_Top + self_Value.oneHeight;
                double holdTextX = self_Value.picLeftWidth + self_Value.picWidth - 220;
                if (holdData == self_Value.holdDraw2 && self_Value.holdDraw.holdPrice <= self_Value.oneMinValue)
                {
                    holdTextX -= 200;
                }
                DrawHoldText2(dc, holdData, t_yValue, holdTextX);
            }
            else
            {
                // Inside the visible range, both the dashed line and the text that avoids the bars
                // are drawn.
                DrawHoldLine(dc, holdData, t_yValue);
                DrawHoldText(dc, holdData, t_yValue);
            }
        }

        /// <summary>
        /// Draws holdDraw first, then holdDraw2; the second call checks holdDraw's price to offset
        /// its pinned text.
        /// </summary>
        private void DrawHoldData(DrawingContext dc)
        {
            DrawHoldData(dc, self_Value.holdDraw);
            DrawHoldData(dc, self_Value.holdDraw2);
        }
    }
}
