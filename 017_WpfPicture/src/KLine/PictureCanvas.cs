/*
 * Draws a multi-panel price chart onto a WPF DrawingContext, taking every layout number, scale,
 * colour and data list from one shared kLineValue object. OnRender first draws panel 1 as
 * candles/bars or a price polyline, optionally with an appended second series or the drawTaoLi
 * variant. It then draws panels 2 to 6 as volume rectangles, histogram bars around a midline, or
 * indicator polylines, and finishes with the time-axis labels. Each panel reads rows of
 * calDrawDataList from picBeforeData onward and places them in horizontal slots, reusing cached
 * KLinePicDraw and KRectDraw objects stored in self_Value and growing those caches as needed. When
 * a row falls outside a panel's max/min range, drawing stops and uInfoEvent subscribers get a
 * "reDraw" notice so the owner can rescale. Exceptions raised anywhere under OnRender are logged
 * to PicErrLogFile instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using WpfPicture.CommonFunction;
using DrawParamter = CommonFunction.DrawParamter;

namespace WpfPicture.KLine
{
    /// <summary>
    /// A UserControl that has no child elements; all its output comes from OnRender. It reads the
    /// kLineValue passed in and also writes back to it: the drawing caches, the logo flags, drawPro
    /// and kPicDrawCount.
    /// </summary>
    public class PictureCanvas : UserControl
    {
        #region 用户地件
        /// <summary>
        /// Backing delegate for uInfoEvent. It stays null until someone subscribes, and ReDrawPic
        /// is the only place that invokes it.
        /// </summary>
        private UserControlInfoEvent.UserControlInfoHandler uInfo = null;
        /// <summary>
        /// Explicit add/remove accessors that combine subscribers into uInfo. Consumers subscribe
        /// here to learn that the scale no longer fits the data.
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent
        {
            add { uInfo += value; }
            remove { uInfo -= value; }
        }

        #endregion

        /// <summary>
        /// Shared chart state: settings, data rows, per-panel scales and the reusable draw-object
        /// lists. OnRender reads it on every pass, so it must be assigned before the control
        /// renders. Only the one-argument constructor assigns it.
        /// </summary>
        private kLineValue self_Value;
        /// <summary>
        /// Reusable geometry for the panel-1 price polyline. drawMainPic, drawMainPicAppend and
        /// drawMainPicTaoLi clear it and reopen it on each pass. DrawLines and DrawCircle declare a
        /// local of the same name, which hides this field inside those methods.
        /// </summary>
        private StreamGeometry _cueGeometry = new StreamGeometry();
        /// <summary>
        /// Second reusable geometry, used only by drawMainPicAppend for the polyline of the
        /// appended series.
        /// </summary>
        private StreamGeometry _appendGeometry = new StreamGeometry();

        /// <summary>
        /// Sets a Transparent brush rather than leaving the background null. In WPF this makes the
        /// whole control area hit-testable for mouse input even where nothing is drawn.
        /// </summary>
        public PictureCanvas()
        {
            this.Background = Brushes.Transparent;
        }
        /// <summary>
        /// Main constructor. It stores the shared state that every drawing method depends on.
        /// </summary>
        public PictureCanvas(kLineValue in_Value)
        {
            this.Background = Brushes.Transparent;
            this.self_Value = in_Value;
            // Aliased edge mode switches off anti-aliasing for this element's drawings. One-pixel
            // lines and bar edges then stay sharp instead of being smeared across two pixels.
            this.SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
        }

        /// <summary>
        /// 重绘图形
        /// </summary>
        private void ReDrawPic()
        {
            // The null check covers the case with no subscribers. Every caller returns right after
            // this call, so the current frame is abandoned and the owner is expected to rescale
            // and redraw.
            if (uInfo != null)
            {
                uInfo(this, new UserControlInfoEvent("reDraw"));
            }
        }

        /// <summary>
        /// Rendering order is: panel 1, then panels 2 to 6 in ascending order, then the time axis.
        /// drawPicPart is the number of panels, and a panel is drawn only when drawPicPart is at
        /// least its number.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // The base call runs first so the Transparent background is painted beneath
                // everything this method draws.
                base.OnRender(dc);

                // While beginDraw is false only the background is rendered, which lets the owner
                // finish filling self_Value before anything is plotted.
                if (!self_Value.beginDraw) return;

                #region 绘制主图

                if (self_Value.drawPicPart >= 1)
                {
                    // drawAppend chooses the overlay path. With it off, drawTaoLi chooses between
                    // the plain polyline variant and the full main chart.
                    if (!self_Value.drawAppend)
                    {
                        if (self_Value.drawTaoLi)
                        {
                            this.drawMainPicTaoLi(dc);
                        }
                        else
                        {
                            // Only drawMainPic reports failure. Its false result means a row fell
                            // outside the panel-1 range and ReDrawPic has already run, so the
                            // lower panels and the axis are skipped for this frame.
                            // drawMainPicTaoLi and drawMainPicAppend return nothing, so the lower
                            // panels are drawn after them in any case.
                            if (!this.drawMainPic(dc)) return;
                        }
                    }
                    else
                    {
                        this.drawMainPicAppend(dc);
                    }
                }

                #endregion
                #region 绘制2号图线体
                if (self_Value.drawPicPart >= 2)
                {
                    // The palette counter restarts for each panel, so the first series without an
                    // explicit colour in every panel takes palette entry 0.
                    int _peniIndex = 0;
                    // The top y of panel 2 is the y of the first separator line (picGapLine[0])
                    // plus the height of the panel's caption text. Panel n uses picGapLine[n-2]
                    // the same way.
                    double _Two_Top = self_Value.picGapLine[0].GetYValue() + self_Value.picPartTxtHeight;

                    // Collects the indicator parts assigned to panel 2 and draws them in list
                    // order, so later parts paint over earlier ones.
                    List<PicPart> _pics_1 = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 2);
                    for (int pic_index = 0; pic_index < _pics_1.Count(); pic_index++)
                    {

                        PicPart _PicPart_1 = _pics_1[pic_index];
                        #region drawPart

                        // A TradeVol part first draws one volume rectangle per visible row. It
                        // then continues to its parameter series like any other part.
                        if (_PicPart_1.pic_Name == "TradeVol")
                        {
                            int _indexk = 0;
                            int _tvolcount = self_Value.drawKRectPicList.Count();
                            // With no data rows, continue skips the rest of this part, including
                            // its parameter series, and moves on to the next part of the panel.
                            if(self_Value.calDrawDataList is null)
                            {
                                continue;
                            }
                            int _calCount = 0;
                            // drawLastPic leaves out the final row. For example, with 120 rows and
                            // picBeforeData 20, rows 20 to 118 (99 bars) are drawn instead of rows
                            // 20 to 119 (100 bars).
                            if (self_Value.drawLastPic)
                            {
                                _calCount = self_Value.calDrawDataList.Count() - 1;
                            }
                            else
                            {
                                _calCount = self_Value.calDrawDataList.Count();
                            }

                            // _indexk counts drawn slots from 0, so the first visible row always
                            // occupies slot 0 whatever picBeforeData is.
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _calCount; _dataRead++)
                            {
                                global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                // A volume above the panel's maximum means the current scale is
                                // stale. The owner is told to rescale, and the method returns from
                                // OnRender entirely, so later panels and the time axis are not
                                // drawn in this pass.
                                if (row_MarketData.tradeVol > self_Value.twoMaxValue)
                                {
                                    this.ReDrawPic();
                                    return;
                                }
                                // Only on the first visible row is the cache realigned with the
                                // scrolled data window.
                                if (_dataRead == self_Value.picBeforeData)
                                {
                                    // Looks for a cached bar whose dateTime matches the first
                                    // visible row; FindIndex gives -1 when there is none.
                                    int index_ = self_Value.drawKRectPicList.FindIndex(d => d.dateTime.Equals(row_MarketData.dateTime));
                                    if (index_ > 1)
                                    {
                                        // Removes the first index_ - 1 cached bars. For example, a
                                        // match at position 5 drops four entries and ends up at
                                        // position 1. A match at 0 or 1, or no match at all,
                                        // leaves the cache untouched.
                                        self_Value.drawKRectPicList.RemoveRange(0, index_ - 1);
                                        // The count is refreshed so the reuse-or-append test below
                                        // uses the cache length after the removal.
                                        _tvolcount = self_Value.drawKRectPicList.Count();
                                    }
                                }
                                // Slots inside the cache reuse an existing KRectDraw, and slots
                                // past its end create and append a new one. Both branches set the
                                // same fields and draw at slot _indexk, so the cache grows to the
                                // largest number of bars drawn so far.
                                if (_indexk < _tvolcount)
                                {
                                    KRectDraw draw = self_Value.drawKRectPicList[_indexk];
                                    // drawKRectPicList is shared by every volume panel, so a
                                    // TradeVol part in another panel overwrites these scale fields
                                    // on the same objects when it draws.
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.twoMinValue;
                                    draw.ScreenMaxValue = self_Value.twoMaxValue;
                                    draw.ScreenHeight = self_Value.twoHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    // DrawRectPic receives the slot index and the layout widths
                                    // and places the bar itself, using the up, down and unchanged
                                    // colours.
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                else
                                {
                                    KRectDraw draw = new KRectDraw();
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.twoMinValue;
                                    draw.ScreenMaxValue = self_Value.twoMaxValue;
                                    draw.ScreenHeight = self_Value.twoHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    self_Value.drawKRectPicList.Add(draw);
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                _indexk++;
                            }

                        }
                        #endregion
                        // Every part, TradeVol included, then draws its parameter series into the
                        // same panel.
                        List<DrawParamter> _drawParam_2 = _PicPart_1.pic_D_Param;
                        for (int _indexd = 0; _indexd < _drawParam_2.Count(); _indexd++)
                        {
                            DrawParamter pa_2 = _drawParam_2[_indexd];
                            // Series named refLine, in any letter case under the current culture,
                            // are skipped.
                            if (pa_2.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                continue;
                            // Because && binds tighter than ||, this matches three pairs: the MACD
                            // series of a MACD part, the DDI series of a DDI part, and the MACD
                            // series of a VMACD part. These are drawn as vertical bars, and all
                            // other series are drawn as lines.
                            if (_PicPart_1.pic_Name == "MACD" && pa_2.par_Name == "MACD" || _PicPart_1.pic_Name == "DDI" && pa_2.par_Name == "DDI" || _PicPart_1.pic_Name == "VMACD" && pa_2.par_Name == "MACD")
                            {
                                // The bars grow from the vertical midpoint of the panel. For
                                // example, a top of 300 and a height of 100 give a midline at y
                                // 350.
                                double zeroH = _Two_Top + self_Value.twoHeight / 2;
                                // A par_value that is not a List<double> draws nothing for this
                                // series.
                                if (pa_2.par_value is List<double>)
                                {
                                    List<double> drawList_x = (List<double>)pa_2.par_value;
                                    // CalListMACD turns the values into y coordinates using the
                                    // panel maximum, height and top. The result is indexed by row
                                    // like the source list, which is why it is read with _dataRead
                                    // below.
                                    List<double> _doubles = ZdFunction.CalListMACD(drawList_x, self_Value.twoMaxValue,
                                        self_Value.twoHeight, _Two_Top);
                                    int _mindex = 0; int _endindex = 0;
                                    _mindex = 0;
                                    if (self_Value.drawLastPic)
                                        _endindex = _doubles.Count() - 1;
                                    else
                                        _endindex = _doubles.Count();
                                    
                                    // The row index starts at picBeforeData while _mindex counts
                                    // slots from 0, so the first visible value lands in slot 0.
                                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                                    {
                                        // Each slot is 2·kPicWidth + kPicGap wide, and the bar
                                        // sits at the slot centre. For example, with kPicWidth 3,
                                        // kPicGap 2, picLeftWidth 50 and slot 4: 4·8 + 50 + 3 =
                                        // 85.
                                        double _pc = _mindex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                 
                                        // WPF y grows downward, so a y above the midline (a
                                        // smaller number) gets upColor. A y on or below the
                                        // midline gets downColor.
                                        if (_doubles[_dataRead] < zeroH)
                                        {
                                            // A new Pen and brush are made for every bar. The
                                            // default Pen thickness of 1 gives one-pixel-wide
                                            // bars.
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        else
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }

                                        _mindex += 1;
                                    }
                                }
                            }
                            else
                            {
                                // Line series: the colour comes from the part's colour list, or
                                // from the shared palette when the list has none.
                                Pen _drawPen = new Pen();
                                // The colour is matched by exact series name using string.Equals,
                                // which compares ordinally and is case-sensitive.
                                DrawColor _drawColor = _PicPart_1.pic_Color_Param.Find(par => par.par_Name.Equals(pa_2.par_Name));
                                SolidColorBrush drawBrush;
                                // Only series without a configured colour consume palette slots.
                                // For example, if series A is coloured and B and C are not, B gets
                                // entry 0 and C gets entry 1.
                                if (_drawColor == null)
                                {
                                    // kPerLineBrush is used when it has entries. Otherwise
                                    // GetDrabetorGeDefaultBrush supplies the brush for the same
                                    // index.
                                    if (ZdFunction.kPerLineBrush.Count() > 0)
                                    {
                                        drawBrush = new SolidColorBrush(ZdFunction.kPerLineBrush[_peniIndex]);
                                    }
                                    else
                                    {
                                        drawBrush = ZdFunction.GetDrabetorGeDefaultBrush(_peniIndex, 0);
                                    }
                                    _peniIndex += 1;
                                }
                                else
                                {
                                    drawBrush = new SolidColorBrush(_drawColor.par_Color);
                                }
                                _drawPen.Brush = drawBrush;
                                if (pa_2.par_value is List<double>)
                                {
                                    List<double> drawList_z = (List<double>)pa_2.par_value;
                                    // CalListValue maps the values to y coordinates between the
                                    // panel's min and max over its height, offset by the panel
                                    // top.
                                    List<double> _syls = ZdFunction.CalListValue(drawList_z, self_Value.twoMaxValue,
                                        self_Value.twoMinValue, self_Value.twoHeight, _Two_Top);
                                    // pic_Selected makes DrawLines add hot-colour squares along
                                    // the line so the selected indicator stands out.
                                    this.DrawLines(_syls, dc, _drawPen, _PicPart_1.pic_Selected);
                                }
                            }
                        }

                    }
                }
                #endregion

                #region 绘制3号体线图

                // Panel 3 follows the same steps as panel 2. It uses picGapLine[1] for its top and
                // the three* scale fields.
                if (self_Value.drawPicPart >= 3)
                {
                    int _peniIndex = 0;
                    // The name _Two_Top is reused here, but this value is panel 3's top: the
                    // second separator y plus the caption height.
                    double _Two_Top = self_Value.picGapLine[1].GetYValue() + self_Value.picPartTxtHeight;
                    // Only parts with pic_Id 3 belong to this panel.
                    List<PicPart> _pics_1 = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 3);
                    for (int pic_index = 0; pic_index < _pics_1.Count(); pic_index++)
                    {
                        PicPart _PicPart_1 = _pics_1[pic_index];
                        // The volume bars here reuse the same drawKRectPicList cache as panel 2,
                        // reassigning the scale fields to panel 3's values before each draw.
                        if (_PicPart_1.pic_Name == "TradeVol")
                        {
                            int _indexk = 0;
                            int _tvolcount = self_Value.drawKRectPicList.Count();
                            if (self_Value.calDrawDataList == null)
                            {
                                continue;
                            }
                            int  _endindex = 0;
                            if (self_Value.drawLastPic)
                            {
                                _endindex = self_Value.calDrawDataList.Count() - 1;
                            }
                            else
                            {
                                _endindex = self_Value.calDrawDataList.Count();
                            }
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                            {
                                global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                // Exceeding threeMaxValue triggers the rescale notice and ends the
                                // whole render pass.
                                if (row_MarketData.tradeVol > self_Value.threeMaxValue)
                                {
                                    this.ReDrawPic();
                                    return;
                                }
                                if (_dataRead == self_Value.picBeforeData)
                                {
                                    // Same cache realignment as panel 2: a match at position k > 1
                                    // drops k - 1 leading entries.
                                    int index_ = self_Value.drawKRectPicList.FindIndex(d => d.dateTime.Equals(row_MarketData.dateTime));
                                    if (index_ > 1)
                                    {
                                        self_Value.drawKRectPicList.RemoveRange(0, index_ - 1);
                                        _tvolcount = self_Value.drawKRectPicList.Count();
                                    }
                                }
                                // Reuse a cached bar for this slot, or append a new one once the
                                // slot passes the cache length.
                                if (_indexk < _tvolcount)
                                {
                                    KRectDraw draw = self_Value.drawKRectPicList[_indexk];
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.threeMinValue;
                                    draw.ScreenMaxValue = self_Value.threeMaxValue;
                                    draw.ScreenHeight = self_Value.threeHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                else
                                {
                                    KRectDraw draw = new KRectDraw();
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.threeMinValue;
                                    draw.ScreenMaxValue = self_Value.threeMaxValue;
                                    draw.ScreenHeight = self_Value.threeHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    self_Value.drawKRectPicList.Add(draw);
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                _indexk++;
                            }

                        }
                        List<DrawParamter> _drawParam_3 = _PicPart_1.pic_D_Param;
                        for (int _indexd = 0; _indexd < _drawParam_3.Count(); _indexd++)
                        {
                            DrawParamter pa_3 = _drawParam_3[_indexd];
                            if (pa_3.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                continue;
                            // The same three name pairs as in panel 2 select the histogram
                            // drawing.
                            if (_PicPart_1.pic_Name == "MACD" && pa_3.par_Name == "MACD" || _PicPart_1.pic_Name == "DDI" && pa_3.par_Name == "DDI" || _PicPart_1.pic_Name == "VMACD" && pa_3.par_Name == "MACD")
                            {
                                // The histogram midline is half of threeHeight below panel 3's
                                // top.
                                double zeroH = _Two_Top + self_Value.threeHeight / 2;
                                if (pa_3.par_value is List<double>)
                                {
                                    List<double> drawList_x = (List<double>)pa_3.par_value;
                                    List<double> _doubles = ZdFunction.CalListMACD(drawList_x, self_Value.threeMaxValue,
                                        self_Value.threeHeight, _Two_Top);
                                    int _mindex = 0;int _endindex = 0;
                               
                                    _mindex = 0;
                                    if (self_Value.drawLastPic)
                                        _endindex = _doubles.Count() - 1;
                                    else
                                        _endindex = _doubles.Count();
                                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                                    {
                                        // Same slot-centre formula as everywhere else in this
                                        // class, so bars line up with the candles above.
                                        double _pc = _mindex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                        
                                        // Above the midline means upColor, on or below means
                                        // downColor.
                                        if (_doubles[_dataRead] < zeroH)
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        else
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        _mindex += 1;
                                    }
                                }
                            }
                            else
                            {
                                // The colour lookup and the palette fallback match panel 2's, with
                                // the palette index restarted at 0 for this panel.
                                DrawColor _drawColor = _PicPart_1.pic_Color_Param.Find(par => par.par_Name.Equals(pa_3.par_Name));
                                Pen _drawPen = new Pen();
                                SolidColorBrush drawBrush;
                                if (_drawColor == null)
                                {
                                    if (ZdFunction.kPerLineBrush.Count() > 0)
                                    {
                                        drawBrush = new SolidColorBrush(ZdFunction.kPerLineBrush[_peniIndex]);
                                    }
                                    else
                                    {
                                        drawBrush = ZdFunction.GetDrabetorGeDefaultBrush(_peniIndex, 0);
                                    }
                                    _peniIndex += 1;
                                }
                                else
                                {
                                    drawBrush = new SolidColorBrush(_drawColor.par_Color);
                                }
                                _drawPen.Brush = drawBrush;
                                if (pa_3.par_value is List<double>)
                                {
                                    List<double> drawList_z = (List<double>)pa_3.par_value;
                                    // Values are scaled with panel 3's max, min and height.
                                    List<double> _syls = ZdFunction.CalListValue(drawList_z, self_Value.threeMaxValue,
                                        self_Value.threeMinValue, self_Value.threeHeight, _Two_Top);
                                    this.DrawLines(_syls, dc, _drawPen, _PicPart_1.pic_Selected);
                                }
                            }
                        }

                    }
                }
                #endregion

                #region 绘制4号体线图

                // Panel 4 uses picGapLine[2] and the four* scale fields; its logic matches panels
                // 2 and 3.
                if (self_Value.drawPicPart >= 4)
                {
                    int _peniIndex = 0;
                    // Panel 4's top is the third separator line plus the caption height.
                    double _Two_Top = self_Value.picGapLine[2].GetYValue() + self_Value.picPartTxtHeight;
                    List<PicPart> _pics_1 = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 4);
                    for (int pic_index = 0; pic_index < _pics_1.Count(); pic_index++)
                    {
                        PicPart _PicPart_1 = _pics_1[pic_index];
                        if (_PicPart_1.pic_Name == "TradeVol")
                        {
                            int _indexk = 0;
                            int _tvolcount = self_Value.drawKRectPicList.Count();
                            if (self_Value.calDrawDataList == null)
                            {
                                continue;
                            }
                            int _endindex = 0;
                            if (self_Value.drawLastPic)
                            {
                                _endindex = self_Value.calDrawDataList.Count() - 1;
                            }
                            else
                            {
                                _endindex = self_Value.calDrawDataList.Count();
                            }
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                            {
                                global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                // A volume above fourMaxValue aborts the frame and asks the owner
                                // to rescale.
                                if (row_MarketData.tradeVol > self_Value.fourMaxValue)
                                {
                                    this.ReDrawPic();
                                    return;
                                }
                                if (_dataRead == self_Value.picBeforeData)
                                {
                                    // Realigns the shared bar cache with the first visible row, as
                                    // in the panels above.
                                    int index_ = self_Value.drawKRectPicList.FindIndex(d => d.dateTime.Equals(row_MarketData.dateTime));
                                    if (index_ > 1)
                                    {
                                        self_Value.drawKRectPicList.RemoveRange(0, index_ - 1);
                                        _tvolcount = self_Value.drawKRectPicList.Count();
                                    }
                                }
                                // Reuse or append a KRectDraw, then draw it at slot _indexk with
                                // panel 4's scale.
                                if (_indexk < _tvolcount)
                                {
                                    KRectDraw draw = self_Value.drawKRectPicList[_indexk];
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.fourMinValue;
                                    draw.ScreenMaxValue = self_Value.fourMaxValue;
                                    draw.ScreenHeight = self_Value.fourHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                else
                                {
                                    KRectDraw draw = new KRectDraw();
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.fourMinValue;
                                    draw.ScreenMaxValue = self_Value.fourMaxValue;
                                    draw.ScreenHeight = self_Value.fourHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    self_Value.drawKRectPicList.Add(draw);
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                _indexk++;
                            }

                        }
                        List<DrawParamter> _drawParam_4 = _PicPart_1.pic_D_Param;
                        for (int _indexd = 0; _indexd < _drawParam_4.Count(); _indexd++)
                        {
                            DrawParamter pa_4 = _drawParam_4[_indexd];
                            if (pa_4.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                continue;
                            // Histogram pairs: MACD/MACD, DDI/DDI and VMACD/MACD.
                            if (_PicPart_1.pic_Name == "MACD" && pa_4.par_Name == "MACD" || _PicPart_1.pic_Name == "DDI" && pa_4.par_Name == "DDI" || _PicPart_1.pic_Name == "VMACD" && pa_4.par_Name == "MACD")
                            {
                                // Panel 4's midline, half of fourHeight below its top.
                                double zeroH = _Two_Top + self_Value.fourHeight / 2;
                                if (pa_4.par_value is List<double>)
                                {
                                    List<double> drawList_x = (List<double>)pa_4.par_value;
                                    List<double> _doubles = ZdFunction.CalListMACD(drawList_x, self_Value.fourMaxValue,
                                        self_Value.fourHeight, _Two_Top);
                                    int _mindex = 0; int _endindex = 0;
                                
                                    _mindex = 0;
                                    if (self_Value.drawLastPic)
                                        _endindex = _doubles.Count() - 1;
                                    else
                                        _endindex = _doubles.Count();
                                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                                    {
                                        // Slot centre for the bar at slot _mindex.
                                        double _pc = _mindex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                   
                                        if (_doubles[_dataRead] < zeroH)
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        else
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        _mindex += 1;
                                    }
                                }
                            }
                            else
                            {
                                DrawColor _drawColor = _PicPart_1.pic_Color_Param.Find(par => par.par_Name.Equals(pa_4.par_Name));
                                Pen _drawPen = new Pen();
                                SolidColorBrush drawBrush;
                                // An unconfigured series takes the next palette colour and
                                // advances the counter.
                                if (_drawColor == null)
                                {
                                    if (ZdFunction.kPerLineBrush.Count() > 0)
                                    {
                                        drawBrush = new SolidColorBrush(ZdFunction.kPerLineBrush[_peniIndex]);
                                    }
                                    else
                                    {
                                        drawBrush = ZdFunction.GetDrabetorGeDefaultBrush(_peniIndex, 0);
                                    }
                                    _peniIndex += 1;
                                }
                                else
                                {
                                    drawBrush = new SolidColorBrush(_drawColor.par_Color);
                                }
                                _drawPen.Brush = drawBrush;
                                if (pa_4.par_value is List<double>)
                                {
                                    List<double> drawList_z = (List<double>)pa_4.par_value;
                                    // Panel 4 scale mapping for the line values.
                                    List<double> _syls = ZdFunction.CalListValue(drawList_z, self_Value.fourMaxValue,
                                        self_Value.fourMinValue, self_Value.fourHeight, _Two_Top);
                                    this.DrawLines(_syls, dc, _drawPen, _PicPart_1.pic_Selected);
                                }
                            }
                        }


                    }
                }
                #endregion

                #region 绘制5号体线图

                // Panel 5 uses picGapLine[3] and the five* scale fields, with the same per-part
                // steps.
                if (self_Value.drawPicPart >= 5)
                {
                    int _peniIndex = 0;
                    // Panel 5's top is the fourth separator line plus the caption height.
                    double _Two_Top = self_Value.picGapLine[3].GetYValue() + self_Value.picPartTxtHeight;
                    List<PicPart> _pics_1 = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 5);
                    for (int pic_index = 0; pic_index < _pics_1.Count(); pic_index++)
                    {
                        PicPart _PicPart_1 = _pics_1[pic_index];
                        if (_PicPart_1.pic_Name == "TradeVol")
                        {
                            int _indexk = 0;
                            int _tvolcount = self_Value.drawKRectPicList.Count();
                            if (self_Value.calDrawDataList == null)
                            {
                                continue;
                            }
                            int _endindex = 0;
                            if (self_Value.drawLastPic)
                            {
                                _endindex = self_Value.calDrawDataList.Count() - 1;
                            }
                            else
                            {
                                _endindex = self_Value.calDrawDataList.Count();
                            }
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                            {
                                global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                // A volume above fiveMaxValue stops this render pass after
                                // notifying subscribers.
                                if (row_MarketData.tradeVol > self_Value.fiveMaxValue)
                                {
                                    this.ReDrawPic();
                                    return;
                                }
                                if (_dataRead == self_Value.picBeforeData)
                                {
                                    // First-row realignment of the shared volume-bar cache.
                                    int index_ = self_Value.drawKRectPicList.FindIndex(d => d.dateTime.Equals(row_MarketData.dateTime));
                                    if (index_ > 1)
                                    {
                                        self_Value.drawKRectPicList.RemoveRange(0, index_ - 1);
                                        _tvolcount = self_Value.drawKRectPicList.Count();
                                    }
                                }
                                // Reuse or append a cached KRectDraw for this slot.
                                if (_indexk < _tvolcount)
                                {
                                    KRectDraw draw = self_Value.drawKRectPicList[_indexk];
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.fiveMinValue;
                                    draw.ScreenMaxValue = self_Value.fiveMaxValue;
                                    draw.ScreenHeight = self_Value.fiveHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                else
                                {
                                    KRectDraw draw = new KRectDraw();
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.fiveMinValue;
                                    draw.ScreenMaxValue = self_Value.fiveMaxValue;
                                    draw.ScreenHeight = self_Value.fiveHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    self_Value.drawKRectPicList.Add(draw);
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                _indexk++;
                            }

                        }
                        List<DrawParamter> _drawParam_5 = _PicPart_1.pic_D_Param;
                        for (int _indexd = 0; _indexd < _drawParam_5.Count(); _indexd++)
                        {
                            DrawParamter pa_5 = _drawParam_5[_indexd];
                            if (pa_5.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                continue;

                            // Histogram selection by part and series name, as in the other panels.
                            if (_PicPart_1.pic_Name == "MACD" && pa_5.par_Name == "MACD" || _PicPart_1.pic_Name == "DDI" && pa_5.par_Name == "DDI" || _PicPart_1.pic_Name == "VMACD" && pa_5.par_Name == "MACD")
                            {
                                // Midline at half of fiveHeight below panel 5's top.
                                double zeroH = _Two_Top + self_Value.fiveHeight / 2;
                                if (pa_5.par_value is List<double>)
                                {
                                    List<double> drawList_x = (List<double>)pa_5.par_value;
                                    List<double> _doubles = ZdFunction.CalListMACD(drawList_x, self_Value.fiveMaxValue,
                                        self_Value.fiveHeight, _Two_Top);
                                    int _mindex = 0;
                                    int _endindex = 0;
                            
                                    _mindex = 0;
                                    if (self_Value.drawLastPic)
                                        _endindex = _doubles.Count() - 1;
                                    else
                                        _endindex = _doubles.Count();
                                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                                    {
                                        // Bar x at the centre of slot _mindex.
                                        double _pc = _mindex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                            
                                        if (_doubles[_dataRead] < zeroH)
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        else
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        _mindex += 1;
                                    }
                                }
                            }
                            else
                            {
                                DrawColor _drawColor = _PicPart_1.pic_Color_Param.Find(par => par.par_Name.Equals(pa_5.par_Name));
                                Pen _drawPen = new Pen();
                                SolidColorBrush drawBrush;
                                // Fall back to the palette when the part has no colour for this
                                // series name.
                                if (_drawColor == null)
                                {
                                    if (ZdFunction.kPerLineBrush.Count() > 0)
                                    {
                                        drawBrush = new SolidColorBrush(ZdFunction.kPerLineBrush[_peniIndex]);
                                    }
                                    else
                                    {
                                        drawBrush = ZdFunction.GetDrabetorGeDefaultBrush(_peniIndex, 0);
                                    }
                                    _peniIndex += 1;
                                }
                                else
                                {
                                    drawBrush = new SolidColorBrush(_drawColor.par_Color);
                                }
                                _drawPen.Brush = drawBrush;
                                if (pa_5.par_value is List<double>)
                                {
                                    List<double> drawList_z = (List<double>)pa_5.par_value;
                                    // Scale to panel 5's range before drawing the polyline.
                                    List<double> _syls = ZdFunction.CalListValue(drawList_z, self_Value.fiveMaxValue,
                                        self_Value.fiveMinValue, self_Value.fiveHeight, _Two_Top);
                                    this.DrawLines(_syls, dc, _drawPen, _PicPart_1.pic_Selected);
                                }
                            }
                        }


                    }
                }
                #endregion

                #region 绘制6号体线图

                // Panel 6, the last one, uses picGapLine[4] and the six* scale fields.
                if (self_Value.drawPicPart >= 6)
                {
                    int _peniIndex = 0;
                    // Panel 6's top is the fifth separator line plus the caption height.
                    double _Two_Top = self_Value.picGapLine[4].GetYValue() + self_Value.picPartTxtHeight;
                    List<PicPart> _pics_1 = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 6);
                    for (int pic_index = 0; pic_index < _pics_1.Count(); pic_index++)
                    {
                        PicPart _PicPart_1 = _pics_1[pic_index];
                        if (_PicPart_1.pic_Name == "TradeVol")
                        {
                            int _indexk = 0;
                            int _tvolcount = self_Value.drawKRectPicList.Count();
                            if (self_Value.calDrawDataList == null)
                            {
                                continue;
                            }
                            int _endindex = 0;
                            if (self_Value.drawLastPic)
                            {
                                _endindex = self_Value.calDrawDataList.Count() - 1;
                            }
                            else
                            {
                                _endindex = self_Value.calDrawDataList.Count();
                            }
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                            {
                                global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                // A volume above sixMaxValue ends the pass with a rescale request.
                                if (row_MarketData.tradeVol > self_Value.sixMaxValue)
                                {
                                    this.ReDrawPic();
                                    return;
                                }
                                if (_dataRead == self_Value.picBeforeData)
                                {
                                    // Realigns the shared cache on the first visible row.
                                    int index_ = self_Value.drawKRectPicList.FindIndex(d => d.dateTime.Equals(row_MarketData.dateTime));
                                    if (index_ > 1)
                                    {
                                        self_Value.drawKRectPicList.RemoveRange(0, index_ - 1);
                                        _tvolcount = self_Value.drawKRectPicList.Count();
                                    }
                                }
                                // Reuse or append a KRectDraw for slot _indexk.
                                if (_indexk < _tvolcount)
                                {
                                    KRectDraw draw = self_Value.drawKRectPicList[_indexk];
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.sixMinValue;
                                    draw.ScreenMaxValue = self_Value.sixMaxValue;
                                    draw.ScreenHeight = self_Value.sixHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                else
                                {
                                    KRectDraw draw = new KRectDraw();
                                    draw.PicTopY = _Two_Top;
                                    draw.ScreenMinValue = self_Value.sixMinValue;
                                    draw.ScreenMaxValue = self_Value.sixMaxValue;
                                    draw.ScreenHeight = self_Value.sixHeight;
                                    draw.dateTime = row_MarketData.dateTime;
                                    draw.ClosePrice = row_MarketData.closePrice;
                                    draw.TradeVol = row_MarketData.tradeVol;
                                    draw.OpenPrice = row_MarketData.openPrice;
                                    self_Value.drawKRectPicList.Add(draw);
                                    draw.DrawRectPic(dc, _indexk, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth, self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                }
                                _indexk++;
                            }

                        }
                        List<DrawParamter> _drawParam_5 = _PicPart_1.pic_D_Param;
                        for (int _indexd = 0; _indexd < _drawParam_5.Count(); _indexd++)
                        {
                            DrawParamter pa_5 = _drawParam_5[_indexd];
                            if (pa_5.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                                continue;

                            // Histogram pairs are the same three name combinations.
                            if (_PicPart_1.pic_Name == "MACD" && pa_5.par_Name == "MACD" || _PicPart_1.pic_Name == "DDI" && pa_5.par_Name == "DDI" || _PicPart_1.pic_Name == "VMACD" && pa_5.par_Name == "MACD")
                            {
                                // Midline at half of sixHeight below panel 6's top.
                                double zeroH = _Two_Top + self_Value.sixHeight / 2;
                                if (pa_5.par_value is List<double>)
                                {
                                    List<double> drawList_x = (List<double>)pa_5.par_value;
                                    List<double> _doubles = ZdFunction.CalListMACD(drawList_x, self_Value.sixMaxValue,
                                        self_Value.sixHeight, _Two_Top);
                                    int _mindex = 0;
                                    int _endindex = 0;

                                    _mindex = 0;
                                    if (self_Value.drawLastPic)
                                        _endindex = _doubles.Count() - 1;
                                    else
                                        _endindex = _doubles.Count();
                                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                                    {
                                        // Bar x at the slot centre.
                                        double _pc = _mindex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
 
                                        if (_doubles[_dataRead] < zeroH)
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.upColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        else
                                        {
                                            Pen _drawPen = new Pen();
                                            _drawPen.Brush = new SolidColorBrush(self_Value.downColor);
                                            dc.DrawLine(_drawPen, new Point(_pc, _doubles[_dataRead]), new Point(_pc, zeroH));
                                        }
                                        _mindex += 1;
                                    }
                                }
                            }
                            else
                            {
                                DrawColor _drawColor = _PicPart_1.pic_Color_Param.Find(par => par.par_Name.Equals(pa_5.par_Name));
                                Pen _drawPen = new Pen();
                                SolidColorBrush drawBrush;
                                // Unconfigured series take the next palette colour for this panel.
                                if (_drawColor == null)
                                {
                                    if (ZdFunction.kPerLineBrush.Count() > 0)
                                    {
                                        drawBrush = new SolidColorBrush(ZdFunction.kPerLineBrush[_peniIndex]);
                                    }
                                    else
                                    {
                                        drawBrush = ZdFunction.GetDrabetorGeDefaultBrush(_peniIndex, 0);
                                    }
                                    _peniIndex += 1;
                                }
                                else
                                {
                                    drawBrush = new SolidColorBrush(_drawColor.par_Color);
                                }
                                _drawPen.Brush = drawBrush;
                                if (pa_5.par_value is List<double>)
                                {
                                    List<double> drawList_z = (List<double>)pa_5.par_value;
                                    // Scale to panel 6's range, then draw with DrawLines.
                                    List<double> _syls = ZdFunction.CalListValue(drawList_z, self_Value.sixMaxValue,
                                        self_Value.sixMinValue, self_Value.sixHeight, _Two_Top);
                                    this.DrawLines(_syls, dc, _drawPen, _PicPart_1.pic_Selected);
                                }
                            }
                        }


                    }
                }
                #endregion

                // Time labels are drawn last so they sit over all the plots. They are skipped
                // whenever an earlier step returned early.
                this.drawAllTime(dc);
            }
            catch (Exception ex)
            {
                // Any exception ends the frame at whatever has been drawn so far and is logged
                // with this method's tag instead of being rethrown.
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|OnRender|" + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制主线
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        private bool drawMainPic(DrawingContext dc)
        {
            // Draws panel 1. A KLine part draws bars or a price polyline with high/low logos,
            // selection markers and fill markers, followed by its own series lines. Other parts
            // draw their series through drawMainPicLine. It returns false, after notifying
            // subscribers, as soon as a row's high or low leaves the panel-1 range.
            int _peniIndex = 0;
            int _kIndex = 0;
            // Reset first so an early return leaves the count at 0. The final value is written
            // only after the whole panel has drawn.
            self_Value.kPicDrawCount = 0;
            // The top of panel 1 is the chart's top margin plus the caption text height.
            double _Top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
            List<PicPart> _pics = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 1);
            for (int pic_index = 0; pic_index < _pics.Count(); pic_index++)
            {
                PicPart _PicPart = _pics[pic_index];

                if (_PicPart.pic_Name == "KLine")
                {
                    // The cache length is taken before the loop. Slots at or beyond it get new
                    // KLinePicDraw objects appended.
                    int _drawCount = self_Value.drawKLinePicList.Count();
                    // With no data rows, continue skips this KLine part, including its series
                    // lines.
                    if (self_Value.calDrawDataList == null)
                    {
                        continue;
                    }

                    int _endread = 0;
                    if (self_Value.drawLastPic)
                    {
                        _endread = self_Value.calDrawDataList.Count() - 1;
                    }
                    else
                    {
                        _endread = self_Value.calDrawDataList.Count();
                    }
                    // The shared polyline geometry is rebuilt from scratch every pass.
                    _cueGeometry.Clear();
                    using (StreamGeometryContext ctx = _cueGeometry.Open())
                    {
                        // Both flags are reset to true so that only the first bar whose high
                        // equals logoMaxPrice, and the first whose low equals logoMinPrice, get a
                        // label in each pass.
                        self_Value.drawMaxLogo = true;
                        self_Value.drawMinLogo = true;

                        for (int _dataRead = self_Value.picBeforeData; _dataRead < _endread; _dataRead++)
                        {
                            global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                            // A high above the top of the scale means the scale is stale: the
                            // owner is notified and the frame is abandoned.
                            if (row_MarketData.highPrice>self_Value.oneMaxValue)
                            {
                                this.ReDrawPic();
                                return false;
                            }
                            // A low below the bottom of the scale is handled the same way.
                            if (row_MarketData.lowPrice<self_Value.oneMinValue)
                            {
                                this.ReDrawPic();
                                return false;
                            }
                            KLinePicDraw draw;

                            // Cached objects are reused by slot index, and InitParam refreshes
                            // their scale and prices for the current row.
                            if (_kIndex < _drawCount)
                            {
                                draw = self_Value.drawKLinePicList[_kIndex];
                                InitParam(draw, row_MarketData, _Top);
                            }
                            else
                            {
                                draw = new KLinePicDraw();
                                InitParam(draw, row_MarketData, _Top);
                                self_Value.drawKLinePicList.Add(draw);
                            }


                            // Types 1 and 2 draw each row as a bar shape via DrawPic. Every other
                            // type adds a point to the polyline instead.
                            if (self_Value.mainPicType == 1 || self_Value.mainPicType == 2)
                            {
                                draw.DrawPic(self_Value.mainPicType, dc, _kIndex, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth,
                                   self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                #region 绘制最高最低值

                                // Uses an exact double comparison against logoMaxPrice. After the
                                // first match the flag is cleared, so a repeated high later in the
                                // window gets no second label.
                                if (row_MarketData.highPrice == self_Value.logoMaxPrice && self_Value.drawMaxLogo)
                                {
                                    DrawHighOrLowLogo(dc, _kIndex, draw, 1);
                                    self_Value.drawMaxLogo = false;
                                }
                                // Same rule for the low-price label, using logoMinPrice.
                                if (row_MarketData.lowPrice == self_Value.logoMinPrice && self_Value.drawMinLogo)
                                {
                                    DrawHighOrLowLogo(dc, _kIndex, draw, 0);
                                    self_Value.drawMinLogo = false;
                                }

                                #endregion
                            }
                            else
                            {
                                // The y comes from the price selected by mainPicType, and the x is
                                // the slot centre. The x is also stored in picX for the markers
                                // and fill circles drawn below.
                                double _d1 = draw.getPriceYValue(self_Value.mainPicType);
                                double _d2 = _kIndex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth +
                                    self_Value.kPicWidth;
                                draw.picX = _d2;
                                Point dpoint1 = new Point(_d2, _d1);
                                // The figure begins at the first visible row and every later row
                                // extends it. Rows are consecutive, so the polyline has no gaps.
                                if (_dataRead == self_Value.picBeforeData)
                                {
                                    ctx.BeginFigure(dpoint1, true, false);
                                }
                                else
                                {
                                    ctx.LineTo(dpoint1, true, true);
                                }
                            }
                            #region 画图标记
                            // When the main series is selected, a 4×4 hotColor square is drawn on
                            // slots 0, 10, 20 and so on.
                            if(self_Value.selectedKLinePic)
                            {
                                int _tLen = 0;
                                // The marker height uses getPriceYValue(mainPicType) for types
                                // above 3. Types 1 to 3 all use getPriceYValue(3).
                                if(self_Value.mainPicType>3)
                                {
                                    _tLen = self_Value.mainPicType;
                                }
                                else
                                {
                                    _tLen = 3;
                                }
                                if(_kIndex%10==0)
                                {
                                    Rect _r1 = new Rect(new Point(draw.picX - 2, draw.getPriceYValue(_tLen) - 2),
                                        new Point(draw.picX + 2, draw.getPriceYValue(_tLen) + 2));
                                    Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                    Pen _p1 = new Pen();
                                    _p1.Brush = _b1;
                                    dc.DrawRectangle(_b1, _p1, _r1);
                                }
                            }
                            #endregion

                            #region 绘制填充数据
                            // picFillData 1 adds fill markers for any fill entries that share this
                            // row's dateTime.
                            if (self_Value.picFillData == 1)
                            {
                                drawMainPicFill(dc, row_MarketData, _Top, draw.picX);
                            }
                            #endregion
                            _kIndex += 1;
                        }
                        // The polyline is stroked only for types 3, 4 and 5, one pixel wide in
                        // upColor and without fill.
                        if (self_Value.mainPicType == 3 || self_Value.mainPicType == 4 || self_Value.mainPicType == 5)
                        {
                            Pen pen = new Pen();
                            pen.Thickness = 1.0; // 设置笔宽度为1个像素
                            pen.Brush = new SolidColorBrush(self_Value.upColor);
                            dc.DrawGeometry(null, pen, _cueGeometry);
                        }


                    }
                    // When drawMainPicMA is 0, the KLine part's own parameter series are not
                    // drawn.
                    if (self_Value.drawMainPicMA == 0)
                        continue;

                    // _peniIndex is passed by reference, so the default palette continues across
                    // all panel-1 parts instead of restarting at 0 for each part.
                    this.drawMainPicLine(dc, _PicPart, _Top, ref _peniIndex);
                }
                else
                {
                    this.drawMainPicLine(dc, _PicPart, _Top, ref _peniIndex);
                }
            }

            //保护
            if (self_Value.drawProtect)
            {
                // drawPro holds the current mode of the protect overlay and is rebuilt from the
                // first cached bar on each pass.
                self_Value.drawPro = 0;
                // Iterates only the cached bars refreshed in this frame, although the cache can
                // hold more entries.
                for (int i = 0; i < _kIndex - 1; i++)
                {
                    // Walks adjacent pairs of cached bars, carrying a mode in drawPro from one
                    // pair to the next.
                    KLinePicDraw _canshu = self_Value.drawKLinePicList[i];
                    KLinePicDraw _canshu1 = self_Value.drawKLinePicList[i + 1];
                    if (i == 0)
                    {
                        // The starting mode comes from the first bar: if open is below close it is
                        // drawn in mode 2, otherwise in mode 1.
                        if (_canshu.OpenPrice < _canshu.ClosePrice)
                        {
                            _canshu.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 2);
                            self_Value.drawPro = 2;
                        }
                        else
                        {
                            _canshu.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 1);
                            self_Value.drawPro = 1;
                        }
                    }
                    // In mode 1 the next bar is drawn in mode 1. If its high is above the previous
                    // high, it is drawn again in mode 2 and the mode switches. For example, highs
                    // of 10 then 12 switch the mode to 2.
                    if (self_Value.drawPro is 1)
                    {
                        _canshu1.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 1);
                        if (_canshu.HighPrice < _canshu1.HighPrice)
                        {
                            _canshu1.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 2);
                            self_Value.drawPro = 2;
                        }

                    }
                    else if (self_Value.drawPro is 2)
                    {
                        // In mode 2 the next bar is drawn in mode 2. If its low is below the
                        // previous low, it is redrawn in mode 1 and the mode switches back.
                        _canshu1.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 2);
                        if (_canshu.LowPrice > _canshu1.LowPrice)
                        {
                            _canshu1.DrawProtected(dc, self_Value.kPicWidth, self_Value.upColor, self_Value.downColor, 1);
                            self_Value.drawPro = 1;
                        }
                    }
                }

            }
            // Records how many bars this pass drew.
            self_Value.kPicDrawCount = _kIndex;
            return true;
        }

        /// <summary>
        /// Draws panel 1 with a second series from drawAppendDataList laid over the main one. Each
        /// appended row is matched to a main row by dateTime, scaled by appendScal and painted in
        /// appendColor. This path has no range check and never requests a rescale. Unlike
        /// drawMainPic, it only draws the KLine part; other panel-1 parts are ignored here.
        /// </summary>
        private void drawMainPicAppend(DrawingContext dc)
        {
            try
            {
                // _kIndex counts slots for both series, so a matched appended row shares its main
                // row's x position.
                int _kIndex = 0;
                self_Value.kPicDrawCount = 0;
                double _Top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
                List<PicPart> _pics = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 1);
                for (int pic_index = 0; pic_index < _pics.Count(); pic_index++)
                {
                    PicPart _PicPart = _pics[pic_index];

                    if (_PicPart.pic_Name == "KLine")
                    {
                        int _drawCount = self_Value.drawKLinePicList.Count();
                        if (self_Value.calDrawDataList == null)
                        {
                            continue;
                        }
                        int _endread = 0;
                        if (self_Value.drawLastPic)
                        {
                            _endread = self_Value.calDrawDataList.Count() - 1;
                        }
                        else
                        {
                            _endread = self_Value.calDrawDataList.Count();
                        }

                        // Resets the one-label-per-pass flags for the high and low logos, as in
                        // drawMainPic.
                        self_Value.drawMaxLogo = true;
                        self_Value.drawMinLogo = true;


                        // Types 1 and 2 draw both series as bar shapes. Any other type draws two
                        // polylines.
                        if (self_Value.mainPicType == 1 || self_Value.mainPicType == 2)
                        {
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _endread; _dataRead++)
                            {
                                // Reads the main row for this slot and reuses or appends its
                                // cached KLinePicDraw.
                                global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                KLinePicDraw draw;

                                if (_kIndex < _drawCount)
                                {
                                    draw = self_Value.drawKLinePicList[_kIndex];
                                    InitParam(draw, row_MarketData, _Top);
                                }
                                else
                                {
                                    draw = new KLinePicDraw();
                                    InitParam(draw, row_MarketData, _Top);
                                    self_Value.drawKLinePicList.Add(draw);
                                }

                                draw.DrawPic(self_Value.mainPicType, dc, _kIndex, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth,
                                   self_Value.upColor, self_Value.downColor, self_Value.udColor);
                                #region 绘制最高最低值

                                if (row_MarketData.highPrice == self_Value.logoMaxPrice && self_Value.drawMaxLogo)
                                {
                                    DrawHighOrLowLogo(dc, _kIndex, draw, 1);
                                    self_Value.drawMaxLogo = false;
                                }
                                if (row_MarketData.lowPrice == self_Value.logoMinPrice && self_Value.drawMinLogo)
                                {
                                    DrawHighOrLowLogo(dc, _kIndex, draw, 0);
                                    self_Value.drawMinLogo = false;
                                }

                                #endregion
                                #region 画图标记
                                // selectKLineType chooses which series shows the selection
                                // squares: 0 marks the main series, 1 marks the appended one.
                                if (self_Value.selectedKLinePic&&self_Value.selectKLineType==0)
                                {
                                    if (_kIndex % 10 == 0)
                                    {
                                        Rect _r1 = new Rect(new Point(draw.picX - 2, draw.getPriceYValue(3) - 2),
                                            new Point(draw.picX + 2, draw.getPriceYValue(3) + 2));
                                        Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                        Pen _p1 = new Pen();
                                        _p1.Brush = _b1;
                                        dc.DrawRectangle(_b1, _p1, _r1);
                                    }
                                }
                                #endregion
                                #region 副数据画图

                                // The appended cache length is read again on every row, so objects
                                // added in earlier iterations are counted.
                                int _afindCount = self_Value.appendDrawKLinePicList.Count();
                                global::CommonFunction.MarketData _afData;
                                // Finds the first appended row whose dateTime string equals the
                                // main row's. String == compares values, not references. Each
                                // lookup scans the whole appended list.
                                _afData = self_Value.drawAppendDataList.FirstOrDefault(ap => ap.dateTime == row_MarketData.dateTime);
                                // A main row with no appended counterpart draws only the main bar,
                                // and its slot still advances.
                                if (_afData != null)
                                {
                                    if (_kIndex < _afindCount)
                                    {
                                        draw = self_Value.appendDrawKLinePicList[_kIndex];
                                        // appendScal multiplies all four prices, but the panel-1
                                        // min/max scale is still used. For example, a scale of 1.5
                                        // turns a close of 10 into 15 on the same axis.
                                        InitParam(draw, _afData, _Top, self_Value.appendScal);
                                    }
                                    else
                                    {
                                        draw = new KLinePicDraw();
                                        InitParam(draw, _afData, _Top, self_Value.appendScal);
                                        self_Value.appendDrawKLinePicList.Add(draw);
                                    }

                                    // The appended objects are given drawType 1 before each
                                    // DrawPic call; the main objects keep whatever drawType they
                                    // hold.
                                    draw.drawType = 1;
                                    // All three colour arguments are appendColor, so the appended
                                    // bars do not show up/down colouring.
                                    draw.DrawPic(self_Value.mainPicType, dc, _kIndex, self_Value.kPicWidth, self_Value.kPicGap, self_Value.picLeftWidth,
                                         self_Value.appendColor, self_Value.appendColor, self_Value.appendColor);
                                    if (self_Value.selectedKLinePic && self_Value.selectKLineType == 1)
                                    {
                                        if (_kIndex % 10 == 0)
                                        {
                                            Rect _r1 = new Rect(new Point(draw.picX - 2, draw.getPriceYValue(3) - 2),
                                                new Point(draw.picX + 2, draw.getPriceYValue(3) + 2));
                                            Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                            Pen _p1 = new Pen();
                                            _p1.Brush = _b1;
                                            dc.DrawRectangle(_b1, _p1, _r1);
                                        }
                                    }
                                }
                                #endregion
                                _kIndex += 1;
                            }
                        }
                        else
                        {
                            // _breakLine is set when a row has no appended match, so the next
                            // matched point starts a new figure instead of bridging the gap. For
                            // example, with matches at 20 and 21, none at 22, and a match at 23,
                            // the figures run 20–21 and then from 23.
                            bool _breakLine = false;
                            // Here the appended cache length is read once, before the loop.
                            int  _afindCount = self_Value.appendDrawKLinePicList.Count();
                            _cueGeometry.Clear();
                            _appendGeometry.Clear();
                            // Both polylines are built at the same time, one geometry context for
                            // each series.
                            using (StreamGeometryContext ctxcue = _cueGeometry.Open())
                            {
                                using (StreamGeometryContext ctxappend = _appendGeometry.Open())
                                {
                                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endread; _dataRead++)
                                    {
                                        global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                                        KLinePicDraw draw;

                                        if (_kIndex < _drawCount)
                                        {
                                            draw = self_Value.drawKLinePicList[_kIndex];
                                            InitParam(draw, row_MarketData, _Top);
                                        }
                                        else
                                        {
                                            draw = new KLinePicDraw();
                                            InitParam(draw, row_MarketData, _Top);
                                            self_Value.drawKLinePicList.Add(draw);
                                        }
                                        // The main y comes from the price selected by mainPicType.
                                        // The x is the slot centre, and it is stored on the draw
                                        // object.
                                        double _d1 = draw.getPriceYValue(self_Value.mainPicType);
                                        double _d2 = _kIndex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth +
                                            self_Value.kPicWidth;
                                        draw.picX = _d2;
                                        Point dpoint1 = new Point(_d2, _d1);
                                        // The main figure begins on the first visible row and is
                                        // extended on every later row.
                                        if (_dataRead == self_Value.picBeforeData)
                                        {
                                            ctxcue.BeginFigure(dpoint1, true, false);
                                        }
                                        else
                                        {
                                            ctxcue.LineTo(dpoint1, true, true);
                                        }
                                        #region 画图标记
                                        if (self_Value.selectedKLinePic && self_Value.selectKLineType == 0)
                                        {
                                            if (_kIndex % 10 == 0)
                                            {
                                                Rect _r1 = new Rect(
                                                    new Point(draw.picX - 2, draw.getPriceYValue(self_Value.mainPicType) - 2),
                                                    new Point(draw.picX + 2, draw.getPriceYValue(self_Value.mainPicType) + 2));
                                                Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                                Pen _p1 = new Pen();
                                                _p1.Brush = _b1;
                                                dc.DrawRectangle(_b1, _p1, _r1);
                                            }
                                        }
                                        #endregion
                                        #region 副数据画图

                                        global::CommonFunction.MarketData _afData;
                                        _afData = self_Value.drawAppendDataList.FirstOrDefault(ap => ap.dateTime == row_MarketData.dateTime);
                                        // Without an appended row, the slot advances and the break
                                        // flag is set. The main point for this slot has already
                                        // been added above.
                                        if (_afData == null)
                                        {
                                            _kIndex++;
                                            _breakLine = true;
                                            continue;
                                        }
                                        if (_kIndex < _afindCount)
                                        {
                                            draw = self_Value.appendDrawKLinePicList[_kIndex];
                                            // The appended object at this slot is refreshed with
                                            // its scaled prices.
                                            InitParam(draw, _afData, _Top, self_Value.appendScal);
                                        }
                                        else
                                        {
                                            draw = new KLinePicDraw();
                                            InitParam(draw, _afData, _Top, self_Value.appendScal);
                                            self_Value.appendDrawKLinePicList.Add(draw);
                                        }
                                        // The appended point reuses the main point's x so both
                                        // lines share slot positions.
                                        draw.picX = _d2;
                                        double _y2 = draw.getPriceYValue(self_Value.mainPicType);
                                        Point apoint1 = new Point(_d2, _y2);
                                        // A new appended figure starts on the first visible row,
                                        // or on the first matched row after a gap. That also
                                        // covers the case where the first rows have no match.
                                        if (_dataRead == self_Value.picBeforeData || _breakLine)
                                        {
                                            ctxappend.BeginFigure(apoint1, true, false);
                                        }
                                        else
                                        {
                                            ctxappend.LineTo(apoint1, true, true);
                                        }
                                        if (self_Value.selectedKLinePic && self_Value.selectKLineType == 1)
                                        {
                                            if (_kIndex % 10 == 0)
                                            {
                                                Rect _r1 = new Rect(
                                                    new Point(draw.picX - 2, draw.getPriceYValue(self_Value.mainPicType) - 2),
                                                    new Point(draw.picX + 2, draw.getPriceYValue(self_Value.mainPicType) + 2));
                                                Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                                Pen _p1 = new Pen();
                                                _p1.Brush = _b1;
                                                dc.DrawRectangle(_b1, _p1, _r1);
                                            }
                                        }
                                        #endregion
                                        // The flag is cleared after a point is placed, so
                                        // following matched rows extend the same figure.
                                        _breakLine = false;
                                        _kIndex++;
                                    }
                                    // Both polylines are stroked only for types 3, 4 and 5: the
                                    // main one in upColor and the appended one in appendColor.
                                    if (self_Value.mainPicType == 3 || self_Value.mainPicType == 4 || self_Value.mainPicType == 5)
                                    {
                                        
                                        Pen pen = new Pen();
                                        pen.Thickness = 1.0; // 设置笔宽度为1个像素
                                        pen.Brush = new SolidColorBrush(self_Value.upColor);
                                        dc.DrawGeometry(null, pen, _cueGeometry);

                                        Pen pen1 = new Pen();
                                        pen1.Thickness = 1.0; // 设置笔宽度为1个像素
                                        pen1.Brush = new SolidColorBrush(self_Value.appendColor);
                                        dc.DrawGeometry(null, pen1, _appendGeometry);
                                    }
                                }
                            }
                        }
                    }
                }
                // The count includes slots whose rows had no appended match.
                self_Value.kPicDrawCount = _kIndex;

            }
            catch (Exception ex)
            {
                // Failures are logged and the rest of the frame continues, because OnRender
                // proceeds to the lower panels.
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|drawMainPicAppend|" + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制主图的数据数值
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="data"></param>
        /// <param name="t_Top"></param>
        /// <param name="picX"></param>
        private void drawMainPicFill(DrawingContext dc, global::CommonFunction.MarketData data, double t_Top, double picX)
        {
            // Collects every fill entry stamped with this row's dateTime. A row can carry several,
            // and each gets its own circle.
            List<FillData> fd = self_Value.fillDataList.FindAll(ap => ap.dateTime == data.dateTime);
            if (fd.Count > 0)
            {
                foreach (FillData f in fd)
                {
                    double _msBlockNum;
                    // Pixels per price unit in panel 1. For example, a height of 200 with max 110
                    // and min 90 gives 10 px per unit.
                    _msBlockNum = this.self_Value.oneHeight / (this.self_Value.oneMaxValue - this.self_Value.oneMinValue);
                    //K线块顶端线值 - 当密上移值 - K线图初始位置值
                    double _msShift;
                    // Continuing that example, a newPrice of 105 lands at (110 − 105)·10 + top,
                    // i.e. 50 px below the panel top.
                    _msShift = (self_Value.oneMaxValue - f.newPrice) * _msBlockNum + t_Top;

                    // fillDir 1 draws a pink circle and any other value draws a blue one. Both
                    // have a one-pixel yellow outline and a radius of 1.5 times the bar
                    // half-width.
                    if (f.fillDir == 1)
                    {
                        EllipseGeometry _tran = new EllipseGeometry(new Point(picX, _msShift), 1.5 * self_Value.kPicWidth, 1.5 * self_Value.kPicWidth);
                        GeometryDrawing _trandrawing = new GeometryDrawing(Brushes.Pink, new Pen(Brushes.Yellow, 1), _tran);
                        dc.DrawDrawing(_trandrawing);
                    }
                    else
                    {
                        EllipseGeometry _tran = new EllipseGeometry(new Point(picX, _msShift), 1.5 * self_Value.kPicWidth, 1.5 * self_Value.kPicWidth);
                        GeometryDrawing _trandrawing = new GeometryDrawing(Brushes.Blue, new Pen(Brushes.Yellow, 1), _tran);
                        dc.DrawDrawing(_trandrawing);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制主线
        /// </summary>
        /// <param name="dc"></param>
        private void drawMainPicTaoLi(DrawingContext dc)
        {
            // drawTaoLi variant of panel 1. Whatever mainPicType is, it always builds a polyline
            // from getPriceYValue(3), with no logos, selection markers, fill circles or protect
            // overlay. The KLine part's own series are not drawn here; only the other parts go
            // through drawMainPicLine.
            int _peniIndex = 0;
            int _kIndex = 0;
            // Reset first, so a range failure below leaves the count at 0.
            self_Value.kPicDrawCount = 0;
            double _Top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
            List<PicPart> _pics = self_Value.picPartDrawContent.FindAll(p => p.pic_Id == 1);
            for (int pic_index = 0; pic_index < _pics.Count(); pic_index++)
            {
                PicPart _PicPart = _pics[pic_index];

                if (_PicPart.pic_Name == "KLine")
                {
                    int _drawCount = self_Value.drawKLinePicList.Count();
                    if (self_Value.calDrawDataList == null)
                    {
                        continue;
                    }
                    int _endread = 0;
                    if (self_Value.drawLastPic)
                    {
                        _endread = self_Value.calDrawDataList.Count() - 1;
                    }
                    else
                    {
                        _endread = self_Value.calDrawDataList.Count();
                    }
                    // The shared polyline geometry is cleared and rebuilt for this pass.
                    _cueGeometry.Clear();
                    using (StreamGeometryContext ctx = _cueGeometry.Open())
                    {
                        self_Value.drawMaxLogo = true;
                        self_Value.drawMinLogo = true;

                        for (int _dataRead = self_Value.picBeforeData; _dataRead < _endread; _dataRead++)
                        {
                            global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                            // Out-of-range rows trigger a rescale notice and an early return.
                            // Because the method returns void, OnRender carries on with the lower
                            // panels.
                            if (row_MarketData.highPrice > self_Value.oneMaxValue)
                            {
                                this.ReDrawPic();
                                return;
                            }
                            if (row_MarketData.lowPrice < self_Value.oneMinValue)
                            {
                                this.ReDrawPic();
                                return;
                            }
                            KLinePicDraw draw;

                            // Cached objects are reused by slot and new ones appended past the
                            // cache end, as in drawMainPic.
                            if (_kIndex < _drawCount)
                            {
                                draw = self_Value.drawKLinePicList[_kIndex];
                                InitParam(draw, row_MarketData, _Top);
                            }
                            else
                            {
                                draw = new KLinePicDraw();
                                InitParam(draw, row_MarketData, _Top);
                                self_Value.drawKLinePicList.Add(draw);
                            }
                            // Always uses price selector 3, so the line's shape does not depend on
                            // mainPicType.
                            double _d1 = draw.getPriceYValue(3);
                            double _d2 = _kIndex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth +
                                self_Value.kPicWidth;
                            draw.picX = _d2;
                            Point dpoint1 = new Point(_d2, _d1);
                            // One continuous figure starts at the first visible row.
                            if (_dataRead == self_Value.picBeforeData)
                            {
                                ctx.BeginFigure(dpoint1, true, false);
                            }
                            else
                            {
                                ctx.LineTo(dpoint1, true, true);
                            }

                            _kIndex += 1;
                        }
                        // The polyline is still stroked only when mainPicType is 3, 4 or 5. For
                        // other types the points are built but not drawn.
                        if (self_Value.mainPicType==3||self_Value.mainPicType==4|| self_Value.mainPicType==5)
                        {

                            Pen pen = new Pen();
                            pen.Thickness = 1.0; // 设置笔宽度为1个像素
                            pen.Brush = new SolidColorBrush(self_Value.upColor);
                            dc.DrawGeometry(null, pen, _cueGeometry);
                        }
                    }
                }
                else
                {
                    // Non-KLine parts of panel 1 draw their series with the shared palette
                    // counter.
                    this.drawMainPicLine(dc, _PicPart, _Top, ref _peniIndex);
                }
            }
            // Records the number of slots placed, which stays 0 after an early return.
            self_Value.kPicDrawCount = _kIndex;
        }

        /// <summary>
        /// 绘制主图里的曲线
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="p"></param>
        /// <param name="t_Top"></param>
        private void drawMainPicLine(DrawingContext dc, PicPart p, double t_Top, ref int penIndex)
        {
           
            // Draws every series of one panel-1 part on the panel-1 scale. A SAR part draws
            // circles, the MACD/DDI/VMACD pairs draw bars around the zero price level, and
            // everything else draws polylines. penIndex is by reference so palette colours
            // continue across parts.
            List<DrawParamter> _drawParam = p.pic_D_Param;
            for (int _indexd = 0; _indexd < _drawParam.Count(); _indexd++)
            {
                DrawParamter pa = _drawParam[_indexd];
                // refLine series are skipped, ignoring case.
                if (pa.par_Name.Equals("refLine", StringComparison.CurrentCultureIgnoreCase))
                    continue;
                Pen _drawPen = new Pen();
                // Looks up an explicit colour by exact series name.
                DrawColor _drawColor = p.pic_Color_Param.Find(par => par.par_Name.Equals(pa.par_Name));
                SolidColorBrush drawBrush;
                // With no configured colour, the shared palette supplies one and the caller's
                // counter advances.
                if (_drawColor == null)
                {
                    if (ZdFunction.kPerLineBrush.Count() > 0)
                    {
                        drawBrush = new SolidColorBrush(ZdFunction.kPerLineBrush[penIndex]);
                    }
                    else
                    {
                        drawBrush = ZdFunction.GetDrabetorGeDefaultBrush(penIndex, 0);
                    }
                    penIndex += 1;
                }
                else
                {
                    drawBrush = new SolidColorBrush(_drawColor.par_Color);
                }
                _drawPen.Brush = drawBrush;
                if (pa.par_value is List<double>)
                {
                    List<double> drawList_1 = (List<double>)pa.par_value;
                    // Values are mapped onto panel 1's min/max/height below t_Top.
                    List<double> _syls = ZdFunction.CalListValue(drawList_1, self_Value.oneMaxValue,
                        self_Value.oneMinValue, self_Value.oneHeight, t_Top);

                    // Every series of a SAR part is drawn as small circles instead of a line.
                    if (p.pic_Name == "SAR")
                    {
                        this.DrawCircle(_syls, dc, _drawPen, p.pic_Selected);
                    }
                    else if (p.pic_Name == "MACD" && pa.par_Name == "MACD" || p.pic_Name == "DDI" && pa.par_Name == "DDI" || p.pic_Name == "VMACD" && pa.par_Name == "MACD")
                    {
                        // Unlike the lower panels, which use their midpoint, panel 1's bars grow
                        // from the y of the value 0 on the panel-1 scale.
                        double zeroH = ZdFunction.CallYValue(
                            0, self_Value.oneMaxValue, self_Value.oneMinValue, self_Value.oneHeight, t_Top);
                        if (pa.par_value is List<double>)
                        {
                            // _syls is built from the full list, so it is indexed by row with
                            // _dataRead while _mindex counts slots from 0.
                            int _mindex = 0; int _endindex = 0;
                            _mindex = 0;
                            if (self_Value.drawLastPic)
                                _endindex = _syls.Count() - 1;
                            else
                                _endindex = _syls.Count();
                            for (int _dataRead = self_Value.picBeforeData; _dataRead < _endindex; _dataRead++)
                            {
                                double _pc = _mindex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                                // A y above the zero line takes upColor; a y on or below it takes
                                // downColor.
                                if (_syls[_dataRead] < zeroH)
                                {
                                    Pen _drawPen1 = new Pen();
                                    _drawPen1.Brush = new SolidColorBrush(self_Value.upColor);
                                    dc.DrawLine(_drawPen1, new Point(_pc, _syls[_dataRead]), new Point(_pc, zeroH));
                                }
                                else
                                {
                                    Pen _drawPen1 = new Pen();
                                    _drawPen1.Brush = new SolidColorBrush(self_Value.downColor);
                                    dc.DrawLine(_drawPen1, new Point(_pc, _syls[_dataRead]), new Point(_pc, zeroH));
                                }
                                _mindex += 1;
                            }
                        }
                    }
                    else
                    {
                        // All other series are drawn as a polyline in the resolved pen.
                        this.DrawLines(_syls, dc, _drawPen, p.pic_Selected);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制横坐标
        /// </summary>
        /// <param name="dc"></param>
        private void drawAllTime(DrawingContext dc)
        {
            try
            {
                // penIndex is the slot counter. It advances on every row, including rows that
                // produce no label, so labels stay aligned with their bars.
                int penIndex = 0;
                // With no rows there is nothing to label, and the chart name is not drawn either.
                if (self_Value.calDrawDataList is null || self_Value.calDrawDataList.Count == 0)
                {
                    return;
                }
                // Font and brush are created once and shared by every label and the chart name.
                FontFamily font1 = new FontFamily(self_Value.timeFontName);
                Brush brush2 = new SolidColorBrush(self_Value.timeTxtFontColor);
                string timestr = "";
                string newtimestr = "";
                double maxPricWidth = 0;

                // This loop runs to the end of the list whatever drawLastPic is set to.
                for (int _dataRead = this.self_Value.picBeforeData; _dataRead < self_Value.calDrawDataList.Count; _dataRead++)
                {
                    global::CommonFunction.MarketData row_MarketData = self_Value.calDrawDataList[_dataRead];
                    // Removes a midnight time part and the dashes, so a value like yyyy-MM-dd
                    // 00:00:00 becomes yyyyMMdd.
                    string str1 = row_MarketData.dateTime.Replace("00:00:00", "").Trim();
                    str1 = str1.Replace("-", "");

                    // dealTimeString returns the label for this row, or an empty string when it
                    // falls in the same period as the previous row. The previous value is carried
                    // forward in timestr.
                    str1 = dealTimeString(timestr, str1, out newtimestr);
                    timestr = newtimestr;
                    if (str1 == "")
                    {
                        penIndex += 1;
                        continue;
                    }
                    else
                    {
                        // Despite its name this is an x coordinate: the centre of this row's slot.
                        double _draw_Y = penIndex * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                        FormattedText formattedText1 = new FormattedText(str1,
     System.Globalization.CultureInfo.InvariantCulture,
     FlowDirection.LeftToRight,
     new Typeface(font1.ToString()),
     self_Value.timeFontSize, brush2);

                        // A label is drawn only if it starts right of the previous label's end
                        // plus 0.5 px. For time types 3 and 4, an overlapping label is pushed
                        // right to one pixel past the previous one instead of being dropped. For
                        // example, if the previous label ends at 120 and the slot centre is 110,
                        // types 3/4 draw at 121 and other types draw nothing.
                        if (maxPricWidth + 0.5 < _draw_Y)
                        {
                            // Labels sit two pixels below the top of the bottom margin.
                            dc.DrawText(formattedText1, new Point(_draw_Y + 0.5, this.ActualHeight - self_Value.picBottomHeight + 2));
                            // Remembers where this label ends for the overlap test on the next
                            // label.
                            maxPricWidth = _draw_Y + formattedText1.Width;
                        }
                        else if (self_Value.picTimeType == 4 || self_Value.picTimeType == 3)
                        {
                            _draw_Y = maxPricWidth + 1;
                            dc.DrawText(formattedText1, new Point(_draw_Y + 0.5, this.ActualHeight - self_Value.picBottomHeight + 2));
                            maxPricWidth = _draw_Y + formattedText1.Width;
                        }
                        penIndex += 1;
                    }
                }
                // picName is drawn right-aligned so it ends just left of picLeftWidth, in the left
                // margin on the label row.
                if (self_Value.picName != "")
                {
                    double _draw_Y = self_Value.picLeftWidth;
                    FormattedText formattedText2 = new FormattedText(self_Value.picName,
     System.Globalization.CultureInfo.InvariantCulture,
     FlowDirection.LeftToRight,
     new Typeface(font1.ToString()),
     self_Value.timeFontSize, brush2);
                    dc.DrawText(formattedText2, new Point(_draw_Y - 0.5 - formattedText2.Width, this.ActualHeight - self_Value.picBottomHeight + 2));
                }
            }
            catch (Exception ex)
            {
                // Label failures are logged and leave the plots already drawn intact.
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|drawAllTime|" + ex.ToString());
            }
        }

        /// <summary>
        /// 初始化K线参数
        /// </summary>
        /// <param name="draw"></param>
        /// <param name="data"></param>
        /// <param name="t_Top"></param>
        private void InitParam(KLinePicDraw draw, global::CommonFunction.MarketData data, double t_Top, double scal = 1)
        {
            // Always applies the panel-1 scale, even to appended objects. scal defaults to 1 and
            // multiplies all four prices. An exception is logged and leaves the object partly
            // updated.
            try
            {
                draw.PicTopY = t_Top;

                draw.ScreenMinValue = self_Value.oneMinValue;
                draw.ScreenMaxValue = self_Value.oneMaxValue;
                draw.ScreenHeight = self_Value.oneHeight;

                draw.dateTime = data.dateTime;
                draw.ClosePrice = data.closePrice * scal;
                draw.HighPrice = data.highPrice * scal;
                draw.LowPrice = data.lowPrice * scal;
                draw.OpenPrice = data.openPrice * scal;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|InitParam|" + ex.ToString());
            }

        }
        /// <summary>
        /// 画线,画折线
        /// </summary>
        /// <param name="drawList">线体数据集</param>
        /// <param name="dc">图形容器</param>
        /// <param name="pen">笔</param>
        private void DrawLines(List<double> drawList, DrawingContext dc, Pen pen, bool selected = false)
        {
            try
            {
                // _Index starts at 1 and the x uses _Index − 1, so the first visible value sits in
                // slot 0.
                int _Index = 1;

                bool isFirstPoint = true;
                // A new local geometry is built on every call, hiding the class field of the same
                // name.
                StreamGeometry _cueGeometry = new StreamGeometry();
                _cueGeometry.Clear();
                using (StreamGeometryContext ctx = _cueGeometry.Open())
                {
                    int _endIndex = 0;
                    // drawLastPic drops the final value, matching the bars drawn in other panels.
                    if (self_Value.drawLastPic)
                        _endIndex = drawList.Count() - 1;
                    else
                        _endIndex = drawList.Count();
                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endIndex; _dataRead++)
                    {
                        Point _point;
                        _point = new Point();
                        // Slot-centre x, using the same spacing as the bars.
                        _point.X = (_Index - 1) * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                        _point.Y = drawList[_dataRead];
                        // A NaN value adds no point but still uses up its slot. The next valid
                        // point is joined to the last valid one by a straight segment, and leading
                        // NaNs just delay the start of the figure.
                        if (Double.IsNaN(drawList[_dataRead]))
                        {
                            _Index = _Index + 1;
                            continue;
                        }
                        // The first valid value begins the figure, as filled and open, and later
                        // values add stroked, smooth-joined segments.
                        if (isFirstPoint)
                        {
                            //BeginFigure方法可以开始一个新图形对象表示一个连续线其顶点由线段连接在一起。BeginFigure使用StreamGeometryContext线法对象，一个点指明为新图的开始，是否应该填写，与节点之间的线是否是连续的。  
                            ctx.BeginFigure(_point, true, false);
                            isFirstPoint = false;
                        }
                        else
                        {
                            ctx.LineTo(_point, true, true);//当调用LineTo，它就会从之前此图的顶点开始，例如调用BeginFigure在上述调用之间绘制一条线更多关心的是我们开始一个新点。  
                        }
                        #region 画折线图标记

                        // Selection squares go on slots 9, 19, 29 and so on, because the test uses
                        // _Index, which is the slot number plus 1.
                        if (selected)
                        {
                            if (_Index % 10 == 0)
                            {
                                Rect _r1 = new Rect(new Point(_point.X - 2, _point.Y - 2),
                                    new Point(_point.X + 2, _point.Y + 2));
                                Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                Pen _p1 = new Pen();
                                _p1.Brush = _b1;
                                // Squares are drawn during the loop and the line afterwards, so
                                // the line is painted over them.
                                dc.DrawRectangle(_b1, _p1, _r1);
                            }
                        }
                        #endregion
                        _Index = _Index + 1;
                    }
                }
                // 绘制几何对象  
                dc.DrawGeometry(null, pen, _cueGeometry);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|DrawLines|" + ex.ToString());
            }

        }

        /// <summary>
        /// Draws each non-NaN value as a small unfilled circle, with no connecting lines, stroked
        /// with the given pen after the loop. NaN values are skipped but still use up a slot.
        /// </summary>
        private void DrawCircle(List<double> drawList, DrawingContext dc, Pen pen, bool selected = false)
        {
            try
            {
                int _Index = 1;
                StreamGeometry _cueGeometry = new StreamGeometry();
                _cueGeometry.Clear();
                using (StreamGeometryContext ctx = _cueGeometry.Open())
                {
                    int _endIndex = 0;
                    if (self_Value.drawLastPic)
                        _endIndex = drawList.Count() - 1;
                    else
                        _endIndex = drawList.Count();
                    for (int _dataRead = self_Value.picBeforeData; _dataRead < _endIndex; _dataRead++)
                    {
                        Point _point;
                        _point = new Point();
                        _point.X = (_Index - 1) * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
                        _point.Y = drawList[_dataRead];
                        if (Double.IsNaN(drawList[_dataRead]))
                        {
                            _Index = _Index + 1;
                            continue;
                        }
                        // Two half-arcs of radius 2 between the points (x−2, y+2) and (x−2, y−2)
                        // form a circle of radius 2 centred two pixels left of the slot centre.
                        // Each half is its own unfilled figure.
                        ctx.BeginFigure(new Point(_point.X - 2, _point.Y + 2), false, false);
                        ctx.ArcTo(new Point(_point.X - 2, _point.Y - 2), new Size(2, 2), 180, true, SweepDirection.Counterclockwise, true, false);
                        ctx.BeginFigure(new Point(_point.X - 2, _point.Y - 2), false, false);
                        ctx.ArcTo(new Point(_point.X - 2, _point.Y + 2), new Size(2, 2), 180, true, SweepDirection.Counterclockwise, true, false);
                        #region 画折线图标记
                        
                        // As in DrawLines, selection squares fall on every tenth slot counted from
                        // 1.
                        if (selected)
                        {
                            if (_Index % 10 == 0)
                            {
                                Rect _r1 = new Rect(new Point(_point.X - 2, _point.Y - 2),
                                    new Point(_point.X + 2, _point.Y + 2));
                                Brush _b1 = new SolidColorBrush(self_Value.hotColor);
                                Pen _p1 = new Pen();
                                _p1.Brush = _b1;
                                dc.DrawRectangle(_b1, _p1, _r1);
                            }
                        }
                        #endregion
                        _Index = _Index + 1;
                    }
                }
                // 绘制几何对象  
                dc.DrawGeometry(null, pen, _cueGeometry);
            }
            catch (Exception ex)
            {
                // A failure is logged and that series is left undrawn for this frame.
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|DrawCircle|" + ex.ToString());
            }
        }

        /// <summary>
        /// 处理横坐标的数据
        /// </summary>
        /// <param name="oldTime"></param>
        /// <param name="newTime"></param>
        /// <returns></returns>
        private string dealTimeString(string oldTime, string newTime, out string newOldTime)
        {
            // Decides whether a time label is needed and how long it is, by comparing fixed
            // character ranges of the previous and current strings. newOldTime is set on every
            // path so the next call compares against this row. A string too short for a Substring
            // call throws; the exception is caught, an empty label is returned, and newOldTime is
            // reset so the next row is treated as the first.
            try
            {
                if (self_Value.picTimeType == 1 || self_Value.picTimeType == 5 || self_Value.picTimeType == 2)
                {

                    // For time types 1, 2 and 5 in yyyyMMdd form, the first row shows the first
                    // six characters (year and month).
                    if (oldTime == "")
                    {
                        newOldTime = newTime;
                        return newTime.Substring(0, 6);
                    }
                    // The same first six characters as the previous row produce no label.
                    if (oldTime.Substring(0, 6) == newTime.Substring(0, 6))
                    {
                        newOldTime = newTime;
                        return "";
                    }
                    newOldTime = newTime;
                    // A change in month within the same first four characters shows only the two
                    // month characters. A change in the first four shows all six again.
                    if (oldTime.Substring(0, 4) == newTime.Substring(0, 4))
                    {
                        return newTime.Substring(4, 2);
                    }

                    return newTime.Substring(0, 6);
                }

                else if (self_Value.picTimeType == 4 || self_Value.picTimeType == 3)
                {
                    // For types 3 and 4 only characters 2–3 are compared. The label is those two
                    // characters on the first row and whenever they change.
                    if (oldTime == "")
                    {
                        newOldTime = newTime;
                        return newTime.Substring(2, 2);
                    }
                    if (oldTime.Substring(2, 2) == newTime.Substring(2, 2))
                    {
                        newOldTime = newTime;
                        return "";
                    }
                    newOldTime = newTime;
                    return newTime.Substring(2, 2);
                }
                else
                {
                    // For all other types, the first row shows characters 4–7.
                    if (oldTime == "")
                    {
                        newOldTime = newTime;
                        return newTime.Substring(4, 4);
                    }
                    newOldTime = newTime;
                    // The same characters 4–7 give no label. If only characters 6–7 differ, just
                    // those two are shown; otherwise all four are.
                    if (oldTime.Substring(4, 4) == newTime.Substring(4, 4))
                    {
                        return "";
                    }
                    if (oldTime.Substring(4, 2) == newTime.Substring(4, 2))
                    {
                        return newTime.Substring(6, 2);
                    }

                    return newTime.Substring(4, 4);
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "PictureCanvas|dealTimeString|" + ex.ToString());
                newOldTime = "";
                return "";
            }
        }
        /// <summary>
        /// 绘制最高点或最低点的logo
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="index"></param>
        /// <param name="data"></param>
        private void DrawHighOrLowLogo(DrawingContext dc, int index, KLinePicDraw data, int price = 0)
        {
            // price 0 labels the bar's low, read with getPriceYValue(5) and LowPrice. Any other
            // value labels the high, with getPriceYValue(4) and HighPrice.
            double _yDraw = 0;
            string scanStr = "";
            Point _a1;
            _a1 = new Point();
            Point _a2;
            _a2 = new Point();
            if (price == 0)
            {
                _yDraw = data.getPriceYValue(5);
                // The price is converted with comUnit and dotLen, then formatted using
                // marketDotLen as the numeric format string.
                scanStr = ZdFunction.getPictureLineValue(self_Value.comUnit, data.LowPrice, self_Value.dotLen).ToString(self_Value.marketDotLen);
            }
            else
            {
                _yDraw = data.getPriceYValue(4);
                scanStr = ZdFunction.getPictureLineValue(self_Value.comUnit, data.HighPrice, self_Value.dotLen).ToString(self_Value.marketDotLen);
            }
            Brush _lb = new SolidColorBrush(self_Value.logoColor);
            FontFamily font1 = new FontFamily(self_Value.picPartFontName);
            FormattedText drawText = new FormattedText(scanStr,
         System.Globalization.CultureInfo.InvariantCulture,
         FlowDirection.LeftToRight,
         new Typeface(font1.ToString()),
        self_Value.picPartFontSize, _lb);

            // The arrow tip sits at the slot centre of this bar.
            double _xDraw = (index) * (2 * self_Value.kPicWidth + self_Value.kPicGap) + self_Value.picLeftWidth + self_Value.kPicWidth;
            Pen _pen = new Pen();
            _pen.Thickness = 1;
            _pen.Brush = _lb;
            // The label goes left of the bar when there is room for text plus 25 px past the first
            // slot, otherwise to the right. For example, with picLeftWidth 50, kPicWidth 3 and
            // text 40 px wide, the cutoff is 118, so a bar at x 100 gets a right-side label.
            if (_xDraw >= self_Value.picLeftWidth + self_Value.kPicWidth + 25 + drawText.Width)
            {

                // The left-side case draws a 20 px line ending at the bar, with the text placed so
                // it ends at the line's far end.
                _a1.X = _xDraw;
                _a1.Y = _yDraw;
                _a2.X = _xDraw - 20;
                _a2.Y = _yDraw;
                _pen.EndLineCap = PenLineCap.Triangle;
                dc.DrawLine(_pen, _a2, _a1);
                if (price == 0)
                {
                    // A low label sits above its line (y minus the text height) and a high label
                    // sits below it, so neither covers the bar tip.
                    dc.DrawText(drawText, new Point(_a2.X - drawText.Width, _yDraw - drawText.Height));
                }
                else
                {
                    dc.DrawText(drawText, new Point(_a2.X - drawText.Width, _yDraw));
                }
                // Two short strokes, 4 px back and 2 px up and down, form the arrowhead pointing
                // right at the bar.
                dc.DrawLine(_pen, _a1, new Point(_a1.X - 4, _a1.Y - 2));
                dc.DrawLine(_pen, _a1, new Point(_a1.X - 4, _a1.Y + 2));
            }
            else
            {
                _a1.X = _xDraw;
                _a1.Y = _yDraw;
                // The right-side case mirrors this: the line runs 20 px to the right and the text
                // starts at its end.
                _a2.X = _xDraw + 20;
                _a2.Y = _yDraw;
                _pen.EndLineCap = PenLineCap.Triangle;
                dc.DrawLine(_pen, _a2, _a1);
                if (price == 0)
                {
                    _a2.Y = _a2.Y - drawText.Height;
                    dc.DrawText(drawText, _a2);
                }
                else
                {
                    dc.DrawText(drawText, _a2);
                }
                // The arrowhead strokes point left, back toward the bar.
                dc.DrawLine(_pen, _a1, new Point(_a1.X + 4, _a1.Y - 2));
                dc.DrawLine(_pen, _a1, new Point(_a1.X + 4, _a1.Y + 2));
            }
        }

    }
}
