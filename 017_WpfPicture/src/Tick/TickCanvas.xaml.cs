/*
 * Draws a tick-by-tick price chart from four stacked layers: a background, the price and volume
 * picture, a side panel drawn by FivePic, and a mouse overlay. All four read and write one shared
 * TickLineValue held in self_Value. Incoming ticks pass through InitTickData or AddTickData, which
 * keep a volume-weighted running average and append to allTickData. CalScreenDrawCount then slices
 * the visible window drawTickData out of that list, and InitOverData or DrawAllPic invalidate the
 * layers so they repaint. Keyboard, wheel and mouse handlers change the per-tick width, scroll the
 * window one tick at a time, move the crosshair between tick centres, or raise uInfoEvent with
 * short string codes for the host; most public setters just copy styling values into the shared
 * state or the side panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;
using WpfPicture.CommonFunction;
using WpfPicture.Test;

namespace WpfPicture.Tick
{
    /// <summary>
    /// 图表
    /// </summary>
    public partial class TickCanvas : UserControl
    {
        /// <summary>
        /// Shared drawing state, handed by reference to backImage, pictureCanvas and mouseCanvas in
        /// the constructor. Any change made to it here is seen by those layers on their next
        /// repaint.
        /// </summary>
        public TickLineValue self_Value;
        /// <summary>
        /// Zoom factor that multiplies oldPicWidth to give the per-tick width. It starts at 1 in
        /// InitPar and PicZoom moves it in steps of 0.1.
        /// </summary>
        private Double picScal;
        /// <summary>
        /// Per-tick width at scale 1, captured once in InitPar, so zooming always multiplies from
        /// the base width instead of compounding on the current one.
        /// </summary>
        private Double oldPicWidth;
        /// <summary>
        /// Cumulative traded volume since the last ClearPic; it is the denominator of the running
        /// average price stamped on each tick.
        /// </summary>
        private Double totalVol;
        /// <summary>
        /// Cumulative sum of price times volume since ClearPic; divided by totalVol it gives each
        /// tick's perPrice.
        /// </summary>
        private Double totalPrice;
        /// <summary>
        /// Set by UserControl_SizeChanged when the control is wide enough for the side panel; while
        /// it is false, the AccountStart click returns without toggling the panel.
        /// </summary>
        private bool CreateFivePic;
        /// <summary>
        /// Background layer, which also hit-tests the header buttons (CloseWindows) and the
        /// draggable gap line (SelectPicGapLine, SetPicGapLine).
        /// </summary>
        private TickPicBack backImage;
        /// <summary>
        /// Chart layer built over self_Value; it is invalidated on every new tick.
        /// </summary>
        private TickPictureCanvas pictureCanvas;
        /// <summary>
        /// Overlay that holds the crosshair position in MX and MY; keyboard navigation writes those
        /// directly and then invalidates it.
        /// </summary>
        private TickMouseMoveCanvas mouseCanvas;
        /// <summary>
        /// Side panel created with the initial picFiveWidth. It supplies lastHigh and lastLow to
        /// AddTickData and resolves double-clicks made on the panel.
        /// </summary>
        private FivePic selfFivePic;
        private Double formOldHigh;
        private Double minuteHPer;

        /// <summary>
        /// 键盘按下设置
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int SendInput(int nInputs, ref INPUT mi, int cbSize);

        /// <summary>
        /// Used by SendKeyboardInput with map type 0 to fill wScan from the virtual-key code.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int MapVirtualKey(int nVirtKey, int nMapType);
        ///键盘事件定义

        private static readonly Key[] ExtendedKeys = 
        {
            Key.RightAlt, Key.RightCtrl, Key.NumLock, Key.Insert, Key.Delete, Key.Home, Key.End,
            Key.Prior, Key.Next, Key.Up, Key.Down, Key.Left, Key.Right, 
            Key.Apps, Key.RWin, Key.LWin
        };

        /// <summary>
        /// Managed mirror of the Win32 INPUT record passed to SendInput. The type field selects
        /// which union member is read: 0 goes with mouseInput in SendMouseMove and 1 with
        /// keyboardInput in SendKeyboardInput.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct INPUT
        {
            internal Int32 type;
            /// <summary>
            /// Holds either the mouse or the keyboard payload, overlaid at the same offset.
            /// </summary>
            internal INPUTUNION union;
        }

        /// <summary>
        /// Keyboard payload. wVk and wScan are 16-bit, so the int values cast into them are
        /// truncated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct KEYBDINPUT
        {
            internal Int16 wVk;
            internal Int16 wScan;
            internal Int32 dwFlags;
            internal Int32 time;
            internal IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Mouse payload; SendMouseMove fills only dx, dy and the Move flag.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct MOUSEINPUT
        {
            internal Int32 dx;
            internal Int32 dy;
            internal Int32 mouseData;
            internal Int32 dwFlags;
            internal Int32 time;
            internal IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Explicit layout with both members at offset 0 overlays them like a C union.
        /// Marshal.SizeOf(INPUT) therefore covers the larger member, which is the size SendInput
        /// expects in cbSize.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct INPUTUNION
        {
            [FieldOffset(0)]
            internal MOUSEINPUT mouseInput;
            [FieldOffset(0)]
            internal KEYBDINPUT keyboardInput;
        }

        /// <summary>
        /// Bit values OR-ed into MOUSEINPUT.dwFlags; only Move is used here.
        /// </summary>
        [Flags]
        internal enum SendMouseInputFlags
        {
            Move = 0x0001,
            LeftDown = 0x0002,
            LeftUp = 0x0004,
            RightDown = 0x0008,
            RightUp = 0x0010,
            MiddleDown = 0x0020,
            MiddleUp = 0x0040,
            XDown = 0x0080,
            XUp = 0x0100,
            Wheel = 0x0800,
            Absolute = 0x8000
        };

        /// <summary>
        /// Injects one mouse move of (x, y) pixels. The doubles are truncated toward zero, and
        /// since Absolute is not set the move is relative to the current pointer position.
        /// </summary>
        private void SendMouseMove(Double x, Double y)
        {
            var mouseInput = new INPUT
            {
                type = 0,
                union =
                {
                    mouseInput =
                    {
                        dx = (int)x,
                        dy = (int)y,
                        mouseData = 0,
                        dwFlags = (int)SendMouseInputFlags.Move,
                        time = 0,
                        dwExtraInfo = new IntPtr()
                    }

                }
            };
            // SendInput returns how many events it inserted, so 0 means the single event was
            // rejected, and the last Win32 error is raised as a Win32Exception.
            if (SendInput(1, ref mouseInput, Marshal.SizeOf(mouseInput)) == 0)
            {
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }

        }

        /// <summary>
        /// Moves the pointer to absolute screen coordinates; Tick_OnKeyDown uses it to bring the
        /// pointer back over the chart.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetCursorPos(int x, int y);

        #region KeyDown

        /// <summary>
        /// 按键盘上的键
        /// </summary>
        /// <param name="key"></param>
        /// <param name="press"></param>
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        private static void SendKeyboardInput(Key key, bool press)
        {
            // Demands unrestricted permission before the event is built. The INPUT is typed 1 so
            // that SendInput reads keyboardInput.
            PermissionSet permissionSet = new PermissionSet(PermissionState.Unrestricted);
            permissionSet.Demand();
            INPUT structure = new INPUT();
            structure.type = 1;
            // The WPF Key is converted to a Win32 virtual-key code, and MapVirtualKey then
            // supplies the matching scan code.
            structure.union.keyboardInput.wVk = (short)KeyInterop.VirtualKeyFromKey(key);
            structure.union.keyboardInput.wScan = (short)MapVirtualKey((int)structure.union.keyboardInput.wVk, 0);
            // Flag bits: 8 is added when a scan code was found, 2 when press is false, and 1 below
            // when the key is in ExtendedKeys. For example, Key.Left with press false and a scan
            // code gives 8 | 2 | 1 = 11.
            int flags = 0;
            if (structure.union.keyboardInput.wScan > (short)0)
                flags |= 8;
            if (!press)
                flags |= 2;
            structure.union.keyboardInput.dwFlags = flags;
            if (Enumerable.Contains<Key>((IEnumerable<Key>)ExtendedKeys, key))
            {
                structure.union.keyboardInput.dwFlags = structure.union.keyboardInput.dwFlags | 1;
            }
            structure.union.keyboardInput.time = 0;
            structure.union.keyboardInput.dwExtraInfo = new IntPtr(0);
            // Throws with the last Win32 error when no event was inserted.
            if (SendInput(1, ref structure, Marshal.SizeOf((object)structure)) == 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }
        #endregion
        /// <summary>
        /// 定义用户界面事件
        /// </summary>
        public event UserControlInfoEvent.UserControlInfoHandler uInfoEvent = null;

        /// <summary>
        /// 设置背景颜色
        /// </summary>
        public Color DrawBackColor
        {
            get
            {
                return drawBackColor;
            }
            // Acts only when the color changes. It stores the color, replaces the
            // Control_BackColor entry in this control's resources with a new SolidColorBrush, and
            // invalidates the control.
            set
            {
                if (drawBackColor != value)
                {
                    drawBackColor = value;
                    BrushConverter c = new BrushConverter();
                    SolidColorBrush nS = new SolidColorBrush(value);

                    this.Resources["Control_BackColor"] = nS;
                    this.InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Backing field for DrawBackColor; the getter returns it unchanged.
        /// </summary>
        private Color drawBackColor;

        #region //分时图字体＋颜色＋属性
        /// <summary>
        /// 字体
        /// </summary>
        public Color CanvasFontColor { set { if (self_Value.picTopTxtColor != value) { self_Value.picTopTxtColor = value; } } }

        /// <summary>
        /// 字体
        /// </summary>
        public String FontFamilyName
        {
            // These styling setters write straight into self_Value without invalidating anything,
            // so a new value shows only on the next repaint, for example after InitOverData or a
            // new tick.
            set
            {
                if (self_Value.picTopTxtFontName != value)
                {
                    self_Value.picTopTxtFontName = value;
                }
            }
        }

        /// <summary>
        /// 字体
        /// </summary>
        public String PerPicTxtFontName
        {
            set
            {
                if (self_Value.perPicTxtFontName != value)
                {
                    self_Value.perPicTxtFontName = value;
                }
            }
        }
        /// <summary>
        /// 字体
        /// </summary>
        public String GridTxtFontName
        {
            set
            {
                if (self_Value.gridTxtFontName != value)
                {
                    self_Value.gridTxtFontName = value;
                }
            }
        }
        /// <summary>
        /// 字体
        /// </summary>
        public String TimeFontName
        {
            set
            {
                if (self_Value.timeFontName != value)
                {
                    self_Value.timeFontName = value;
                }
            }
        }

        /// <summary>
        /// 大小
        /// </summary>
        public Double CanvasFontSize { set { if (self_Value.picTopTxtSize != value) { self_Value.picTopTxtSize = value; } } }
        /// <summary>
        /// 大小
        /// </summary>
        public Double PerPicTxtSize { set { if (self_Value.perPicTxtSize != value) { self_Value.perPicTxtSize = value; } } }
        /// <summary>
        /// 大小
        /// </summary>
        public Double GridTxtFontSize { set { if (self_Value.leftRightFontSize != value) { self_Value.leftRightFontSize = value; } } }
        /// <summary>
        /// 大小
        /// </summary>
        public Double TimeFontSize { set { if (self_Value.timeFontSize != value) { self_Value.timeFontSize = value; } } }
        /// <summary>
        /// 大小
        /// </summary>
        public Double TenFontSize { set { if (self_Value.tenFontSize != value) { self_Value.tenFontSize = value; } } }
        /// <summary>
        /// 鼠标选中的数据
        /// </summary>
        public Double SelectDataFontSize { set { if (self_Value.mouseSelectDataFontSize != value) { self_Value.mouseSelectDataFontSize = value; } } }

        /// <summary>
        /// 线
        /// </summary>
        public Color TickLineColor { set { if (self_Value.tickLineColor != value) { self_Value.tickLineColor = value; } } }
        /// <summary>
        /// 线
        /// </summary>
        public Color PerLineColor { set { if (self_Value.perLineColor != value) { self_Value.perLineColor = value; } } }

        /// <summary>
        /// 升颜色
        /// </summary>
        public Color UpdateColor { set { if (self_Value.hYesterDayColor != value) { self_Value.hYesterDayColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color DownColor { set { if (self_Value.lYesterDayColor != value) { self_Value.lYesterDayColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color YesterDayPrice { set { if (self_Value.pYesterdayColor != value) { self_Value.pYesterdayColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color GridLineColor { set { if (self_Value.gridColor != value) { self_Value.gridColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color TenCursorColor { set { if (self_Value.tenCursor != value) { self_Value.tenCursor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color SelectedDataColor { set { if (self_Value.mouseSelectDataTxtColor != value) { self_Value.mouseSelectDataTxtColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color CursorColor { set { if (self_Value.tenCursorTextColor != value) { self_Value.tenCursorTextColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color TradeColor { set { if (self_Value.tickVolColor != value) { self_Value.tickVolColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color CursorRectRectColor { set { if (self_Value.tenCursorRectColor != value) { self_Value.tenCursorRectColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color SelectDataRectColor { set { if (self_Value.mouseSelectDataRectColor != value) { self_Value.mouseSelectDataRectColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color TimeFontColor { set { if (self_Value.timeColor != value) { self_Value.timeColor = value; } } }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color GapLineColor { set { if (self_Value.gapLineColor != value) { self_Value.gapLineColor = value; } } }
        #endregion

        /// <summary>
        /// 设置合约名称
        /// </summary>
        public string YueName
        {
            // Stores the name in the shared state and forwards it to the side panel; the null
            // check skips the forward only if the panel has not been created.
            set
            {
                if (self_Value.heYueName != value)
                {
                    self_Value.heYueName = value;
                    if (selfFivePic != null)
                    {
                        this.selfFivePic.HeYueName = value;
                    }
                }

            }
        }

        /// <summary>
        /// 价格保留小数位数
        /// </summary>
        public int DotLen
        {
            // Builds a .NET numeric format string from the requested number of decimals. Values
            // below 3 get one extra digit, so 2 gives "f3" and 0 gives "f1"; values of 3 or more
            // are used as is, so 4 gives "f4". The raw count is kept in dotLen in every case.
            set
            {
                string dotLen;
                if (value < 3)
                {
                    dotLen = "f" + (value + 1).ToString();
                    if (self_Value.marketDotLen != dotLen)
                    {
                        self_Value.marketDotLen = dotLen;

                    }
                }
                else
                {
                    dotLen = "f" + (value).ToString();
                    if (self_Value.marketDotLen != dotLen)
                    {
                        self_Value.marketDotLen = dotLen;

                    }
                }
                self_Value.dotLen = value;
            }
        }

        /// <summary>
        /// Pass-through to self_Value.comUnit and, unlike most styling properties, it also has a
        /// getter.
        /// </summary>
        public int ComUnit
        {
            set
            {
                if (self_Value.comUnit != value)
                    self_Value.comUnit = value;
            }
            get { return self_Value.comUnit; }
        }


        #region //小数据
        /// <summary>
        /// Reads and writes the y value of self_Value.lineObject. A NaN value is ignored, so the
        /// line keeps its previous position.
        /// </summary>
        public Double MiddleLineY
        {

            set
            {
                if (self_Value.lineObject.GetYValue() != value)
                {
                    if (!Double.IsNaN(value))
                    {
                        self_Value.lineObject.SetYValue(value);
                    }
                }
            }
            get
            {
                return self_Value.lineObject.GetYValue();
            }
        }

        #endregion


        /// <summary>
        /// 十字架是否显示
        /// </summary>
        public bool PDrawTenCursor
        {
            // Turns the crosshair on or off in the shared state. The same flag is toggled by a
            // double-click and forced on by the Left and Right keys.
            set
            {
                if (self_Value.drawTenCursor != value)
                {
                    self_Value.drawTenCursor = value;
                }
            }
        }

        public string TickErrorLogName
        {
            // Points the shared static error log at a new file. An empty name is ignored, and an
            // existing log is closed before it is replaced; the second argument 11 is passed
            // exactly as in the other places that create the log.
            set
            {
                if (value != "")
                {
                    if (PicErrLogFile.picTicketErrorLog == null)
                    {
                        PicErrLogFile.picTicketErrorLog = new WritePicLog(value, 11);

                    }
                    else
                    {
                        PicErrLogFile.picTicketErrorLog.close();
                        PicErrLogFile.picTicketErrorLog = new WritePicLog(value, 11);
                    }


                }
            }
        }


        #region//五线牌设置
        /// <summary>
        /// The Five* setters forward straight to the side panel, which is created in the
        /// constructor.
        /// </summary>
        public Int32 FiveTitleFontSize
        {
            set
            {
                this.selfFivePic.TitleFontSize = value;

            }
        }
        public Int32 FiveNewValueFontSize
        {
            set
            {
                this.selfFivePic.NewValueFontSize = value;

            }
        }
        public Int32 FiveBuySaleFontSize
        {
            set
            {

                this.selfFivePic.BuySaleFontSize = value;
            }
        }
        public Int32 FivePriceFontSize
        {
            set
            {

                this.selfFivePic.FivePriceFontSize = value;
            }
        }
        public string FiveFontName
        {
            set
            {

                this.selfFivePic.FontName = value;
            }
        }

        public Color FiveHeYueNameColor
        {
            set
            {
                this.selfFivePic.HeYueNameColor = value;
            }
        }

        public Color FiveSellOutColor
        {
            set
            {
                this.selfFivePic.SellOutColor = value;
            }
        }

        public Color FiveBuyInColor
        {
            set
            {
                this.selfFivePic.BuyInColor = value;
            }
        }
        public Int32 FiveDotLen
        {
            set
            {
                this.selfFivePic.DotLen = value;
            }
        }

        public Color FiveUpColor
        {
            set
            {
                this.selfFivePic.UpColor = value;
            }
        }

        public Color FiveDownColor
        {
            set
            {
                this.selfFivePic.DownColor = value;
            }
        }


        public Color FiveLineColor
        {
            set
            {
                this.selfFivePic.LineColor = value;
            }
        }


        public Double FiveRowGap
        {
            set
            {
                this.selfFivePic.RowGap = value;
            }
        }

        /// <summary>
        /// Acts only when the value changes. Any non-zero picDraw collapses the panel width to 0,
        /// gives the chart the full control width and rebuilds the window. With 0 the width is left
        /// to UserControl_SizeChanged, which reserves 250 pixels when there is room.
        /// </summary>
        public int FivePicSee
        {
            set
            {
                if (selfFivePic.picDraw != value)
                {
                    selfFivePic.picDraw = value;
                    if (value != 0)
                    {
                        self_Value.picFiveWidth = 0;
                        self_Value.tickPicWidth = this.ActualWidth - self_Value.picFiveWidth;
                        InitOverData(true);
                    }
                }
            }
        }

        #endregion
        

        /// <summary>
        /// 构建按钮
        /// </summary>
        public string FormButton
        {
            // Stored for backImage; InitPar sets it to "11111" by default.
            set
            {
                self_Value.formButton = value;
            }
        }

        /// <summary>
        /// Cached so that FiveUpDown forwards only actual changes to the panel; it starts at 1.
        /// </summary>
        int fiveUpDown = 1;
        public int FiveUpDown
        {
            set
            {
                if (fiveUpDown != value)
                {
                    fiveUpDown = value;
                    this.selfFivePic.FiveUpDown = fiveUpDown;
                }
            }
        }

        /// <summary>
        /// Lets UserControl_KeyUp forward a key event to Tick_OnKeyDown; it is cleared after the
        /// first forwarded event.
        /// </summary>
        private bool boolKeyUp = true;

        /// <summary>
        /// Appended to the FillOrder message raised by a double-click on the side panel.
        /// </summary>
        public string HeYuCode = "";

        #region 构造函数
        /// <summary>
        /// logPath: 分笔图的日志文件 (PicErrLogFile.picTicketErrorLog)
        /// </summary>
        public TickCanvas(string logPath) : this()
        {
            // Replaces the log that InitPar created or found with one at logPath; this runs after
            // the parameterless constructor has finished.
            PicErrLogFile.picTicketErrorLog = new WritePicLog(logPath, 11);
        }

        public TickCanvas()
        {
            InitializeComponent();
            self_Value = new TickLineValue();
            // InitPar must fill self_Value before the layers are created, because TickPicBack,
            // TickPictureCanvas and TickMouseMoveCanvas receive it and FivePic takes its initial
            // picFiveWidth of 250.
            InitPar();
            backImage = new TickPicBack(self_Value);
            gridContainer.Children.Add(backImage);
            pictureCanvas = new TickPictureCanvas(self_Value);
            gridContainer.Children.Add(pictureCanvas);
            selfFivePic = new FivePic(self_Value.picFiveWidth);
            this.gridContainer.Children.Add(selfFivePic);
            // Added last to the grid, so the mouse overlay draws above the background, the chart
            // and the panel.
            mouseCanvas = new TickMouseMoveCanvas(self_Value);
            this.gridContainer.Children.Add(mouseCanvas);
            // AllowDrop must be true for DragOver to fire on the overlay.
            mouseCanvas.AllowDrop = true;
            this.mouseCanvas.DragOver += new DragEventHandler(mouseCanvas_DragOver);
            this.SnapsToDevicePixels = true;
        }

        #endregion

        #region 键盘按下事件
        /// <summary>
        /// Handles chart keys. Up and Down zoom, Left and Right move the crosshair one tick or
        /// scroll the window, and Return and Escape raise "5" and "6". Any other key without Ctrl
        /// is sent as "key@" plus the key name. Exceptions are logged, not rethrown.
        /// </summary>
        private void Tick_OnKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                


                // PicErrLogFile.XPoint and YPoint hold the last screen position recorded by
                // OnMouseMove. Converted back to control coordinates, a point outside the chart
                // area (beyond tickPicWidth or the height) makes the pointer jump to the chart
                // centre; a 750 by 400 chart centres it at (375, 200).
                Point currentMousePosition = PointFromScreen(new Point(PicErrLogFile.XPoint, PicErrLogFile.YPoint));
                if (currentMousePosition.Y > this.ActualHeight || currentMousePosition.Y <= 0
                    || currentMousePosition.X <= 0 || currentMousePosition.X > self_Value.tickPicWidth)
                {
                    Point centerHook = new Point((Math.Ceiling(self_Value.tickPicWidth / 2)), (Math.Ceiling(ActualHeight / 2)));
                    Point abc = PointToScreen(centerHook);
                    SetCursorPos((int)abc.X, (int)abc.Y);
                }


                if (e.Key == Key.Up)
                {
                    PicZoom((int)enumPicZoom.Up);
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    PicZoom((int)enumPicZoom.Down);
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
                    //十字线
                    self_Value.drawTenCursor = true;
                    Int32 iw = (Int32)self_Value.picWidth;
                    // Within one tick of picLeftWidth the window scrolls back one tick. The last
                    // visible item is dropped and allTickData[drawDataIndex] is inserted at the
                    // front, so the window keeps its length. drawLastPic is cleared so that
                    // AddTickData again pushes new ticks into the window.
                    if (self_Value.MousePoint.X <= self_Value.picLeftWidth + self_Value.picWidth)
                    {
                        if (self_Value.drawDataIndex > 0)
                        {
                            self_Value.drawLastPic = false;
                            self_Value.drawDataIndex = self_Value.drawDataIndex - 1;
                            Int32 removeIndex = self_Value.drawTickData.Count() - 1;
                            self_Value.drawTickData.RemoveAt(removeIndex);
                            self_Value.drawTickData.Insert(0, self_Value.allTickData[self_Value.drawDataIndex]);
                            // The crosshair y for the new first tick is computed from its price
                            // with getPriceY.
                            mouseCanvas.MY = getPriceY(self_Value.drawTickData[0].newPrice);
                            DrawAllPic();
                        }
                    }
                    else
                    {
                        // Away from the edge only the crosshair moves: one tick width to the left,
                        // snapped to a tick centre by getXValueIndex. If no slot matches, MX and
                        // MY keep their old values, but the overlay still repaints.
                        Double mx = mouseCanvas.MX - self_Value.picWidth;
                        Double mxv;
                        Double myv;
                        if (getXValueIndex(mx, out mxv, out myv))
                        {
                            mouseCanvas.MX = mxv;
                            mouseCanvas.MY = myv;
                            self_Value.MousePoint.X = mxv;
                        }
                        // Hiding the pointer leaves only the crosshair visible while navigating
                        // with the keyboard.
                        mouseCanvas.Cursor = Cursors.None;
                        mouseCanvas.InvalidateVisual();
                    }
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    //十字线
                    self_Value.drawTenCursor = true;
                    Int32 iw = (Int32)self_Value.picWidth;
                    // Within one tick of the right margin the window scrolls forward, unless all
                    // ticks already fit or the last visible tick is already the newest one.
                    if (self_Value.MousePoint.X >= self_Value.tickPicWidth - self_Value.picRightWidth - self_Value.picWidth)
                    {
                        // More slots than ticks means the whole list is already on screen.
                        if (self_Value.drawDataCount > self_Value.allTickData.Count())
                            return;
                        if (self_Value.drawTickData.Last() == self_Value.allTickData.Last())
                            return;
                        // The newly added item is the tick just past the old window end, at the new
                        // start plus the remaining window length. The same indexing is used in
                        // KeyPress.
                        if (self_Value.allTickData.Count > (self_Value.drawDataIndex + 1))
                        {
                            self_Value.drawLastPic = false;
                            self_Value.drawDataIndex = self_Value.drawDataIndex + 1;
                            self_Value.drawTickData.RemoveAt(0);
                            self_Value.drawTickData.Add(self_Value.allTickData[self_Value.drawDataIndex + self_Value.drawTickData.Count()]);
                            mouseCanvas.MY = self_Value.drawTickData.Last().newPriceY;
                            DrawAllPic();
                        }
                        else
                        {
                            // There is no tick after drawDataIndex, so drawLastPic is set and
                            // AddTickData stops moving the window.
                            self_Value.drawLastPic = true;
                            return;
                        }


                    }
                    else
                    {
                        // Mirror of the left-key crosshair step, moving one tick width to the
                        // right.
                        Double mx = mouseCanvas.MX + self_Value.picWidth;
                        Double mxv;
                        Double myv;

                        if (getXValueIndex(mx, out mxv, out myv))
                        {
                            mouseCanvas.MX = mxv;
                            mouseCanvas.MY = myv;
                            self_Value.MousePoint.X = mxv;
                        }
                        mouseCanvas.Cursor = Cursors.None;
                        mouseCanvas.InvalidateVisual();

                    }

                    e.Handled = true;


                }
                else if (e.Key == Key.Return)
                {
                    // Return and Escape are reported to the host as "5" and "6", and are marked
                    // handled even when there is no subscriber.
                    if (uInfoEvent!=null)
                    {
                        uInfoEvent(this, new UserControlInfoEvent("5"));
                    }
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape)
                {
                    if (uInfoEvent != null)
                    {
                        uInfoEvent(this, new UserControlInfoEvent("6"));
                    }
                    e.Handled = true;
                }
                else
                {
                    if (uInfoEvent != null)
                    {
                        // Ctrl combinations are not forwarded; like every forwarded key, they
                        // leave e.Handled false.
                        if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            return;
                        }
                        String key = e.Key.ToString();
                        uInfoEvent(this, new UserControlInfoEvent("key@" + key));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged through the shared static log, which InitPar creates if it does not
                // exist.
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|Tick_OnKeyDown" + "|" +
                  ex.ToString());
            }
        }

        /// <summary>
        /// Maps an x position to the visible tick whose slot contains it. Slot i is centred at
        /// picLeftWidth + i * picWidth and spans (centre - w/2, centre + w/2]. With picWidth 4 and
        /// picLeftWidth 70, mx = 79 falls in slot 2 (centre 78, range 76 to 80), so Vx = 78 and Vy
        /// is that tick's newPriceY.
        /// </summary>
        private bool getXValueIndex(Double mx, out Double Vx, out Double Vy)
        {
            Int32 drawTickCount = self_Value.drawTickData.Count();
            // mouseSelectDataIndex is reset to -1 first, so a miss leaves it at -1 and returns
            // false with Vx and Vy at 0.
            self_Value.mouseSelectDataIndex = -1;
            Vx = 0;
            Vy = 0;
            for (int i = 0; i < drawTickCount; i++)
            {
                Double cx = i * self_Value.picWidth + self_Value.picLeftWidth;
                if ((cx - self_Value.picWidth / 2) < mx && mx <= (cx + self_Value.picWidth / 2))
                {
                    self_Value.mouseSelectDataIndex = i;
                    Vx = cx;
                    Vy = (Double)self_Value.drawTickData[i].newPriceY;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear price-to-pixel map: tickMaxValue sits at the top of the plot, picTopHeight +
        /// perPicTxtHeight below the control top, and lower prices go down. With tickHeight 200,
        /// max 110, min 100 and price 105, the scale is 20 pixels per unit and the result is 5 * 20
        /// + 18 + 18 = 136. When max equals min, the double division gives infinity or NaN.
        /// </summary>
        private Double getPriceY(Double price)
        {
            Double v1 = self_Value.tickHeight / (self_Value.tickMaxValue - self_Value.tickMinValue);
            return (self_Value.tickMaxValue - price) * v1 + self_Value.picTopHeight + self_Value.perPicTxtHeight;
        }

        #endregion

        #region ke
        /// <summary>
        /// Forwards a key release to the key-down handler only while boolKeyUp is set. After the
        /// first forwarded event the flag is false, so later releases are not forwarded here.
        /// </summary>
        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (boolKeyUp)
            {
                Tick_OnKeyDown(sender, e);
                boolKeyUp = false;
            }
        }
        #endregion

        #region 控件大小变化
        /// <summary>
        /// 控件大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //selfFivePic
            if (this.ActualWidth <= (selfFivePic.picDraw == 0 ? 250 : self_Value.picFiveWidth) + 120)
            {
                // The side panel is dropped when the control is too narrow. With picDraw 0 the
                // limit is 250 + 120 = 370, so a width of 370 or less gives the chart the whole
                // width; otherwise the limit is the current picFiveWidth plus 120.
                selfFivePic.DrawFivePic = false;
                self_Value.picFiveWidth = 0;
                CreateFivePic = false;
            }
            else
            {
                // Wide enough: the panel is shown and, when picDraw is 0, gets its 250-pixel
                // column, so a width of 1000 leaves tickPicWidth at 750. CreateFivePic records
                // that the panel may now be toggled.
                selfFivePic.DrawFivePic = true;
                if (selfFivePic.picDraw == 0)
                {
                    self_Value.picFiveWidth = 250;
                }
                CreateFivePic = true;
            }
            // Every layer is resized to the new height and the window is recomputed, because
            // drawDataCount depends on tickPicWidth.
            self_Value.tickPicWidth = this.ActualWidth - self_Value.picFiveWidth;
            self_Value.lineObject.SetActiveHeight(this.ActualHeight);
            self_Value.lineObject.SetXValue(0, self_Value.tickPicWidth);
            backImage.Height = this.ActualHeight;
            selfFivePic.Height = this.ActualHeight;
            mouseCanvas.Height = this.ActualHeight;
            pictureCanvas.Height = this.ActualHeight;
            InitOverData();
        }


        #endregion

        #region 图表缩放

        /// <summary>
        /// 图表鼠标滚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tick_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                // Wheel down zooms out and wheel up zooms in; a zero delta does nothing.
                if (e.Delta < 0)
                {
                    //缩小
                    PicZoom((int)enumPicZoom.Down);
                }
                if (e.Delta > 0)
                {
                    //放大
                    PicZoom((int)enumPicZoom.Up);
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|Tick_OnMouseWheel" + "|" +
                   ex.ToString());
            }
        }

        #endregion



        #region 鼠标的缩放 最小化 全屏
        /// <summary>
        /// 鼠标左键放开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // MousePoint is refreshed before backImage checks the release position. If
                // backImage reports that the gap line was set, the arrow cursor is restored and
                // all layers repaint.
                this.self_Value.MousePoint = e.GetPosition(this);
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (backImage.SetPicGapLine(e.GetPosition(this)))
                    {
                        this.Cursor = Cursors.Arrow;
                        DrawAllPic();
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|UserControl_MouseLeftButtonUp" + "|" +
                    ex.ToString());
            }
        }

        /// <summary>
        /// 使用事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridContainer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.self_Value.MousePoint = e.GetPosition(this);
                // backImage.CloseWindows reports which header item, if any, lies under the click,
                // and the branches below act on that code.
                Int32 img = backImage.CloseWindows(self_Value.MousePoint,(int)EnumFormButton.all);
                // Close and Full only forward the numeric code to the host.
                if (img == (Int32)enumPicClick.Close)
                {
                    if (uInfoEvent != null)
                    {
                        uInfoEvent(this, new UserControlInfoEvent(img.ToString()));
                    }
                }
                else if (img == (Int32)enumPicClick.Full)
                {
                    if (uInfoEvent != null)
                    {
                        uInfoEvent(this, new UserControlInfoEvent(img.ToString()));
                    }
                }
                else if (img == (Int32)enumPicClick.Up)
                {
                    // Up moves one screen further back. currentScreen counts screens from the
                    // newest tick, so CalScreenDrawCount starts the window at allTickData.Count -
                    // currentScreen * drawDataCount. drawLastPic is then set so live ticks no
                    // longer shift the window.
                    self_Value.currentScreen++;
                    if (uInfoEvent != null)
                    {
                        uInfoEvent(this, new UserControlInfoEvent(img.ToString()));
                    }
                    InitOverData();
                    self_Value.drawLastPic = true;
                }
                else if (img == (Int32)enumPicClick.Down)
                {
                    // Down moves toward the newest data but never below screen 1; reaching screen
                    // 1 clears drawLastPic so live ticks shift the window again.
                    self_Value.currentScreen--;
                    if (self_Value.currentScreen <= 1)
                    {
                        self_Value.currentScreen = 1;
                        self_Value.drawLastPic = false;
                    }
                    InitOverData();
                }
                else if (img == (Int32)enumPicClick.AccountStart)
                {
                    // AccountStart toggles the side panel only when the last resize left room for
                    // it. The chart width is recomputed with a panel width of 250 or 0, and the
                    // middle line's x range and the window follow.
                    if (!CreateFivePic)
                    {
                        return;
                    }
                    Boolean aic = !selfFivePic.DrawFivePic;
                    this.selfFivePic.DrawFivePic = aic;
                    if (aic)
                    {
                        self_Value.picFiveWidth = 250;
                        self_Value.tickPicWidth = this.ActualWidth - self_Value.picFiveWidth;
                    }
                    else
                    {
                        self_Value.picFiveWidth = 0;
                        self_Value.tickPicWidth = this.ActualWidth - self_Value.picFiveWidth;
                    }
                    self_Value.lineObject.SetXValue(0, self_Value.tickPicWidth);
                    InitOverData();
                }
                else
                {
                    // Any other click is reported to the host as "15".
                    if (uInfoEvent != null)
                    {
                        uInfoEvent(this, new UserControlInfoEvent("15"));
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|gridContainer_MouseLeftButtonDown" + "|" +
                    ex.ToString());
            }
        }

        #endregion

        #region //double click
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            try
            {
                // Left of the panel boundary (with a 4-pixel allowance) a double-click toggles the
                // crosshair. On the panel, FivePic resolves the point, and a non-empty answer is
                // sent as "FillOrder@" + answer + "@" + HeYuCode.
                if (e.GetPosition(this).X < ((this.ActualWidth) - self_Value.picFiveWidth + 4))
                {
                    self_Value.drawTenCursor = !self_Value.drawTenCursor;
                }
                else
                {
                    String prcp = this.selfFivePic.MouseSelectXY(e.GetPosition(this).X, e.GetPosition(this).Y);
                    if (prcp != "")
                    {
                        if (uInfoEvent != null)
                        {

                            prcp = "FillOrder@" + prcp + "@" + HeYuCode;
                            uInfoEvent(this, new UserControlInfoEvent(prcp));
                        }
                    }
                }
                // The overlay receives every double-click, whichever branch ran above.
                mouseCanvas.DoubleClickDraw(e);
            }
            catch (Exception se)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|OnMouseDoubleClick" + "|" +
                    se.ToString());
            }

        }
        #endregion

        #region 重写OnMouseMove

        /// <summary>
        /// 重写onmousemove
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // Records the position both locally and, in screen coordinates, in the static
                // PicErrLogFile fields that Tick_OnKeyDown later reads back.
                this.self_Value.MousePoint = e.GetPosition(this);
                var pivc = this.PointToScreen(self_Value.MousePoint);
                PicErrLogFile.XPoint = pivc.X;
                PicErrLogFile.YPoint = pivc.Y;
                // When the left button is not held and the crosshair is on, the chart layer
                // repaints to follow the pointer.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    if (self_Value.drawTenCursor)
                    {
                        this.pictureCanvas.InvalidateVisual();
                    }
                }
                //设置鼠标样式
                if (backImage.SelectPicGapLine(e) && self_Value.MousePoint.X < self_Value.tickPicWidth)
                {
                    // The resize cursor appears only when backImage reports the gap line under the
                    // pointer and the pointer is left of the side panel.
                    this.Cursor = Cursors.SizeNS;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|OnMouseMove" + "|" +
                   ex.ToString());                
            }
        }

        #endregion

        #region 鼠标移出

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            // The overlay does the drawing for when the pointer leaves the control.
            this.mouseCanvas.DrawMouseLeavePicture();
        }
        #endregion

        //图标缩放
        /// <summary>
        /// 图标缩放，1缩小，2放大，3恢复
        /// </summary>
        /// <param name="zoom"></param>
        public void PicZoom(Int32 zoom)
        {
            try
            {
                // Each step changes the scale by 0.1 and sets picWidth = oldPicWidth * picScal.
                // From scale 1, one Down step gives 0.9 and a width of 3.6, and one Up step gives
                // 1.1 and 4.4. InitOverData then recounts how many ticks fit, so zooming out shows
                // more ticks.
                if (zoom == (Int32)enumPicZoom.Down)
                {
                    //缩小
                    if (picScal - 0.1 <= 0.2f)
                    {
                        picScal = 0.2f;
                    }
                    picScal = picScal - 0.1f;
                    self_Value.picWidth = oldPicWidth * picScal;

                    InitOverData();
                }
                else if (zoom == (Int32)enumPicZoom.Up)
                {
                    //放大
                    if (picScal + 0.1 >= 3)
                    {
                        picScal = 3;
                    }
                    picScal = picScal + 0.1f;
                    self_Value.picWidth = oldPicWidth * picScal;
                    InitOverData();
                }
                else if (zoom == (Int32)enumPicZoom.Back)
                {
                    //恢复
                    picScal = 1;
                    self_Value.picWidth = oldPicWidth * picScal;
                    InitOverData();
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|PicZoom" + "|" +
                  ex.ToString());
            }
        }


        #region//初始化
        private void InitPar()
        {
            // Fills self_Value with empty tick lists, layout margins, default fonts, colors and
            // format, and resets the running totals. It runs from the constructor before any layer
            // exists.
            self_Value.allTickData = new List<TickData>();
            self_Value.drawTickData = new List<TickData>();
            // Base tick width; it is copied into oldPicWidth below so that zooming scales from it.
            self_Value.picWidth = 4;
            self_Value.drawDataIndex = 0;
            totalPrice = 0;
            totalVol = 0;
            picScal = 1;
            oldPicWidth = self_Value.picWidth;
            self_Value.beginDraw = false;
            self_Value.picTopTxtFontName = "宋体";
            self_Value.picTopTxtSize = 14;
            self_Value.picTopTxtColor = Color.FromArgb(0xff, 0x00, 0xff, 0x8c);
            self_Value.leftRightFontSize = 14;
            self_Value.tenFontSize = 14;
            // Margins that CalScreenDrawCount subtracts from tickPicWidth before counting tick
            // slots.
            self_Value.picLeftWidth = 70;
            self_Value.picRightWidth = 60;
            self_Value.currentScreen = 1;
            self_Value.timeFontSize = 14;
            self_Value.mouseSelectDataFontSize = 14;
            self_Value.picTopHeight = 18;
            self_Value.perPicTxtHeight = 18;
            self_Value.gapLineColor = Color.FromArgb(0xff, 0xff, 0x00, 0x00);
            self_Value.gridColor = Color.FromArgb(0xff, 0xff, 0x00, 0x00);
            self_Value.tickLineColor = Color.FromArgb(0xff, 0x78, 0xff, 0x8c);
            self_Value.perLineColor= Color.FromArgb(0xff, 0xff, 0xff, 0x00);
            self_Value.timeHeight = 20;
            self_Value.tickVolColor = Color.FromArgb(0xff, 0x78, 0xff, 0x8c);
            self_Value.tenCursorTextColor = Color.FromArgb(0xff, 0x78, 0xff, 0x8c);
            self_Value.tenCursorRectColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00);
            self_Value.tenCursor = Color.FromArgb(0xff, 0x00, 0xff, 0x00);

            self_Value.timeFontName = "宋体";
            self_Value.timeColor = Color.FromArgb(0xff, 0x78, 0xff, 0x8c);
            self_Value.perPicTxtFontName = "宋体";
            self_Value.perPicTxtSize = 14;
            // Until DotLen is set, prices are formatted with no decimals.
            self_Value.marketDotLen = "f0";
            self_Value.perPicTxtColor = Color.FromArgb(0xff, 0xff, 0xff, 0x00);
            self_Value.hYesterDayColor = Color.FromArgb(0xff, 0xff, 0x00, 0x00);
            self_Value.lYesterDayColor = Color.FromArgb(0xff, 0x00, 0xff, 0x00);
            self_Value.mouseSelectDataRectColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00);
            self_Value.mouseSelectDataTxtColor = Color.FromArgb(0xff, 0x78, 0xff, 0x8c);
            self_Value.gridTxtFontName = "宋体";

            // Creates a default log under the working directory only if none exists yet, so a log
            // set earlier is kept.
            if (PicErrLogFile.picTicketErrorLog == null)
            {
                PicErrLogFile.picTicketErrorLog = new WritePicLog(
                    System.IO.Directory.GetCurrentDirectory() + "\\Log\\tickPicError.log", 11);
            }
            self_Value.picFiveWidth = 250;
            // ActualWidth is 0 before the first layout; UserControl_SizeChanged sets the real
            // chart width.
            self_Value.tickPicWidth = this.ActualWidth - self_Value.picFiveWidth;
            self_Value.formButton = "11111";
        }
        /// <summary>
        /// 计算屏幕上能绘图的数量
        /// </summary>
        private void CalScreenDrawCount()
        {
            try
            {
                // Number of tick slots across the plot, rounded up: with tickPicWidth 830 and
                // margins 70 and 60, (830 - 130) / 4 gives 175.
                self_Value.drawDataCount = (Int32)Math.Ceiling((self_Value.tickPicWidth - self_Value.picLeftWidth - self_Value.picRightWidth)
                    / self_Value.picWidth);
                // A zero or negative count, when the chart is narrower than its margins, leaves
                // the window unchanged.
                if (self_Value.drawDataCount > 0)
                {
                    // More ticks than slots: the window starts currentScreen screens back from the
                    // end. With 400 ticks and 175 slots, screen 1 starts at 225 and screen 2 at
                    // 50. Screen 3 gives -125, which is set to 0, and currentScreen is decremented
                    // only when the overshoot exceeds a whole screen.
                    if (self_Value.allTickData.Count() > self_Value.drawDataCount)
                    {
                        self_Value.drawDataIndex = self_Value.allTickData.Count() -
                                    self_Value.currentScreen * self_Value.drawDataCount;
                        if (self_Value.drawDataIndex <= 0)
                        {
                            if (Math.Abs(self_Value.drawDataIndex) > self_Value.drawDataCount)
                            {
                                self_Value.currentScreen--;
                                
                            }
                            self_Value.drawDataIndex = 0;
                        }
                        // GetRange copies the items into a new list, so removing or inserting in
                        // drawTickData does not change allTickData.
                        self_Value.drawTickData = self_Value.allTickData.GetRange(self_Value.drawDataIndex, self_Value.drawDataCount);
                    }
                    else
                    {
                        // Everything fits, so the window is the whole list from index 0. With no
                        // ticks at all, drawTickData is left as it was.
                        self_Value.drawDataIndex = 0;
                        Int32 drawCount = self_Value.allTickData.Count();
                        if (drawCount > 0)
                        {
                            self_Value.drawTickData = self_Value.allTickData.GetRange(self_Value.drawDataIndex, drawCount);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|CalScreenDrawCount" + "|" +
                    ex.ToString());
            }
        }
        /// <summary>
        /// 初始化数据(重算全部数据 用于重画)
        /// </summary>
        public void InitTickData(TickData data)
        {
            try
            {
                // Running volume-weighted average. Ticks (price 10, volume 2) then (price 13,
                // volume 1) give 20 / 2 = 10 and then 33 / 3 = 11, stored in perPrice. A zero
                // cumulative volume makes the double division NaN rather than throwing.
                totalPrice = totalPrice + data.newPrice * data.tradeVol;
                totalVol = totalVol + data.tradeVol;
                data.perPrice = totalPrice / totalVol;


                // Unlike AddTickData, any tick carrying a different previous close overwrites
                // yPrice.
                if (self_Value.yPrice != data.yesDayPrice)
                {
                    self_Value.yPrice = data.yesDayPrice;
                }

                // Only appends; the visible window is rebuilt when InitOverData runs
                // CalScreenDrawCount.
                self_Value.allTickData.Add(data);
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|InitTickData" + "|" +
                   ex.ToString());
            }
        }
        /// <summary>
        /// 初始化数据(重算图形)
        /// </summary>
        public void InitOverData(Boolean initFlag = true)
        {
            try
            {                
                // beginDraw is set before the window is recomputed and all four layers are
                // invalidated.
                self_Value.beginDraw = true;
                //计算数量
                CalScreenDrawCount();
                // Dispatcher.Invoke runs the invalidation on the UI thread and blocks the caller
                // until it finishes, so the caller may be on another thread. CalScreenDrawCount
                // above still runs on the caller's thread.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.selfFivePic.InvalidateVisual();
                    this.mouseCanvas.InvalidateVisual();
                    this.pictureCanvas.InvalidateVisual();
                    this.backImage.InvalidateVisual();
                }));
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|InitOverData" + "|" +
                   ex.ToString());
            }
        }

        /// <summary>
        /// 动态添加一笔数据*************
        /// </summary>
        /// <param name="data"></param>
        public void AddTickData(TickData data)
        {
            try
            {

                // Same running average as InitTickData.
                totalPrice = totalPrice + data.newPrice * data.tradeVol;
                totalVol = totalVol + data.tradeVol;

                data.perPrice = totalPrice / totalVol;


                // The previous close is taken only from the first tick after a reset, while yPrice
                // is still 0.
                if (self_Value.yPrice == 0)
                {
                    self_Value.yPrice = data.yesDayPrice;
                }
                self_Value.allTickData.Add(data);
                // While older screens are being viewed, the tick is stored but the window does not
                // move.
                if (self_Value.drawLastPic)
                {
                    //不需要绘出以后的数据
                    return;
                }

                // Rolling window: once it is full, the oldest visible tick is dropped before the
                // new one is appended, so the count stays at drawDataCount.
                if (self_Value.drawTickData.Count() > 0 && self_Value.drawTickData.Count() >= self_Value.drawDataCount)
                {
                    self_Value.drawTickData.RemoveAt(0);
                }
                self_Value.drawTickData.Add(data);
                Double priceHigh;
                Double priceLow;
                Double volHigh;
                CalPriceMaxMinValue(self_Value.drawTickData, out priceHigh, out priceLow);
                CalVolMaxMinValue(self_Value.drawTickData, out volHigh);
                // The price range is widened only when the window's extremes differ from the
                // stored ones; otherwise just the chart and the panel repaint.
                if (priceHigh != self_Value.tickMaxValue || priceLow != self_Value.tickMinValue
                    || volHigh != self_Value.volMaxValue)
                {
                    // The side panel's lastHigh and lastLow strings widen the range: the max only
                    // rises to lastHigh, and the min drops to lastLow or is taken from it while
                    // still 0. Double.Parse throws on non-numeric text, which ends up in the log
                    // below.
                    if (!String.IsNullOrEmpty( this.selfFivePic.MyMarketData.lastHigh) && self_Value.tickMaxValue < Double.Parse(this.selfFivePic.MyMarketData.lastHigh))
                    {
                        self_Value.tickMaxValue = Double.Parse(this.selfFivePic.MyMarketData.lastHigh);
                    }

                    if ((self_Value.tickMinValue == 0 && !String.IsNullOrEmpty(this.selfFivePic.MyMarketData.lastLow)) ||
                        (!String.IsNullOrEmpty(this.selfFivePic.MyMarketData.lastLow) && self_Value.tickMinValue > Double.Parse(this.selfFivePic.MyMarketData.lastLow)))
                    {
                        self_Value.tickMinValue = Double.Parse(this.selfFivePic.MyMarketData.lastLow);
                    }


                    // The window's own extremes then widen the range further; a window low of 0 or
                    // less is ignored.
                    if (priceHigh > self_Value.tickMaxValue)
                    {
                        self_Value.tickMaxValue = priceHigh;
                        
                    }

                    if ((self_Value.tickMinValue) > priceLow && priceLow>0)
                    {
                        self_Value.tickMinValue = priceLow;
                    }
                    // A change of scale repaints all four layers, because axes, lines and the
                    // overlay all depend on it.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.selfFivePic.InvalidateVisual();
                        this.mouseCanvas.InvalidateVisual();
                        this.pictureCanvas.InvalidateVisual();
                        this.backImage.InvalidateVisual();
                    }));

                }
                else
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.pictureCanvas.InvalidateVisual();
                        this.selfFivePic.InvalidateVisual();
                    }));
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|AddTickData" + "|" +
                  ex.ToString());
            }
        }
        /// <summary>
        /// Scans both newPrice and the running average perPrice, so the average line also fits
        /// within the scale; an empty list gives 0 and 0.
        /// </summary>
        private void CalPriceMaxMinValue(List<TickData> l, out Double max, out Double min)
        {
            max = 0;
            min = 0;
            try
            {
                for (Int32 i = 0; i < l.Count(); i++)
                {
                    // The first item seeds both bounds with its price, and its average is then
                    // compared like every later item.
                    if (i == 0)
                    {
                        max = l[i].newPrice;
                        min = l[i].newPrice;
                    }

                    if (max < l[i].newPrice)
                    {
                        max = l[i].newPrice;
                    }
                    if (max < l[i].perPrice)
                    {
                        max = l[i].perPrice;
                    }


                    if (min > l[i].newPrice)
                    {
                        min = l[i].newPrice;
                    }
                    if (min > l[i].perPrice)
                    {
                        min = l[i].perPrice;
                    }
                }
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickPicBack|CalPriceMaxMinValue" + "|" +
                   ex.ToString());
            }
        }
        /// <summary>
        /// Largest tradeVol in the list, or 0 for an empty list.
        /// </summary>
        private void CalVolMaxMinValue(List<TickData> l, out Double max)
        {
            max = 0;
            try
            {
                for (Int32 i = 0; i < l.Count(); i++)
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
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickPicBack|CalVolMaxMinValue" + "|" +
                   ex.ToString());
            }
        }

        /// <summary>
        /// 全部重绘
        /// </summary>
        private void DrawAllPic()
        {
            try
            {
                // Invalidates all four layers without recomputing the window; the key handlers
                // call it after editing drawTickData themselves.
                mouseCanvas.InvalidateVisual();
                pictureCanvas.InvalidateVisual();
                this.selfFivePic.InvalidateVisual();
                backImage.InvalidateVisual();
            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|DrawAllPic" + "|" +
                   ex.ToString());
            }
        }

 
		/// <summary>
        /// 清空数据
        /// </summary>
        public void ClearPic()
        {
            try
            {
                // Resets data, running totals, scale bounds, previous close and screen to their
                // starting values. Tick width, zoom and drawDataIndex are kept, and no repaint is
                // requested here.
                self_Value.allTickData.Clear();
                totalPrice = 0;
                totalVol = 0;
                self_Value.tickMaxValue = 0;
                self_Value.tickMinValue = 0;
                self_Value.volMaxValue = 0;
                self_Value.drawTickData.Clear();
                self_Value.yPrice = 0;
                self_Value.currentScreen = 1;
                if (selfFivePic != null)
                    this.selfFivePic.ClearFiveData();

            }
            catch (Exception ex)
            {
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickCanvas|ClearPic" + "|" +
                   ex.ToString());
            }

        }

        /// <summary>
        /// Swaps in the panel's market data on the UI thread; AddTickData later reads its lastHigh
        /// and lastLow.
        /// </summary>
        public void ModifyFiveInfo(global::CommonFunction.FiveMarketData data)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (selfFivePic != null)
                {
                    selfFivePic.MyMarketData = data;
                }
            }));
        }

        #endregion


        #region//买则
        /// <summary>
        /// Passes the three strings unchanged to the side panel.
        /// </summary>
        public void AddTradeData(string strTime, string strPrice, string strNum)
        {
            this.selfFivePic.AddTradeData(strTime, strPrice, strNum);
        }
        #endregion

        /// <summary>
        /// 按键
        /// </summary>
        /// <param name="strKey"></param>
        public void KeyPress(String strKey)
        {
            // String-driven counterpart of the arrow-key handling in Tick_OnKeyDown. "delete" and
            // unrecognised strings do nothing, and this path neither recentres the pointer nor
            // raises events.
            if (strKey == "delete")
            {

                return;
            }
            if (strKey == "left")
            {
                //十字线
                self_Value.drawTenCursor = true;

                // Same left-edge scroll and crosshair step as Tick_OnKeyDown.
                if (self_Value.MousePoint.X <= self_Value.picLeftWidth + self_Value.picWidth)
                {
                    if (self_Value.drawDataIndex > 0)
                    {
                        self_Value.drawLastPic = false;
                        self_Value.drawDataIndex = self_Value.drawDataIndex - 1;
                        Int32 removeIndex = self_Value.drawTickData.Count() - 1;
                        self_Value.drawTickData.RemoveAt(removeIndex);
                        self_Value.drawTickData.Insert(0, self_Value.allTickData[self_Value.drawDataIndex]);
                        mouseCanvas.MY = getPriceY(self_Value.drawTickData[0].newPrice);
                        DrawAllPic();
                    }
                }
                else
                {
                    Double mx = mouseCanvas.MX - self_Value.picWidth;
                    Double mxv;
                    Double myv;
                    if (getXValueIndex(mx, out mxv, out myv))
                    {
                        mouseCanvas.MX = mxv;
                        mouseCanvas.MY = myv;
                        self_Value.MousePoint.X = mxv;
                    }
                    mouseCanvas.Cursor = Cursors.None;
                    mouseCanvas.InvalidateVisual();
                }
            }
            else if (strKey == "right")
            {
                //十字线
                self_Value.drawTenCursor = true;

                // Same right-edge scroll, guards and indexing as Tick_OnKeyDown.
                if (self_Value.MousePoint.X >= self_Value.tickPicWidth - self_Value.picRightWidth - self_Value.picWidth)
                {
                    if (self_Value.drawDataCount > self_Value.allTickData.Count())
                        return;
                    if (self_Value.drawTickData.Last() == self_Value.allTickData.Last())
                        return;
                    if (self_Value.allTickData.Count > (self_Value.drawDataIndex + 1))
                    {
                        self_Value.drawLastPic = false;
                        self_Value.drawDataIndex = self_Value.drawDataIndex + 1;
                        self_Value.drawTickData.RemoveAt(0);
                        self_Value.drawTickData.Add(self_Value.allTickData[self_Value.drawDataIndex + self_Value.drawTickData.Count()]);
                        mouseCanvas.MY = self_Value.drawTickData.Last().newPriceY;
                        DrawAllPic();
                    }
                    else
                    {
                        self_Value.drawLastPic = true;
                        return;
                    }


                }
                else
                {
                    Double mx = mouseCanvas.MX + self_Value.picWidth;
                    Double mxv;
                    Double myv;

                    if (getXValueIndex(mx, out mxv, out myv))
                    {
                        mouseCanvas.MX = mxv;
                        mouseCanvas.MY = myv;
                        self_Value.MousePoint.X = mxv;
                    }
                    mouseCanvas.Cursor = Cursors.None;
                    mouseCanvas.InvalidateVisual();

                }
            }
            else if (strKey == "up")
            {
                // "up" and "down" zoom exactly like the Up and Down keys.
                PicZoom((int)enumPicZoom.Up);
            }
            else if (strKey == "down")
            {
                PicZoom((int)enumPicZoom.Down);

            }

        }

        /// <summary>
        /// Every drag over the overlay raises "DragOver" to the host; the drag data is not
        /// inspected here.
        /// </summary>
        private void mouseCanvas_DragOver(object sender, DragEventArgs e)
        {
            if (this.uInfoEvent != null)
            {
                this.uInfoEvent(this, new UserControlInfoEvent("DragOver"));
            }
        }
    }
}
