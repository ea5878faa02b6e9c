/*
 * Implements a search box control: a borderless text box inside a rounded border, a search icon,
 * and a top-most popup form listing matching instrument names. Each key release other than Enter,
 * Up or Down rebuilds the list by matching the text against the keyword dictionaries, ranking
 * matches with GetPriority and showing them just below the control. While the popup is visible,
 * key presses go to it. A global mouse hook, installed the first time results appear, and the
 * Leave handlers close the popup when a click or the focus moves elsewhere. IsTypeOnly chooses
 * between searching every enabled market and searching only the market held in Type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BaseLib.CommonForm;
using BaseLib.Properties;
using BaseLib.UITools;

namespace BaseLib
{
    /// <summary>
    /// The control owns its text box, icon and popup form for its whole lifetime. ValueChanged is
    /// its only outward notification; it is raised from the Text setter and, in type-only mode,
    /// from each text box edit.
    /// </summary>
    public class ZDSearchInput : UserControl
    {
        /// <summary>
        /// Has the same shape as EventHandler; subscribers receive this control as sender, not the
        /// inner text box.
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, EventArgs e);
        public event TextBoxChangedHandle ValueChanged;

        /// <summary>
        /// Created once in the constructor, with this control passed in. ShowSelection places,
        /// shows and fills it, HideSelectionItem hides it, and it receives KeyDown events while
        /// visible.
        /// </summary>
        private FormComboBoxItemLst frmResult;
        /// <summary>
        /// The constructor replaces the TextBox from this initializer with a TextBoxBack before any
        /// handler is attached, so all the event wiring applies to that instance.
        /// </summary>
        private TextBox textBox = new TextBox();
        /// <summary>
        /// Drawn over the right end of the text box. It is hidden while focus is inside the control
        /// and in type-only mode, and RstControl re-places it on load and on resize.
        /// </summary>
        private PictureBox picFindIco;

        //钩子
        private MouseHook hook;

        //边框绘制相关变量  2013.12.10
        public float penWidth = 1.0f;   //边框宽度
        /// <summary>
        /// Corner size passed, together with penWidth, to the border drawing in OnPaint and to the
        /// disabled fill path. Both are public fields, so a new value shows on the next repaint.
        /// </summary>
        public int arc = 4;        //边框弧度大小
        //边框颜色属性变量
        private Color borderColor = Color.Silver;

        //区分是搜索框还是下拉选择
        private bool isTypeOnly = false;

        //类型 用来排序
        private ZDEnum.ZDEnumCls.StockType type = ZDEnum.ZDEnumCls.StockType.STOCK_HK;

        //隐藏windon 和沪深指数
        private bool hideWolunAndIdx = false;

        //获取靠焦时选中所有文字  仅仅限输入概念股代码名称
        private bool isSelectAllWhenFocus = false;


        /// <summary>
        /// 判断Capslock键当前状态（是否被锁定） 
        /// </summary>
        /// <param name="pbKeyState"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetKeyboardState")]
        public static extern int GetKeyboardState(Byte[] pbKeyState);

        /// <summary>
        /// Reads the calling thread's keyboard state into a 256-byte array indexed by virtual-key
        /// code. Returns true only when the Caps Lock byte is exactly 1, that is, the toggle bit is
        /// set and the high (pressed) bit is clear.
        /// </summary>
        public static bool CapsLockStatus
        {
            get
            {
                byte[] state = new byte[256];
                GetKeyboardState(state);
                return (state[(int)Keys.Capital] == 1);

            }  // get
        }

        /// <summary>
        /// Builds the child controls in code. The text box fills the area inside the padding, the
        /// icon sits above it, and the popup is prepared as a borderless, top-most, manually placed
        /// form. Any exception is logged and swallowed, which can leave the control only partly
        /// built.
        /// </summary>
        public ZDSearchInput()
        {
            try
            {
                // User painting, double buffering and redraw on resize let OnPaint redraw the
                // rounded border whenever the size changes.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                this.textBox = new TextBoxBack();
                this.SuspendLayout();

                // 
                // textBox
                // 
                this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox.Location = new System.Drawing.Point(2, 4);
                this.textBox.Margin = new System.Windows.Forms.Padding(0);
                this.textBox.Name = "textBox1";
                this.textBox.Size = new System.Drawing.Size(148, 14);
                this.textBox.Multiline = false;
                this.textBox.TabIndex = 0;
                this.textBox.Dock = DockStyle.Fill;
                this.textBox.ImeMode = ImeMode.Disable;  //禁止中文输入
                // TextChanged only forwards ValueChanged, and only in type-only mode. The list is
                // rebuilt from KeyUp, so setting Text from code never opens the popup.
                this.textBox.TextChanged += new EventHandler(this.ZDSearchInput_Change);
                this.textBox.KeyDown += new KeyEventHandler(this.ZDSearchInput_KeyDown);
                this.textBox.KeyUp += new KeyEventHandler(this.ZDSearchInput_KeyUP);
                // The text box and the container both route Leave to the same handler, which uses
                // the current focus state to decide whether the popup closes.
                this.textBox.Leave += new EventHandler(this.ZDSearchInput_Deactivate); //搜索框失去焦点
                this.textBox.GotFocus += new EventHandler(this.ZDSearchInput_GotFocus);
                this.textBox.Click += new EventHandler(this.ZDSearchInput_Click);

                //
                //  frmResult
                //
                this.frmResult = new FormComboBoxItemLst(this);
                // A manual start position lets ShowSelection put the popup at screen coordinates
                // it computes itself.
                this.frmResult.StartPosition = FormStartPosition.Manual;
                this.frmResult.ShowInTaskbar = false;
                this.frmResult.FormBorderStyle = FormBorderStyle.None;
                // Top-most with no taskbar entry, so the list floats over other windows without
                // showing up as a separate window in the taskbar.
                this.frmResult.TopMost = true;

                //
                //ZDSearchInput
                //
                this.Leave += new EventHandler(ZDSearchInput_Deactivate);  //搜索框区域失去焦点


                picFindIco = new PictureBox();
                // Sized from the text box height at this moment. RstControl later recomputes the
                // final size and place from OnLoad and OnSizeChanged.
                picFindIco.Size = new Size(this.textBox.Size.Height - 2, this.textBox.Size.Height - 2);
                picFindIco.Left = this.Width - picFindIco.Width - 1;
                picFindIco.Top = 1;
                // IsTypeOnly is still false at this point, so the icon always starts visible; the
                // IsTypeOnly setter hides it afterwards if needed.
                if (!this.IsTypeOnly)
                {
                    picFindIco.Visible = true;
                }
                else
                {
                    picFindIco.Visible = false;
                }
                picFindIco.Image = GlobalResources.search_gray;
                picFindIco.SizeMode = PictureBoxSizeMode.StretchImage;
                this.Controls.Add(picFindIco);
                // Brought to front now. The text box is added afterwards and goes behind it in
                // z-order, so the icon draws over the text box.
                picFindIco.BringToFront();

                // The 3-pixel padding keeps the docked text box inside the rounded border that
                // OnPaint draws.
                this.Padding = new Padding(3);
                this.BackColor = Color.Black;
                this.Controls.Add(this.textBox);
                this.ForeColor = Color.Silver;
                this.Margin = new Padding(0);
                this.Name = "ZDSearchInput";
                this.Size = new Size(150, 22);
                this.ResumeLayout(false);
                this.PerformLayout();
                // Selectable lets the container itself take focus; OnGotFocus then hands that
                // focus on to the text box.
                this.SetStyle(ControlStyles.Selectable, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //后面属性表格实现边框颜色选择声明 2013.12.10
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                // Repaints only on a real change, so assigning the same color again causes no
                // redraw.
                if (borderColor != value)
                {
                    borderColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets the ranking market: matches from this market sort first. In search mode
        /// ShowSelection overwrites it from the currently selected stock before each query. In
        /// type-only mode it also picks the single dictionary that is searched.
        /// </summary>
        public ZDEnum.ZDEnumCls.StockType Type
        {
            get { return type; }
            set { type = value; }
        }

        //是否只做输入框
        public bool IsTypeOnly
        {
            get { return isTypeOnly; }
            set
            {
                isTypeOnly = value;
                // Type-only mode has no search icon; switching back to search mode shows the icon
                // again.
                picFindIco.Visible = !value;
            }
        }

        //隐藏windon 和沪深指数
        public bool HideWolunAndIdx
        {
            // Read by ShowSelection when it queries Hong Kong keywords; when true, each candidate
            // must also pass isNotWolunAndIdx.
            get { return hideWolunAndIdx; }
            set { hideWolunAndIdx = value; }
        }

        //设置获取焦点选中全部文字
        public bool IsSelectAllWhenFocus
        {
            // Read by the text box Click handler, so the whole text is selected on every click,
            // not only on the click that brings focus.
            get { return isSelectAllWhenFocus; }
            set { isSelectAllWhenFocus = value; }
        }

        //重写Text属性
        public override string Text
        {
            get
            {
                // Reads and writes go straight to the inner text box; the base Control.Text is not
                // used.
                return this.textBox.Text;
            }
            set
            {
                // ValueChanged fires only when the new value differs, so assigning the current
                // text raises nothing.
                if (this.textBox.Text != value)
                {
                    this.textBox.Text = value;

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 设置控件前景颜色和背景颜色
        /// </summary>
        /// <param name="fontColor"></param>
        /// <param name="backColor"></param>
        public void SetControlColor(Color fontColor, Color backColor)
        {
            // The border always takes the global button border color, whatever the arguments. The
            // colors are then copied to the text box, which keeps its own colors apart from the
            // container's.
            this.BorderColor = GlobalValues.BtnBorderkColor;
            this.BackColor = backColor;
            this.ForeColor = fontColor;
            textBox.BackColor = this.BackColor;
            textBox.ForeColor = this.ForeColor;
        }

        public void HideSelectionItem()
        {
            // Does nothing when the popup is already hidden. It is called before every rebuild and
            // when focus or a click leaves the control.
            if (frmResult != null && frmResult.Visible)
            {
                frmResult.Hide();
            }
        }

        /// <summary>
        /// 输入数字或者快速键盘时  操作选择
        /// </summary>
        /// <param name="e"></param>
        public void SendKey(KeyEventArgs e)
        {
            // Turns a key event into a SendKeys string and sends it to whatever has keyboard
            // focus. Each character is wrapped in braces so SendKeys sends it literally. Keys
            // outside the handled ranges leave keys empty, and nothing is sent.
            string keys = "";
            //数字
            if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                // Top-row digits: virtual-key codes 48 to 57 are Keys.D0 to Keys.D9, so KeyValue
                // 53 gives "{5}".
                keys = "{" + (e.KeyValue - 48).ToString() + "}";
            }
            //快键盘
            else if (e.KeyValue >= 96 && e.KeyValue <= 105)
            {
                // Numeric keypad: codes 96 to 105 are Keys.NumPad0 to Keys.NumPad9, so 101 minus
                // 96 also gives "{5}".
                keys = "{" + (e.KeyValue - 96).ToString() + "}";
            }
            //小写字母  CapsLock
            else if (e.KeyValue >= 65 && e.KeyValue <= 90)
            {
                // Letters are codes 65 to 90, and their KeyCode names are single letters. With
                // Shift, or with Caps Lock on, the A key sends "{A}"; otherwise it sends "{a}".
                // Shift and Caps Lock together still give upper case.
                if (e.Shift || CapsLockStatus)
                {
                    keys = "{" + e.KeyCode.ToString().ToUpper() + "}";
                }
                else
                {
                    keys = "{" + e.KeyCode.ToString().ToLower() + "}";
                }
            }

            ///区分快捷键 乘除加减
            else if (e.KeyValue >= 106 && e.KeyValue <= 111)
            {
                // Keypad operator codes 106 to 111 are sent by their Keys name; the decimal point
                // is sent as "." and the separator key sends nothing.
                if (e.KeyCode == Keys.Decimal)
                {
                    keys = "{.}";
                }
                else if (e.KeyCode != Keys.Separator)
                {
                    keys = "{" + e.KeyCode.ToString() + "}";
                }
            }

            if (!string.IsNullOrEmpty(keys))
            {
                // SendKeys.Send queues the keystrokes for the active window and does not wait for
                // them to be processed.
                SendKeys.Send(keys);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The icon is laid out once the container has loaded and sized the control, because
            // the constructor only had the default sizes to work with.
            this.RstControl();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Keeps the inner text box's enabled state in step with the container.
            this.textBox.Enabled = this.Enabled;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Draws the rounded border over the whole client rectangle. When the control is
                // disabled, it also switches the back color to the configured disabled color and
                // fills a rounded area with it. Paint errors are logged, not thrown.
                Graphics g = e.Graphics;

                Rectangle rect = this.ClientRectangle;

                GlobalFunctions.DrawRoundTextBox(this.BorderColor, g, rect, arc, penWidth);
                //禁用控件灰度效果
                if (!this.Enabled)
                {
                    this.BackColor = GlobalValues.SystemColorConfig.DisabledBackColor;

                    // The fill area is 2 pixels narrower and shorter than the client rectangle and
                    // starts at its origin; for a 150 by 22 control it is 148 by 20.
                    Rectangle drawRect = new Rectangle(rect.X,
                                            rect.Y, rect.Width - 2, rect.Height - 2);
                    Brush brush = new SolidBrush(this.borderColor);
                    System.Drawing.Drawing2D.GraphicsPath path =
                        GlobalFunctions.GetRoundRectangle(drawRect, arc);
                    g.FillPath(new SolidBrush(this.BackColor), path);
                }
            }
            catch (Exception ex)
            {
                //增加日志抓取  2013.12.13 
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the container is passed to the text box, so typing always lands
            // there. The icon stays hidden until ZDSearchInput_Deactivate shows it again.
            this.textBox.Focus();
            picFindIco.Visible = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.RstControl();
        }

        protected void ZDSearchInput_GotFocus(object sender, EventArgs e)
        {
            // Covers focus that reaches the text box directly, by tab or by click, without going
            // through OnGotFocus.
            picFindIco.Visible = false;
        }

        protected void ZDSearchInput_KeyDown(object sender, KeyEventArgs e)
        {
            // While the list is open, every key press, arrows and Enter included, is handed to the
            // popup's DoKeyAction.
            if (this.frmResult != null && this.frmResult.Visible)
            {
                this.frmResult.DoKeyAction(e);
            }
        }

        protected void ZDSearchInput_KeyUP(object sender, KeyEventArgs e)
        {
            // Enter, Up and Down are left to the popup. Any other key release hides the list and
            // queries it again from the current text, even Shift or Ctrl pressed alone.
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                this.ShowSelection();
            }
        }

        /// <summary>
        /// 搜索框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZDSearchInput_Change(object sender, EventArgs e)
        {
            // Only type-only mode reports each edit. In search mode an edit raises nothing, and
            // the list is driven by KeyUp.
            if (ValueChanged != null && IsTypeOnly)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 获取焦点选中所有文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZDSearchInput_Click(object sender, EventArgs e)
        {
            if (IsSelectAllWhenFocus)
            {
                textBox.SelectAll();
            }
        }

        //判断是否是要看不到combobox的情况
        private void mh_MouseDownEvent(object sender, MouseEventArgs e)
        {
            // Called from the global mouse hook for a mouse-down anywhere. A left click whose
            // point lies outside both the control's rectangle and the popup's rectangle closes the
            // list. Clicks are ignored while the control is not on a form.
            if (e.Button == MouseButtons.Left && this.FindForm() != null)
            {
                Point mousePos = e.Location;
                Point textBoxPos = this.PointToClient(this.Location);
                Point formPos = frmResult.Location;

                Rectangle rect = new Rectangle(textBoxPos, this.Size);
                Rectangle rectForm = new Rectangle(formPos, frmResult.Size);
                if (!rect.Contains(mousePos) && !rectForm.Contains(mousePos))
                {
                    this.HideSelectionItem();
                }

            }
        }

        /// <summary>
        /// 搜索框区域失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZDSearchInput_Deactivate(object sender, EventArgs e)
        {
            // Runs on Leave from both the text box and the container. It goes on when the text box
            // no longer has focus or the text box raised the event. It closes the list only when
            // neither the container nor the popup holds focus, so moving into the popup keeps the
            // list open.
            if (!textBox.Focused || sender == textBox)
            {
                if (!this.Focused && !frmResult.Focused)
                {
                    this.HideSelectionItem();
                    // The icon comes back only in search mode, and it is brought in front of the
                    // text box again.
                    if (!IsTypeOnly)
                    {
                        picFindIco.Visible = true;
                        picFindIco.BringToFront();
                    }
                }
            }
        }

        private void ShowSelection()
        {
            List<SelectionCls> strLst = new List<SelectionCls>();

            // The old list is hidden first, so blank text or an empty result leaves no popup
            // showing.
            HideSelectionItem();
            string condition = this.textBox.Text;

            // Whitespace-only text counts as blank. The untrimmed text is what gets matched,
            // though, so leading or trailing spaces must appear in a keyword for it to match.
            if (string.IsNullOrEmpty(condition.Trim()))
            {
                return;
            }

            //得到类型  更新type
            if (GlobalValues.currSelectedStockInfo != null && !IsTypeOnly)
            {
                // In search mode the ranking market follows the currently selected stock. Its
                // MarketType string, or its TradeType for the last two cases, is mapped to a
                // StockType. A market that matches none of these leaves Type unchanged.
                StockInfo info = GlobalValues.currSelectedStockInfo;

                if (info.MarketType == GlobalConstants.MarketType_Spot)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.SPOTGOLD;
                }
                else if (info.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.FUTURE_CN;
                }
                else if (info.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.FUTURE;
                }
                else if (info.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_AM;
                }
                else if (info.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_HK;
                }
                else if (info.MarketType == GlobalConstants.MarketType_KRX)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_KR;
                }
                else if (info.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_SGQ;
                }
                else if (info.MarketType == ZDExtensionMethods.GetTradeTypeConfig(TradeType.StockASX).Text)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_ASX;
                }
                else if (info.TradeType == TradeType.StockChinaSH)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSHK;
                }
                else if (info.TradeType == TradeType.StockChinaSZ)
                {
                    this.Type = ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSZK;
                }
            }

            //获取
            IEnumerable<SelectionCls> rst = null;

            // Search mode concatenates every market's keywords, each gated by that market's enable
            // flag, and Type only lifts its own market to the top. Type-only mode searches just
            // the dictionary for Type; a Type with no branch, such as NONE or SPOTGOLD, leaves rst
            // null. The queries are lazy: keys are scanned and flags read only when the ordering
            // below enumerates them. GetPriority runs twice for each matching key. Keys are
            // matched, and the dictionary values are what the list displays.
            if (!IsTypeOnly)
            {
                //期货
                rst = from fu in GlobalValues.glstKeyWordsDicFutues.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE, condition, this.Type) != ""
                      && GlobalValues.CanUseFuturesOutFlag
                      select new SelectionCls(GlobalValues.glstKeyWordsDicFutues[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE, condition, this.Type));

                //国内期货
                rst = rst.Concat(from fu in GlobalValues.glstKeyWordsDicFutuesInner.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE_CN, condition, this.Type) != ""
                                 && GlobalValues.CanUseFuturesInnerFlag
                                 select new SelectionCls(GlobalValues.glstKeyWordsDicFutuesInner[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE_CN, condition, this.Type)));

                //港股
                rst = rst.Concat(from fu in GlobalValues.glstKeyWordsDic.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_HK, condition, this.Type) != ""
                                 && GlobalValues.CanUseStockHKAMFlag && (this.HideWolunAndIdx ? isNotWolunAndIdx(fu) : true)
                                 select new SelectionCls(GlobalValues.glstKeyWordsDic[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_HK, condition, this.Type)));

                //美股
                rst = rst.Concat(from fu in GlobalValues.glstKeyWordsDicStockAM.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_AM, condition,
                                 this.Type) != "" && GlobalValues.CanUseStockHKAMFlag
                                 select new SelectionCls(GlobalValues.glstKeyWordsDicStockAM[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_AM, condition, this.Type)));

                //韩股
                rst = rst.Concat(from fu in GlobalValues.glstKeyWordsDicStockKRX.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_KR, condition, this.Type) != ""
                                 && GlobalValues.CanUseStockKRXFlag
                                 select new SelectionCls(GlobalValues.glstKeyWordsDicStockKRX[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_KR, condition, this.Type)));

                //星股
                rst = rst.Concat(from fu in GlobalValues.glstKeyWordsDicStockSGXQ.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_SGQ, condition, this.Type) != ""
                                 && GlobalValues.CanUseStockSGQFlag
                                 select new SelectionCls(GlobalValues.glstKeyWordsDicStockSGXQ[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_SGQ, condition, this.Type)));

                //澳洲股票
                rst = rst.Concat(from fu in TradeDataManager.Instance["ASX"].glstKeyWordsDicStock.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ASX, condition, this.Type) != ""
                                 && TradeConfigDataManager.StockInstance["ASX"].IsOpen
                                 select new SelectionCls(TradeDataManager.Instance["ASX"].glstKeyWordsDicStock[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ASX, condition, this.Type)));

                //陆股通沪股
                rst = rst.Concat(from fu in TradeDataManager.Instance["XSSC"].glstKeyWordsDicStock.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSHK, condition, this.Type) != ""
                                 && TradeConfigDataManager.StockInstance["XSSC"].IsOpen
                                 select new SelectionCls(TradeDataManager.Instance["XSSC"].glstKeyWordsDicStock[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSHK, condition, this.Type)));

                //陆股通深股
                rst = rst.Concat(from fu in TradeDataManager.Instance["XSEC"].glstKeyWordsDicStock.Keys
                                 where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSZK, condition, this.Type) != ""
                                 && TradeConfigDataManager.StockInstance["XSEC"].IsOpen
                                 select new SelectionCls(TradeDataManager.Instance["XSEC"].glstKeyWordsDicStock[fu],
                                 GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSZK, condition, this.Type)));
            }
            else if(this.Type == ZDEnum.ZDEnumCls.StockType.FUTURE)
            {
                //期货
                rst = from fu in GlobalValues.glstKeyWordsDicFutues.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE, condition, this.Type) != ""
                      && GlobalValues.CanUseFuturesOutFlag
                      select new SelectionCls(GlobalValues.glstKeyWordsDicFutues[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE, condition, this.Type));    
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.FUTURE_CN)
            {
                //国内期货
                rst = from fu in GlobalValues.glstKeyWordsDicFutuesInner.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE_CN, condition, this.Type) != ""
                      && GlobalValues.CanUseFuturesInnerFlag
                      select new SelectionCls(GlobalValues.glstKeyWordsDicFutuesInner[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.FUTURE_CN, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_HK)
            {
                //港股
                rst = from fu in GlobalValues.glstKeyWordsDic.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_HK, condition, this.Type) != ""
                      && GlobalValues.CanUseStockHKAMFlag && (this.HideWolunAndIdx ? isNotWolunAndIdx(fu) : true)
                      select new SelectionCls(GlobalValues.glstKeyWordsDic[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_HK, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_AM)
            {
                //美股
                rst = from fu in GlobalValues.glstKeyWordsDicStockAM.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_AM, condition,
                      this.Type) != "" && GlobalValues.CanUseStockHKAMFlag
                      select new SelectionCls(GlobalValues.glstKeyWordsDicStockAM[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_AM, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_KR)
            {
                //韩股
                rst = from fu in GlobalValues.glstKeyWordsDicStockKRX.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_KR, condition, this.Type) != ""
                      && GlobalValues.CanUseStockKRXFlag
                      select new SelectionCls(GlobalValues.glstKeyWordsDicStockKRX[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_KR, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_SGQ)
            {
                //星股
                rst = from fu in GlobalValues.glstKeyWordsDicStockSGXQ.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_SGQ, condition, this.Type) != ""
                      && GlobalValues.CanUseStockSGQFlag
                      select new SelectionCls(GlobalValues.glstKeyWordsDicStockSGXQ[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_SGQ, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_ASX)
            {
                //澳洲股票
                rst = from fu in TradeDataManager.Instance["ASX"].glstKeyWordsDicStock.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ASX, condition, this.Type) != ""
                      && TradeConfigDataManager.StockInstance[TradeType.StockASX].IsOpen
                      select new SelectionCls(TradeDataManager.Instance["ASX"].glstKeyWordsDicStock[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ASX, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSHK)
            {
                //陆股通沪股
                rst = from fu in TradeDataManager.Instance["XSSC"].glstKeyWordsDicStock.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSHK, condition, this.Type) != ""
                      && TradeConfigDataManager.StockInstance["XSSC"].IsOpen
                      select new SelectionCls(TradeDataManager.Instance["XSSC"].glstKeyWordsDicStock[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSHK, condition, this.Type));
            }
            else if (this.Type == ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSZK)
            {
                //陆股通深股
                rst = from fu in TradeDataManager.Instance["XSEC"].glstKeyWordsDicStock.Keys
                      where GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSZK, condition, this.Type) != ""
                      && TradeConfigDataManager.StockInstance["XSEC"].IsOpen
                      select new SelectionCls(TradeDataManager.Instance["XSEC"].glstKeyWordsDicStock[fu],
                      GetPriority(fu, ZDEnum.ZDEnumCls.StockType.STOCK_ChinaSZK, condition, this.Type));
            }

            // Orders by the GetPriority key, which means market group first and then match
            // position, with the display value breaking ties. A null rst becomes an empty list.
            strLst = rst == null ? new List<SelectionCls>() : rst.OrderBy(a => a.Sort).ThenBy(a => a.Value).ToList();

            // With no matches it returns without showing the popup or moving focus; the old list
            // is already hidden.
            if (strLst == null || strLst.Count == 0)
            {
                return;
            }
            else
            {
                //
                //  frmResult
                //
                Point p = this.PointToScreen(new Point(0, 0));
                // Placed in screen coordinates 2 pixels below the control's bottom edge. A control
                // at screen (300,100) with height 22 puts the popup at (300,124).
                p.Y = p.Y + this.Height + 2;
                frmResult.Location = p;
                frmResult.MinSize = new Size(this.Width, this.Height);
                // Owner is set to the host form before Show. The cast gives null when the
                // top-level control is not a Form.
                frmResult.Owner = this.TopLevelControl as Form;
                frmResult.Show();
                frmResult.BringToFront();
                // The list is filled after the form is shown, each time with the freshly sorted
                // results.
                frmResult.SetComboBoxLst(strLst);

                // The mouse hook is installed on the first non-empty result and kept from then on,
                // so its handler is attached only once.
                if (hook == null)
                {
                    hook = new MouseHook();
                    hook.SetHook();
                    hook.MouseDownEvent += new MouseHook.MouseDownHandler(mh_MouseDownEvent);
                }
            }
            // Focus is asked back for this control, and OnGotFocus passes it to the text box, so
            // typing carries on once the popup appears.
            this.Focus();
        }

        private void RstControl()
        {
            // The icon is 4 pixels narrower and 2 pixels shorter than the text box height. It is
            // placed 1.2 icon widths from the right edge and centered vertically. With a 14-pixel
            // text box in a 150 by 22 control: the icon is 10 by 12, Left = 150 - 12 = 138, Top =
            // (22 - 12) / 2 = 5.
            this.picFindIco.Size = new Size(this.textBox.Size.Height - 4, this.textBox.Size.Height - 2);
            this.picFindIco.Left = (int)(this.Width - this.picFindIco.Width * 1.2);
            this.picFindIco.Top = (this.Height - this.picFindIco.Height) / 2;
        }

        //获取优先级
        private string GetPriority(string keyNm, ZDEnum.ZDEnumCls.StockType type,
            string condition, ZDEnum.ZDEnumCls.StockType firstType)
        {
            // Returns "" when there is no match. Otherwise it returns a sort key made of a
            // 20-character group prefix followed by a match position padded to 5 digits. Matching
            // ignores case because both sides are upper-cased.
            string rst = "";
            if (keyNm.ToUpper().Contains(condition.ToUpper()))
            {
                // The position is found after leading zeros are stripped from the key, so
                // zero-padded codes rank by their significant digits. "00700" with condition "70"
                // trims to "700", the index is 0, and the position part is "00000". If the match
                // lies only within the stripped zeros, IndexOf gives -1 and the part becomes
                // "000-1".
                rst = keyNm.ToUpper().Contains(condition.ToUpper()) ?
                    keyNm.ToUpper().TrimStart('0').IndexOf(condition.ToUpper()).ToString().PadLeft(5, '0') : "";

                //2013-12-05 新增优先级  港股-陆股通.. 期货 恒指【ＨＫＳＴＨ】
                if (firstType != ZDEnum.ZDEnumCls.StockType.NONE && type == firstType)
                {
                    // Matches from the preferred market get 20 spaces, which sort ahead of the
                    // letter-led type names. When firstType is NONE, no market is preferred and
                    // every match uses its type name.
                    rst = " ".PadRight(20) + rst;
                }
                else
                {
                    // Matches from other markets are grouped by their enum name padded to 20, such
                    // as "STOCK_AM" followed by 12 spaces. Groups therefore follow the order of
                    // their names, and the position part starts at character 20.
                    rst = type.ToString().PadRight(20) + rst;
                }
            }

            return rst;
        }

        //判断证券类型是否是窝轮： 20170214: 增加判断指数类型的代码
        private bool isNotWolunAndIdx(string codeName)
        {
            string code = codeName.Trim();
            if (code.IndexOf(":") != -1)
            {
                // Keeps only the text before the first ASCII colon and then before the first
                // full-width colon, so "00700:ABC" becomes "00700".
                code = code.Substring(0, code.IndexOf(":"));
            }
            if (code.IndexOf("：") != -1)
            {
                code = code.Substring(0, code.IndexOf("："));
            }

            // The upper-cased code is looked up among the Hong Kong stock infos.
            StockInfo si = GlobalFunctions.getStockInfoStockHK(code.ToUpper());

            // A code with no stock info returns false, so it drops out of the list when
            // HideWolunAndIdx is set. Only productType "0" returns true.
            if (si == null)
            {
                return false;
            }
            if (si.productType == "0")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pairs a display string with its GetPriority sort key. ShowSelection orders the pairs by
        /// Sort and then by Value before passing the list to the popup.
        /// </summary>
        private class SelectionCls
        {
            public string value;
            public string sort;

            public SelectionCls(string val, string sort)
            {
                this.value = val;
                this.sort = sort;
            }

            public string Value
            {
                get { return value; }
                set { this.value = value; }
            }

            public string Sort
            {
                get { return sort; }
                set { this.sort = value; }
            }
        }
    }
}
