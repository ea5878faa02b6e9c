/*
 * Draws a candlestick chart from bars that the host feeds in. One kLineValue, shared by reference,
 * holds the layout, colours and computed lists that every layer reads when it renders. Data calls
 * store bars and call RePaint, which works out the visible range from screenOffset and the bar
 * pitch and then invalidates every layer. Mouse and keyboard input change kLineValue and
 * screenOffset and report to the host through uInfoEvent string codes. InitMarketData only stores
 * bars; InitOverMarketData or AddMarketData must follow to set beginDraw before anything is drawn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CommonFunction;
using WpfPicture.CommonFunction;
using WpfPicture.Test;

namespace WpfPicture.KLine
{
    /// <summary>
    /// K线图: puts the K-line parts together in one grid, bottom to top PicBack (frame, scales,
    /// dividers), PictureCanvas (bars, volume and indicators), LastPicCanvas (the newest bar and the
    /// panel titles), the pending-order lines, MouseMoveCanvas (cross cursor and drawing tools), and
    /// the quote panel FivePic on the right. It keeps the bars (drawDataList) and works out which of
    /// them the screen shows.
    /// </summary>
    public class KLineCanvas : UserControl
    {
        /// <summary>
        /// OneMoreHandle receives HeYuCode when older bars are wanted.
        /// </summary>
        public delegate void OneMoreHandle(string str);
        public delegate void KeyUpHandle();
        public delegate void KeyDownHandle();

        /// <summary>
        /// Raised, with "16" to uInfoEvent, when the view is moved past the oldest bar: the host
        /// loads older bars.
        /// </summary>
        public event OneMoreHandle OneMoreEvent;
        /// <summary>
        /// Raised on every key up or down, before the key is handled, with no arguments.
        /// </summary>
        public event KeyUpHandle KeyUpEvent;
        public event KeyDownHandle KeyDownEvent;
        /// <summary>
        /// Carries the codes listed at Send, and passes on messages from PictureCanvas and
        /// LastPicCanvas other than "reDraw".
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent;

        /// <summary>
        /// Created in the constructor before any layer; each layer gets this same object, so a
        /// change here is seen by all of them at their next render.
        /// </summary>
        public kLineValue self_Value;
        private Grid gridContainer;
        private PicBack backPic;
        private PictureCanvas pictureCanvas;
        private LastPicCanvas lastPicCanvas;
        private OrderLinePic orderLinePic;
        private MouseMoveCanvas mouseMoveCanvas;
        private FivePic selfFivePic;
        /// <summary>
        /// Bars of the overlaid contract, matched to the main bars by dateTime in CalDrawData.
        /// </summary>
        private List<MarketData> appendDataList = new List<MarketData>();
        /// <summary>
        /// Working orders from SetGuaDanPosition, drawn dotted by OrderLinePic; this is separate
        /// from GuadanList on the mouse canvas, which is drawn dashed.
        /// </summary>
        private List<HoldData> guaDanDraw = new List<HoldData>();

        /// <summary>
        /// Bars between the newest bar and the right edge of the view.
        /// </summary>
        private int screenOffset;
        private double minMove;
        /// <summary>
        /// Only -1 gives English order-line labels in OrderLinePic; any other value gives Chinese.
        /// </summary>
        private int priceOrderFlag;
        /// <summary>
        /// The pitch of one bar is 2 × width + gap, so the defaults give 8 pixels per bar.
        /// </summary>
        private const double defaultKPicWidth = 3, defaultKPicGap = 2;

        public string HeYuCode = "";
        public string MsgTitle1, MsgContent1, MsgContent2;

        /// <summary>
        /// Where the last right click was, for the host's context menu.
        /// </summary>
        public Point MenuPosition;

        public MouseMoveCanvas MOUSEMOVECANS { get { return mouseMoveCanvas; } }
        public LastPicCanvas LASTCAVAS { get { return lastPicCanvas; } }
        /// <summary>
        /// The list belongs to mouseMoveCanvas, so DeleteAllOrderDrawLine clears it for that canvas
        /// too.
        /// </summary>
        public List<OrderDrawLine> GuadanList { get { return mouseMoveCanvas.GuadanList; } }

        /// <summary>
        /// minUnit is the contract's minimum price move, priceOrderFlag the language of the
        /// labels (1 Chinese, -1 English), fileName the chart's log file.
        /// </summary>
        public KLineCanvas(double minUnit, int priceOrderFlag, string fileName)
        {
            // picErrorLog is static, so each new chart sends the log of every chart to its own
            // file.
            PicErrLogFile.picErrorLog = new WritePicLog(fileName, 11);
            this.minMove = minUnit;
            this.priceOrderFlag = priceOrderFlag;
            // kLineValue is filled by InitPar before the layers are built, because each layer
            // takes it in its constructor and FivePic takes its width from picFiveWidth.
            self_Value = new kLineValue();
            InitPar();
            gridContainer = new Grid();
            this.Content = gridContainer;
            backPic = new PicBack(self_Value);
            pictureCanvas = new PictureCanvas(self_Value);
            lastPicCanvas = new LastPicCanvas(self_Value);
            orderLinePic = new OrderLinePic(this);
            mouseMoveCanvas = new MouseMoveCanvas(self_Value);
            selfFivePic = new FivePic(self_Value.picFiveWidth);
            selfFivePic.HorizontalAlignment = HorizontalAlignment.Right;
            selfFivePic.Width = self_Value.picFiveWidth;
            // In a Grid, later children sit on top: the mouse canvas is above the chart layers and
            // FivePic is topmost at the right.
            foreach (UIElement part in new UIElement[] { backPic, pictureCanvas, lastPicCanvas, orderLinePic, mouseMoveCanvas, selfFivePic })
                gridContainer.Children.Add(part);
            // Dropping is allowed only so that DragOver fires, which reports "DragOver" to the
            // host.
            mouseMoveCanvas.AllowDrop = true;
            mouseMoveCanvas.DragOver += (s, e) => Send("DragOver");
            pictureCanvas.uInfoEvent += Part_uInfoEvent;
            lastPicCanvas.uInfoEvent += Part_uInfoEvent;
            this.Focusable = true;
            this.SnapsToDevicePixels = true;
            // A new size changes how many bars fit, so the layout and the visible range are worked
            // out again.
            this.SizeChanged += (s, e) => { LayoutParts(); RePaint(); };
            this.Background = Brushes.Black;
        }

        private void InitPar()
        {
            self_Value.kPicWidth = defaultKPicWidth;
            self_Value.kPicGap = defaultKPicGap;
            self_Value.picTopHeight = 20;
            self_Value.picPartTxtHeight = 18;
            self_Value.picBottomHeight = 20;
            self_Value.picLeftWidth = 70;
            self_Value.picRigthWidth = 70;
            self_Value.picFiveWidth = 0;
            self_Value.formButton = "11111";
            self_Value.upColor = Colors.Red;
            self_Value.downColor = Color.FromRgb(0, 255, 255);
            self_Value.udColor = Colors.White;
            self_Value.appendColor = Colors.Yellow;
            self_Value.hotColor = Colors.Orange;
            self_Value.logoColor = Colors.White;
            self_Value.gridColor = Colors.DarkRed;
            self_Value.gridTxtFontColor = Colors.Red;
            self_Value.picTopFontColor = Colors.White;
            self_Value.timeTxtFontColor = Colors.Red;
            self_Value.tenCursor = Colors.White;
            self_Value.tenCursorRectColor = Colors.Black;
            self_Value.tenCursorTextColor = Colors.White;
            self_Value.mouseSelectDataRectColor = Colors.Black;
            self_Value.mouseSelectDataTxtColor = Colors.White;
            self_Value.selfDColor = Colors.Yellow;
            // Five dividers, one under each panel except the last of at most six; PartAt reads
            // them in order.
            for (int i = 0; i < 5; i++)
                self_Value.picGapLine.Add(new LineObject());
            // The price chart and the volume panel, unless a saved layout names other indicators.
            AddPicPart(new PicPart { pic_Id = 1, pic_Name = "KLine", pic_drawName = "KLine", pic_drawType = "1" });
            self_Value.drawPicPart = 1;
            // initDrawFile is a static field, so it is set before this constructor runs even
            // though it is declared further down. Without the file, the volume panel is used as
            // panel 2.
            string[] saved = File.Exists(initDrawFile) ? File.ReadAllLines(initDrawFile) : new[] { "2,TradeVol" };
            foreach (string line in saved)
            {
                string[] idName = line.Split(',');
                int id;
                // Skips lines that are not "id,name" with a whole-number id, and KLine lines.
                // SaveInitDraw writes "1,KLine" too, and this filter drops it because the price
                // chart is already added.
                if (idName.Length != 2 || !int.TryParse(idName[0], out id) || idName[1] == "KLine")
                    continue;
                AddPicPart(new PicPart { pic_Id = id, pic_Name = idName[1], pic_drawName = idName[1] == "TradeVol" ? "VOL" : idName[1], pic_drawType = "2" });
                // The panel count is the largest saved id, capped at 6. For example, "2,TradeVol"
                // and "3,X" give 3, and "9,Y" gives 6.
                self_Value.drawPicPart = Math.Max(self_Value.drawPicPart, Math.Min(6, id));
            }
        }

        /// <summary>
        /// 初始画图: the indicator of every panel, one "id,name" a line.
        /// </summary>
        private static readonly string initDrawFile = Path.Combine("picSet", "picInitDraw.txt");

        private void AddPicPart(PicPart part)
        {
            // The same object goes into both lists; every removal must take it out of both, as
            // KLineMA and ReReadDrawContent do.
            self_Value.picPartDrawContent.Add(part);
            self_Value.lastPicPartDrawContent.Add(part);
        }

        private void Part_uInfoEvent(UserControl sender, UserControlInfoEvent e)
        {
            // A bar outside the scale asks for a new scale: the parts are drawn again.
            if (e.EventArg == "reDraw")
                Dispatcher.BeginInvoke(new Action(RePaint));
            else
                uInfoEvent?.Invoke(this, e);
        }

        /// <summary>
        /// Messages to the host: a header button's code ("1" close, "7" drop the overlaid contract),
        /// "15" a click in the chart, "998" / "997" a right click on the price chart / a sub-panel,
        /// "5" Enter, "6" Escape, "key@" and a key's name for other keys, "16" for older bars,
        /// "DragOver" while something is dragged over the chart.
        /// </summary>
        private void Send(string message)
        {
            uInfoEvent?.Invoke(this, new UserControlInfoEvent(message));
        }

        private void LayoutParts()
        {
            // The chart width is the control width less the quote panel; FivePic draws only when
            // it is given a width.
            self_Value.picWidth = Math.Max(0, this.ActualWidth - self_Value.picFiveWidth);
            selfFivePic.Width = self_Value.picFiveWidth;
            selfFivePic.DrawFivePic = self_Value.picFiveWidth > 0;
        }

        #region 数据

        /// <summary>
        /// Bars the screen can hold: the chart width between the scales over the bar pitch. Before
        /// the chart is laid out, the screen's width stands for the chart's.
        /// </summary>
        public int DrawScreenCount
        {
            get
            {
                // Example: width 1000, no quote panel and the default bar: pitch 8, (1000 − 70 −
                // 70) / 8 = 107.5, so 107 bars. The result is never below 1, even when the chart
                // is too narrow.
                double width = (this.ActualWidth > 0 ? this.ActualWidth : SystemParameters.PrimaryScreenWidth) - self_Value.picFiveWidth;
                double pitch = 2 * self_Value.kPicWidth + self_Value.kPicGap;
                return Math.Max(1, (int)((width - self_Value.picLeftWidth - self_Value.picRigthWidth) / pitch));
            }
        }

        public int DataCount { get { return self_Value.drawDataList.Count; } }

        public MarketData LastData { get { return self_Value.drawDataList.LastOrDefault(); } }

        public MarketData ScreenFirstData
        {
            // CalDrawData sets dataIndex to 0, so this is the bar at picBeforeData, the leftmost
            // bar shown; it is null when there are no bars.
            get { return self_Value.drawDataList.ElementAtOrDefault(self_Value.dataIndex + self_Value.picBeforeData); }
        }

        /// <summary>
        /// 计算画图数据: the view ends screenOffset bars before the newest bar. calDrawDataList runs
        /// from the oldest bar to the end of the view (the indicators need the bars before it),
        /// and picBeforeData of them lie left of the screen.
        /// </summary>
        public void CalDrawData()
        {
            List<MarketData> all = self_Value.drawDataList;
            self_Value.kPicCount = DrawScreenCount;
            // Keeps at least the oldest bar in view. With no bars the value becomes 0, end and
            // first are 0, and every list comes out empty.
            screenOffset = Math.Max(0, Math.Min(screenOffset, all.Count - 1));
            int end = all.Count - screenOffset;
            // Example: 200 bars, 107 that fit, offset 0: end 200, first 93. With offset 10: end
            // 190, first 83.
            int first = Math.Max(0, end - self_Value.kPicCount);
            self_Value.dataIndex = 0;
            self_Value.picBeforeData = first;
            // GetRange copies, so bars added later do not appear in this list until the next
            // CalDrawData.
            self_Value.calDrawDataList = all.GetRange(0, end);
            self_Value.drawLastPic = screenOffset == 0 && end > 0;
            self_Value.calLastDataList = self_Value.drawLastPic ? all.GetRange(end - 1, 1) : new List<MarketData>();
            // The newest bar is left to LastPicCanvas: with 200 bars and offset 0 this gives 200 −
            // 93 − 1 = 106; with offset 10 it gives 107.
            self_Value.kPicDrawCount = Math.Max(0, end - first - (self_Value.drawLastPic ? 1 : 0));
            // Each shown bar takes the overlay bar with the same dateTime, and bars without one
            // are dropped, so this list can be shorter than calDrawDataList.
            self_Value.drawAppendDataList = self_Value.drawAppend
                ? self_Value.calDrawDataList.Select(m => appendDataList.Find(a => a.dateTime == m.dateTime)).Where(a => a != null).ToList()
                : new List<MarketData>();
            CalMA();
        }

        /// <summary>
        /// 均线: with KLineMA on, the price chart carries MA5, MA10, MA20 and MA60 of the closes.
        /// </summary>
        private void CalMA()
        {
            // Runs only while KLineMA has added the MA part. The averages are worked out over
            // calDrawDataList, which starts at the oldest bar, so the first bars on screen have
            // full windows.
            PicPart ma = self_Value.picPartDrawContent.Find(p => p.pic_Id == 1 && p.pic_Name == "MA");
            if (ma == null)
                return;
            ma.pic_D_Param.Clear();
            foreach (int n in new[] { 5, 10, 20, 60 })
                ma.pic_D_Param.Add(new DrawParamter { par_Name = "MA" + n, par_value = global::CommonFunction.CommonFunction.MovingAverage(self_Value.calDrawDataList, n) });
        }

        public void InitMarketData(MarketData data)
        {
            // Stores the bar without drawing; a burst of initial bars is drawn once, when
            // InitOverMarketData is called.
            global::CommonFunction.CommonFunction.PutByTime(self_Value.drawDataList, data);
        }

        /// <summary>
        /// The initial bars are in: the chart starts drawing.
        /// </summary>
        public void InitOverMarketData()
        {
            self_Value.beginDraw = true;
            RePaint();
        }

        public void AddMarketData(MarketData data)
        {
            global::CommonFunction.CommonFunction.PutByTime(self_Value.drawDataList, data);
            // beginDraw is set here as well, so live bars are drawn even if InitOverMarketData was
            // never called.
            self_Value.beginDraw = true;
            RePaint();
        }

        /// <summary>
        /// Replaces the newest bar, or adds one to an empty list; beginDraw is not set here.
        /// </summary>
        public void ModifyLastMarketData(MarketData data)
        {
            List<MarketData> all = self_Value.drawDataList;
            if (all.Count > 0)
                all[all.Count - 1] = data;
            else
                all.Add(data);
            RePaint();
        }

        public void InitAppendMarketData(MarketData data)
        {
            global::CommonFunction.CommonFunction.PutByTime(appendDataList, data);
        }

        public void AddAppendMarketData(MarketData data)
        {
            global::CommonFunction.CommonFunction.PutByTime(appendDataList, data);
            RePaint();
        }

        public void ModifyAppendLastMarketData(MarketData data)
        {
            if (appendDataList.Count > 0)
                appendDataList[appendDataList.Count - 1] = data;
            else
                appendDataList.Add(data);
            RePaint();
        }

        /// <summary>
        /// 叠加合约: naming it starts the overlay.
        /// </summary>
        public string AppendHeYue
        {
            get { return self_Value.appendHeYue; }
            // A null or empty name turns the overlay off; any other name turns it on.
            set { self_Value.appendHeYue = value; self_Value.drawAppend = !string.IsNullOrEmpty(value); }
        }

        public double AppendScal
        {
            get { return self_Value.appendScal; }
            set { self_Value.appendScal = value; }
        }

        public int AppDotLen { set { self_Value.appDotLen = value; } }

        /// <summary>
        /// The overlaid contract is drawn in the price chart.
        /// </summary>
        public bool MainPicAttach { set { self_Value.drawAppend = value; } }

        /// <summary>
        /// Keeps appendHeYue; DeleteAppendPic(true) clears the name as well.
        /// </summary>
        public void ClearAppendPic()
        {
            appendDataList.Clear();
            self_Value.drawAppendDataList.Clear();
            self_Value.appendDrawKLinePicList.Clear();
            self_Value.drawAppend = false;
            RePaint();
        }

        public void DeleteAppendPic(bool clearName)
        {
            if (clearName)
                self_Value.appendHeYue = "";
            ClearAppendPic();
        }

        public void ClearPic()
        {
            self_Value.drawDataList.Clear();
            self_Value.calDrawDataList.Clear();
            self_Value.calLastDataList.Clear();
            self_Value.drawKLinePicList.Clear();
            self_Value.drawKRectPicList.Clear();
            self_Value.fillDataList.Clear();
            // With beginDraw false, layers such as OrderLinePic draw nothing until AddMarketData
            // or InitOverMarketData sets it again. The overlay bars are kept.
            self_Value.beginDraw = false;
            screenOffset = 0;
            RePaint();
        }

        /// <summary>
        /// Moves the view one bar to the older side; at the oldest bar the host is asked for more.
        /// </summary>
        public void moveToLeft()
        {
            // Example: 200 bars and 107 that fit. The offset grows until 200 − offset ≤ 107, that
            // is offset 93, where the first bar on screen is the oldest. From then on each press
            // asks for more bars instead of moving. With fewer bars than fit, every press asks.
            if (self_Value.drawDataList.Count - screenOffset <= DrawScreenCount)
            {
                Send("16");
                OneMoreEvent?.Invoke(HeYuCode);
                return;
            }
            screenOffset++;
            RePaint();
        }

        public void moveToRight()
        {
            // At the newest bar the offset stays 0, but the chart is still repainted.
            if (screenOffset > 0)
                screenOffset--;
            RePaint();
        }

        /// <summary>
        /// Bars wider (zoom 1) or narrower (-1), between 1 and 20 pixels.
        /// </summary>
        public void Zoom(int zoom)
        {
            // Only the bar width changes; the gap stays. Width 3 → 4 gives a pitch of 10, so about
            // 86 bars fit in 860 pixels.
            self_Value.kPicWidth = Math.Max(1, Math.Min(20, self_Value.kPicWidth + zoom));
            RePaint();
        }

        public void restoreToDefaultParam()
        {
            self_Value.kPicWidth = defaultKPicWidth;
            self_Value.kPicGap = defaultKPicGap;
            screenOffset = 0;
            self_Value.drawTenCursor = false;
            RePaint();
        }

        public void RePaint()
        {
            try
            {
                // The width is taken from the control on every repaint, before CalDrawData.
                // Exceptions are logged and swallowed; if CalDrawData throws, the layers keep what
                // they last drew.
                self_Value.picWidth = Math.Max(0, this.ActualWidth - self_Value.picFiveWidth);
                CalDrawData();
                backPic.InvalidateVisual();
                pictureCanvas.InvalidateVisual();
                lastPicCanvas.InvalidateVisual();
                orderLinePic.InvalidateVisual();
                mouseMoveCanvas.InvalidateVisual();
                selfFivePic.InvalidateVisual();
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "KLineCanvas|RePaint|" + ex.ToString());
            }
        }

        public void DrawBackIamge()
        {
            // Redraws only the background layer, without working out the bars again.
            backPic.InvalidateVisual();
        }

        #endregion

        #region 指标

        /// <summary>
        /// 面板数: the price chart and up to five sub-panels.
        /// </summary>
        public int DrawPicPart
        {
            get { return self_Value.drawPicPart; }
            set
            {
                // Held between 1 and 6, and every divider's b_draw flag is cleared before the
                // repaint.
                self_Value.drawPicPart = Math.Max(1, Math.Min(6, value));
                self_Value.picGapLine.ForEach(l => l.b_draw = false);
                RePaint();
            }
        }

        public int MainDrawType { set { self_Value.mainPicType = value; RePaint(); } }

        public bool KLineMA
        {
            set
            {
                // The averages live as a second part with id 1 beside KLine; the Find keeps it
                // from being added twice.
                PicPart ma = self_Value.picPartDrawContent.Find(p => p.pic_Id == 1 && p.pic_Name == "MA");
                if (value && ma == null)
                    AddPicPart(new PicPart { pic_Id = 1, pic_Name = "MA", pic_drawName = "MA", pic_drawType = "2" });
                else if (!value && ma != null)
                {
                    self_Value.picPartDrawContent.Remove(ma);
                    self_Value.lastPicPartDrawContent.Remove(ma);
                }
                RePaint();
            }
        }

        /// <summary>
        /// Shows the indicator name in the selected panel (the price chart when none is selected).
        /// Of the indicators only the volume and the moving averages are computed here.
        /// </summary>
        public void ReReadDrawContent(string picName)
        {
            // With no panel selected (0 or less), panel 1 is used. Any part of that panel other
            // than KLine is replaced, so on panel 1 this takes the place of the MA part. The new
            // part goes to the end of both lists.
            int id = Math.Max(1, self_Value.mouseSelectPart);
            PicPart old = self_Value.picPartDrawContent.Find(p => p.pic_Id == id && p.pic_Name != "KLine");
            if (old != null)
            {
                self_Value.picPartDrawContent.Remove(old);
                self_Value.lastPicPartDrawContent.Remove(old);
            }
            AddPicPart(new PicPart { pic_Id = id, pic_Name = picName, pic_drawName = picName, pic_drawType = "2" });
            RePaint();
        }

        /// <summary>
        /// Saves the indicator of every panel; the next chart opens with them.
        /// </summary>
        public void SaveInitDraw()
        {
            try
            {
                Directory.CreateDirectory("picSet");
                // Every part is written, "1,KLine" included. A saved "1,MA" is read back with the
                // same fields KLineMA uses, so the averages come back on. Failures are logged, not
                // thrown.
                File.WriteAllLines(initDrawFile, self_Value.picPartDrawContent.Select(p => p.pic_Id + "," + p.pic_Name));
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "KLineCanvas|SaveInitDraw|" + ex.ToString());
            }
        }

        public void SetDrawSelfPic(int drawType)
        {
            mouseMoveCanvas.SetDrawSelfPic(drawType);
        }

        public void ClearSelfDrawPic()
        {
            self_Value.selfDrawPicList.Clear();
            mouseMoveCanvas.InvalidateVisual();
        }

        public void SetMinMove(double value)
        {
            minMove = value;
        }

        #endregion

        #region 持仓和挂单

        /// <summary>
        /// 持仓线: BuySale 1 long, 2 short.
        /// </summary>
        public void DrawHoldInfo(int BuySale, int holdNum, double price, double yinKui)
        {
            // 2 writes the short line; any other value writes the long line.
            HoldData hold = BuySale == 2 ? self_Value.holdDraw2 : self_Value.holdDraw;
            hold.holdDire = BuySale;
            hold.holdNum = holdNum;
            hold.holdPrice = price;
            hold.holdMoney = yinKui;
            lastPicCanvas.InvalidateVisual();
        }

        public void ClearPosition()
        {
            // Only the volumes are zeroed; price and profit stay.
            self_Value.holdDraw.holdNum = 0;
            self_Value.holdDraw2.holdNum = 0;
            lastPicCanvas.InvalidateVisual();
        }

        /// <summary>
        /// 持仓: the host's positions (LongShort, PosVol, PosAvgPrice, PosProfit), summed by side
        /// into the long and the short cost line.
        /// </summary>
        public void SetPosition(IEnumerable<dynamic> positions)
        {
            ClearPosition();
            foreach (dynamic p in positions)
            {
                // Members are resolved at run time, so an item without LongShort, PosVol,
                // PosAvgPrice or PosProfit throws a RuntimeBinderException.
                bool? longShort = p.LongShort;
                // Skipping zero volume also keeps the first item of a side from dividing 0 by 0.
                if (longShort == null || p.PosVol == 0)
                    continue;
                HoldData hold = longShort == true ? self_Value.holdDraw : self_Value.holdDraw2;
                int vol = p.PosVol;
                // A volume-weighted price. The count was just zeroed, so the first item of a side
                // replaces the old price. Example: long 2 at 100, then 3 at 110: (100·2 + 110·3) /
                // 5 = 106.
                hold.holdPrice = (hold.holdPrice * hold.holdNum + (double)p.PosAvgPrice * vol) / (hold.holdNum + vol);
                hold.holdNum += vol;
                hold.holdMoney += (double)p.PosProfit;
                hold.holdDire = longShort == true ? 1 : 2;
            }
            lastPicCanvas.InvalidateVisual();
        }

        /// <summary>
        /// 挂单: the host's working orders (LongShort, PosVol, PosPrice), drawn as lines with
        /// their volume and price.
        /// </summary>
        public void SetGuaDanPosition(IEnumerable<dynamic> orders)
        {
            // The list is replaced on every call; orders without a side are skipped.
            guaDanDraw.Clear();
            foreach (dynamic o in orders)
            {
                bool? longShort = o.LongShort;
                if (longShort != null)
                    guaDanDraw.Add(new HoldData { holdDire = longShort == true ? 1 : 2, holdNum = o.PosVol, holdPrice = o.PosPrice });
            }
            orderLinePic.InvalidateVisual();
        }

        public void DeleteAllOrderDrawLine()
        {
            // Clears only the mouse canvas's list; the orders from SetGuaDanPosition stay.
            GuadanList.Clear();
            orderLinePic.InvalidateVisual();
        }

        #endregion

        #region 外观

        public Color BackBrushColor { set { this.Background = new SolidColorBrush(value); } }
        /// <summary>
        /// The colour, font and label setters here only store into self_Value and show at the next
        /// RePaint. The rising and falling colours also colour the order lines.
        /// </summary>
        public Color KLineColor { set { self_Value.upColor = value; } }
        public Color KLineCloseColor { set { self_Value.downColor = value; } }
        public Color NoChangeColor { set { self_Value.udColor = value; } }
        public Color GridLineColor { set { self_Value.gridColor = value; } }
        public Color GirdTxtFontColor { set { self_Value.gridTxtFontColor = value; } }
        public Color CanvasFontColor { set { self_Value.picTopFontColor = value; } }
        public Color TimeFontColor { set { self_Value.timeTxtFontColor = value; } }
        public Color TenCursorColor { set { self_Value.tenCursor = value; } }
        public Color CursorColor { set { self_Value.tenCursorTextColor = value; } }
        public Color CursorRectColor { set { self_Value.tenCursorRectColor = value; } }
        public Color SelectedDataColor { set { self_Value.mouseSelectDataTxtColor = value; } }
        public Color SelectDataRectColor { set { self_Value.mouseSelectDataRectColor = value; } }
        public Color LogoColor { set { self_Value.logoColor = value; } }
        public Color SelfDColor { set { self_Value.selfDColor = value; } }
        /// <summary>
        /// A static on ZdFunction, so the setting applies to every chart.
        /// </summary>
        public List<Color> PerLineColor { set { ZdFunction.kPerLineBrush = value; } }
        public double CanvasFontSize { set { self_Value.picTopFontSize = value; } }
        public double PicPartFontSize { set { self_Value.picPartFontSize = value; } }

        /// <summary>
        /// Hides UserControl.FontSize: this sets the four chart text sizes, not the control's own
        /// size. A set through a reference typed as the base class goes to the base property.
        /// </summary>
        public new float FontSize
        {
            set
            {
                self_Value.gridTxtFontSize = value;
                self_Value.timeFontSize = value;
                self_Value.tenFontSize = value;
                self_Value.mouseSelectDataFontSize = value;
            }
        }

        public string FontFamilyName
        {
            set
            {
                self_Value.gridTxtFontName = self_Value.picTopFontName = self_Value.picPartFontName = value;
                self_Value.timeFontName = self_Value.tenFontName = self_Value.mouseSelectDataFontName = value;
            }
        }

        public string HeYuName { set { self_Value.heYueName = value; selfFivePic.HeYueName = value; } }
        public int TimeType { set { self_Value.picTimeType = value; } }
        public string TimeName { set { self_Value.picName = value; } }
        public int ComUnit { set { self_Value.comUnit = value; } }

        public int DotLen
        {
            set
            {
                self_Value.dotLen = value;
                // Becomes a numeric format string, for example 2 → "f2", which OrderLinePic uses
                // to print prices.
                self_Value.marketDotLen = "f" + value;
            }
        }

        public string FormButton { set { self_Value.formButton = value; } }
        public int PicFillData { set { self_Value.picFillData = value; } }

        public bool PDrawTenCursor
        {
            get { return self_Value.drawTenCursor; }
            // Invalidates only the two layers that draw the cursor; the bars are not worked out
            // again.
            set { self_Value.drawTenCursor = value; mouseMoveCanvas.InvalidateVisual(); lastPicCanvas.InvalidateVisual(); }
        }

        #endregion

        #region 五档

        public Int32 FiveTitleFontSize { set { this.selfFivePic.TitleFontSize = value; } }
        public Int32 FiveNewValueFontSize { set { this.selfFivePic.NewValueFontSize = value; } }
        public Int32 FiveBuySaleFontSize { set { this.selfFivePic.BuySaleFontSize = value; } }
        public Int32 FivePriceFontSize { set { this.selfFivePic.FivePriceFontSize = value; } }
        public string FiveFontName { set { this.selfFivePic.FontName = value; } }
        public Color FiveHeYueNameColor { set { this.selfFivePic.HeYueNameColor = value; } }
        public Color FiveSellOutColor { set { this.selfFivePic.SellOutColor = value; } }
        public Color FiveBuyInColor { set { this.selfFivePic.BuyInColor = value; } }
        public Int32 FiveDotLen { set { this.selfFivePic.DotLen = value; } }
        public Color FiveUpColor { set { this.selfFivePic.UpColor = value; } }
        public Color FiveDownColor { set { this.selfFivePic.DownColor = value; } }
        public Double FiveRowGap { set { this.selfFivePic.RowGap = value; } }
        public int FiveUpDown { set { this.selfFivePic.FiveUpDown = value; } }

        /// <summary>
        /// 0 shows the quote panel (250 pixels at the right), any other value hides it.
        /// </summary>
        public int FivePicSee
        {
            set
            {
                selfFivePic.picDraw = value;
                // LayoutParts runs before RePaint, so the chart width and the number of bars use
                // the new panel width.
                self_Value.picFiveWidth = value == 0 ? 250 : 0;
                LayoutParts();
                RePaint();
            }
        }

        public void ModifyFiveInfo(FiveMarketData data)
        {
            // The call waits until the UI thread has stored the data, so it may be made from
            // another thread.
            this.Dispatcher.Invoke(new Action(() => selfFivePic.MyMarketData = data));
        }

        public void AddTradeData(string strTime, string strPrice, string strNum)
        {
            // Called directly, without the dispatcher step that ModifyFiveInfo uses.
            this.selfFivePic.AddTradeData(strTime, strPrice, strNum);
        }

        #endregion

        #region 鼠标和键盘

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Takes focus so that the keys reach this control.
            Focus();
            Point p = e.GetPosition(this);
            self_Value.MousePoint = p;
            // Header buttons are checked first. Button 7 also drops the overlay and its name
            // before the code is reported.
            int button = backPic.CloseWindows(p, 14);
            if (button > 0)
            {
                if (button == 7)
                    DeleteAppendPic(true);
                Send(button.ToString());
                return;
            }
            Send("15");
            // The first click of a double-click has already taken the paths below, so the second
            // click only toggles the cross cursor.
            if (e.ClickCount == 2)
            {
                PDrawTenCursor = !self_Value.drawTenCursor;
                return;
            }
            // While a drawing tool is chosen, the click goes to the drawing: drawPicing is 0 when
            // selfDrawMouseDown returns true and 1 otherwise.
            if (self_Value.DrawPicType != 0)
            {
                if (mouseMoveCanvas.selfDrawMouseDown(p, ref self_Value.DrawPicType, ref self_Value.MouseDownCount))
                    self_Value.drawPicing = 0;
                else
                    self_Value.drawPicing = 1;
                mouseMoveCanvas.InvalidateVisual();
                return;
            }
            // The press point and panel are stored for the drag, the dividers and
            // ReReadDrawContent.
            self_Value.MouseDownPoint = p;
            self_Value.mouseSelectPart = PartAt(p.Y);
            backPic.SelectPicGapLine(e, self_Value.selectedGapLineIndex);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Point p = e.GetPosition(this);
            // A divider was dropped: repaint and stop, without moving drawings or zooming.
            if (backPic.SetPicGapLine(p))
            {
                RePaint();
                return;
            }
            // Drawings moved by a drag are placed where they were dropped.
            foreach (InPicture pic in self_Value.selfDrawPicList.Where(d => d.getSelected()))
                pic.MoveOver(p.X - self_Value.MouseDownPoint.X, p.Y - self_Value.MouseDownPoint.Y);
            // A zoom rectangle wide enough shows just the bars it spans.
            if (self_Value.picDrawType == 2 && Math.Abs(self_Value.rectTwoX - self_Value.rectOneX) > 2 * (2 * self_Value.kPicWidth + self_Value.kPicGap))
            {
                double span = Math.Abs(self_Value.rectTwoX - self_Value.rectOneX);
                double scale = (self_Value.picWidth - self_Value.picLeftWidth - self_Value.picRigthWidth) / span;
                self_Value.kPicWidth = Math.Max(1, Math.Min(20, self_Value.kPicWidth * scale));
            }
            // The next drag is measured from this release.
            self_Value.MouseDownPoint = p;
            RePaint();
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);
            MenuPosition = e.GetPosition(this);
            // The panel under the click is stored so that a later ReReadDrawContent acts on it.
            self_Value.mouseSelectPart = PartAt(MenuPosition.Y);
            Send(self_Value.mouseSelectPart == 1 ? "998" : "997");
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // With the left button held, a selected divider follows the mouse. The two top layers
            // are invalidated on every move.
            if (e.LeftButton == MouseButtonState.Pressed && backPic.SelectPicGapLine(e, self_Value.selectedGapLineIndex))
                backPic.InvalidateVisual();
            lastPicCanvas.InvalidateVisual();
            orderLinePic.InvalidateVisual();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            mouseMoveCanvas.DrawMouseLeavePicture();
            lastPicCanvas.InvalidateVisual();
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            // Any upward roll widens by one pixel and any downward roll narrows by one, however
            // far the wheel turned.
            Zoom(e.Delta > 0 ? 1 : -1);
        }

        /// <summary>
        /// The panel (1 the price chart, 2.. the sub-panels) under a Y.
        /// </summary>
        private int PartAt(double y)
        {
            // Example: three panels with dividers at Y 300 and 400: y 250 → 1, 350 → 2, 450 → 3.
            // Only the first drawPicPart − 1 dividers are read.
            for (int i = 0; i < self_Value.drawPicPart - 1 && i < self_Value.picGapLine.Count; i++)
            {
                if (y < self_Value.picGapLine[i].GetYValue())
                    return i + 1;
            }
            return self_Value.drawPicPart;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            KeyDownEvent?.Invoke();
            // Marked handled so that no key travels on to the parent elements.
            e.Handled = true;
            // Enter and Escape are only reported here. The Escape case of receiveKeyDown runs only
            // when it comes through KeyPress.
            if (e.Key == Key.Return)
                Send("5");
            else if (e.Key == Key.Escape)
                Send("6");
            else if (!new[] { Key.Left, Key.Right, Key.Up, Key.Down, Key.Home }.Contains(e.Key))
            {
                // With Ctrl held, other keys stay with the chart.
                if ((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
                    Send("key@" + e.Key);
                return;
            }
            receiveKeyDown(e.Key);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            KeyUpEvent?.Invoke();
        }

        /// <summary>
        /// Left and Right move the view (or the cross cursor, when shown) one bar, Up and Down zoom,
        /// Escape hides the cursor, Home goes back to the newest bars.
        /// </summary>
        public void receiveKeyDown(Key key)
        {
            switch (key)
            {
                case Key.Left:
                    // With the cursor shown, Left moves it back to index 0, and further presses
                    // scroll the view.
                    if (self_Value.drawTenCursor && self_Value.mouseSelectDataIndex > 0)
                        self_Value.mouseSelectDataIndex--;
                    else
                        moveToLeft();
                    break;
                case Key.Right:
                    // Right moves the cursor up to kPicDrawCount; past that, or with an index
                    // below 0, the view scrolls.
                    if (self_Value.drawTenCursor && self_Value.mouseSelectDataIndex >= 0 && self_Value.mouseSelectDataIndex < self_Value.kPicDrawCount)
                        self_Value.mouseSelectDataIndex++;
                    else
                        moveToRight();
                    break;
                case Key.Up:
                    Zoom(1);
                    break;
                case Key.Down:
                    Zoom(-1);
                    break;
                case Key.Escape:
                    PDrawTenCursor = false;
                    break;
                case Key.Home:
                    screenOffset = 0;
                    RePaint();
                    break;
            }
            // The cursor layers are redrawn after every key, even when nothing changed.
            mouseMoveCanvas.InvalidateVisual();
            lastPicCanvas.InvalidateVisual();
        }

        /// <summary>
        /// A key sent by name from the main window, as receiveKeyDown takes it.
        /// </summary>
        public void KeyPress(string keyName)
        {
            Key key;
            // The name is matched without regard to case, so "left" and "Left" both work; names
            // that do not parse are ignored.
            if (Enum.TryParse(keyName, true, out key))
                receiveKeyDown(key);
        }

        #endregion

        /// <summary>
        /// 挂单线: each pending order as a dashed line at its price on the price chart, buy orders
        /// in the rising colour and sell orders in the falling one, with its volume and price.
        /// </summary>
        private class OrderLinePic : UserControl
        {
            /// <summary>
            /// The nested class reads the owner's private lists and flags directly.
            /// </summary>
            private KLineCanvas owner;

            public OrderLinePic(KLineCanvas owner)
            {
                this.owner = owner;
                // Never hit-tested, so it never takes mouse input from the layers around it.
                this.IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext dc)
            {
                kLineValue v = owner.self_Value;
                // Nothing is drawn before beginDraw, or when the price range is empty (max ≤ min).
                if (!v.beginDraw || v.oneMaxValue <= v.oneMinValue)
                    return;
                bool english = owner.priceOrderFlag == -1;
                foreach (OrderDrawLine o in owner.GuadanList)
                    DrawLine(dc, v, o.Direction, o.Price, (o.Direction == 2 ? (english ? "Sell " : "卖 ") : (english ? "Buy " : "买 ")) + o.Vol + " @ " + o.Price, DashStyles.Dash);
                foreach (HoldData g in owner.guaDanDraw)
                    DrawLine(dc, v, g.holdDire, (decimal)g.holdPrice, (g.holdDire == 2 ? (english ? "Put SellShort:" : "挂卖:") : (english ? "Put Buy:" : "挂买:")) + g.holdNum + (english ? "Shares" : "手") + g.holdPrice.ToString(v.marketDotLen), DashStyles.Dot);
            }

            private void DrawLine(DrawingContext dc, kLineValue v, int direction, decimal price, string text, DashStyle dash)
            {
                double y = owner.mouseMoveCanvas.YOfPrice(price);
                // Prices that fall outside the price chart's band (top margin, title and chart
                // height) are not drawn.
                if (y < v.picTopHeight || y > v.picTopHeight + v.picPartTxtHeight + v.oneHeight)
                    return;
                // Direction 2 takes the falling colour and any other value the rising colour.
                Brush brush = new SolidColorBrush(direction == 2 ? v.downColor : v.upColor);
                dc.DrawLine(new Pen(brush, 1) { DashStyle = dash }, new Point(v.picLeftWidth, y), new Point(v.picWidth - v.picRigthWidth, y));
                FormattedText ft = new FormattedText(text, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                    new Typeface(v.gridTxtFontName), v.gridTxtFontSize, brush);
                // The text sits just above the line, 4 pixels in from the left scale.
                dc.DrawText(ft, new Point(v.picLeftWidth + 4, y - ft.Height));
            }
        }
    }
}
