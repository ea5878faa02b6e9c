/*
 * Draws the background layer of a stacked chart control: the outer frame, a caption, the window
 * buttons, horizontal gap lines that split the height into up to six parts, and the value scale
 * for each part along the left margin. OnRender does all the work from one shared kLineValue
 * object. It draws the frame, checks the gap lines with CalGapLine, then handles each part from 1
 * up to drawPicPart in turn: it works out the part's height, its value range and the kind of scale
 * to draw. Heights, ranges, gap line positions and the caption are written back into that object,
 * so later reads see what the last render computed. SelectPicGapLine and SetPicGapLine select and
 * move gap lines from pointer input, and CloseWindows maps a point on the top-right buttons to a
 * return code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using WpfPicture.CommonFunction;
using System.Windows.Input;
using System.Windows;
using CommonFunction;
using System.Globalization;

/*画图
 * 1) K线图
 * */

namespace WpfPicture.KLine
{
    /// <summary>
    /// A WPF UserControl whose whole visual comes from OnRender; the shown code adds no child
    /// elements, so everything visible is drawn into the DrawingContext on each render pass.
    /// </summary>
    public class PicBack : UserControl
    {
        /// <summary>
        /// Shared chart state. OnRender both reads it (layout sizes, colours, data lists, the parts
        /// to draw) and writes into it (part heights, max/min ranges, gap line positions, the
        /// caption text), so any other holder of the same object sees values from the last render.
        /// </summary>
        private kLineValue self_Value;

        /// <summary>
        /// Leaves self_Value null, so on a render the first access to it throws; the catch blocks
        /// log the error and nothing is drawn past that point.
        /// </summary>
        public PicBack()
        {
            // A transparent brush, unlike a null background, keeps the whole surface hit-testable,
            // so pointer positions over empty areas still reach this control for gap-line dragging
            // and button hits.
            this.Background = System.Windows.Media.Brushes.Transparent;
        }
        /// <summary>
        /// The normal constructor: every drawing and hit-test method dereferences self_Value, so
        /// the control needs this instance.
        /// </summary>
        public PicBack(kLineValue in_Value)
        {
            this.Background = System.Windows.Media.Brushes.Transparent;
            self_Value = in_Value;
            // Snapping to device pixels keeps the thin 0.5 and 1 pixel grid lines sharp instead of
            // blurring them across two pixel rows.
            this.SnapsToDevicePixels = true;
        }

        /// <summary>
        /// Layout runs top to bottom and each part depends on the one above it: part N's top is gap
        /// line N-2 (or the header for part 1), and its bottom is gap line N-1, or the bottom
        /// margin when N equals drawPicPart. So the order of the regions matters, and a gap line
        /// must be placed before the part below it reads its Y value. Any exception abandons the
        /// rest of the render and is logged once at the end.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // The base call paints the transparent Background before the frame and grid are
                // drawn on top.
                base.OnRender(dc);

                // The frame goes first because it also fills in the caption text stored in
                // self_Value.
                DrawBackGrid(dc);
                // The button strip is drawn at size 14 from the formButton flags; CloseWindows
                // hit-tests the same row using its own CloseSize argument.
                ZdFunction.DrawWindowsColseItem(this, dc, self_Value.formButton, self_Value.picTopFontColor, self_Value.picWidth, 14);
                // This must run before the gap lines are used. If any visible line has fallen
                // outside the current height, for example after the control shrank, every line is
                // reset here, so the blocks below place all of them again at their default
                // positions.
                CalGapLine();

