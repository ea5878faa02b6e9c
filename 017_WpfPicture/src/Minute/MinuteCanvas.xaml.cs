/*
 * Hosts an intraday (minute) price chart made of four stacked child visuals inside gridContainer:
 * a background and grid layer, the price and average-price line layer, a five-level quote panel on
 * the right and a mouse and cursor overlay. All four read and write one shared MinuteLineValue, so
 * the host feeds points through the load and tick methods, which keep running volume-weighted
 * averages, and then calls InitOverData to assign pause-time day numbers and repaint every layer.
 * Clicks and arrow keys become string codes raised through uInfoEvent for the host to act on.
 * Registered pause intervals decide, in TimeIsStop, which points count when the cursor snaps to a
 * point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using WpfPicture.CommonFunction;
using System.ComponentModel;

namespace WpfPicture.Minute
{
    /// <summary>
    /// MinuteCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class MinuteCanvas : UserControl
    {
        /// <summary>
        /// Background layer; besides drawing, its CloseWindows and gap-line methods are used for
        /// hit-testing clicks and for dragging the horizontal split.
        /// </summary>
        private MinutePicBack backPic;
        private MinutePic minutePic;
        private MinuteMouseMove mouseMove;
        /// <summary>
        /// Five-level quote panel on the right; its width is tracked in self_Value.picFiveWidth and
        /// the price chart takes what remains.
        /// </summary>
        private Test.FivePic selfFivePic;
        private double formOldHigh;
        private double minuteHPer;
        /// <summary>
        /// Shared drawing state passed to every layer, so a change made here is what each layer
        /// reads on its next render.
        /// </summary>
        public MinuteLineValue self_Value;

        /// <summary>
        /// Gates UserControl_KeyUp: a key is forwarded only while this is true, and it is cleared
        /// right after the first forward.
        /// </summary>
        private bool boolKeyUp = true;

        /// <summary>
        /// Contract code appended as the last field of the "FillOrder@...@..." message raised on a
        /// double-click in the quote panel.
        /// </summary>
        public string HeYuCode = "";

        /// <summary>
        /// Backing delegate for uInfoEvent; every raise below checks it for null first, so with no
        /// subscriber the codes are silently dropped.
        /// </summary>
        private UserControlInfoEvent.UserControlInfoHandler em;


        /// <summary>
        /// InitPar must run before the layers are built, because FivePic takes picFiveWidth (250)
        /// in its constructor and every layer keeps the self_Value reference. Children are added in
        /// z-order, so mouseMove ends up on top of the others.
        /// </summary>
        public MinuteCanvas()
        {
            InitializeComponent();
            self_Value = new MinuteLineValue();
            InitPar();

            backPic = new MinutePicBack(self_Value);
            gridContainer.Children.Add(backPic);

            minutePic = new MinutePic(self_Value);
            gridContainer.Children.Add(minutePic);

            
            selfFivePic = new Test.FivePic(self_Value.picFiveWidth);
            gridContainer.Children.Add(selfFivePic);
            
            mouseMove = new MinuteMouseMove(self_Value);
            gridContainer.Children.Add(mouseMove);

            this.SnapsToDevicePixels = true;
            // Resets totals, hold info and the data list so the control starts empty with
            // drawDataDay 1 and beginDraw false.
            ClearPicData();
        }

        /// <summary>
        /// Backing field of BackBrushColor; starts as the default Color, so the first set to any
        /// other value always applies.
        /// </summary>
        private Color drawBackColor;
        /// <summary>
        /// Set only by UserControl_SizeChanged: true while the control is wider than 370 pixels;
        /// click code 7 may toggle the quote panel only when it is true.
        /// </summary>
        private bool CreateFivePic = false;

        #region Send Input
        
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int SendInput(int nInputs, ref INPUT mi, int cbSize);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int MapVirtualKey(int nVirtKey, int nMapType);

        [DllImport("User32.dll")]
        private static extern bool SetCursorPos(int x, int y);

        private void SendMouseMove(double x, double y)
        {
            INPUT mouseInput = new INPUT();
            mouseInput.type = (int)InputType.MOUSE;
            mouseInput.union.mouseInput.dx = (int)x;
            mouseInput.union.mouseInput.dy = (int)y;
            mouseInput.union.mouseInput.mouseData = 0;
            // Without the Absolute flag, SendInput treats dx and dy as a relative move from the
            // current pointer position.
            mouseInput.union.mouseInput.dwFlags = (int)SendMouseInputFlags.Move;
            mouseInput.union.mouseInput.time = 0;
            mouseInput.union.mouseInput.dwExtraInfo = new IntPtr(0);
            // SendInput returns how many events it inserted; 0 means none, and SetLastError on the
            // import lets GetLastWin32Error report why.
            if (SendInput(1, ref mouseInput, Marshal.SizeOf(mouseInput)) == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Keys that need KEYEVENTF_EXTENDEDKEY so Windows tells them apart from the same-coded
        /// keys on the numeric keypad or left side.
        /// </summary>
        private static readonly Key[] ExtendedKeys = { Key.RightAlt, Key.RightCtrl, Key.NumLock, Key.Insert, Key.Delete, Key.Home, Key.End, Key.Prior, Key.Next, Key.Up, Key.Down, Key.Left, Key.Right, Key.Apps, Key.RWin, Key.LWin };
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        private static void SendKeyboardInput(Key key, bool press)
        {
            var permissions = new PermissionSet(PermissionState.Unrestricted);
            permissions.Demand();
            INPUT keyboardInput = new INPUT();
            keyboardInput.type = (int)InputType.KEYBOARD;
            keyboardInput.union.keyboardInput.wVk = (short)KeyInterop.VirtualKeyFromKey(key);
            // MapVirtualKey with map type 0 turns the virtual-key code into a hardware scan code;
            // 0 means no mapping exists.
            keyboardInput.union.keyboardInput.wScan = (short)MapVirtualKey(keyboardInput.union.keyboardInput.wVk, 0);
            var flags = 0;
            // With KEYEVENTF_SCANCODE Windows uses wScan and ignores wVk, so the flag is set only
            // when a scan code was found.
            if (keyboardInput.union.keyboardInput.wScan > 0) flags |= (int)KEYBDINPUTFlags.KEYEVENTF_SCANCODE;
            if (!press) flags |= (int)KEYBDINPUTFlags.KEYEVENTF_KEYUP;
            keyboardInput.union.keyboardInput.dwFlags = flags;
            if (ExtendedKeys.Contains(key)) keyboardInput.union.keyboardInput.dwFlags |= (int)KEYBDINPUTFlags.KEYEVENTF_EXTENDEDKEY;
            keyboardInput.union.keyboardInput.time = 0;
            keyboardInput.union.keyboardInput.dwExtraInfo = new IntPtr(0);
            if (SendInput(1, ref keyboardInput, Marshal.SizeOf(keyboardInput)) == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        internal struct INPUT
        {
            internal int type;
            internal INPUTUNION union;
        }

        /// <summary>
        /// Both payloads sit at offset 0, mirroring the Win32 INPUT union; the type field of INPUT
        /// says which one SendInput reads.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct INPUTUNION
        {
            [FieldOffset(0)]
            internal MOUSEINPUT mouseInput;
            [FieldOffset(0)]
            internal KEYBDINPUT keyboardInput;
        }

        internal struct KEYBDINPUT
        {
            internal short wVk;
            internal short wScan;
            internal int dwFlags;
            internal int time;
            internal IntPtr dwExtraInfo;
        }

        internal struct MOUSEINPUT
        {
            internal int dx;
            internal int dy;
            internal int mouseData;
            internal int dwFlags;
            internal int time;
            internal IntPtr dwExtraInfo;
        }

        [Flags]
        internal enum SendMouseInputFlags
        {
            Move = 1,
            LeftDown = 2,
            LeftUp = 4,
            RightDown = 8,
            RightUp = 16,
            MiddleDown = 32,
            MiddleUp = 64,
            XDown = 128,
            XUp = 256,
            Wheel = 2048,
            Absolute = 32768,
        }
        #endregion 

        /// <summary>
        /// Fills self_Value with default fonts, colors, layout sizes and empty lists. It runs from
        /// the constructor before layout, when ActualWidth is still 0, so minutePicWidth starts at
        /// -250 until UserControl_SizeChanged recomputes it from the real width.
        /// </summary>
        private void InitPar()
        {
            self_Value.allDrawData = new List<MinuteData>();
            self_Value.drawTenCursor = false;
            self_Value.drawDataDay = 1;
            self_Value.backGridColor = Colors.DarkRed;
            self_Value.gapLineColor = Colors.DarkRed;
            self_Value.picTopTxtFontName = "宋体";
            self_Value.picTopTxtFontColor = Color.FromArgb(255, 120, 255, 140);
            self_Value.picTopTxtSize = 14;
            self_Value.picTopHeight = 20;
            self_Value.picLeftWidth = 70;
            self_Value.timeHeight = 20;
            self_Value.picRightWidth = 60;
            self_Value.marketEndTime = DateTime.Parse("2013-03-08 06:00:00");
            self_Value.marketBeginTime = DateTime.Parse("2013-03-09 07:00:00");
            self_Value.perPicHeight = 18;
            self_Value.timeTxtFontSize = 14;
            this.self_Value.timeTxtFontName = "宋体";
            this.self_Value.timeTxtFontColor = Color.FromArgb(255, 120, 255, 140);
            self_Value.otherdayFilleColor = Color.FromArgb(95, 202, 192, 0);
            self_Value.otherdayGapColor = Color.FromArgb(95, 202, 192, 0);
            self_Value.beginDraw = false;
            self_Value.picGridFontName = "宋体";
            self_Value.picGridFontSize = 14;
            self_Value.upYesPriceColor = Color.FromArgb(255, 255, 0, 0);
            self_Value.downYesPriceColor = Color.FromArgb(255, 0, 0, 255);
            self_Value.marketDotLen = "f0";
            self_Value.perPicTopFontName = "宋体";
            self_Value.minuteLineColor = Color.FromArgb(255, 120, 255, 140);
            self_Value.perLineColor = Color.FromArgb(255, 0, 0, 255);
            self_Value.volLineColor = Color.FromArgb(255, 0, 0, 255);
            self_Value.tenCursorTextColor = Color.FromArgb(255, 120, 255, 140);
            self_Value.tenCursorRectColor = Color.FromArgb(255, 0, 0, 255);
            self_Value.tenFontSize = 14;
            self_Value.mouseSelectDataRectColor = Color.FromArgb(255, 0, 0, 255);
            self_Value.mouseSelectDataTxtColor = Color.FromArgb(255, 0, 0, 255);
            self_Value.mouseSelectDataFontSize = 14;
            self_Value.tenCursorColor = Color.FromArgb(255, 120, 255, 140);
            self_Value.yesterPriceColor = Color.FromArgb(255, 120, 255, 140);
            self_Value.drawLastData = new MinuteData();
            // The error log is static and shared by all instances, so only the first control
            // creates the default file under the working directory's Log folder;
            // MinuteErrorLogName can replace it later.
            if (PicErrLogFile.picMinuteErrorLog == null) {
                PicErrLogFile.picMinuteErrorLog = new WpfPicture.CommonFunction.WritePicLog(Directory.GetCurrentDirectory() + @"\Log\minutePicError.log", 11);
            }

            self_Value.picFiveWidth = 250;
            // Chart width is always the control width minus the quote panel width; every place
            // that changes picFiveWidth repeats this subtraction.
            self_Value.minutePicWidth = this.ActualWidth - self_Value.picFiveWidth;

            self_Value.stopBeginList = new List<MinuteTimeDate>();
            self_Value.stopEndList = new List<MinuteTimeDate>();

            // Five flags, one per shortcut group as described on FormButton; "1" in every position
            // enables all of them.
            self_Value.formButton ="11111";
            this.self_Value.holdDraw = new WpfPicture.CommonFunction.HoldData();
            this.self_Value.holdDraw2 = new WpfPicture.CommonFunction.HoldData();
        }

        /// <summary>
        /// Acts only while the control itself does not hold focus and a subscriber exists. Up and
        /// Down raise codes "3" and "4" straight to the host, while Left and Right go through
        /// doKeyDown to step the tracking cursor one point.
        /// </summary>
        private void minute_OnKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!this.IsFocused) {
                    if (em != null) {

                        string sValue = "";
						if (e.Key == Key.Up) {
                            sValue = "3";
                            em.Invoke(this, new UserControlInfoEvent("3"));

                        } else if (e.Key == Key.Down) {
							sValue = "4";
                            em.Invoke(this, new UserControlInfoEvent("4"));
						} else if (e.Key == Key.Left) {
                            doKeyDown("left");
                        } else if (e.Key == Key.Right) {
                            doKeyDown("right");
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception, including one from a subscriber, is logged rather than rethrown,
                // so a failing key press leaves the chart as it was.
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|minute_OnKeyDown|" + ex.ToString());
            }
        }

        /// <summary>
        /// Decides whether a point at drawTime counts as shown, given the pause intervals in
        /// stopBeginList and stopEndList, and reports through drawCount a minute count that
        /// defaults to 30. ts is begin minus drawTime, ts1 is end minus drawTime, and ts2 is the
        /// pause length; the Hours and Minutes components of a TimeSpan share its sign, so a time
        /// after begin gives negative components in ts.
        /// </summary>
        public bool TimeIsStop(DateTime drawTime,out int drawCount)
        {
            drawCount = 30;
            bool show = true;

            // Begins and ends are paired by index, so both lists must hold matching entries in the
            // same order; an end list shorter than the begin list throws. show is not reset per
            // pair, so a later pair overrides an earlier decision unless the break below ends the
            // loop.
            for (int i = 0; i < self_Value.stopBeginList.Count(); i++)
            {
                string endTime = self_Value.stopEndList[i].DateValue;
                string beginTime = self_Value.stopBeginList[i].DateValue;
                // DateValue strings must be parseable by DateTime.Parse, or the exception
                // propagates to the caller.
                DateTime endDate = DateTime.Parse(endTime);
                DateTime beginDate = DateTime.Parse(beginTime);
                TimeSpan ts = beginDate.Subtract(drawTime);
                TimeSpan ts1 = endDate.Subtract(drawTime);
                TimeSpan ts2 = endDate.Subtract(beginDate);

                // Compares only the Day components of the session bounds; when they differ by more
                // than 1, any time strictly inside a pause hides the point and ends the search.
                if (self_Value.marketEndTime.Day - self_Value.marketBeginTime.Day > 1)
                {
                    if (DateTime.Compare(beginDate, drawTime) < 0 && DateTime.Compare(drawTime, endDate) < 0)
                    {
                        show = false;
                        break;
                    }
                }

                // Pause shorter than 30 minutes: the point stays shown, and only a point at the
                // pause end to the minute gets drawCount set to the begin minute, e.g. a pause
                // from 10:15 to 10:30 with drawTime 10:30 gives 15.
                if (ts2.Hours == 0 && ts2.Minutes > 0 && ts2.Minutes < 30)
                {
                    if (ts1.Hours == 0 && ts1.Minutes == 0) {
                        drawCount = beginDate.Minute;
                    }
                    continue ;
                }
                else if (ts2.Hours > 0 && ts2.Minutes > 0 && ts2.Minutes < 30)
                {
                    // drawTime is less than an hour after the pause begins.
                    if (ts.Hours == 0 && ts.Minutes < 0)
                    {
                        // Equality holds when drawTime is exactly half past begin's hour: begin
                        // 10:20 and drawTime 10:30 give ts -10, and 30 - 10 = 20 matches, so
                        // drawCount becomes 20.
                        if(beginDate.Minute == 30 + ts.Minutes){
                            drawCount = beginDate.Minute;
                        }
                        else if (ts.Hours == 0 && Math.Abs(ts.Minutes) < 30) {
                            drawCount = Math.Abs(ts.Minutes);
                            show = true;
                        } else {
                            show = false;
                        }
                    }
                    else if (ts1.Hours >= 0 && ts1.Minutes >= 0) {
                        if (ts.Hours <= -1 && ts1.Hours >= 1) {
                            show = false;
                        } else if (ts1.Hours > 0 && ts1.Minutes >= 0) {
                            show = true;
                        } else {
                            show = false;
                        }
                    }
                    continue ;
                }
                else
                {
                    // Any other pause length, with drawTime inside the pause: hidden by default,
                    // shown exactly at begin, and shown for the first 29 minutes with drawCount as
                    // minutes since begin; e.g. begin 11:30 and drawTime 11:45 give drawCount 15,
                    // while 12:00 (30 minutes) is hidden.
                    if (ts.Hours <= 0 && ts.Minutes <= 0 && (ts1.Hours >= 0 && ts1.Minutes >= 0))
                    {
                        
                        show = false;
                        if (ts.Hours == 0 && ts.Minutes == 0)
                        {
                            show = true;
                        }
                        else if (ts.Hours > 0 && ts.Minutes < 0)
                        {

                            if (Math.Abs(ts.Minutes) > 30)
                            {
                                show = false;
                            }
                            else
                            {
                                drawCount = Math.Abs(ts.Minutes);
                                show = true;
                            }
                        }
                        else if (ts.Hours == 0 && Math.Abs(ts.Minutes) < 30)
                        {
                            drawCount = Math.Abs(ts.Minutes);
                            show = true;
                        }
                        else if (ts.Hours == 0 && Math.Abs(ts.Minutes) == 30)
                        {
                            show = false;
                        }
                    }
                    else if (ts.Hours <= 0 && ts.Minutes <= 0 && (ts1.Hours >= 0 && ts1.Minutes < 0))
                    {
                        show = true;
                        drawCount = Math.Abs(ts1.Minutes);
                        if (drawCount > 30) {
                            drawCount = 30;
                        } else if (ts1.Hours == 0 && ts1.Minutes < 0) {
                            drawCount = Math.Abs(ts1.Minutes);
                            show = true;
                        }
                        continue ;
                    }
                }
            }

            return show;
        }
        /// <summary>
        /// 根据鼠标Xpos得到最接近的时间数据
        /// </summary>
        /// <param name="mx"></param>
        /// <returns></returns>
        private bool getXValueIndex(double mx,out double Vx,out double Vy)
        {
            // Maps a mouse X to the data point whose horizontal slot contains it and returns that
            // point's screen position. Point i sits at x = (i + 1) * picWidth + picLeftWidth and
            // owns the slot (x - picWidth/2, x + picWidth/2]; with picWidth 2 and picLeftWidth 70,
            // point 4 sits at 80 and matches mx in (79, 81]. Indexes count every stored point, so
            // points hidden by TimeIsStop still take up their slot.
            int iDataCount = self_Value.allDrawData.Count();
            // Cleared before the search so a miss leaves no stale selection for the overlay.
            self_Value.mouseSelectDataIndex = -1;
            Vx = 0;
            Vy = 0;
            int t = 0;
            bool show = false;
            for (int i = 0; i < iDataCount; i++)
            {
                string strDate = self_Value.allDrawData[i].dateTime;
                // A 17-character stamp is taken as "yyyyMMdd HH:mm:ss" and rewritten to
                // "yyyy-MM-dd HH:mm:ss" so DateTime.Parse accepts it; Substring(8) keeps the space
                // and the time.
                if (strDate.Length == 17) {
                    strDate = strDate.Substring(0, 4) + "-" + strDate.Substring(4, 2) + "-" + strDate.Substring(6, 2) + strDate.Substring(8);
                }
                DateTime drawDate = DateTime.Parse(strDate);
                int drawCount = 0;
                bool timeStop = TimeIsStop(drawDate, out drawCount);
                if (!timeStop)
                {
                    continue;
                }
                {
                    double x = (i + 1) * self_Value.picWidth + self_Value.picLeftWidth;
                    if (x - self_Value.picWidth / 2 < mx && mx <= x + self_Value.picWidth / 2)
                    {
                        self_Value.mouseSelectDataIndex = i;
                        Vx = x;
                        // newPriceY is the screen Y the drawing layer stored on the point, so this
                        // is only meaningful after at least one render.
                        Vy = self_Value.allDrawData[i].newPriceY;
                        return true;
                    }
                    t++;
                }
                
            }
            return false;
        }


        /// <summary>
        /// Forwards the key to minute_OnKeyDown only while boolKeyUp is true, then clears it.
        /// </summary>
        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (boolKeyUp)
            {
                minute_OnKeyDown(sender, e);
                boolKeyUp = false;
            }
        }


        private void minute_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
        }

        /// <summary>
        /// Hit-tests the click against the background's buttons (10-pixel tolerance) and acts on
        /// the returned code: 1 and 2 are forwarded, 3 asks the host for one more day, 4 drops the
        /// oldest day locally, 7 toggles the quote panel, and any other code, including a click on
        /// no button, raises "15".
        /// </summary>
        private void gridContainer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Stored so the other layers and the arrow-key edge checks see the latest click
                // position.
                self_Value.MousePoint = e.GetPosition(this);

                int iTemp = backPic.CloseWindows(self_Value.MousePoint, 10);
                if (iTemp == 1 || iTemp == 2)
                {
                    if (em != null)
                    {
                        em.Invoke(this, new UserControlInfoEvent(iTemp.ToString()));
                    }
                }
                else if (iTemp == 3)
                {
                    // Caps the multi-day view at 10 days; at that count the request is not raised.
                    if (self_Value.drawDataDay + 1 > 10)
                    {
                        return;
                    }
                    if (em != null)
                    {
                        em.Invoke(this, new UserControlInfoEvent(iTemp.ToString()));
                    }
                }
                else if (iTemp == 4)
                {
                    // Decremented first: with one day shown it falls to 0, is put back to 1, and
                    // nothing is removed.
                    self_Value.drawDataDay--;
                    if (self_Value.drawDataDay < 1)
                    {
                        self_Value.drawDataDay = 1;
                        return;
                    }
                    
                    // allDrawData is ordered oldest first, because history is prepended by
                    // InsertMinuteData, so index 0 holds the oldest day; its points and the pause
                    // times tagged with its day number go together. An empty list makes this index
                    // throw, which the catch logs.
                    int dayNum = self_Value.allDrawData[0].dayNum;
                    int iAddCount = self_Value.allDrawData.FindAll(p => p.dayNum == dayNum).Count();
                    self_Value.allDrawData.RemoveAll(p => p.dayNum == dayNum);
                    self_Value.stopBeginList.RemoveAll(p => p.DayNum == dayNum);
                    self_Value.stopEndList.RemoveAll(p => p.DayNum == dayNum);
                    InitOverData(true);
                }
                else if (iTemp == 7)
                {
                    // When the control is too narrow for the panel (CreateFivePic false) the
                    // toggle does nothing.
                    if (!CreateFivePic)
                    {
                        return;
                    }
                    bool drawFive = !selfFivePic.DrawFivePic;
                    selfFivePic.DrawFivePic = drawFive;
                    if (drawFive)
                    {
                        self_Value.picFiveWidth = 250;
                        self_Value.minutePicWidth = this.ActualWidth - self_Value.picFiveWidth;
                    }
                    else
                    {
                        self_Value.picFiveWidth = 0;
                        self_Value.minutePicWidth = this.ActualWidth - self_Value.picFiveWidth;
                    }
                    // Moves the split line's X range to the new chart width before repainting, so
                    // the line and the chart stay the same width.
                    self_Value.lineObject.SetXValue(0, self_Value.minutePicWidth);
                    InitOverData(true);
                }
                else
                {
                    if (em != null) 
                    {
                        em.Invoke(this, new UserControlInfoEvent("15"));
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|gridContainer_MouseLeftButtonDown|" + ex.ToString());
            }
            
        }

        public void receiveKeyDown(Key key)
        {
            bool flagUD = doKeyDown(key.ToString().ToLower());
        }

        /// <summary>
        /// A double-click left of the quote panel (4-pixel margin) toggles the tracking cursor.
        /// Inside the panel, the clicked cell text from MouseSelectXY is sent as
        /// "FillOrder@cell@HeYuCode"; an empty result means no cell and sends nothing. The
        /// overlay's DoubleClickDraw runs in both cases.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            try
            {
                if (e.GetPosition(this).X < this.ActualWidth - self_Value.picFiveWidth + 4)
                {
                    self_Value.drawTenCursor = !self_Value.drawTenCursor;
                }
                else
                {
                    string temp = selfFivePic.MouseSelectXY(e.GetPosition(this).X, e.GetPosition(this).Y);
                    if (temp != "")
                    {
                        if (em != null)
                        {
                            temp = "FillOrder@" + temp + "@" + HeYuCode;
                            em.Invoke(this, new UserControlInfoEvent(temp));
                        }
                    }
                }
                mouseMove.DoubleClickDraw(e);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|OnMouseDoubleClick|" + ex.ToString());
            }
        }

        /// <summary>
        /// Records the pointer for the other layers, publishes its screen coordinates in the static
        /// PicErrLogFile fields, and shows a vertical-resize cursor while hovering the draggable
        /// split line inside the chart area.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                self_Value.MousePoint = e.GetPosition(this);
                Point p = this.PointToScreen(self_Value.MousePoint);
                PicErrLogFile.XPoint = p.X;
                PicErrLogFile.YPoint = p.Y;
                
                if (backPic.SelectPicGapLine(e) && self_Value.MousePoint.X<self_Value.minutePicWidth)
                {
                    this.Cursor = Cursors.SizeNS;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|OnMouseMove|" + ex.ToString());
            }
        }

        /// <summary>
        /// Ends a split-line drag: if the background accepts the release point as the new split,
        /// the cursor is restored and all layers repaint to the new proportions.
        /// </summary>
        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                self_Value.MousePoint = e.GetPosition(this);
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (backPic.SetPicGapLine(e.GetPosition(this)))
                    {
                        this.Cursor = Cursors.Arrow;
                        InitOverData(true);
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|UserControl_MouseLeftButtonUp|" + ex.ToString());
            }
        }

        /// <summary>
        /// Relayouts on every resize. At 370 pixels or less (panel 250 plus 120 for the chart) the
        /// panel is hidden and its width set to 0. Wider, the panel is enabled and regains 250
        /// pixels only when FivePicSee left picDraw at 0. The split line is then reset to two
        /// thirds of the height and every layer gets the full height before a full repaint.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.ActualWidth <= (250 + 120))
            {
                selfFivePic.DrawFivePic = false;
                self_Value.picFiveWidth = 0;
                CreateFivePic = false;
            }
            else
            {
                selfFivePic.DrawFivePic = true;
                if (selfFivePic.picDraw==0)
                {
                    self_Value.picFiveWidth = 250;
                }
                
                CreateFivePic = true;
            }
            self_Value.minutePicWidth = this.ActualWidth - self_Value.picFiveWidth;
            self_Value.lineObject.SetActiveHeight(this.ActualHeight);
            self_Value.lineObject.SetXValue(0, self_Value.minutePicWidth);
            // Any split position dragged by the user or set through MiddleLineY is replaced on
            // each resize.
            self_Value.lineObject.SetYValue(this.ActualHeight * 2 / 3);
            minutePic.Height = this.ActualHeight;
            backPic.Height = this.ActualHeight;
            selfFivePic.Height = this.ActualHeight;
            mouseMove.Height = this.ActualHeight;
            InitOverData(true);
        }

        /// <summary>
        /// Lets the overlay clear what it draws for the pointer once the mouse leaves the control.
        /// </summary>
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            mouseMove.DrawMouseLeavePicture();
        }

        #region  对外接口
        

        /// <summary>
        /// Custom accessors route subscriptions to em, the single delegate every handler raises;
        /// codes arrive as strings such as "3", "4", "15" or "FillOrder@...".
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent
        {
            add
            {
                em += value;
            }
            remove
            {
                em -= value;
            }
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackBrushColor
        {
            get
            {
                return this.drawBackColor;
            }
            // Replaces the SolidColorBrush stored under the resource key Control_BackColor and
            // invalidates the control; setting the current color again does nothing.
            set
            {
                if (this.drawBackColor != value)
                {
                    this.drawBackColor = value;
                    BrushConverter brushConverter = new BrushConverter();
                    Brush brush = new SolidColorBrush(value);
                    this.Resources["Control_BackColor"] = brush;
                    this.InvalidateVisual();
                }
            }
        }
        /// <summary>
        /// 五档点位分割线Y位置
        /// </summary>
        public double MiddleLineY
        {
            get
            {
                return self_Value.lineObject.GetYValue();
            }
            // Unchanged values and NaN are ignored, so the split line keeps its last valid
            // position.
            set
            {
                if (self_Value.lineObject.GetYValue() != value)
                {
                    if (!double.IsNaN(value))
                    {
                        self_Value.lineObject.SetYValue(value);
                    }
                }
            }
        }

        /// <summary>
        /// Stored in self_Value and, once the quote panel exists, passed on to it as its contract
        /// name.
        /// </summary>
        public string YueName
        {
            set
            {
                if (self_Value.heYueName != value)
                {
                    self_Value.heYueName = value;
                    if (selfFivePic != null)
                    {
                        selfFivePic.HeYueName = value;
                    }
                }
            }
        }
        /// <summary>
        /// 设置行情小数点位数
        /// </summary>
        public int DotLen
        {
            // Builds the numeric format string used for prices: values below 3 get one extra
            // decimal, so 0 gives "f1" and 2 gives "f3", while 3 gives "f3" and 4 gives "f4". The
            // raw value is kept separately in dotLen.
            set
            {
                
                if (value < 3)
                {
                    string temp = "f" + (value + 1).ToString();
                    if (self_Value.marketDotLen != temp)
                    {
                        self_Value.marketDotLen = temp;
                    }
                }
                else
                {
                    string temp = "f" + value.ToString();
                    if (self_Value.marketDotLen != temp)
                    {
                        self_Value.marketDotLen = temp;
                    }
                }

                self_Value.dotLen = value;
            }
        }
        /// <summary>
        /// 商品每手交易单位
        /// </summary>
        public int ComUnit
        {
            get {
                return self_Value.comUnit;
            }
            set
            {
                if (self_Value.comUnit != value)
                {
                    self_Value.comUnit = value;
                }
            }
        }

        /// <summary>
        /// 交易日开始时间
        /// </summary>
        public DateTime TradeBeginTime
        {
            get {
                return self_Value.marketBeginTime;
            }
            set
            {
                if (self_Value.marketBeginTime != value)
                {
                    self_Value.marketBeginTime = value;
                }
            }
        }

        /// <summary>
        /// 交易日结束时间
        /// </summary>
        public DateTime TradeEndTime
        {
            get
            {
                return self_Value.marketEndTime;
            }
            set
            {
                if (self_Value.marketEndTime != value)
                {
                    self_Value.marketEndTime = value;
                }
            }
        }

        /// <summary>
        /// 绘制最新数据
        /// </summary>
        public MinuteData LastData
        {
            // Newest point, since live ticks are appended at the end; null when no data has been
            // loaded.
            get {
                if (self_Value.allDrawData.Count() > 0) {
                    return self_Value.allDrawData.Last();
                }
                return null;
            }
        }

        /// <summary>
        /// Oldest stored point (index 0), or null when the list is empty.
        /// </summary>
        public MinuteData ScreenFirstData
        {
            get
            {
                if (self_Value.allDrawData.Count() > 0)
                {
                    return self_Value.allDrawData[0];
                }
                return null;
            }
        }

        /// <summary>
        /// 是否显示跟踪线
        /// </summary>
        public bool PDrawTenCursor
        {
            set
            {
                if (self_Value.drawTenCursor != value)
                {
                    self_Value.drawTenCursor = value;
                }
            }
        }

        /// <summary>
        /// 底部时间数值信息颜色
        /// </summary>
        public Color TimeFontColor
        {
            // Like most setters here, it only stores into self_Value and does not repaint; the new
            // value shows on the next render, e.g. after InitOverData.
            set
            {
                if (self_Value.timeTxtFontColor != value)
                {
                    self_Value.timeTxtFontColor = value;
                }
            }
        }

        /// <summary>
        /// 顶部文字信息颜色
        /// </summary>
        public Color TopTxtFontColor
        {
            set
            {
                if (self_Value.picTopTxtFontColor != value)
                {
                    self_Value.picTopTxtFontColor = value;
                }
            }
        }

        public Color MouseSelectDataTxtColor
        {
            set
            {
                if (self_Value.mouseSelectDataTxtColor != value)
                {
                    self_Value.mouseSelectDataTxtColor = value;
                }
            }
        }

        /// <summary>
        /// Delegates to self_Value, which computes and stores dataCountOneDay; getDataCountOneDay
        /// reads that stored value back.
        /// </summary>
        public void setDataCountOneDay()
        {
            self_Value.setDataCountOneDay();
        }

        public int getDataCountOneDay()
        {
            return self_Value.dataCountOneDay;
        }

        /// <summary>
        /// 跟踪线矩形颜色
        /// </summary>
        public Color TenCursorRectColor
        {
            set
            {
                if (self_Value.tenCursorRectColor != value)
                {
                    self_Value.tenCursorRectColor = value;
                }
            }
        }


        /// <summary>
        /// 高于参考价的颜色
        /// </summary>
        public Color UpdateColor
        {
            set
            {
                if (self_Value.upYesPriceColor != value)
                {
                    self_Value.upYesPriceColor = value;
                }
            }
        }

        /// <summary>
        /// 低于参考价的颜色
        /// </summary>
        public Color DownColor
        {
            set
            {
                if (self_Value.downYesPriceColor != value)
                {
                    self_Value.downYesPriceColor = value;
                }
            }
        }

        /// <summary>
        /// 昨日结算价颜色
        /// </summary>
        public Color YesterDayColor
        {
            set
            {
                if (self_Value.yesterPriceColor!=value)
                {
                    self_Value.yesterPriceColor = value;
                }
            }
        }


        /// <summary>
        /// 分时价格线颜色
        /// </summary>
        public Color TickLineColor
        {
            set
            {
                if (self_Value.minuteLineColor != value)
                {
                    self_Value.minuteLineColor = value;
                }
            }
        }

        /// <summary>
        /// 均价线颜色
        /// </summary>
        public Color PerLineColor
        {
            set
            {
                if (self_Value.perLineColor != value)
                {
                    self_Value.perLineColor = value;
                }
            }
        }

        /// <summary>
        /// 跟踪线颜色
        /// </summary>
        public Color TenCursorColor
        {
            set
            {
                if (self_Value.tenCursorColor != value)
                {
                    self_Value.tenCursorColor = value;
                }
            }
        }

        /// <summary>
        /// 背景水平分割线颜色
        /// </summary>
        public Color GridLineColor
        {
            set
            {
                if (self_Value.backGridColor != value)
                {
                    self_Value.backGridColor = value;
                }
            }
        }

        /// <summary>
        /// 背景垂直分割线颜色
        /// </summary>
        public Color GapLineColor
        {
            set
            {
                if (self_Value.gapLineColor != value)
                {
                    self_Value.gapLineColor = value;
                }
            }
        }  

        /// <summary>
        /// 会跳动数值选中矩形边框颜色
        /// </summary>
        public Color SelectedDataColor
        {
            set
            {
                if (self_Value.mouseSelectDataTxtColor != value)
                {
                    self_Value.mouseSelectDataTxtColor = value;
                }
            }
        }

        /// <summary>
        /// 跟踪线选中数值边框颜色
        /// </summary>
        public Color CursorColor
        {
            set
            {
                if (self_Value.tenCursorTextColor != value)
                {
                    self_Value.tenCursorTextColor = value;
                }
            }
        }

        /// <summary>
        /// 成交量颜色
        /// </summary>
        public Color TradeColor
        {
            set
            {
                if (self_Value.volLineColor != value)
                {
                    self_Value.volLineColor = value;
                }
            }
        }

        public Color GapColor
        {
            set 
            {
                if (self_Value.otherdayGapColor != value)
                {
                    self_Value.otherdayGapColor = value;
                }
            }
        }

        public Color OtherDayColor
        {
            set
            {
                if (self_Value.otherdayFilleColor != value)
                {
                    self_Value.otherdayFilleColor = value;
                }
            }
        }

        /// <summary>
        /// 顶部文字信息的字体名称
        /// </summary>
        public string FontFamilyName
        {
            set
            {
                if (self_Value.picTopTxtFontName != value)
                {
                    self_Value.picTopTxtFontName = value;
                }
            }
        }

        public string PerPicFontName
        {
            set
            {
                if (self_Value.perPicTopFontName != value)
                {
                    self_Value.perPicTopFontName = value;
                }
            }
        }

        public string PicGridFontName
        {
            set
            {
                if (self_Value.picGridFontName != value)
                {
                    self_Value.picGridFontName = value;
                }
            }
        }

        public string TimeTxtFontName
        {
            set
            {
                if (self_Value.timeTxtFontName != value)
                {
                    self_Value.timeTxtFontName = value;
                }
            }
        }

        /// <summary>
        /// 顶部文字信息的字体大小
        /// </summary>
        public double CanvasFontSize
        {
            set
            {
                if (self_Value.picTopTxtSize != value)
                {
                    self_Value.picTopTxtSize = value;
                }
            }
        }

        /// <summary>
        /// 分时图下三个图示文字信息的字体大小
        /// </summary>
        public double PerPicTxtSize
        {
            set
            {
                if (self_Value.perPicTxtSize != value)
                {
                    self_Value.perPicTxtSize = value;
                }
            }
        }

        public double PicGridFontSize
        {
            set
            {
                if (self_Value.picGridFontSize != value)
                {
                    self_Value.picGridFontSize = value;
                }
            }
        }

        public double TimeTxtFontSize
        {
            set
            {
                if (self_Value.timeTxtFontSize != value)
                {
                    self_Value.timeTxtFontSize = value;
                }
            }
        }

        /// <summary>
        /// 十字光标文字字体大小
        /// </summary>
        public double TenFontSize
        {
            set
            {
                if (self_Value.tenFontSize != value)
                {
                    self_Value.tenFontSize = value;
                }
            }
        }

        /// <summary>
        /// 会跳动数值选中矩形文字字体大小
        /// </summary>
        public double SelectDataFontSize
        {
            set
            {
                if (self_Value.mouseSelectDataFontSize != value)
                {
                    self_Value.mouseSelectDataFontSize = value;
                }
            }
        }

        /// <summary>
        /// 会跳动数值选中矩形边框颜色
        /// </summary>
        public Color SelectDataRectColor
        {
            set
            {
                if (self_Value.mouseSelectDataRectColor != value)
                {
                    self_Value.mouseSelectDataRectColor = value;
                }
            }
        }

        /// <summary>
        /// 设置绘制显示天数
        /// </summary>
        public int DrawDayNum
        {
            set
            {
                if (self_Value.drawDataDay != value)
                {
                    self_Value.drawDataDay = 1;
                }
            }
        }

        /// <summary>
        /// 设置绘制图形错误日志记录文件
        /// </summary>
        public string MinuteErrorLogName
        {
            // An empty name is ignored. Otherwise the shared static log is replaced, closing the
            // previous file first, so the change affects every control using it.
            set
            {
                if (value != "")
                {
                    if (PicErrLogFile.picMinuteErrorLog == null)
                    {
                        PicErrLogFile.picMinuteErrorLog = new WpfPicture.CommonFunction.WritePicLog(value, 11);
                    }
                    else {
                        PicErrLogFile.picMinuteErrorLog.close();
                        PicErrLogFile.picMinuteErrorLog = new WpfPicture.CommonFunction.WritePicLog(value, 11);
                    }
                }
            }
        }

        /// <summary>
        /// Starts at 1 and is forwarded to the panel only when it changes, so setting 1 first never
        /// reaches the panel.
        /// </summary>
        int fiveUpDown = 1;
        public int FiveUpDown
        {
            set
            {
                if (fiveUpDown != value)
                {
                    fiveUpDown = value;
                    selfFivePic.FiveUpDown = fiveUpDown;
                }
            }
        }

        /// <summary>
        /// 初始化回来数据
        /// </summary>
        /// <param name="data"></param>
        public void InitMinuteData(MinuteData data)
        {
            // Appends a point during an initial load without repainting; InitOverData must be
            // called afterwards. Unless tradeVol is -1, it adds to today's totals and stores the
            // running volume-weighted average: 100 with volume 2 gives 200/2 = 100, and a
            // following 103 with volume 1 gives 303/3 = 101. With zero total volume the price
            // itself is used. A tradeVol of -1 leaves the totals and perPrice untouched.
            try
            {
                if (data.tradeVol != -1)
                {
                    self_Value.todayTotalVol = self_Value.todayTotalVol + data.tradeVol;
                    self_Value.todayTotalPrice = self_Value.todayTotalPrice + data.newPrice * data.tradeVol;
                    if (self_Value.todayTotalVol > 0)
                    {
                        data.perPrice = self_Value.todayTotalPrice / self_Value.todayTotalVol;
                    }
                    else {
                        data.perPrice = data.newPrice;
                    }

                }
                // Every point overwrites the reference (yesterday) price, so the last loaded point
                // decides it.
                if (self_Value.yesterdayPrice != data.yesDayPrice)
                {
                    self_Value.yesterdayPrice = data.yesDayPrice;
                }
                self_Value.allDrawData.Add(data);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|InitMinuteData|" + ex.ToString());
            }
        }

        /// <summary>
        /// 往之前数据插值
        /// </summary>
        /// <param name="data"></param>
        public void InsertMinuteData(MinuteData data)
        {
            // Prepends older history, newest first. Day 1 points accumulate into today's totals;
            // points of older days (dayNum > 1) use separate totals, averaging each day on its
            // own. The average is 0 while the relevant volume is still 0. Nothing is repainted
            // here.
            try
            {
                if (data.tradeVol != -1 && data.dayNum == 1)
                {
                    self_Value.todayTotalVol = self_Value.todayTotalVol + data.tradeVol;
                    self_Value.todayTotalPrice = self_Value.todayTotalPrice + data.newPrice * data.tradeVol;
                    if (self_Value.yesterdayPrice != data.yesDayPrice)
                    {
                        self_Value.yesterdayPrice = data.yesDayPrice;
                    }
                    if (self_Value.todayTotalVol > 0)
                    {
                        data.perPrice = self_Value.todayTotalPrice / self_Value.todayTotalVol;
                    }
                    else
                    {
                        data.perPrice = 0;
                    }

                }

                // A dayNum that differs from the current front point starts a new older day: its
                // totals restart and drawDataDay grows, e.g. the first day-2 point inserted ahead
                // of day-1 points moves drawDataDay from 1 to 2.
                if (data.dayNum > 1 && (self_Value.allDrawData.Count == 0 || data.dayNum != self_Value.allDrawData[0].dayNum))
                {
                    self_Value.otherTotalPrice = 0;
                    self_Value.otherTotalVol = 0;
                    self_Value.drawDataDay++;
                }

                if (data.dayNum > 1)
                {
                    if (data.tradeVol != -1)
                    {
                        self_Value.otherTotalVol = self_Value.otherTotalVol + data.tradeVol;
                        self_Value.otherTotalPrice = self_Value.otherTotalPrice + data.newPrice * data.tradeVol;
                    }
                    if (self_Value.otherTotalVol > 0)
                    {
                        data.perPrice = self_Value.otherTotalPrice / self_Value.otherTotalVol;
                    }
                    else
                    {
                        data.perPrice = 0;
                    }
                    // Older days supply the reference price only when no day-1 point has set it
                    // yet.
                    if (self_Value.yesterdayPrice == 0)
                    {
                        self_Value.yesterdayPrice = data.yesDayPrice;
                    }
                }
                self_Value.allDrawData.Insert(0, data);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|InsertMinuteData|" + ex.ToString());
            }
        }

        /// <summary>
        /// 往之后添加行情数据(历史数据加载)N日图分时数据
        /// </summary>
        /// <param name="data"></param>
        public void AddMinuteDataMultiDays(MinuteData data)
        {
            // Same bookkeeping as InsertMinuteData but appending, with the day change detected
            // against the last point instead of the first; points are expected in ascending order
            // of time. Averages fall back to the point's own price while the volume is 0.
            try
            {
                if (data.tradeVol != -1 && data.dayNum == 1)
                {
                    self_Value.todayTotalVol = self_Value.todayTotalVol + data.tradeVol;
                    self_Value.todayTotalPrice = self_Value.todayTotalPrice + data.newPrice * data.tradeVol;
                    if (self_Value.yesterdayPrice != data.yesDayPrice)
                    {
                        self_Value.yesterdayPrice = data.yesDayPrice;
                    }
                    if (self_Value.todayTotalVol > 0)
                    {
                        data.perPrice = self_Value.todayTotalPrice / self_Value.todayTotalVol;
                    }
                    else
                    {
                        data.perPrice = data.newPrice;
                    }

                }

                if (data.dayNum > 1 && (self_Value.allDrawData.Count == 0 || data.dayNum != self_Value.allDrawData[self_Value.allDrawData.Count - 1].dayNum))
                {
                    self_Value.otherTotalPrice = 0;
                    self_Value.otherTotalVol = 0;
                    self_Value.drawDataDay++;
                }

                if (data.dayNum > 1)
                {
                    if (data.tradeVol != -1)
                    {
                        self_Value.otherTotalVol = self_Value.otherTotalVol + data.tradeVol;
                        self_Value.otherTotalPrice = self_Value.otherTotalPrice + data.newPrice * data.tradeVol;
                    }
                    if (self_Value.otherTotalVol > 0)
                    {
                        data.perPrice = self_Value.otherTotalPrice / self_Value.otherTotalVol;
                    }
                    else
                    {
                        data.perPrice = data.newPrice;
                    }
                    if (self_Value.yesterdayPrice == 0)
                    {
                        self_Value.yesterdayPrice = data.yesDayPrice;
                    }
                }
                self_Value.allDrawData.Add(data);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|InsertMinuteData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Must follow any batch of loads or layout changes: tags the pending pause times with the
        /// oldest day, sets beginDraw so the layers paint data, and invalidates all four layers.
        /// With initFlag false it does nothing.
        /// </summary>
        public void InitOverData(bool initFlag = true)
        {
            try
            {
                if (initFlag)
                {
                    SetMinuteTimeDateDay();
                    self_Value.beginDraw = true;
                    selfFivePic.InvalidateVisual();
                    minutePic.InvalidateVisual();
                    mouseMove.InvalidateVisual();
                    backPic.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|InitOverData|" + ex.ToString());
            }
            
        }

        /// <summary>
        /// Appends a live tick and updates today's running average, then repaints as little as
        /// possible. Ticks with tradeVol -1 are dropped entirely.
        /// </summary>
        public void AddMinuteData(MinuteData data)
        {
            try
            {

                if (data.tradeVol == -1) return;
                if (self_Value.allDrawData.Count > 0)
                {
                    MinuteData lastdata = self_Value.allDrawData[self_Value.allDrawData.Count() - 1];
                    // Realigns the running price total to the average stored on the last point,
                    // e.g. volume 10 with total 1000 but last perPrice 101 resets the total to
                    // 1010; a tick of 102 with volume 2 then gives 1214/12, about 101.17.
                    if (self_Value.todayTotalPrice / self_Value.todayTotalVol != lastdata.perPrice)
                    {
                        self_Value.todayTotalPrice = self_Value.todayTotalVol * lastdata.perPrice;
                    }
                }

                
                self_Value.todayTotalVol = self_Value.todayTotalVol + data.tradeVol;
                self_Value.todayTotalPrice = self_Value.todayTotalPrice + data.newPrice * data.tradeVol;
                if (self_Value.todayTotalVol>0)
                {
                    data.perPrice = self_Value.todayTotalPrice / self_Value.todayTotalVol;
                }
                else
                {
                    data.perPrice = 0;
                }
                self_Value.allDrawData.Add(data);
                if (self_Value.yesterdayPrice != data.yesDayPrice)
                {
                    self_Value.yesterdayPrice = data.yesDayPrice;
                }
                // A price outside the current min/max or a volume above the current maximum
                // changes the scales, so every layer repaints; otherwise only the price-line layer
                // does.
                if (data.newPrice > self_Value.maxMinutePrice || data.newPrice < self_Value.minMinutePrice || data.tradeVol > self_Value.maxTradeVol)
                {
                    InitOverData(true);
                }
                else
                {
                    minutePic.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|AddMinuteData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the newest point in place, e.g. an updated bar for the current minute. Its
        /// average is computed as if the tick were added, but the totals themselves are not
        /// changed: totals 1000 over 10 with 110 ×5 give 1550/15, about 103.33. An empty list makes
        /// the index throw, and the catch logs it.
        /// </summary>
        public void ModifyLastData(MinuteData data)
        {
            try
            {
                if (data.tradeVol == -1) return;
                MinuteData lastdata = self_Value.allDrawData[self_Value.allDrawData.Count() - 1];
                if (self_Value.todayTotalPrice / self_Value.todayTotalVol != lastdata.perPrice)
                {
                    self_Value.todayTotalPrice = self_Value.todayTotalVol * lastdata.perPrice;
                }
                data.perPrice = (self_Value.todayTotalPrice + data.newPrice * data.tradeVol) / (self_Value.todayTotalVol + data.tradeVol);
                self_Value.allDrawData[self_Value.allDrawData.Count() - 1] = data;
                // Kept separately so the overlay can draw the latest values; when the scales do
                // not change only the overlay repaints.
                self_Value.drawLastData = data;
                if (data.newPrice > self_Value.maxMinutePrice || data.newPrice < self_Value.minMinutePrice || data.tradeVol > self_Value.maxTradeVol)
                {
                    InitOverData(true);
                }
                else
                {
                    mouseMove.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|ModifyLastData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Resets all loaded data, totals, extremes and hold info and returns to a one-day,
        /// not-yet-drawing state. Registered pause times are kept; ClearStopTimeData or
        /// ClearStopExchangeTime removes them.
        /// </summary>
        public void ClearPicData()
        {
            try
            {
                this.self_Value.holdDraw = new WpfPicture.CommonFunction.HoldData();
                this.self_Value.holdDraw.holdNum = 0;
                this.self_Value.holdDraw2 = new WpfPicture.CommonFunction.HoldData();
                this.self_Value.holdDraw2.holdNum = 0;
                self_Value.allDrawData.Clear();
                self_Value.todayTotalPrice = 0;
                self_Value.todayTotalVol = 0;
                self_Value.yesterdayPrice = 0;
                self_Value.otherTotalPrice = 0;
                self_Value.otherTotalVol = 0;
                self_Value.maxMinutePrice = 0;
                self_Value.minMinutePrice = 0;
                self_Value.maxTradeVol = 0;
                self_Value.beginDraw = false;
                // Set to null here while InitPar starts it as an empty MinuteData, so readers of
                // drawLastData must allow null after a clear.
                self_Value.drawLastData = null;
                self_Value.drawDataDay = 1;
                if (selfFivePic != null) selfFivePic.ClearFiveData();
                this.InvalidateVisual();
            }
            catch (Exception ex)
            {
                PicErrLogFile.picMinuteErrorLog.log(5, "MinuteCanvas|ClearPicData|" + ex.ToString());
            }
        }

        /// <summary>
        /// Hands the latest five-level quote to the panel; the panel decides when to repaint.
        /// </summary>
        public void ModifyFiveInfo(global::CommonFunction.FiveMarketData data) {
            if (selfFivePic != null) {
                selfFivePic.MyMarketData = data;
            }
        }

        /// <summary>
        /// Passes one trade's time, price and quantity strings through to the quote panel
        /// unchanged.
        /// </summary>
        public void AddTradeData(string strTime,string strPrice,string strNum) {
            selfFivePic.AddTradeData(strTime, strPrice, strNum);
        }

        /// <summary>
        /// 接收到上下箭头及左右箭头的快捷键显示处理
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        private bool doKeyDown(string strKey)
        {
            // Handles lower-case key names. "up" asks the host for one more day unless 10 are
            // shown. "down" with more than one day removes the oldest day's points locally,
            // repaints and raises "4"; unlike click code 4 it leaves the pause lists untouched.
            // "left" and "right" turn on the tracking cursor and move it one point. Returns false
            // only for a refused "up" or an exception.
            try
            {
                if (strKey == "up")
                {
                    if (self_Value.drawDataDay + 1 > 10)
                    {
                        return false;
                    }
                    if (em != null)
                    {
                        em.Invoke(this, new UserControlInfoEvent("3"));
                    }
                }
                else if (strKey == "down")
                {
                    if (self_Value.drawDataDay > 1)
                    {
                        int dayNum = self_Value.allDrawData[0].dayNum;
                        int iAddCount = self_Value.allDrawData.FindAll(p => p.dayNum == dayNum).Count();
                        // The day count drops only when the oldest day actually had points.
                        if (iAddCount != 0)
                        {
                            self_Value.drawDataDay--;
                        }
                        
                        self_Value.allDrawData.RemoveAll(p => p.dayNum == dayNum);
                        InitOverData(true);
                        if (em != null)
                        {
                            em.Invoke(this, new UserControlInfoEvent("4"));
                        }
                    }
                }
                else if (strKey == "left")
                {
                    
                    self_Value.drawTenCursor = true;
                    int x = (int)Math.Ceiling(self_Value.picWidth);
                    // Edge checks use the last recorded mouse position, not the cursor's current
                    // MX; at the left edge the key turns the cursor on but does not move it.
                    if (self_Value.MousePoint.X <= self_Value.picLeftWidth + self_Value.picWidth)
                    {
                    }
                    else
                    {
                        double newXvalue = mouseMove.MX - self_Value.picWidth;
                        double Vx;
                        double Vy;
                        // Snaps the shifted X to a real point; on a miss MX and MY keep their old
                        // values, so the cursor stays put.
                        if (getXValueIndex(newXvalue, out Vx, out Vy))
                        {
                            mouseMove.MX = Vx;
                            mouseMove.MY = Vy;
                        }
                        // Hides the pointer over the overlay so only the keyboard-driven cursor is
                        // visible.
                        mouseMove.Cursor = Cursors.None;
                        mouseMove.InvalidateVisual();
                    }

                }
                else if (strKey == "right")
                {
                    
                    self_Value.drawTenCursor = true;
                    int x = (int)Math.Ceiling(self_Value.picWidth);
                    // Stops one slot short of the right axis area so the cursor cannot step past
                    // the last drawable column.
                    if (self_Value.MousePoint.X >= self_Value.minutePicWidth - self_Value.picRightWidth - self_Value.picWidth)
                    {
                    }
                    else
                    {
                        double newXvalue = mouseMove.MX + self_Value.picWidth;
                        double Vx;
                        double Vy;
                        if (getXValueIndex(newXvalue, out Vx, out Vy))
                        {
                            mouseMove.MX = Vx;
                            mouseMove.MY = Vy;
                        }
                        mouseMove.Cursor = Cursors.None;
                        mouseMove.InvalidateVisual();
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                PicErrLogFile.picErrorLog.log(5, "MinuteCanvas|doKeyDown|" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Entry for hosts that route keys themselves; strKey must already be lower case ("up",
        /// "down", "left", "right"), as produced by receiveKeyDown.
        /// </summary>
        public void KeyPress(string strKey)
        {
            bool flagUD = doKeyDown(strKey);
        }

        public void setTimeStepMinutes(int timeMinutes)
        {
            self_Value.timeMinutes = timeMinutes;
        }

        public void ClearStopTimeData()
        {
            self_Value.stopBeginList.Clear();
            self_Value.stopEndList.Clear();
        }

        /// <summary>
        /// stop == 1 registers a pause begin and any other value a pause end. An exact duplicate
        /// string is ignored, and new entries get DayNum -1 until SetMinuteTimeDateDay tags them.
        /// TimeIsStop pairs begins and ends by position, so they should be added in matching order.
        /// </summary>
        public void AddStopExchangeTime(string dateTime, int stop)
        {
            MinuteTimeDate item;

            if (stop == 1)
            {
                if (self_Value.stopBeginList.Find(p => p.DateValue == dateTime) == null) 
                {
                    item = new MinuteTimeDate();
                    item.DayNum = -1;
                    item.DateValue = dateTime;
                    self_Value.stopBeginList.Add(item);
                }
            }
            else
            {
                if (self_Value.stopEndList.Find(p => p.DateValue == dateTime) == null)
                {
                    item = new MinuteTimeDate();
                    item.DayNum = -1;
                    item.DateValue = dateTime;
                    self_Value.stopEndList.Add(item);
                }
            }
        }

        /// <summary>
        /// Tags every untagged (-1) pause time with the oldest loaded day's number, so removing
        /// that day can also remove its pauses. With no data loaded nothing is tagged and the
        /// entries wait for a later call.
        /// </summary>
        private void SetMinuteTimeDateDay() {
            List<MinuteTimeDate> x = self_Value.stopBeginList.FindAll(p => p.DayNum == -1);
            if (self_Value.allDrawData.Count > 0) 
            {
                for (int i = 0; i < x.Count; i++) {
                    x[i].DayNum = self_Value.allDrawData[0].dayNum;
                }

                x = self_Value.stopEndList.FindAll(p => p.DayNum == -1);
                for (int i = 0; i < x.Count; i++) {
                    x[i].DayNum = self_Value.allDrawData[0].dayNum;
                }
            }
        }

        /// <summary>
        /// 清除临时停盘时间
        /// </summary>
        public void ClearStopExchangeTime()
        {
            // Same effect as ClearStopTimeData: both pause lists are emptied, so their pairing by
            // index restarts from zero.
            self_Value.stopBeginList.Clear();
            self_Value.stopEndList.Clear();
        }

        /// <summary>
        /// Fills only the first hold record, with the direction code passed as given, and repaints
        /// the price layer; holdDraw2 keeps its previous values.
        /// </summary>
        public void DrawHoldInfo(int BuySale,int holdNum, double price,double yinKui)
        {
            self_Value.holdDraw.holdDire = BuySale;
            self_Value.holdDraw.holdNum = holdNum;
            self_Value.holdDraw.holdPrice = price;
            self_Value.holdDraw.holdMoney = yinKui;
            minutePic.InvalidateVisual();
        }

        /// <summary>
        /// Fills both hold records, direction 1 for the buy arguments and 2 for the sale arguments,
        /// then repaints the price layer.
        /// </summary>
        public void DrawHoldInfo2(int holdNumBuy, double priceBuy, double yinKuiBuy, int holdNumSale, double priceSale, double yinKuiSale)
        {
            self_Value.holdDraw.holdDire = 1;
            self_Value.holdDraw.holdNum = holdNumBuy;
            self_Value.holdDraw.holdPrice = priceBuy;
            self_Value.holdDraw.holdMoney = yinKuiBuy;
            self_Value.holdDraw2.holdDire = 2;
            self_Value.holdDraw2.holdNum = holdNumSale;
            self_Value.holdDraw2.holdPrice = priceSale;
            self_Value.holdDraw2.holdMoney = yinKuiSale;
            minutePic.InvalidateVisual();
        }

        /// <summary>
        /// These panel style setters pass values straight to the quote panel with no change check.
        /// </summary>
        public int FiveTitleFontSize
        {
            set
            {
                selfFivePic.TitleFontSize = value;
            }
        }

        public int FiveNewValueFontSize
        {
            set
            {
                selfFivePic.NewValueFontSize = value;
            }
        }

        public int FiveBuySaleFontSize
        {
            set
            {
                selfFivePic.BuySaleFontSize = value;
            }
        }

        public int FivePriceFontSize
        {
            set
            {
                selfFivePic.FivePriceFontSize = value;
            }
        }

        public string FiveFontName
        {
            set
            {
                selfFivePic.FontName = value;
            }
        }

        public Color FiveHeYueNameColor
        {
            set
            {
                selfFivePic.HeYueNameColor = value;
            }
        }

        public Color FiveSellOutColor
        {
            set
            {
                selfFivePic.SellOutColor = value;
            }
        }

        public Color FiveBuyInColor
        {
            set
            {
                selfFivePic.BuyInColor = value;
            }
        }

        public int FiveDotLen
        {
            set
            {
                selfFivePic.DotLen = value;
            }
        }

        public Color FiveUpColor
        {
            set
            {
                selfFivePic.UpColor = value;
            }
        }

        public Color FiveDownColor
        {
            set
            {
                selfFivePic.DownColor = value;
            }
        }

        public Color FiveLineColor
        {
            set
            {
                selfFivePic.LineColor = value;
            }
        }

        /// <summary>
        /// 控制五挡显示间距
        /// </summary>
        public double FiveRowGap
        {
            set
            {
                selfFivePic.RowGap = value;
            }
        }

        /// <summary>
        /// 控制五档是否可用
        /// </summary>
        public int FivePicSee
        {
            // A nonzero value collapses the panel width to 0 and repaints at once. Setting 0 only
            // records it; the 250-pixel width comes back at the next resize.
            set
            {
                if (selfFivePic.picDraw != value)
                {
                    selfFivePic.picDraw = value;
                    if (value != 0) 
                    {
                        self_Value.picFiveWidth = 0;
                        self_Value.minutePicWidth = this.ActualWidth - self_Value.picFiveWidth;
                        InitOverData(true);
                    }
                }
            }
        }

        /// <summary>
        /// 快捷键控制
        /// 五位字符。
        /// 第一为控制U/D＋左右  1:使用快捷键2：不使用快捷键
        /// 第二位控制1,2,3,4,5,10日图点击功能  1:使用快捷键2：不使用快捷键
        /// 第三位控制日 1:使用快捷键2：不使用快捷键
        /// 第四位控制周 1:使用快捷键2：不使用快捷键
        /// 第五位控制月 1:使用快捷键2：不使用快捷键
        /// </summary>
        public string FormButton
        {
            // Stored as given with no check of length or digits; readers expect five positions as
            // described above.
            set
            {
                self_Value.formButton = value;
            }
        }
        #endregion
    }
}
