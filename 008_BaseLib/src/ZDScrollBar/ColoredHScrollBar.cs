/*
 * A horizontal scroll bar built from a docked channel panel, two arrow buttons each covered by an
 * arrow label, and a draggable ZDButton thumb, with its colors exposed as properties. Value is
 * clamped to Minimum..Maximum in its setter, and SetPosByVal then moves the thumb in proportion
 * across channelWidth, which ReSizeBtn recomputes whenever the size, range or step sizes change.
 * Dragging the thumb maps its left edge back to a value, and clicking the channel steps by
 * LargeChange. Holding an arrow starts a 10 ms timer that steps by five SmallChanges per tick,
 * while a click on an arrow only raises LeftBtnClick or RightBtnClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// 水平滚动条
namespace BaseLib.ZDScrollBar
{
    public class ColoredHScrollBar : UserControl
    {
        #region 属性
        public Color ChannelColor
        {
            get { return this.pnlChannel.BackColor; }
            set { this.pnlChannel.BackColor = value; }
        }
        public Color BtnBackColor
        {
            get { return this.btnLeft.BackColor; }
            // The setter colors both buttons and both arrow labels, but the getter reads only
            // btnLeft.
            set { this.btnLeft.BackColor = this.btnRight.BackColor = lblLeft.BackColor = lblRight.BackColor = value; }
        }
        public Color BtnDragColor
        {
            get { return this.btnDrag.backColor; }
            // Setting this also overwrites the thumb's hover color, so BtnDragEnterColor must be
            // assigned afterwards to get a distinct hover color.
            set { this.btnDrag.BackColor = this.btnDrag.mouseEnterBackColor = value; }
        }
        public Color BtnDragEnterColor
        {
            get { return this.btnDrag.mouseEnterBackColor; }
            set { this.btnDrag.mouseEnterBackColor = value; }
        }
        public Color BtnForeColor
        {
            get { return this.btnLeft.ForeColor; }
            // This also sets the thumb's border color, and SetBtnShow restores the arrow labels to
            // btnDrag.ForeColor, so this is the resting arrow color.
            set { this.btnLeft.ForeColor = this.btnDrag.ForeColor = btnRight.ForeColor = lblLeft.ForeColor = lblRight.ForeColor = btnDrag.BorderColor = value; }
        }
        /// <summary>
        /// Arrow label color while the mouse is over that label, applied by SetBtnShow.
        /// </summary>
        Color selForeColor = GlobalValues.MainMouseEnterBackColor;
        public Color BtnSelForeColor
        {
            get { return selForeColor; }
            set { selForeColor = value; }
        }
        /// <summary>
        /// isValueChanging is set by the thumb's MouseDown and cleared by its MouseUp, and gates
        /// dragging in btnDrag_MouseMove.
        /// </summary>
        int min, max, lChg, sChg, val, channelWidth; bool isValueChanging;
        /// <summary>
        /// Each range or step setter calls ReSizeBtn, which recomputes the thumb width and moves
        /// the thumb to the current Value.
        /// </summary>
        public int Minimum { get { return this.min; } set { this.min = value; ReSizeBtn(); } }
        public int Maximum { get { return this.max; } set { this.max = value; ReSizeBtn(); } }
        public int LargeChange { get { return this.lChg; } set { this.lChg = value; ReSizeBtn(); } }
        public int SmallChange { get { return this.sChg; } set { this.sChg = value; ReSizeBtn(); } }
        public int Value
        {
            get
            {
                return this.val;
            }
            set
            {
                // The raw value is compared before clamping. Setting an out-of-range value while
                // already at that bound raises ValueChanged without a change of value. A stored
                // value left outside a changed Minimum or Maximum is clamped on the next set.
                if (this.val != value || this.val < this.Minimum || this.val > this.Maximum)
                {
                    // Clamping happens before ValueChanged is raised, so handlers always see a
                    // value within Minimum..Maximum.
                    if (this.Minimum > value) this.val = this.Minimum;
                    else if (this.Maximum < value) this.val = this.Maximum;
                    else this.val = value;

                    if (this.ValueChanged != null)
                        this.ValueChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 缩放比例
        /// </summary>
        public float ScaleRate = 1;

        public delegate void ValueChangeHandle(object sender, EventArgs e);
        public event ValueChangeHandle ValueChanged;

        public delegate void RightButtonClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised on a click of btnRight or lblRight; it does not change Value, since stepping is
        /// done by the timer while the arrow is held.
        /// </summary>
        public event RightButtonClickHandle RightBtnClick;

        public delegate void LeftButtonClickHandle(object sender, EventArgs e);
        public event LeftButtonClickHandle LeftBtnClick;
        #endregion

        /// <summary>
        /// BtnStatus = 0 disables the repeat timer. The arrow buttons are hidden, so the labels act
        /// as the arrows, and SetBtnShow(false) gives both labels the resting color.
        /// </summary>
        public ColoredHScrollBar()
        {
            this.InitializeComponent();
            tmrMouse.Enabled = false; tmrMouse.Interval = 10;

            BtnStatus = 0;
            this.lblLeft.Text = "◂";
            this.btnLeft.Text = "◂";
            this.lblRight.Text = "▸";
            this.btnRight.Text = "▸";
            btnLeft.Visible = false;
            btnRight.Visible = false;
            SetBtnShow(false);
        }
        /// <summary>
        /// Offset of the mouse from the thumb's left edge, taken at MouseDown and kept for the
        /// whole drag so the thumb does not jump under the cursor.
        /// </summary>
        int pos;
        /// <summary>
        /// Calls from other threads are marshalled to the UI thread through Invoke. Example:
        /// Minimum 0, Maximum 100, Value 50, channelWidth 100, btnLeft.Width 20 gives drag =
        /// ceil(0.5 * 100) + 20 = 70. The result is then kept between the left button and
        /// btnRight.Left minus the thumb width.
        /// </summary>
        public void SetPosByVal(int value)
        {
            if (this.InvokeRequired)
            {
                Action<int> act = SetPosByVal;
                this.Invoke(act, new object[] { value });
            }
            else
            {
                this.Value = value;
                int drag = (int)Math.Ceiling(((float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum)) * (float)channelWidth) + this.btnLeft.Width;
                if (drag < btnLeft.Width)
                {
                    drag = btnLeft.Width;
                }
                else if (drag + btnDrag.Width > btnRight.Left)
                {
                    drag = btnRight.Left - btnDrag.Width;
                }
                this.btnDrag.Left = drag;
            }
        }

        #region 重新绘图
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The label font is derived from the thumb's font, which is not changed here, so
            // repeated resizes don't compound. Example: thumb font 15 and ScaleRate 2 give 15 /
            // 1.5 = 10.
            if (ScaleRate != 1)
            {
                float scale = this.btnDrag.Font.Size / ((ScaleRate - 1) * 0.5f + 1);
                this.lblLeft.Font = new Font(lblLeft.Font.FontFamily, scale, lblLeft.Font.Style);
                this.lblRight.Font = lblLeft.Font;
            }
            // channelWidth is recomputed at the end, after the buttons are laid out for the new
            // size.
            this.btnLeft.Width = this.Height;
            this.lblLeft.Width = this.Height;
            this.btnRight.Width = this.Height;
            this.lblRight.Width = this.Height;
            // Example: Height 20 and ScaleRate 1 give a thumb height of 18 and a Top of 1 +
            // ceil(1) = 2.
            this.btnDrag.Height = (int)(this.Height * 0.9 / ScaleRate);
            this.btnDrag.Top = 1 + (int)Math.Ceiling((this.Height - this.btnDrag.Height) / 2.0);
            this.btnLeft.Top = 0;
            this.btnLeft.Left = 0;
            this.btnLeft.Height = this.Height;
            this.lblLeft.Height = this.Height;
            this.lblLeft.Top = 0;
            this.lblLeft.Left = 0;
            this.btnRight.Top = 0;
            this.btnRight.Left = this.Width - this.btnRight.Width;
            this.btnRight.Height = this.Height;
            this.lblRight.Height = this.Height;
            this.lblRight.Top = 0;
            this.lblRight.Left = this.Width - this.lblRight.Width;
            ReSizeBtn();
        }
        #endregion

        #region 滚动条处理
        /// <summary>
        /// The thumb width is LargeChange's share of the range times the channel, bounded to
        /// between 30% of the channel and the whole channel. Example: panel 170 with 20-pixel
        /// arrows gives channel 130. LargeChange 10 over a range of 100 gives 13, which is raised
        /// to 39.
        /// </summary>
        private void ReSizeBtn()
        {
            this.channelWidth = this.pnlChannel.Width - (this.btnLeft.Width + this.btnRight.Width);
            int drag = (int)((float)this.LargeChange / (float)(this.Maximum - this.Minimum) * (float)channelWidth);
            if (drag > channelWidth)
            {
                drag = channelWidth;
            }
            if (drag < channelWidth * 0.3)
            {
                drag = (int)(channelWidth * 0.3);
            }
            this.btnDrag.Width = drag;
            // When the control has a parent that is not a DataGridView, channelWidth becomes the
            // thumb's travel distance (130 - 39 = 91 in the example), so Maximum maps to the right
            // end. Otherwise it keeps the thumb width, and SetPosByVal's clamp at btnRight.Left
            // stops the thumb.
            if (this.Parent != null && !(this.Parent is DataGridView))
            {
                this.channelWidth = this.pnlChannel.Width - (this.btnLeft.Width + this.btnRight.Width + this.btnDrag.Width);
            }
            this.SetPosByVal(this.Value);
        }
        #endregion

        #region 按钮拖放处理
        private void btnDrag_MouseDown(object sender, MouseEventArgs e)
        {
            this.isValueChanging = true;
            // 鼠标位置
            Point mouse = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            // The mouse is read in channel-panel coordinates, the same space as btnDrag.Location,
            // so pos is an offset inside the thumb.
            mouse = this.pnlChannel.PointToClient(mouse);
            this.pos = mouse.X - this.btnDrag.Location.X;
        }
        private void btnDrag_MouseUp(object sender, MouseEventArgs e)
        {
            this.isValueChanging = false;
        }
        private void btnDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.isValueChanging)
            {
                // 鼠标位置
                Point mouse = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                mouse = this.pnlChannel.PointToClient(mouse);

                // 计算按钮位置
                int left = mouse.X - pos;
                // At or past either end, Value is snapped and the thumb is placed directly,
                // without going through SetPosByVal.
                if (left <= btnLeft.Width)
                {
                    this.Value = this.Minimum;
                    this.btnDrag.Left = btnLeft.Width;
                    return;
                }
                else if (left >= btnRight.Left - btnDrag.Width)
                {
                    this.Value = this.Maximum;
                    this.btnDrag.Left = btnRight.Left - btnDrag.Width;
                    return;
                }
                // Example: left 65, btnLeft.Width 20, channelWidth 91, range 0..100 give 45 / 91 *
                // 100 = 49.45. The int cast truncates this to 49, and SetPosByVal then re-derives
                // the thumb position from 49 using Ceiling.
                float newleft = (left - btnLeft.Width)
                    / (float)this.channelWidth * (this.Maximum - this.Minimum)
                    + this.Minimum;
                if (newleft > Maximum)
                    newleft = Maximum;
                else if (newleft < Minimum)
                    newleft = Minimum;
                this.SetPosByVal((int)newleft);
            }
        }
        #endregion

        #region 向左按钮处理
        private void btnLeft_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.LeftBtnClick != null)
                this.LeftBtnClick(this, new EventArgs());
        }
        private void lblLeft_Click(object sender, EventArgs e)
        {
            if (this.LeftBtnClick != null)
                this.LeftBtnClick(this, new EventArgs());
        }
        #endregion

        #region 向右按钮处理
        private void btnRight_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.RightBtnClick != null)
                this.RightBtnClick(this, new EventArgs());
        }
        private void lblRight_Click(object sender, EventArgs e)
        {
            if (this.RightBtnClick != null)
                this.RightBtnClick(this, new EventArgs());
        }
        #endregion

        #region 处理轨道处理
        /// <summary>
        /// e.X is in panel coordinates. Clicks on the thumb itself go to the thumb rather than the
        /// panel, so only clicks on either side of it step by LargeChange toward the click, clamped
        /// to the range.
        /// </summary>
        private void pnlChannel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.X < this.btnDrag.Left)
            {
                int val = this.Value - this.LargeChange;
                if (val < this.Minimum)
                {
                    val = this.Minimum;
                }
                this.SetPosByVal(val);
            }
            else if (e.X > this.btnDrag.Left + this.btnDrag.Width)
            {
                int val = this.Value + this.LargeChange;
                if (val > this.Maximum)
                {
                    val = this.Maximum;
                }
                this.SetPosByVal(val);
            }
        }
        #endregion

        #region 按钮位置处理
        private void btnLeft_LocationChanged(object sender, EventArgs e)
        {
            // Keeps lblLeft one pixel right of btnLeft. lblRight below is pinned near the
            // control's right edge, whatever btnRight's position is.
            this.lblLeft.Left = btnLeft.Left + 1;
            this.lblLeft.Top = 0;
        }
        private void btnRight_LocationChanged(object sender, EventArgs e)
        {
            this.lblRight.Left = this.Width - this.lblRight.Width - 1;
            this.lblRight.Top = 0;
        }
        #endregion

        #region 按钮MouseEvent
        /// <summary>
        /// position -1 targets the left arrow, 1 the right, and 0 both.
        /// </summary>
        private void lblLeft_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, -1);
        }
        private void lblLeft_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, -1);
        }
        private void lblRight_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, 1);
        }
        private void lblRight_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, 1);
        }
        private void btnDrag_MouseEnter(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Leaving a hidden button ends the auto-repeat. The labels' MouseLeave only recolors, and
        /// their repeat ends on MouseUp.
        /// </summary>
        private void btnLeft_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, -1);
            BtnStatus = 0;
        }
        private void btnRight_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, 1);
            BtnStatus = 0;
        }
        private void btnDrag_MouseLeave(object sender, EventArgs e)
        {
        }
        private void SetBtnShow(bool isShow, int position = 0)
        {
            if (position == -1 || position == 0)
            {
                if (isShow)
                {
                    lblLeft.ForeColor = BtnSelForeColor;
                }
                else
                {
                    lblLeft.ForeColor = btnDrag.ForeColor;
                }
            }
            if (position == 1 || position == 0)
            {
                if (isShow)
                {
                    lblRight.ForeColor = BtnSelForeColor;
                }
                else
                {
                    lblRight.ForeColor = btnDrag.ForeColor;
                }
            }
        }
        /// <summary>
        /// -1 repeats leftward, 1 repeats rightward, and 0 is idle. The constructor sets it to 0,
        /// which overrides this initial 1.
        /// </summary>
        private int status = 1;
        int BtnStatus
        {
            get { return status; }
            set
            {
                status = value;
                // A nonzero value blocks the calling thread for 50 ms before enabling the timer,
                // as a short delay before repeating starts.
                if (value == 0)
                {
                    tmrMouse.Enabled = false;
                }
                else
                {
                    System.Threading.Thread.Sleep(50);
                    tmrMouse.Enabled = true;
                }
            }
        }
        private void btnLeft_MouseDown(object sender, MouseEventArgs e)
        {
            BtnStatus = -1;
        }
        private void btnLeft_MouseUp(object sender, MouseEventArgs e)
        {
            BtnStatus = 0;
        }
        private void btnRight_MouseDown(object sender, MouseEventArgs e)
        {
            BtnStatus = 1;
        }
        private void btnRight_MouseUp(object sender, MouseEventArgs e)
        {
            BtnStatus = 0;
        }
        /// <summary>
        /// Example: SmallChange 2 while held right gives +10 per 10 ms tick, capped at Maximum.
        /// Holding left uses -10, floored at Minimum.
        /// </summary>
        private void tmrMouse_Tick(object sender, EventArgs e)
        {
            if (BtnStatus == 0) return;
            int val = Value + BtnStatus * 5 * SmallChange;
            if (BtnStatus == 1)
            {
                if (val > Maximum)
                {
                    val = Maximum;
                }
            }
            else
            {
                if (val < Minimum)
                {
                    val = Minimum;
                }
            }
            SetPosByVal(val);
        }

        #region 组件设计
        private IContainer components;
        private ZDButton btnDrag;
        private Panel pnlChannel;
        private Button btnRight;
        private Button btnLeft;
        private Label lblLeft;
        private Label lblRight;
        private Timer tmrMouse;

        /// <summary>
        /// The components container owns tmrMouse, so disposing it stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The "&lt;" and "&gt;" texts are replaced by triangles in the
        /// constructor. The labels' MouseDown and MouseUp are wired to the button handlers so the
        /// visible labels drive the repeat timer. They are added to the panel first, which places
        /// them above the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnDrag = new ZDButton();
            this.pnlChannel = new Panel();
            this.lblRight = new Label();
            this.lblLeft = new Label();
            this.btnRight = new Button();
            this.btnLeft = new Button();
            this.tmrMouse = new Timer(this.components);
            this.pnlChannel.SuspendLayout();
            this.SuspendLayout();
            // btnDrag
            this.btnDrag.BackColor = SystemColors.Control;
            this.btnDrag.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDrag.Location = new Point(51, 1);
            this.btnDrag.Name = "btnDrag";
            this.btnDrag.Size = new Size(61, 19);
            this.btnDrag.TabIndex = 2;
            this.btnDrag.TabStop = false;
            this.btnDrag.UseVisualStyleBackColor = false;
            this.btnDrag.arc = 1;
            this.btnDrag.MouseDown += new MouseEventHandler(this.btnDrag_MouseDown);
            this.btnDrag.MouseEnter += new EventHandler(this.btnDrag_MouseEnter);
            this.btnDrag.MouseLeave += new EventHandler(this.btnDrag_MouseLeave);
            this.btnDrag.MouseMove += new MouseEventHandler(this.btnDrag_MouseMove);
            this.btnDrag.MouseUp += new MouseEventHandler(this.btnDrag_MouseUp);
            // pnlChannel
            this.pnlChannel.BackColor = SystemColors.ControlLight;
            this.pnlChannel.Controls.Add(this.lblRight);
            this.pnlChannel.Controls.Add(this.lblLeft);
            this.pnlChannel.Controls.Add(this.btnRight);
            this.pnlChannel.Controls.Add(this.btnDrag);
            this.pnlChannel.Controls.Add(this.btnLeft);
            this.pnlChannel.Dock = DockStyle.Fill;
            this.pnlChannel.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlChannel.Location = new Point(0, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new Size(170, 20);
            this.pnlChannel.TabIndex = 3;
            this.pnlChannel.MouseClick += new MouseEventHandler(this.pnlChannel_MouseClick);
            // lblRight
            this.lblRight.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblRight.Location = new Point(151, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new Size(19, 19);
            this.lblRight.TabIndex = 4;
            this.lblRight.Text = ">";
            this.lblRight.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRight.Click += new EventHandler(this.lblRight_Click);
            this.lblRight.MouseLeave += new EventHandler(this.lblRight_MouseLeave);
            this.lblRight.MouseEnter += new EventHandler(this.lblRight_MouseEnter);
            this.lblRight.MouseDown += new MouseEventHandler(this.btnRight_MouseDown);
            this.lblRight.MouseUp += new MouseEventHandler(this.btnRight_MouseUp);
            // lblLeft
            this.lblLeft.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblLeft.Location = new Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new Size(19, 19);
            this.lblLeft.TabIndex = 3;
            this.lblLeft.Text = "<";
            this.lblLeft.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLeft.Click += new EventHandler(this.lblLeft_Click);
            this.lblLeft.MouseLeave += new EventHandler(this.lblLeft_MouseLeave);
            this.lblLeft.MouseEnter += new EventHandler(this.lblLeft_MouseEnter);
            this.lblLeft.MouseDown += new MouseEventHandler(this.btnLeft_MouseDown);
            this.lblLeft.MouseUp += new MouseEventHandler(this.btnLeft_MouseUp);
            // btnRight
            this.btnRight.BackColor = SystemColors.Control;
            this.btnRight.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRight.Location = new Point(150, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(20, 20);
            this.btnRight.TabIndex = 2;
            this.btnRight.TabStop = false;
            this.btnRight.Text = ">";
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.LocationChanged += new EventHandler(this.btnRight_LocationChanged);
            this.btnRight.MouseClick += new MouseEventHandler(this.btnRight_MouseClick);
            this.btnRight.MouseDown += new MouseEventHandler(this.btnRight_MouseDown);
            this.btnRight.MouseLeave += new EventHandler(this.btnRight_MouseLeave);
            this.btnRight.MouseUp += new MouseEventHandler(this.btnRight_MouseUp);
            // btnLeft
            this.btnLeft.BackColor = SystemColors.Control;
            this.btnLeft.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnLeft.Location = new Point(0, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(20, 20);
            this.btnLeft.TabIndex = 1;
            this.btnLeft.TabStop = false;
            this.btnLeft.Text = "<";
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.LocationChanged += new EventHandler(this.btnLeft_LocationChanged);
            this.btnLeft.MouseClick += new MouseEventHandler(this.btnLeft_MouseClick);
            this.btnLeft.MouseDown += new MouseEventHandler(this.btnLeft_MouseDown);
            this.btnLeft.MouseLeave += new EventHandler(this.btnLeft_MouseLeave);
            this.btnLeft.MouseUp += new MouseEventHandler(this.btnLeft_MouseUp);
            // tmrMouse
            this.tmrMouse.Tick += new EventHandler(this.tmrMouse_Tick);
            // ColoredHScrollBar
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlChannel);
            this.Name = "ColoredHScrollBar";
            this.Size = new Size(170, 20);
            this.pnlChannel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
