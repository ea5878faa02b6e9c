/*
 * A vertical scroll bar user control that maps an integer Value between Minimum and Maximum onto
 * the Top of a drag thumb inside a channel between up and down arrows. Dragging the thumb,
 * clicking the channel and holding an arrow (through a 10 ms timer) all end in SetPosByVal, which
 * sets the clamped Value, raises ValueChanged and repositions the thumb. Size and range changes go
 * through ReSizeBtn, which recomputes the thumb height and channelHeight before repositioning.
 * Arrow clicks only raise UpBtnClick or DownBtnClick. The arrow buttons are hidden, so the labels
 * drawn over them take the mouse input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace BaseLib.ZDScrollBar
{
    public partial class ColoredVScrollBar : UserControl
    {
        public delegate void ValueChangeHandle(object sender, EventArgs e);

        /// <summary>
        /// Raised from the Value setter, including when an out-of-range stored value is clamped.
        /// </summary>
        public event ValueChangeHandle ValueChanged;
        public delegate void DownButtonClickHandle(object sender, EventArgs e);

        /// <summary>
        /// Raised by a click on either the down button or the down label; Value is not changed by
        /// the click itself.
        /// </summary>
        public event DownButtonClickHandle DownBtnClick;
        public delegate void UpButtonClickHandle(object sender, EventArgs e);

        public event UpButtonClickHandle UpBtnClick;
        /// <summary>
        /// True between a MouseDown and a MouseUp on the thumb; MouseMove drags the thumb only
        /// while it is set.
        /// </summary>
        private bool isValueChanging = false;
        /// <summary>
        /// Distance from the thumb's top to the cursor at MouseDown, in channel coordinates, so
        /// that a drag keeps the same grip point on the thumb.
        /// </summary>
        private int pos;

        private Color selForeColor = GlobalValues.MainMouseEnterBackColor; //鼠标悬浮按钮时的前景色
        //控件渐变比例
        public float ScaleRate = 1f;

        /// <summary>
        /// The timer is disabled until an arrow is pressed, and both labels start in their
        /// non-hover colour.
        /// </summary>
        public ColoredVScrollBar()
        {
            InitializeComponent();
            tmrMouse.Enabled = false;
            tmrMouse.Interval = 10;
            BtnStatus = 0;
            lblUp.Text = "▴";
            btnUp.Text = "▴";
            lblDown.Text = "▾";
            btnDown.Text = "▾";
            btnUp.Visible = false;
            btnDown.Visible = false;
            SetBtnShow(false);
        }

        public void SetPosByVal(int value)
        {
            // When called from another thread, the call is re-run synchronously on the control's
            // UI thread.
            if (this.InvokeRequired)
            {
                Action<int> a = SetPosByVal;
                this.Invoke(a, new object[] { value });
                return;
            }
            Value = value;
            // Example: with Minimum 0, Maximum 100, Value 50, channelHeight 100 and a 20 px up
            // arrow, pos is ceil(50) + 20 = 70; the result is then held between the up arrow's
            // bottom and btnDown.Top minus the thumb height.
            int pos = (int)Math.Ceiling(((Value - Minimum) / (float)(Maximum - Minimum) * channelHeight)) + btnUp.Height;
            if (pos < btnUp.Height)
                pos = btnUp.Height;
            else if (pos + btnDrag.Height > btnDown.Top)
                pos = btnDown.Top - btnDrag.Height;
            btnDrag.Top = pos;
            Refresh();
        }
        #region 变量

        /// <summary>
        /// The initial value 1 is replaced by 0 when the constructor assigns BtnStatus.
        /// </summary>
        private int status = 1; // 0-空闲状态;  1-向下滚动状态,包含点击下滚按钮事件及鼠标左键按下后滚动条的下滚动事件;      -1-向上滚动状态

        #endregion
        #region 属性
        public Color ChannelColor
        {
            get { return pnlChannel.BackColor; }
            set { pnlChannel.BackColor = value; }
        }


        public Color BtnBackColor
        {
            // Reads only btnUp, while the setter colours both buttons and both labels.
            get { return btnUp.BackColor; }
            set
            {
                btnUp.BackColor = value;
                btnDown.BackColor = value;
                lblUp.BackColor = value;
                lblDown.BackColor = value;
            }
        }

        private int min;

        public Color BtnDragColor
        {
            get { return btnDrag.backColor; }
            // Also overwrites the hover colour, so BtnDragEnterColor must be set after this
            // property for a different hover colour to take effect.
            set
            {
                btnDrag.BackColor = value;
                btnDrag.mouseEnterBackColor = value;
            }
        }

        public Color BtnDragEnterColor
        {
            get { return btnDrag.mouseEnterBackColor; }
            set
            {
                btnDrag.mouseEnterBackColor = value;
            }
        }


        public Color BtnForeColor
        {

            get { return btnDrag.ForeColor; }
            // The thumb's fore colour is also the colour that SetBtnShow gives the labels when the
            // pointer leaves them.
            set
            {

                btnUp.ForeColor = value;
                btnDrag.ForeColor = value;
                btnDown.ForeColor = value;

                lblUp.ForeColor = value;
                lblDown.ForeColor = value;
                btnDrag.BorderColor = value;//设置滚动条的边框颜色

            }
        }

        public Color BtnSelForeColor
        {
            get
            {
                return this.selForeColor;
            }
            set
            {
                this.selForeColor = value;
            }
        }
        public int Minimum
        {
            get { return min; }
            // Minimum, Maximum, LargeChange and SmallChange each call ReSizeBtn, which re-applies
            // Value, so changing the range also re-clamps Value.
            set
            {
                min = value;
                ReSizeBtn();
            }
        }

        private int max;
        public int Maximum
        {
            get { return max; }
            set
            {
                max = value;
                ReSizeBtn();
            }
        }

        private int lChg;
        public int LargeChange
        {
            get { return lChg; }
            set
            {
                lChg = value;
                ReSizeBtn();
            }
        }

        private int sChg;
        public int SmallChange
        {
            get { return sChg; }
            set
            {
                sChg = value;
                ReSizeBtn();
            }
        }


        private int val;
        public int Value
        {
            get { return val; }
            set
            {
                // Also enters when the stored value has fallen outside a new range. Example: with
                // val 120 after Maximum drops to 100, setting 120 clamps val to 100 and raises
                // ValueChanged. Setting 150 while val is 100 raises the event although val stays
                // 100.
                if (val != value || val < Minimum || val > Maximum)
                {
                    if (Minimum > value)
                        val = Minimum;
                    else if (Maximum < value)
                        val = Maximum;
                    else
                        val = value;
                    if (ValueChanged != null) ValueChanged(this, new EventArgs());
                }
            }
        }
        #endregion


        #region 其他方法
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (ScaleRate != 1f)
            {
                // Example: with ScaleRate 2 the divisor is 1.5, so a 15 pt thumb font gives 10 pt
                // arrow labels.
                lblUp.Font = new Font(lblUp.Font.FontFamily, btnDrag.Font.Size / ((ScaleRate - 1f) * 0.5f + 1f), lblUp.Font.Style);
                lblDown.Font = lblUp.Font;
            }
            // The arrows are square, with their side equal to the control width.
            btnUp.Height = this.Width;
            lblUp.Height = this.Width;
            btnDown.Height = this.Width;
            lblDown.Height = this.Width;
            // Example: with Width 20 and ScaleRate 1 the thumb is 18 px wide, and Left is ceil(2 /
            // 2f) = 1, which centres it.
            btnDrag.Width = (int)(this.Width * 0.9 / ScaleRate);
            btnDrag.Left = (int)Math.Ceiling((double)((this.Width - btnDrag.Width) / 2f));
            btnUp.Top = 0;
            btnUp.Left = 0;
            btnUp.Width = this.Width;

            lblUp.Width = this.Width;
            lblUp.Top = 0;
            lblUp.Left = 0;

            btnDown.Top = this.Height - btnDown.Height;
            btnDown.Left = 0;
            btnDown.Width = this.Width;
            lblDown.Width = this.Width;
            lblDown.Top = this.Height - lblDown.Height;
            lblDown.Left = 0;
            // Must run last, because channelHeight depends on the arrow heights set above.
            ReSizeBtn();
        }
        private void ReSizeBtn()
        {
            // Example: a 170 px channel with 20 px arrows gives channelHeight 130; with
            // LargeChange 10 over a range of 100 the thumb would be 13 px, so it is raised to the
            // 30% floor of 39 px.
            channelHeight = pnlChannel.Height - (btnUp.Height + btnDown.Height);
            int hTemp = (int)((float)LargeChange / (Maximum - Minimum) * channelHeight);
            if (hTemp > channelHeight)
            {
                hTemp = channelHeight;
            }
            if (hTemp < (int)(channelHeight * 0.3))
            {
                hTemp = (int)(channelHeight * 0.3);
            }
            btnDrag.Height = hTemp;
            // Outside a DataGridView the thumb height is also subtracted (130 - 39 = 91), so that
            // Maximum maps to the lowest thumb position; inside a grid the full height is kept,
            // and the clamp in SetPosByVal keeps the thumb above the down arrow.
            if (this.Parent != null && !(this.Parent is DataGridView))
                channelHeight = pnlChannel.Height - (btnUp.Height + btnDown.Height + btnDrag.Height);
            SetPosByVal(this.Value);
        }

        private void btnDrag_MouseDown(object sender, MouseEventArgs e)
        {
            isValueChanging = true;

            Point p = new Point(Control.MousePosition.X, Control.MousePosition.Y);

            p = pnlChannel.PointToClient(p);
            pos = p.Y - btnDrag.Location.Y;
        }
        private void btnDrag_MouseUp(object sender, MouseEventArgs e)
        {
            isValueChanging = false;
        }
        private void btnDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isValueChanging)
                {
                    Point p = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    p = pnlChannel.PointToClient(p);
                    // i2 is the proposed new thumb top; beyond either end it snaps Value to
                    // Minimum or Maximum directly.
                    int i2 = p.Y - pos;
                    if (i2 < btnUp.Height)
                    {
                        Value = Minimum;
                        btnDrag.Top = btnUp.Height;
                        return;
                    }
                    else if (i2 > btnDown.Top - btnDrag.Height)
                    {
                        Value = Maximum;
                        btnDrag.Top = btnDown.Top - btnDrag.Height;
                        return;
                    }
                    // Inverse of SetPosByVal's mapping. Example: i2 65, a 20 px up arrow,
                    // channelHeight 91 and a range of 0..100 give 45 / 91 * 100 ≈ 49.45, which is
                    // truncated to 49, and the thumb then snaps to the position computed from 49.
                    float fVal = (((float)i2 - btnUp.Height) / channelHeight) * (Maximum - Minimum) + Minimum;
                    if (fVal > Maximum)
                        fVal = Maximum;
                    else if (fVal < Minimum)
                        fVal = Minimum;
                    SetPosByVal((int)fVal);
                }
            }
        }

        private void btnUp_MouseClick(object sender, MouseEventArgs e)
        {
            if (UpBtnClick != null) UpBtnClick(this, new EventArgs());
        }

        private void lblUp_Click(object sender, EventArgs e)
        {
            if (UpBtnClick != null) UpBtnClick(this, new EventArgs());
        }

        private void btnDown_MouseClick(object sender, MouseEventArgs e)
        {
            if (DownBtnClick != null) DownBtnClick(this, new EventArgs());
        }

        private void lblDown_Click(object sender, EventArgs e)
        {
            if (DownBtnClick != null) DownBtnClick(this, new EventArgs());
        }
        private void pnlChannel_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks above or below the thumb page by LargeChange; clicks on the thumb or the
            // arrows go to those child controls and never reach the panel.
            if (e.Y < btnDrag.Top)
            {
                int temp = Value - LargeChange;
                if (temp < Minimum)
                    temp = Minimum;
                SetPosByVal(temp);
            }
            else if (e.Y > btnDrag.Top + btnDrag.Height)
            {
                int temp = Value + LargeChange;
                if (temp > Maximum)
                    temp = Maximum;
                SetPosByVal(temp);
            }
        }
        private void btnUp_LocationChanged(object sender, EventArgs e)
        {
            lblUp.Top = btnUp.Top + 1;
            lblUp.Left = 0;
        }

        private void btnDown_LocationChanged(object sender, EventArgs e)
        {
            // Uses the control's Height rather than btnDown.Top to place the label.
            lblDown.Top = this.Height - lblDown.Height - 1;
            lblDown.Left = 0;
        }

        private void lblUp_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, -1);
        }

        private void lblUp_MouseLeave(object sender, EventArgs e)
        {
            // Leaving a label only restores its colour; a held label keeps the timer running until
            // MouseUp.
            SetBtnShow(false, -1);
        }

        private void lblDown_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, 1);
        }

        private void lblDown_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, 1);
        }

        private void btnDrag_MouseEnter(object sender, EventArgs e)
        {

        }

        private void btnUp_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, -1);
            // Leaving a hidden button both restores the colour and stops repeat scrolling.
            BtnStatus = 0;
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, 1);
            BtnStatus = 0;
        }

        private void btnDrag_MouseLeave(object sender, EventArgs e)
        {

        }

        private void SetBtnShow(bool isShow, int position = 0)
        {
            // position -1 targets the up label, 1 the down label, and 0 both.
            if (position == -1 || position == 0)
            {
                if (isShow)
                    lblUp.ForeColor = this.BtnSelForeColor;
                else
                    lblUp.ForeColor = this.btnDrag.ForeColor;
            }

            if (position == 1 || position == 0)
            {
                if (isShow)
                    lblDown.ForeColor = this.BtnSelForeColor;
                else
                    lblDown.ForeColor = this.btnDrag.ForeColor;
            }
        }

        //获取当前状态
        private int BtnStatus
        {
            get { return status; }
            set
            {
                status = value;
                if (value != 0)
                {
                    // Blocks the UI thread for 50 ms before the 10 ms timer starts repeating.
                    Thread.Sleep(50);
                    tmrMouse.Enabled = true;
                }
                else
                    tmrMouse.Enabled = false;
            }
        }
        //向上状态
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            // The designer wires this handler to both btnUp and lblUp, so pressing the visible
            // label starts the repeat.
            BtnStatus = -1;
        }

        private void btnUp_MouseUp(object sender, MouseEventArgs e)
        {
            BtnStatus = 0;
        }

        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            BtnStatus = 1;
        }

        private void btnDown_MouseUp(object sender, MouseEventArgs e)
        {
            BtnStatus = 0;
        }

        private void tmrMouse_Tick(object sender, EventArgs e)
        {
            if (BtnStatus == 0)
                return;

            // Each tick moves Value by 5 × SmallChange, for example +5 per tick scrolling down
            // with SmallChange 1; only the end in the direction of travel is clamped here, and the
            // Value setter clamps the other.
            int temp = Value + BtnStatus * 5 * SmallChange;

            if (BtnStatus == 1)
            {
                if (temp > Maximum) temp = Maximum;
            }
            else if (temp < Minimum) temp = Minimum;

            SetPosByVal(temp);
        }


        /// <summary>
        /// Pixel span that the Value range maps onto; it is written by ReSizeBtn and read by
        /// SetPosByVal and thumb dragging.
        /// </summary>
        private int channelHeight;//导轨高度

        #endregion

    }


}