                #region 画主图
                // Part 1 is the main chart, drawn whenever at least one part is requested.
                if (self_Value.drawPicPart >= 1)//画主图
                {
                    List<PicPart> mainChartList;
                    // Collects the pictures assigned to slot 1; their double lists are overlays
                    // whose values widen the main range below.
                    mainChartList = self_Value.picPartDrawContent.FindAll(delegate(PicPart p) { return p.pic_Id == 1; });

                    // With a single part, the main chart runs from under the header and its
                    // caption row down to the bottom margin.
                    if (self_Value.drawPicPart == 1)
                    {
                        // Example: ActualHeight 500, picTopHeight 20, picPartTxtHeight 15,
                        // picBottomHeight 25 give oneHeight 440.
                        self_Value.oneHeight = this.ActualHeight - self_Value.picTopHeight - self_Value.picPartTxtHeight - self_Value.picBottomHeight;
                    }
                    else
                    {
                        // A gap line that is hidden or sits at Y 0 counts as unplaced and gets a
                        // default position. Lines a user has dragged keep their Y across renders
                        // because b_draw stays true.
                        if ((self_Value.picGapLine[0].b_draw == false) || (self_Value.picGapLine[0].GetYValue() == 0))
                        {
                            self_Value.picGapLine[0].b_draw = true;
                            if (self_Value.drawPicPart <= 3)
                            {
                                self_Value.picGapLine[0].First = new Point(0, this.ActualHeight / 2);
                                self_Value.picGapLine[0].Second = new Point(self_Value.picWidth, this.ActualHeight / 2);
                            }
                            else
                            {
                                self_Value.picGapLine[0].First = new Point(0, this.ActualHeight / 3);
                                self_Value.picGapLine[0].Second = new Point(self_Value.picWidth, this.ActualHeight / 3);
                            }
                        }

                        // The main height spans from below the header and caption row down to the
                        // first gap line. Example: gap line at 300, picTopHeight 20,
                        // picPartTxtHeight 15 give 265.
                        self_Value.oneHeight = self_Value.picGapLine[0].GetYValue() - self_Value.picTopHeight - self_Value.picPartTxtHeight;

                        //画分割线
                        Pen mPen = new Pen();
                        mPen.Thickness = 2;
                        mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                        // The separator uses a 2-pixel pen in the grid colour so it stands out
                        // from the 0.5-pixel scale lines and remains easy to grab.
                        self_Value.picGapLine[0].DrawPaint(dc, mPen);
                    }

                    // With lastMaxMin true the stored oneMaxValue and oneMinValue from an earlier
                    // render are kept, so the scale does not change while that flag is set.
                    if (self_Value.lastMaxMin == false)
                    {
                        //重新计算待显示数据最大值和最小值
                        double max, min;
                        // With no data, the range starts at 0..0 and the logo prices keep their
                        // old values; any overlays below then widen it from zero.
                        if (self_Value.calDrawDataList == null || self_Value.calDrawDataList.Count() == 0)
                        {
                            max = 0;
                            min = 0;
                        }
                        else
                        {
                            // The price range is taken from the data list starting at the
                            // picBeforeData offset. Only in this case is it also copied into
                            // logoMaxPrice and logoMinPrice.
                            ZdFunction.getMaxtMinValue(self_Value.calDrawDataList, out max, out min, self_Value.picBeforeData);
                            self_Value.logoMaxPrice = max;
                            self_Value.logoMinPrice = min;
                        }
                        // The base range is stored first so the overlay loop can only widen it,
                        // never narrow it.
                        self_Value.oneMaxValue = max;
                        self_Value.oneMinValue = min;
                        //叠加指标里最大最小值比较
                        for (int i = 0; i < mainChartList.Count(); i++)
                        {
                            PicPart p = mainChartList[i];
                            List<DrawParamter> sub_List = p.pic_D_Param;
                            for (int j = 0; j < sub_List.Count(); j++)
                            {
                                DrawParamter d_P = sub_List[j];
                                // Only double lists take part in the range. Parameters holding
                                // other value types are skipped.
                                if (d_P.par_value is List<double>)
                                {
                                    List<double> d_List = d_P.par_value as List<double>;
                                    if (d_List == null || d_List.Count() == 0)
                                        continue;

                                    // This overload is called without the picBeforeData offset,
                                    // and the range is widened only when it reports success.
                                    bool b = ZdFunction.getMaxtMinValue(d_List, out max, out min);
                                    if (b)
                                    {
                                        // Example: price range 10..20 with an overlay list
                                        // spanning 9..22 gives 9..22.
                                        if (self_Value.oneMaxValue < max)
                                        {
                                            self_Value.oneMaxValue = max;
                                        }

                                        // With empty price data the base minimum is 0, so an
                                        // overlay whose values are all positive cannot raise
                                        // oneMinValue above zero.
                                        if (min < self_Value.oneMinValue)
                                        {
                                            self_Value.oneMinValue = min;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //增加删除数据后，重新计算最大值和最小值
                    if (self_Value.drawAppend == true)
                    {
                        // When data has been appended or removed, the range of the appended data,
                        // scaled by appendScal, can push the main range outward. If the
                        // calculation throws, max and min stay 0.
                        double max, min;
                        max = 0; min = 0;
                        //记录缩放后修改的值
                        {
                            //如果绘图的原始数据小于显示数量
                            if (self_Value.drawAppendDataList.Count() < self_Value.picBeforeData + self_Value.kPicCount)
                            {
                                // If the appended data is shorter than the pre-offset plus the
                                // visible count, it is scanned from index 0 rather than from
                                // picBeforeData, which keeps the offset inside the list.
                                try
                                {
                                    ZdFunction.twoGetMaxMinValue(self_Value.calDrawDataList, self_Value.drawAppendDataList, out max, out min, 0);
                                }
                                catch (Exception ex)
                                {
                                    // A failure here is logged and rendering carries on with max
                                    // and min still 0, so the widening steps below leave the range
                                    // unchanged.
                                    PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|twoGetMaxMinValue|" + ex.ToString());
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Otherwise the scan skips the first picBeforeData entries,
                                    // the same offset the main range uses.
                                    ZdFunction.twoGetMaxMinValue(self_Value.calDrawDataList, self_Value.drawAppendDataList, out max, out min, self_Value.picBeforeData);
                                }
                                catch (Exception ex)
                                {
                                    PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|twoGetMaxMinValue|" + ex.ToString());
                                }
                            }
                        }

                        // Example: oneMaxValue 100, appended max 105, appendScal 1.02 give a
                        // scaled max of 107.1, which replaces 100.
                        if (self_Value.oneMaxValue < max * self_Value.appendScal)
                        {
                            self_Value.oneMaxValue = max * self_Value.appendScal;
                        }

                        // The minimum is lowered only by a scaled value above zero, so the 0 left
                        // by a failed or empty calculation never drags the scale down to zero.
                        if(min * self_Value.appendScal < self_Value.oneMinValue && min*self_Value.appendScal > 0)
                        {
                            self_Value.oneMinValue = min * self_Value.appendScal;
                        }
                    }

                    // Scale lines for the main part start just under the header and caption row.
                    // After the scale is drawn, the data-change pictures are recalculated, which
                    // happens after the final oneMaxValue and oneMinValue have been stored in
                    // self_Value.
                    double top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
                    //画最大的刻度值
                    DrawMainBackGrid(dc, self_Value.oneMaxValue, self_Value.oneMinValue, self_Value.oneHeight, top);
                    //画逐笔数据变化的主图
                    CalDataChangePicDraw();
                }
                #endregion 主图显示完毕

                #region 第二图显示
                if (self_Value.drawPicPart >= 2)  //画第二图
                {
                    // These flags choose the scale style later on. existTrade gives a volume scale
                    // from zero; existDiff gives a scale symmetric around a zero line.
                    bool existTrade = false;
                    bool existDiff = false;
                    if (self_Value.drawPicPart == 2)
                    {
                        self_Value.twoHeight = this.ActualHeight
                            - self_Value.picGapLine[0].GetYValue()
                            - self_Value.picPartTxtHeight - self_Value.picBottomHeight;
                    }
                    else
                    {
                        if ((self_Value.picGapLine[1].b_draw == false) || (self_Value.picGapLine[1].GetYValue() == 0))
                        {
                            self_Value.picGapLine[1].b_draw = true;
                            if (self_Value.drawPicPart <= 3)
                            {
                                self_Value.picGapLine[1].First = new Point(0,
                                    self_Value.picGapLine[0].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                                self_Value.picGapLine[1].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[0].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                            }
                            else
                            {
                                // With four or more parts, the remaining two thirds are shared
                                // equally by the parts below part 1. Example: ActualHeight 600
                                // with four parts gives 200 + 400/3 ≈ 333.3.
                                self_Value.picGapLine[1].First = new Point(0,
                                    self_Value.picGapLine[0].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                                self_Value.picGapLine[1].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[0].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                            }
                        }

                        // The height is the gap between the two lines, less this part's caption
                        // row.
                        self_Value.twoHeight = self_Value.picGapLine[1].GetYValue()
                            - self_Value.picGapLine[0].GetYValue()
                            - self_Value.picPartTxtHeight;

                        //画分割线
                        Pen mPen = new Pen();
                        mPen.Thickness = 2;
                        mPen.Brush = new SolidColorBrush(self_Value.gridColor);
                        // This separator is drawn only when a further part follows below.
                        self_Value.picGapLine[1].DrawPaint(dc, mPen);
                    }

                    #region 循环画图
                    List<PicPart> mainChartList;
                    // Only pictures tagged with slot 2 decide this part's scale. If there are
                    // none, no scale is drawn, although the separator and height are still set.
                    mainChartList = self_Value.picPartDrawContent.FindAll(delegate(PicPart p)
                    {
                        return p.pic_Id == 2;
                    });
                    // max and min start at 0 and are deliberately not reset between parameters. A
                    // parameter with an empty list therefore passes on the values left by the
                    // previous step.
                    if (mainChartList.Count > 0)
                    {
                        double max, min;
                        max = 0; min = 0;
                        // A volume picture in this slot makes the volume of the visible data the
                        // starting range.
                        if (mainChartList.Find(delegate(PicPart q)
                        {
                            return q.pic_Name == "TradeVol";
                        }) != null)
                        {
                            existTrade = true;
                            if (self_Value.lastMaxMin == false)
                            {
                                //重新计算最大值最小值
                                if (self_Value.calDrawDataList != null && self_Value.calDrawDataList.Count() > 0)
                                {
                                    // With no data the volume range stays 0..0.
                                    ZdFunction.getMaxMinVolValue(self_Value.calDrawDataList, out max, out min, self_Value.picBeforeData);
                                }

                                // This range may be overwritten or widened below by the indicator
                                // lists of the same slot.
                                self_Value.twoMaxValue = max;
                                self_Value.twoMinValue = min;
                            }
                        }

                        //分时MACD图的x轴
                        if (mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "MACD"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "DDI"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "VMACD"; }) != null
                            )
                        {
                            // These picture names mark indicators that swing around zero, so their
                            // scale is later made symmetric.
                            existDiff = true;
                        }

                        // Recalculation is skipped while lastMaxMin is true, and the stored
                        // twoMaxValue and twoMinValue are used as they are.
                        if (self_Value.lastMaxMin == false)
                        {
                            for (int i = 0; i < mainChartList.Count(); i++)
                            {
                                PicPart p = mainChartList[i];
                                List<DrawParamter> sub_List = p.pic_D_Param;
                                for (int j = 0; j < sub_List.Count(); j++)
                                {
                                    #region  处理大指标值
                                    DrawParamter d_P = sub_List[j];
                                    if (d_P.par_value is List<double>)
                                    {
                                        List<double> d_List = d_P.par_value as List<double>;
                                        // An empty or null list leaves max and min as they were,
                                        // so the branch below reuses the previous values.
                                        if (d_List != null && d_List.Count() > 0)
                                        {
                                            ZdFunction.getMaxtMinValue(d_List, out max, out min, self_Value.picBeforeData);
                                        }
                                        //第二高
                                        if (j == 0 && existDiff == true)//画分时图第二高
                                        {
                                            // For a zero-centred indicator, the first list of each
                                            // picture replaces the range outright, which also
                                            // discards any volume range set above. With several
                                            // pictures in the slot, the last picture's first list
                                            // becomes the base.
                                            self_Value.twoMaxValue = max;
                                            self_Value.twoMinValue = min;
                                        }
                                        else
                                        {
                                            //中间为0
                                            if (j == 0 && existTrade == false && existDiff == false)
                                            {
                                                // With neither volume nor a zero-centred indicator,
                                                // the first list of each picture also sets the base
                                                // range directly.
                                                self_Value.twoMaxValue = max;
                                                self_Value.twoMinValue = min;
                                            }
                                            else
                                            {
                                                // Every later list widens the range. Example: base
                                                // 2..8 and a list spanning 1..9 give 1..9.
                                                if (self_Value.twoMaxValue < max)
                                                {
                                                    self_Value.twoMaxValue = max;
                                                }

                                                // In this slot a minimum of exactly 0 is also
                                                // treated as unset and replaced, so a base of 0..5
                                                // followed by a list spanning 3..7 ends as 3..7.
                                                if (min < self_Value.twoMinValue || self_Value.twoMinValue == 0)
                                                {
                                                    self_Value.twoMinValue = min;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        double top = self_Value.picGapLine[0].GetYValue() + self_Value.picPartTxtHeight;

                        // Only the first picture in the slot is checked for a refLine parameter.
                        // When one is present, its fixed levels take the place of the computed
                        // scale styles.
                        if (mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                        {
                            return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                        }) != null)
                        {
                            //画参考线
                            DrawParamter rec_P = mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                            {
                                return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                            });
                            // par_CalStr holds comma-separated numbers. The first is treated as
                            // the lowest level and the last as the highest, so the list is
                            // expected in ascending order.
                            string str = rec_P.par_CalStr;
                            string[] valueArr = str.Split(',');
                            // double.Parse throws on an entry that is not a number; the outer
                            // catch then logs it and skips all the parts below.
                            max = double.Parse(valueArr.Last());
                            if (max > self_Value.twoMaxValue)
                            {
                                self_Value.twoMaxValue = max;
                            }

                            // Example: "-100,0,100" with a computed range of -40..60 widens the
                            // range to -100..100.
                            min = double.Parse(valueArr[0]);
                            if (min < self_Value.twoMinValue)
                            {
                                self_Value.twoMinValue = min;
                            }
                            //画出刻度
                            DrawRefLineBack(dc, self_Value.twoMaxValue, self_Value.twoMinValue, self_Value.twoHeight, top, valueArr);
                        }
                        else
                        {
                            //画刻度(成交量MAX　MIN)
                            if (existTrade == true)
                            {
                                // Volume scales always start at zero.
                                self_Value.twoMinValue = 0.0;
                                // Raising the max to at least 2 keeps the integer ticks at least 1
                                // apart when the volume is tiny or zero.
                                if (self_Value.twoMaxValue < 2.0) self_Value.twoMaxValue = 2.0;
                                // Passed by ref with integer ticks, so twoMaxValue is rounded up
                                // to a whole multiple of the tick count. Example: 1000 with 3
                                // ticks becomes 1002.
                                DrawMaxAndMinBackGrid(dc, ref self_Value.twoMaxValue, self_Value.twoMinValue, self_Value.twoHeight, top, 1);
                            }
                            else
                            {
                                //画刻度(分时图中线为0)
                                if (existDiff == true)
                                {
                                    // Makes the range symmetric around zero by mirroring the
                                    // larger magnitude. Example: 5..-8 becomes 8..-8.
                                    if (Math.Abs(self_Value.twoMaxValue) >= Math.Abs(self_Value.twoMinValue))
                                    {
                                        self_Value.twoMinValue = -self_Value.twoMaxValue;
                                    }
                                    else
                                    {
                                        self_Value.twoMaxValue = -self_Value.twoMinValue;
                                    }
                                    // Only the max is passed on; the scale draws the mirrored
                                    // negative half itself.
                                    DrawMaxAndMiddleZero(dc, self_Value.twoMaxValue, self_Value.twoHeight, top);
                                }
                                else
                                {
                                    //画刻度(最大最小值)
                                    DrawMaxAndMinBackGrid(dc, ref self_Value.twoMaxValue, self_Value.twoMinValue, self_Value.twoHeight, top);
                                }
                            }
                        }
                    }
                    #endregion

                }
                #endregion 第二图显示完毕

                #region 第三图显示
                if (self_Value.drawPicPart >= 3)  //画第三图
                {
                    bool existTrade = false;
                    bool existDiff = false;
                    if (self_Value.drawPicPart == 3)
                    {
                        self_Value.threeHeight = this.ActualHeight
                            - self_Value.picGapLine[1].GetYValue()
                            - self_Value.picPartTxtHeight - self_Value.picBottomHeight;
                    }
                    else
                    {
                        if ((self_Value.picGapLine[2].b_draw == false) || (self_Value.picGapLine[2].GetYValue() == 0))
                        {
                            self_Value.picGapLine[2].b_draw = true;
                            if (self_Value.drawPicPart <= 3)
                            {
                                self_Value.picGapLine[2].First = new Point(0,
                                    self_Value.picGapLine[1].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                                self_Value.picGapLine[2].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[1].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                            }
                            else
                            {
                                self_Value.picGapLine[2].First = new Point(0,
                                    self_Value.picGapLine[1].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                                self_Value.picGapLine[2].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[1].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                            }
                        }

                        self_Value.threeHeight = self_Value.picGapLine[2].GetYValue()
                            - self_Value.picGapLine[1].GetYValue()
                            - self_Value.picPartTxtHeight;

                        //画分割线
                        Pen mPen = new Pen();
                        mPen.Thickness = 2;
                        mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                        // The 2-pixel separator marks the boundary with part 4.
                        self_Value.picGapLine[2].DrawPaint(dc, mPen);
                    }

                    #region 循环画图
                    // Only pictures in slot 3 decide this scale; an empty slot draws no scale.
                    List<PicPart> mainChartList;
                    mainChartList = self_Value.picPartDrawContent.FindAll(delegate(PicPart p)
                    {
                        return p.pic_Id == 3;
                    });
                    if (mainChartList.Count > 0)
                    {
                        double max, min;
                        max = 0; min = 0;
                        // The volume range again uses the picBeforeData offset, as in part 2.
                        if (mainChartList.Find(delegate(PicPart q)
                        {
                            return q.pic_Name == "TradeVol";
                        }) != null)
                        {
                            existTrade = true;
                            if (self_Value.lastMaxMin == false)
                            {
                                //重新计算最大值最小值
                                if (self_Value.calDrawDataList != null && self_Value.calDrawDataList.Count() > 0)
                                {
                                    // Stays 0..0 when there is no data.
                                    ZdFunction.getMaxMinVolValue(self_Value.calDrawDataList, out max, out min, self_Value.picBeforeData);
                                }

                                self_Value.threeMaxValue = max;
                                self_Value.threeMinValue = min;
                            }
                        }

                        //分时MACD图的x轴
                        if (mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "MACD"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "DDI"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "VMACD"; }) != null
                            )
                        {
                            existDiff = true;
                        }

                        // As in part 2, a list that is empty passes on the previous max and min.
                        if (self_Value.lastMaxMin == false)
                        {
                            for (int i = 0; i < mainChartList.Count(); i++)
                            {
                                PicPart p = mainChartList[i];
                                List<DrawParamter> sub_List = p.pic_D_Param;
                                for (int j = 0; j < sub_List.Count(); j++)
                                {
                                    #region 处理大指标值
                                    DrawParamter d_P = sub_List[j];
                                    if (d_P.par_value is List<double>)
                                    {
                                        List<double> d_List = d_P.par_value as List<double>;
                                        if (d_List != null && d_List.Count() > 0)
                                        {
                                            // The indicator range is read from the picBeforeData
                                            // offset onward.
                                            ZdFunction.getMaxtMinValue(d_List, out max, out min, self_Value.picBeforeData);
                                        }
                                        //第二高
                                        if (j == 0 && existDiff == true)//画分时图第二高
                                        {
                                            // The first list of a zero-centred picture replaces
                                            // the range, including any volume range.
                                            self_Value.threeMaxValue = max;
                                            self_Value.threeMinValue = min;
                                        }
                                        else
                                        {
                                            //中间为0
                                            if (j == 0 && existTrade == false && existDiff == false)
                                            {
                                                // With neither volume nor a zero-centred indicator,
                                                // the first list sets the base.
                                                self_Value.threeMaxValue = max;
                                                self_Value.threeMinValue = min;
                                            }
                                            else
                                            {
                                                if (self_Value.threeMaxValue < max)
                                                {
                                                    self_Value.threeMaxValue = max;
                                                }

                                                // Unlike part 2, a minimum of 0 is not treated as
                                                // unset here, so zero stays the minimum unless a
                                                // list goes lower.
                                                if (min < self_Value.threeMinValue)
                                                {
                                                    self_Value.threeMinValue = min;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        double top = self_Value.picGapLine[1].GetYValue() + self_Value.picPartTxtHeight;

                        // A refLine on the first picture overrides the computed scale with fixed
                        // levels parsed from text.
                        if (mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                        {
                            return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                        }) != null)
                        {
                            //画参考线
                            DrawParamter rec_P = mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                            {
                                return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                            });
                            string str = rec_P.par_CalStr;
                            string[] valueArr = str.Split(',');
                            // The last entry widens the max and the first widens the min; a parse
                            // failure ends the render through the outer catch.
                            max = double.Parse(valueArr.Last());
                            if (max > self_Value.threeMaxValue)
                            {
                                self_Value.threeMaxValue = max;
                            }

                            min = double.Parse(valueArr[0]);
                            if (min < self_Value.threeMinValue)
                            {
                                self_Value.threeMinValue = min;
                            }
                            //画出刻度
                            DrawRefLineBack(dc, self_Value.threeMaxValue, self_Value.threeMinValue, self_Value.threeHeight, top, valueArr);
                        }
                        else
                        {
                            //画刻度(成交量MAX　MIN)
                            if (existTrade == true)
                            {
                                // A volume scale with a floor of zero, a max of at least 2, and a
                                // max rounded up to whole ticks through ref.
                                self_Value.threeMinValue = 0.0;
                                if (self_Value.threeMaxValue < 2.0) self_Value.threeMaxValue = 2.0;
                                DrawMaxAndMinBackGrid(dc, ref self_Value.threeMaxValue, self_Value.threeMinValue, self_Value.threeHeight, top, 1);
                            }
                            else
                            {
                                //画刻度(分时图中线为0)
                                if (existDiff == true)
                                {
                                    // Mirrors the larger magnitude so that zero sits in the middle
                                    // of the part.
                                    if (Math.Abs(self_Value.threeMaxValue) >= Math.Abs(self_Value.threeMinValue))
                                    {
                                        self_Value.threeMinValue = -self_Value.threeMaxValue;
                                    }
                                    else
                                    {
                                        self_Value.threeMaxValue = -self_Value.threeMinValue;
                                    }
                                    // The zero-centred scale is laid out from the symmetric max
                                    // alone.
                                    DrawMaxAndMiddleZero(dc, self_Value.threeMaxValue, self_Value.threeHeight, top);
                                }
                                else
                                {
                                    //画刻度(最大最小值)
                                    DrawMaxAndMinBackGrid(dc, ref self_Value.threeMaxValue, self_Value.threeMinValue, self_Value.threeHeight, top);
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion 第三图显示完毕

                #region 第四图显示
                if (self_Value.drawPicPart >= 4)  //画第四图
                {
                    bool existTrade = false;
                    bool existDiff = false;
                    if (self_Value.drawPicPart == 4)
                    {
                        self_Value.fourHeight = this.ActualHeight
                            - self_Value.picGapLine[2].GetYValue()
                            - self_Value.picPartTxtHeight - self_Value.picBottomHeight;
                    }
                    else
                    {
                        if ((self_Value.picGapLine[3].b_draw == false) || (self_Value.picGapLine[3].GetYValue() == 0))
                        {
                            self_Value.picGapLine[3].b_draw = true;
                            if (self_Value.drawPicPart <= 3)
                            {
                                self_Value.picGapLine[3].First = new Point(0,
                                    self_Value.picGapLine[2].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                                self_Value.picGapLine[3].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[2].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                            }
                            else
                            {
                                self_Value.picGapLine[3].First = new Point(0,
                                    self_Value.picGapLine[2].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                                self_Value.picGapLine[3].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[2].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                            }
                        }

                        self_Value.fourHeight = self_Value.picGapLine[3].GetYValue()
                            - self_Value.picGapLine[2].GetYValue()
                            - self_Value.picPartTxtHeight;

                        //画分割线
                        Pen mPen = new Pen();
                        mPen.Thickness = 2;
                        mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                        // The separator marks the boundary with part 5.
                        self_Value.picGapLine[3].DrawPaint(dc, mPen);
                    }

                    #region 循环画图
                    List<PicPart> mainChartList;
                    // Only slot-4 pictures decide this scale.
                    mainChartList = self_Value.picPartDrawContent.FindAll(delegate(PicPart p)
                    {
                        return p.pic_Id == 4;
                    });
                    if (mainChartList.Count > 0)
                    {
                        double max, min;
                        max = 0; min = 0;
                        // A volume picture sets the starting range from the visible data, using
                        // the picBeforeData offset.
                        if (mainChartList.Find(delegate(PicPart q)
                        {
                            return q.pic_Name == "TradeVol";
                        }) != null)
                        {
                            existTrade = true;
                            if (self_Value.lastMaxMin == false)
                            {
                                //重新计算最大值最小值
                                if (self_Value.calDrawDataList != null && self_Value.calDrawDataList.Count() > 0)
                                {
                                    // Stays 0..0 when there is no data.
                                    ZdFunction.getMaxMinVolValue(self_Value.calDrawDataList, out max, out min, self_Value.picBeforeData);
                                }

                                self_Value.fourMaxValue = max;
                                self_Value.fourMinValue = min;
                            }
                        }

                        //分时MACD图的x轴
                        if (mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "MACD"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "DDI"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "VMACD"; }) != null
                            )
                        {
                            existDiff = true;
                        }

                        // Same recalculation rules as part 3, with the zero-centred test written
                        // in a different order.
                        if (self_Value.lastMaxMin == false)
                        {
                            for (int i = 0; i < mainChartList.Count(); i++)
                            {
                                PicPart p = mainChartList[i];
                                List<DrawParamter> sub_List = p.pic_D_Param;
                                for (int j = 0; j < sub_List.Count(); j++)
                                {
                                    #region  处理大指标值
                                    DrawParamter d_P = sub_List[j];
                                    if (d_P.par_value is List<double>)
                                    {
                                        List<double> d_List = d_P.par_value as List<double>;
                                        if (d_List != null && d_List.Count() > 0)
                                        {
                                            // An empty list leaves max and min from the step
                                            // before.
                                            ZdFunction.getMaxtMinValue(d_List, out max, out min, self_Value.picBeforeData);
                                        }
                                        //第二高
                                        if (existDiff == true && j == 0)//画分时图第二高
                                        {
                                            // The first list of a zero-centred picture resets the
                                            // range.
                                            self_Value.fourMaxValue = max;
                                            self_Value.fourMinValue = min;
                                        }
                                        else
                                        {
                                            //中间为0
                                            if (j == 0 && existTrade == false && existDiff == false)
                                            {
                                                // Without volume or zero-centred pictures, the first
                                                // list sets the base.
                                                self_Value.fourMaxValue = max;
                                                self_Value.fourMinValue = min;
                                            }
                                            else
                                            {
                                                // Later lists only widen the range.
                                                if (self_Value.fourMaxValue < max)
                                                {
                                                    self_Value.fourMaxValue = max;
                                                }

                                                if (min < self_Value.fourMinValue)
                                                {
                                                    self_Value.fourMinValue = min;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        double top = self_Value.picGapLine[2].GetYValue() + self_Value.picPartTxtHeight;
                        // A refLine parameter on the first picture switches to fixed levels.
                        if (mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                        {
                            return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                        }) != null)
                        {
                            //画参考线
                            DrawParamter rec_P = mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                            {
                                return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                            });
                            string str = rec_P.par_CalStr;
                            string[] valueArr = str.Split(',');
                            // The last entry is the top level, the first entry the bottom.
                            max = double.Parse(valueArr.Last());
                            if (max > self_Value.fourMaxValue)
                            {
                                self_Value.fourMaxValue = max;
                            }

                            min = double.Parse(valueArr[0]);
                            if (min < self_Value.fourMinValue)
                            {
                                self_Value.fourMinValue = min;
                            }
                            //画出刻度
                            DrawRefLineBack(dc, self_Value.fourMaxValue, self_Value.fourMinValue, self_Value.fourHeight, top, valueArr);
                        }
                        else
                        {
                            //画刻度(成交量MAX　MIN)
                            if (existTrade == true)
                            {
                                // A volume scale is floored at zero, with a max of at least 2
                                // rounded up to whole ticks.
                                self_Value.fourMinValue = 0.0;
                                if (self_Value.fourMaxValue < 2.0) self_Value.fourMaxValue = 2.0;
                                DrawMaxAndMinBackGrid(dc, ref self_Value.fourMaxValue, self_Value.fourMinValue, self_Value.fourHeight, top, 1);
                            }
                            else
                            {
                                //画刻度(分时图中线为0)
                                if (existDiff == true)
                                {
                                    // Symmetric scale around zero built from the larger magnitude.
                                    if (Math.Abs(self_Value.fourMaxValue) >= Math.Abs(self_Value.fourMinValue))
                                    {
                                        self_Value.fourMinValue = -self_Value.fourMaxValue;
                                    }
                                    else
                                    {
                                        self_Value.fourMaxValue = -self_Value.fourMinValue;
                                    }
                                    DrawMaxAndMiddleZero(dc, self_Value.fourMaxValue, self_Value.fourHeight, top);
                                }
                                else
                                {
                                    //画刻度(最大最小值)
                                    DrawMaxAndMinBackGrid(dc, ref self_Value.fourMaxValue, self_Value.fourMinValue, self_Value.fourHeight, top);
                                }
                            }
                        }
                    }
                    #endregion

                }
                #endregion 第四图显示完毕

                #region 第五图显示
                if (self_Value.drawPicPart >= 5)  //画第五图
                {
                    bool existTrade = false;
                    bool existDiff = false;
                    if (self_Value.drawPicPart == 5)
                    {
                        self_Value.fiveHeight = this.ActualHeight
                            - self_Value.picGapLine[3].GetYValue()
                            - self_Value.picPartTxtHeight - self_Value.picBottomHeight;
                    }
                    else
                    {
                        if ((self_Value.picGapLine[4].b_draw == false) || (self_Value.picGapLine[4].GetYValue() == 0))
                        {
                            self_Value.picGapLine[4].b_draw = true;
                            if (self_Value.drawPicPart <= 3)
                            {
                                self_Value.picGapLine[4].First = new Point(0,
                                    self_Value.picGapLine[3].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                                self_Value.picGapLine[4].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[3].GetYValue() + this.ActualHeight / (2 * (self_Value.drawPicPart - 1)));
                            }
                            else
                            {
                                self_Value.picGapLine[4].First = new Point(0,
                                    self_Value.picGapLine[3].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                                self_Value.picGapLine[4].Second = new Point(self_Value.picWidth,
                                    self_Value.picGapLine[3].GetYValue() + this.ActualHeight * (2.0 / 3) / (self_Value.drawPicPart - 1));
                            }
                        }

                        self_Value.fiveHeight = self_Value.picGapLine[4].GetYValue()
                            - self_Value.picGapLine[3].GetYValue()
                            - self_Value.picPartTxtHeight;

                        //画分割线
                        Pen mPen = new Pen();
                        mPen.Thickness = 2;
                        mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                        // The separator marks the boundary with part 6.
                        self_Value.picGapLine[4].DrawPaint(dc, mPen);
                    }

                    List<PicPart> mainChartList;
                    // Only slot-5 pictures decide this scale.
                    mainChartList = self_Value.picPartDrawContent.FindAll(delegate(PicPart p)
                    {
                        return p.pic_Id == 5;
                    });
                    if (mainChartList.Count > 0)
                    {
                        double max, min;
                        max = 0; min = 0;
                        if (mainChartList.Find(delegate(PicPart q)
                        {
                            return q.pic_Name == "TradeVol";
                        }) != null)
                        {
                            existTrade = true;
                            if (self_Value.lastMaxMin == false)
                            {
                                //重新计算最大值最小值
                                if (self_Value.calDrawDataList != null && self_Value.calDrawDataList.Count() > 0)
                                {
                                    // Here the volume range is computed with an offset of 0, so
                                    // the scan starts at the first entry of the data list.
                                    ZdFunction.getMaxMinVolValue(self_Value.calDrawDataList, out max, out min, 0);
                                }
                                self_Value.fiveMaxValue = max;
                                self_Value.fiveMinValue = min;
                            }
                        }

                        //分时MACD图的x轴
                        if (mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "MACD"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "DDI"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "VMACD"; }) != null
                            )
                        {
                            existDiff = true;
                        }

                        // Indicator ranges still use the picBeforeData offset, and an empty list
                        // passes on the previous max and min.
                        if (self_Value.lastMaxMin == false)
                        {
                            for (int i = 0; i < mainChartList.Count(); i++)
                            {
                                PicPart p = mainChartList[i];
                                List<DrawParamter> sub_List = p.pic_D_Param;
                                for (int j = 0; j < sub_List.Count(); j++)
                                {
                                    #region 处理大指标值
                                    DrawParamter d_P = sub_List[j];
                                    if (d_P.par_value is List<double>)
                                    {
                                        List<double> d_List = d_P.par_value as List<double>;
                                        if (d_List != null && d_List.Count() > 0)
                                        {
                                            ZdFunction.getMaxtMinValue(d_List, out max, out min, self_Value.picBeforeData);
                                        }

                                        //第二高
                                        if (j == 0 && existDiff == true)//画分时图第二高
                                        {
                                            // The first list of a zero-centred picture resets the
                                            // range.
                                            self_Value.fiveMaxValue = max;
                                            self_Value.fiveMinValue = min;
                                        }
                                        else
                                        {
                                            //中间为0
                                            if (j == 0 && existTrade == false && existDiff == false)
                                            {
                                                // Without volume or zero-centred pictures, the first
                                                // list sets the base.
                                                self_Value.fiveMaxValue = max;
                                                self_Value.fiveMinValue = min;
                                            }
                                            else
                                            {
                                                if (self_Value.fiveMaxValue < max)
                                                {
                                                    self_Value.fiveMaxValue = max;
                                                }

                                                if (min < self_Value.fiveMinValue)
                                                {
                                                    self_Value.fiveMinValue = min;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        double top = self_Value.picGapLine[3].GetYValue() + self_Value.picPartTxtHeight;

                        // A refLine parameter on the first picture switches to fixed levels.
                        if (mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                        {
                            return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                        }) != null)
                        {
                            //画参考线
                            DrawParamter rec_P = mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                            {
                                return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                            });
                            string str = rec_P.par_CalStr;
                            string[] valueArr = str.Split(',');
                            max = double.Parse(valueArr.Last());
                            if (max > self_Value.fiveMaxValue)
                            {
                                self_Value.fiveMaxValue = max;
                            }

                            min = double.Parse(valueArr[0]);
                            if (min < self_Value.fiveMinValue)
                            {
                                self_Value.fiveMinValue = min;
                            }
                            //画出刻度
                            DrawRefLineBack(dc, self_Value.fiveMaxValue, self_Value.fiveMinValue, self_Value.fiveHeight, top, valueArr);
                        }
                        else
                        {
                            //画刻度(成交量MAX　MIN)
                            if (existTrade == true)
                            {
                                // A volume scale is floored at zero, with a max of at least 2
                                // rounded up to whole ticks.
                                self_Value.fiveMinValue = 0.0;
                                if (self_Value.fiveMaxValue < 2.0) self_Value.fiveMaxValue = 2.0;
                                DrawMaxAndMinBackGrid(dc, ref self_Value.fiveMaxValue, self_Value.fiveMinValue, self_Value.fiveHeight, top, 1);
                            }
                            else
                            {
                                //画刻度(分时图中线为0)
                                if (existDiff == true)
                                {
                                    // Symmetric scale around zero built from the larger magnitude.
                                    if (Math.Abs(self_Value.fiveMaxValue) >= Math.Abs(self_Value.fiveMinValue))
                                    {
                                        self_Value.fiveMinValue = -self_Value.fiveMaxValue;
                                    }
                                    else
                                    {
                                        self_Value.fiveMaxValue = -self_Value.fiveMinValue;
                                    }

                                    DrawMaxAndMiddleZero(dc, self_Value.fiveMaxValue, self_Value.fiveHeight, top);
                                }
                                else
                                {
                                    //画刻度(最大最小值)
                                    DrawMaxAndMinBackGrid(dc, ref self_Value.fiveMaxValue, self_Value.fiveMinValue, self_Value.fiveHeight, top);
                                }
                            }
                        }
                    }
                }
                #endregion 第五图显示完毕

                #region 第六图形显示
                // Six is the highest count handled. Part 6 is always the last, so it never places
                // a gap line of its own.
                if (self_Value.drawPicPart == 6)
                {
                    bool existTrade = false;
                    bool existDiff = false;
                    self_Value.sixHeight = this.ActualHeight
                                    - self_Value.picGapLine[4].GetYValue()
                                    - self_Value.picPartTxtHeight - self_Value.picBottomHeight;

                    List<PicPart> mainChartList;
                    // Only slot-6 pictures decide this scale.
                    mainChartList = self_Value.picPartDrawContent.FindAll(delegate(PicPart p)
                    {
                        return p.pic_Id == 6;
                    });
                    if (mainChartList.Count > 0)
                    {
                        double max, min;
                        max = 0; min = 0;
                        if (mainChartList.Find(delegate(PicPart q)
                        {
                            return q.pic_Name == "TradeVol";
                        }) != null)
                        {
                            existTrade = true;
                            if (self_Value.lastMaxMin == false)
                            {
                                //重新计算最大值最小值
                                if (self_Value.calDrawDataList != null && self_Value.calDrawDataList.Count() > 0)
                                {
                                    // As in part 5, the volume range is taken from index 0 of the
                                    // data list.
                                    ZdFunction.getMaxMinVolValue(self_Value.calDrawDataList, out max, out min, 0);
                                }
                                self_Value.sixMaxValue = max;
                                self_Value.sixMinValue = min;
                            }
                        }

                        //分时MACD图的x轴
                        if (mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "MACD"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "DDI"; }) != null
                            || mainChartList.Find(delegate(PicPart q) { return q.pic_Name == "VMACD"; }) != null
                            )
                        {
                            existDiff = true;
                        }

                        // The recalculation rules match parts 3 to 5.
                        if (self_Value.lastMaxMin == false)
                        {
                            for (int i = 0; i < mainChartList.Count(); i++)
                            {
                                PicPart p = mainChartList[i];
                                List<DrawParamter> sub_List = p.pic_D_Param;
                                for (int j = 0; j < sub_List.Count(); j++)
                                {
                                    #region 处理大指标值
                                    DrawParamter d_P = sub_List[j];
                                    if (d_P.par_value is List<double>)
                                    {
                                        List<double> d_List = d_P.par_value as List<double>;
                                        if (d_List != null && d_List.Count() > 0)
                                        {
                                            // An empty list leaves max and min from the step
                                            // before.
                                            ZdFunction.getMaxtMinValue(d_List, out max, out min, self_Value.picBeforeData);
                                        }
                                        //第二高
                                        if (j == 0 && existDiff == true)//画分时图第二高
                                        {
                                            self_Value.sixMaxValue = max;
                                            self_Value.sixMinValue = min;
                                        }
                                        else
                                        {
                                            //中间为0
                                            if (j == 0 && existTrade == false && existDiff == false)
                                            {
                                                self_Value.sixMaxValue = max;
                                                self_Value.sixMinValue = min;
                                            }
                                            else
                                            {
                                                if (self_Value.sixMaxValue < max)
                                                {
                                                    self_Value.sixMaxValue = max;
                                                }

                                                if (min < self_Value.sixMinValue)
                                                {
                                                    self_Value.sixMinValue = min;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        double top = self_Value.picGapLine[4].GetYValue() + self_Value.picPartTxtHeight;

                        // A refLine parameter on the first picture switches to fixed levels.
                        if (mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                        {
                            return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                        }) != null)
                        {
                            //画参考线
                            DrawParamter rec_P = mainChartList[0].pic_D_Param.Find(delegate(DrawParamter q)
                            {
                                return q.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase);
                            });
                            string str = rec_P.par_CalStr;
                            string[] valueArr = str.Split(',');
                            max = double.Parse(valueArr.Last());
                            if (max > self_Value.sixMaxValue)
                            {
                                self_Value.sixMaxValue = max;
                            }

                            min = double.Parse(valueArr[0]);
                            if (min < self_Value.sixMinValue)
                            {
                                self_Value.sixMinValue = min;
                            }
                            //画出刻度
                            DrawRefLineBack(dc, self_Value.sixMaxValue, self_Value.sixMinValue, self_Value.sixHeight, top, valueArr);
                        }
                        else
                        {
                            //画刻度(成交量MAX　MIN)
                            if (existTrade == true)
                            {
                                // A volume scale is floored at zero, with a max of at least 2
                                // rounded up to whole ticks.
                                self_Value.sixMinValue = 0.0;
                                if (self_Value.sixMaxValue < 2.0) self_Value.sixMaxValue = 2.0;
                                DrawMaxAndMinBackGrid(dc, ref self_Value.sixMaxValue, self_Value.sixMinValue, self_Value.sixHeight, top, 1);
                            }
                            else
                            {
                                //画刻度(分时图中线为0)
                                if (existDiff == true)
                                {
                                    // Symmetric scale around zero built from the larger magnitude.
                                    if (Math.Abs(self_Value.sixMaxValue) >= Math.Abs(self_Value.sixMinValue))
                                    {
                                        self_Value.sixMinValue = -self_Value.sixMaxValue;
                                    }
                                    else
                                    {
                                        self_Value.sixMaxValue = -self_Value.sixMinValue;
                                    }
                                    DrawMaxAndMiddleZero(dc, self_Value.sixMaxValue, self_Value.sixHeight, top);
                                }
                                else
                                {
                                    //画刻度(最大最小值)
                                    DrawMaxAndMinBackGrid(dc, ref self_Value.sixMaxValue, self_Value.sixMinValue, self_Value.sixHeight, top);
                                }
                            }
                        }
                    }
                }
                #endregion 第六图显示完毕
            }
            catch (Exception ex)
            {
                // One handler covers the whole render. Whatever was drawn before the failure
                // stays, and everything after it is skipped for this pass.
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|OnRender|" + ex.ToString());
            }
        }

        //画参考线后面的Back
        private void DrawRefLineBack(DrawingContext dc, double maxValue, double minValue, double picHeight, double picTop, string[] arr)
        {
            // Draws one horizontal line and label per reference level, placed linearly between
            // maxValue at picTop and minValue at picTop + picHeight. Labels show the original text
            // entries unchanged, right-aligned 2 pixels left of picLeftWidth.
            try
            {
                //计算比例系数
                double dbC = picHeight / (maxValue - minValue);
                // The scale factor is pixels per value unit. When maxValue equals minValue the
                // division yields infinity or NaN, and the positions become unusable.
                Pen mPen = new Pen();
                mPen.Thickness = 0.5;
                mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                FontFamily s_F = new FontFamily(self_Value.gridTxtFontName); ;
                Brush F_brush = new SolidColorBrush(self_Value.gridTxtFontColor);

                // With a non-negative minimum, the first entry is skipped. Being the lowest level,
                // it would fall on the bottom edge of the part, where the separator or bottom line
                // already lies.
                int k_I = 0;
                if (minValue >= 0)
                {
                    k_I = 1;
                }

                for (int i = k_I; i < arr.Count(); i++)
                {
                    // Each entry is parsed again here. Example: max 100, min 0, height 200 give 2
                    // pixels per unit, so level 80 is drawn 40 pixels below picTop.
                    double b_Value = double.Parse(arr[i]);
                    double DrawValue = dbC * (maxValue - b_Value);
                    dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, picTop + DrawValue),
                        new Point(this.self_Value.picWidth, picTop + DrawValue));
                    FormattedText text = new FormattedText(
                                arr[i],
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.LeftToRight,
                                new Typeface(s_F.ToString()),
                                self_Value.gridTxtFontSize,
                                F_brush);

                    // The label is shifted up 5 pixels so it sits roughly centred on its line.
                    dc.DrawText(text, new Point(this.self_Value.picLeftWidth - text.Width - 2, picTop + DrawValue - 5));
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the part is simply left without reference lines.
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|DrawMainBackGrid|" + ex.ToString());
            }
        }

        //画背景
        private void DrawBackGrid(DrawingContext dc)
        {
            // Draws the frame and the fixed separators: the top edge, the header line at
            // picTopHeight, the outer box, the line above the bottom margin, and the vertical line
            // at picLeftWidth that divides the label column from the plot area.
            try
            {
                Pen mPen = new Pen();
                mPen.Thickness = 1;
                SolidColorBrush s_Color = new SolidColorBrush(self_Value.gridColor);
                mPen.Brush = s_Color;

                dc.DrawLine(mPen, new Point(0, 0), new Point(this.self_Value.picWidth, 0));

                // A null or empty heYueName is replaced with a default caption. The replacement is
                // stored in self_Value and persists after this call.
                if (self_Value.heYueName == null || self_Value.heYueName == "")
                {
                    self_Value.heYueName = "合约名称";
                }

                // picName is appended in angle brackets. The check for '>' stops the same suffix
                // being appended again on every render, since the result is written back into
                // heYueName.
                if (self_Value.picName != "" && self_Value.heYueName.IndexOf('>') == -1)
                {
                    self_Value.heYueName = self_Value.heYueName + "<" + self_Value.picName + ">";
                }

                // After the defaulting above, the caption is never empty, so this block always
                // runs.
                if (self_Value.heYueName != "")
                {
                    FontFamily s_F = new FontFamily(self_Value.picTopFontName);
                    //写合约代码和合约名称
                    Pen m_HY_Pen = new Pen();
                    m_HY_Pen.Thickness = 1;
                    SolidColorBrush hy_Color = new SolidColorBrush(self_Value.picTopFontColor);
                    m_HY_Pen.Brush = s_Color;

                    FormattedText text = new FormattedText(
                                self_Value.heYueName,
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.LeftToRight,
                                new Typeface(s_F.ToString()),
                                self_Value.picTopFontSize,
                                hy_Color);

                    // The caption is placed at the top-left just inside the frame, with the top
                    // font size and colour.
                    dc.DrawText(text, new Point(2.0, 1.0));
                }

                // The header line separates the caption and button strip from part 1.
                dc.DrawLine(mPen, new Point(0, self_Value.picTopHeight), new Point(this.self_Value.picWidth, self_Value.picTopHeight));
                dc.DrawLine(mPen, new Point(0, 0), new Point(0, this.ActualHeight));
                dc.DrawLine(mPen, new Point(0, this.ActualHeight), new Point(this.self_Value.picWidth, this.ActualHeight));
                dc.DrawLine(mPen, new Point(this.self_Value.picWidth, this.ActualHeight), new Point(this.self_Value.picWidth, 0));
                // This line marks off the bottom margin whose height, picBottomHeight, every last
                // part subtracts.
                dc.DrawLine(mPen, new Point(0, this.ActualHeight - self_Value.picBottomHeight), new Point(this.self_Value.picWidth, this.ActualHeight - self_Value.picBottomHeight));

                // The left column, picLeftWidth wide, is where every scale method right-aligns its
                // labels.
                dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, self_Value.picTopHeight), new Point(self_Value.picLeftWidth, this.ActualHeight));
            }
            catch (Exception ex)
            {
                // A failure leaves the frame partly drawn; OnRender carries on with the rest.
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|DrawBackGrid|" + ex.ToString());
            }
        }

        //画主表的刻度
        private void DrawMainBackGrid(DrawingContext dc, double maxValue, double minValue, double picHeight, double picTop)
        {
            // Draws the main part's scale with evenly spaced lines from the top. Lines are drawn
            // only when kLineYType is 1; otherwise the method computes the spacing and draws
            // nothing.
            try
            {
                // An infinite height would make every position infinite, so drawing is skipped.
                if (self_Value == null || double.IsInfinity(picHeight))
                {
                    return;
                }

                //设置分为几份
                int an = 3;
                // Starts with 3 bands and adjusts the count so each band is 40 to 80 pixels tall.
                // Example: height 300 gives 100, then 4 bands of 75.
                double div = picHeight / an;

                // Zero or negative heights, for example from a gap line dragged close to the
                // header, draw no scale.
                if (div <= 0) return;
                if (div > 80)
                {
                    while (div > 80)
                    {
                        an++;
                        div = picHeight / an;
                    }
                }
                else if (div < 40)
                {
                    // Example: height 90 gives 30, then 2 bands of 45. With height 50, the count
                    // drops to 1 band of 50, since the loop stops at 1.
                    while (div < 40)
                    {
                        an--;

                        if (an == 1)
                        {
                            div = picHeight / an;
                            break;
                        }

                        div = picHeight / an;
                    }
                }


                Pen mPen = new Pen();
                mPen.Thickness = 0.5;
                mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                FontFamily s_F = new FontFamily(self_Value.gridTxtFontName); ;
                Brush F_brush = new SolidColorBrush(self_Value.gridTxtFontColor);

                if (self_Value.kLineYType == 1)
                {
                    // The value step for each band. Lines are drawn for i from 0 to an-1, so the
                    // top line carries maxValue and no line is drawn at minValue on the bottom
                    // edge.
                    double tickValue = (maxValue - minValue) / an;

                    for (int i = 0; i < an; i++)
                    {
                        //画出刻度
                        dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, picTop + div * i), new Point(this.self_Value.picWidth, picTop + div * i));

                        // Example: range 10..16 with 3 bands gives labels 16, 14 and 12.
                        double gapValue = maxValue - i * tickValue;
                        // The value is passed through getPictureLineValue with comUnit and dotLen,
                        // then formatted with marketDotLen as a numeric format string.
                        string showValue = ZdFunction.getPictureLineValue(self_Value.comUnit, gapValue, self_Value.dotLen).ToString(self_Value.marketDotLen);

                        // A specific text result is replaced with "0" so the scale shows a number.
                        if (showValue == "非数值")
                        {
                            showValue = "0";
                        }
                        FormattedText text = new FormattedText(
                                    showValue,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    System.Windows.FlowDirection.LeftToRight,
                                    new Typeface(s_F.ToString()),
                                    self_Value.gridTxtFontSize,
                                    F_brush);

                        // Labels are right-aligned 2 pixels left of the plot area and raised 5
                        // pixels to centre them on their line.
                        dc.DrawText(text, new Point(this.self_Value.picLeftWidth - text.Width - 2, picTop + div * i - 5));
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|DrawMainBackGrid|" + ex.ToString());
            }
        }

        //画普通图刻度
        private void DrawMaxAndMinBackGrid(DrawingContext dc, ref double maxValue, double minValue, double picHeight, double picTop, int valueType = 0)
        {
            // A general scale with evenly spaced lines from maxValue downward. When valueType is
            // non-zero, ticks are whole numbers and maxValue is rounded up through ref, so the
            // caller's stored max changes too.
            try
            {
                if (self_Value == null || double.IsInfinity(picHeight))
                {
                    return;
                }

                //设置分为几份
                int an = 3;
                // Band count follows the same 40–80 pixel rule as the main scale.
                double div = picHeight / an;

                if (div <= 0) return;
                if (div > 80)
                {
                    while (div > 80)
                    {
                        an++;
                        div = picHeight / an;
                    }
                }
                else if (div < 40)
                {
                    while (div < 40)
                    {
                        an--;

                        if (an == 1)
                        {
                            div = picHeight / an;
                            break;
                        }

                        div = picHeight / an;
                    }
                }

                Pen mPen = new Pen();
                mPen.Thickness = 0.5;
                mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                FontFamily s_F = new FontFamily(self_Value.gridTxtFontName); ;
                Brush F_brush = new SolidColorBrush(self_Value.gridTxtFontColor);

                // The value step is computed before the rounding below.
                double tickValue = (maxValue - minValue) / an;
                //为整数时
                if (valueType != 0)
                {
                    // The step is rounded up and the max rebuilt from it, which assumes a minimum
                    // of zero, as the volume callers set. Example: max 1000 with 3 bands gives a
                    // step of 333.33, rounded to 334, and a max of 1002.
                    tickValue = Math.Ceiling(tickValue);
                    // This write goes back to the caller's field through ref.
                    maxValue = tickValue * an;
                }
                for (int i = 0; i < an; i++)
                {
                    //画出刻度
                    dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, picTop + div * i), new Point(this.self_Value.picWidth, picTop + div * i));

                    string str = "";

                    // Integer scales are shown without decimals. Other scales use the same
                    // getPictureLineValue formatting as the main scale.
                    if (valueType != 0)
                    { str = (maxValue - i * tickValue).ToString("f0"); }
                    else
                    {
                        double gapValue = maxValue - i * tickValue;
                        str = ZdFunction.getPictureLineValue(self_Value.comUnit, gapValue, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    }

                    // A specific text result is replaced with "0".
                    if (str == "非数值")
                    {
                        str = "0";
                    }

                    FormattedText text = new FormattedText(
                                str,
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.LeftToRight,
                                new Typeface(s_F.ToString()),
                                self_Value.gridTxtFontSize,
                                F_brush);

                    // Labels are right-aligned 2 pixels left of the plot area and raised 5 pixels.
                    dc.DrawText(text, new Point(this.self_Value.picLeftWidth - text.Width - 2, picTop + div * i - 5));
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|DrawMaxAndMinBackGrid|" + ex.ToString());
            }
        }

        //画Max和Min的刻度线 中间为0
        private void DrawMaxAndMiddleZero(DrawingContext dc, double maxValue, double picHeight, double picTop)
        {
            // A zero-centred scale. A red "0" marks the middle line, positive levels run upward
            // from maxValue, and mirrored negative levels run downward, each with a "-" prefix.
            try
            {
                if (self_Value == null || double.IsInfinity(picHeight))
                {
                    return;
                }

                //设置分为几份
                int an = 3;
                // The band count starts by the same 40–80 pixel rule.
                double div = picHeight / an;

                if (div <= 0) return;
                if (div > 80)
                {
                    while (div > 80)
                    {
                        an++;
                        div = picHeight / an;
                    }
                }
                else if (div < 40)
                {
                    while (div < 40)
                    {
                        an--;

                        if (an == 1)
                        {
                            div = picHeight / an;
                            break;
                        }

                        div = picHeight / an;
                    }
                }

                // The count is forced to be even, so the zero line falls exactly on a band
                // boundary. Example: 3 bands of 100 become 4 bands of 75.
                if (an % 2 != 0)
                {
                    an++;
                    div = picHeight / an;
                }
                Pen mPen = new Pen();
                mPen.Thickness = 0.5;
                mPen.Brush = new SolidColorBrush(self_Value.gridColor);

                FontFamily s_F = new FontFamily(self_Value.gridTxtFontName); ;
                Brush F_brush = new SolidColorBrush(self_Value.gridTxtFontColor);

                // The step spans the full symmetric range of 2·maxValue. Example: maxValue 10 with
                // 4 bands gives a step of 5.
                double tickValue = maxValue * 2 / an;
                //画出刻度
                dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, picTop + picHeight / 2), new Point(this.self_Value.picWidth, picTop + picHeight / 2));
                // The zero label is always red, whatever gridTxtFontColor is set to.
                FormattedText text = new FormattedText(
                            "0",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Windows.FlowDirection.LeftToRight,
                            new Typeface(s_F.ToString()),
                            self_Value.gridTxtFontSize,
                            Brushes.Red);
                dc.DrawText(text, new Point(this.self_Value.picLeftWidth - text.Width - 2, picTop + picHeight / 2 - 5));
                //画中间为0的坐标轴的正方向
                for (int i = 0; i < an / 2; i++)
                {
                    //画出刻度
                    dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, picTop + div * i), new Point(this.self_Value.picWidth, picTop + div * i));

                    // Upper half: i from 0 to an/2-1. Example: max 10, step 5 gives labels 10 at
                    // the top and 5 one band lower.
                    double gapValue = maxValue - i * tickValue;
                    string str = ZdFunction.getPictureLineValue(self_Value.comUnit, gapValue, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    // This check compares against a different text from the other scale methods.
                    if (str == "非数字")
                    {
                        str = "0";
                    }
                    text = new FormattedText(
                                str,
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.LeftToRight,
                                new Typeface(s_F.ToString()),
                                self_Value.gridTxtFontSize,
                                F_brush);

                    dc.DrawText(text, new Point(this.self_Value.picLeftWidth - text.Width - 2, picTop + div * i - 5));
                }

                //画中间为0坐标轴的复方向
                for (int i = 1; i < an / 2; i++)
                {
                    //画出刻度
                    dc.DrawLine(mPen, new Point(self_Value.picLeftWidth, picTop + picHeight / 2 + div * i), new Point(this.self_Value.picWidth, picTop + picHeight / 2 + div * i));

                    // Lower half starts at i = 1, since the middle line is already drawn. Example:
                    // an 4, max 10, step 5, i 1 gives 10 - (2-1)·5 = 5, shown as "-5" one band
                    // below the middle.
                    double gapValue = maxValue - (an / 2 - i) * tickValue;
                    string str = ZdFunction.getPictureLineValue(self_Value.comUnit, gapValue, self_Value.dotLen).ToString(self_Value.marketDotLen);
                    if (str == "非数字")
                    {
                        str = "0";
                    }
                    // The minus sign is added to the text rather than to the value, so the
                    // positive formatting is reused for the mirrored half.
                    text = new FormattedText(
                                "-" + str,
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Windows.FlowDirection.LeftToRight,
                                new Typeface(s_F.ToString()),
                                self_Value.gridTxtFontSize,
                                F_brush);

                    dc.DrawText(text, new Point(this.self_Value.picLeftWidth - text.Width - 2, picTop + picHeight / 2 + div * i - 5));
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the part is left without a scale.
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|DrawMaxAndMiddleZero|" + ex.ToString());
            }
        }

        //选择图分割线
        public Boolean SelectPicGapLine(MouseEventArgs e, int selectIndex = -1)
        {
            // Returns whether the pointer is over a gap line, or whether one is being dragged.
            // While the left button is down, a line under the pointer is marked Selected and moved
            // to the pointer's Y.
            try
            {
                Point p = e.GetPosition(this);
                // With no index given, every visible gap line is hit-tested.
                if (selectIndex == -1)
                {
                    for (int i = 0; i < self_Value.picGapLine.Count(); i++)
                    {
                        if (self_Value.picGapLine[i].b_draw == false) continue;
                        if (self_Value.picGapLine[i].SelectPoint(p) == true)
                        {
                            // While dragging, the loop goes on so that more than one line under
                            // the pointer can be marked. Without a button press, the first hit
                            // returns true at once, which serves as a hover test.
                            if (e.LeftButton == MouseButtonState.Pressed)
                            {
                                self_Value.picGapLine[i].Selected = true;
                                self_Value.picGapLine[i].SetYValue(p.Y);
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }

                    // Afterwards, any visible line still marked Selected keeps the result true,
                    // even when the pointer has moved off it.
                    for (int i = 0; i < self_Value.picGapLine.Count(); i++)
                    {
                        if (self_Value.picGapLine[i].b_draw == false) continue;
                        if (self_Value.picGapLine[i].Selected == true)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    // With an explicit index, only that line is tested, without checking b_draw.
                    // An index outside the list throws, which is logged, and false is returned.
                    if (self_Value.picGapLine[selectIndex].SelectPoint(p) == true)
                    {
                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            self_Value.picGapLine[selectIndex].Selected = true;
                            self_Value.picGapLine[selectIndex].SetYValue(p.Y);
                            // Both the drag and the hover case return true on a hit.
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|SelectPicGapLine|" + ex.ToString());
                return false;
            }
        }

        //设置图分割线
        public Boolean SetPicGapLine(Point p)
        {
            // Drops the selected gap line at the pointer's Y and clears its selection, which ends
            // a drag. Only the first selected line is handled, and false means nothing was being
            // dragged.
            try
            {
                for (int i = 0; i < self_Value.picGapLine.Count(); i++)
                {
                    if (self_Value.picGapLine[i].Selected == true)
                    {
                        // The new Y is stored even when it lies outside the control; CalGapLine on
                        // the next render then resets every line.
                        self_Value.picGapLine[i].SetYValue(p.Y);
                        self_Value.picGapLine[i].Selected = false;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|SetPicGapLine|" + ex.ToString());
                return false;
            }

        }

        #region 获取Window按钮类型

        /// <summary>
        /// Treats formButton as a string of flags and returns the position of the buttonNum-th '1',
        /// counting from 1. Example: "10110" with buttonNum 2 returns 2. When there are too few
        /// '1's it returns -1.
        /// </summary>
        public int getFormButtonIndex(int buttonNum)
        {
            int n = 0;
            for (int i = 0; i < this.self_Value.formButton.Length; i++)
            {
                string str = this.self_Value.formButton.Substring(i, 1);
                if (str == "1")
                {
                    n++;
                    if (n == buttonNum)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a flag position to the code that CloseWindows returns. Positions outside 0–4,
        /// including the -1 from an unmatched button, give -1.
        /// </summary>
        public int  getFormButtonReturn(int formButtonIndex)
        {
            switch (formButtonIndex)
            {
                case 0:
                    return 1;
                case 1:
                    return 2; 
                case 2:
                    return 7; 
                case 3:
                    return 3;
                case 4:
                    return 4; 
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Hit-tests the row of square buttons at the top-right. The first square ends 2 pixels
        /// from the right edge, and each next one lies CloseSize + 2 pixels further left. The i-th
        /// square from the right corresponds to the i-th set flag in formButton.
        /// </summary>
        public int CloseWindows(Point e, int CloseSize = 10)
        {
            try
            {
                // Example: picWidth 500 and CloseSize 10 put the first square at X 488–498, the
                // second at 476–486, all at Y 1–11.
                double dbX = this.self_Value.picWidth - CloseSize - 2d;
                double dbY = 1;
                for (int i = 1; i <= this.self_Value.formButton.Length; i++)
                {
                    // The bounds are strict, so a point exactly on a square's edge is not a hit.
                    if (((e.X > dbX) && (e.X < dbX + CloseSize))
                        && ((e.Y > dbY) && (e.Y < dbY + CloseSize)))
                    {
                        //通知主机全屏
                        int FormButtonIndex = getFormButtonIndex(i);
                        return getFormButtonReturn(FormButtonIndex);
                    }
                    // The loop walks leftward once for every character of formButton, including
                    // unset flags. Squares without a matching set flag map to -1.
                    dbX = dbX - CloseSize - 2d;
                }
                return -1;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log((int)PicErrLogFile.LogLevel.ERR, "PicBack|CloseWindows|" + ex.ToString());
                return -1;
            }
        }

        #endregion

        public int CloseButtonIndex(int index)
        {
            // Scans formButton from position index-1 for the first '1' and returns its 1-based
            // position. Example: "0110" with index 1 returns 2. If there is no '1' from that point
            // on, it returns 1. index is 1-based; a value below 1 makes Substring throw.
            int lastIndex = 0;
            int strCount = self_Value.formButton.Length;
            for (int i = index - 1; i < strCount; i++)
            {
                if (self_Value.formButton.Substring(i, 1) == "1")
                {
                    lastIndex = i;
                    break;
                }
            }
            lastIndex = lastIndex + 1;
            return lastIndex;
        }

        //计算图形的分割线
        private void CalGapLine()
        {
            // Finds out whether any visible gap line now lies outside 0..ActualHeight, which
            // typically happens after the control shrinks.
            bool isNeedRecal = false;
            foreach (LineObject lb in self_Value.picGapLine)
            {
                if (lb.b_draw == true)
                {
                    if ((lb.GetYValue() < 0) || (lb.GetYValue() > this.ActualHeight))
                    {
                        isNeedRecal = true;
                        break;
                    }
                }
            }

            // All lines are hidden together rather than only the stray one, because each default
            // position is derived from the line above. OnRender then lays out the whole stack
            // again.
            if (isNeedRecal == true)
            {
                foreach (LineObject lb in self_Value.picGapLine)
                {
                    lb.b_draw = false;
                }
            }
        }

        //逐笔数据变化主图画图
        private void CalDataChangePicDraw()
        {
            // Recalculates Y positions for every picture of the data-change type in
            // selfDrawPicList. It runs after the main range is stored, and each picture receives
            // self_Value.
            foreach (InPicture p in self_Value.selfDrawPicList)
            {
                if (p.GetPicType() == (int)ZdFunction.EPicType.dataChangePic)
                {
                    // The type code is taken to mean the object is a DrawLinePic. If the cast
                    // yields null, the call throws, and the outer handler in OnRender logs it.
                    DrawLinePic draw_P = p as DrawLinePic;
                    draw_P.CalYValue(self_Value);
                }
            }

        }
    }
}
