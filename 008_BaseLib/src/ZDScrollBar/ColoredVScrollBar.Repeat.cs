/*
 * A vertical scrollbar control made of a channel panel, a draggable thumb, arrow labels over
 * hidden up/down buttons, and a timer for auto-repeat. Value is clamped to Minimum..Maximum, and
 * SetPosByVal turns it into a thumb position spread across channelHeight, the track height left
 * after the arrows and the thumb. ReSizeBtn sizes the thumb, recomputes channelHeight and then
 * re-places the thumb, so every range setter and every resize ends in SetPosByVal. Dragging,
 * channel clicks and arrow holds all turn mouse input back into a value through SetPosByVal.
 * Holding an arrow sets BtnStatus, which starts the timer, and each tick steps the value until
 * release or mouse-leave sets BtnStatus back to 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
namespace BaseLib.ZDScrollBar
{
    public partial class ColoredVScrollBar : UserControl
    {
        public delegate void ValueChangeHandle(object sender, EventArgs e);
        public delegate void DownButtonClickHandle(object sender, EventArgs e);
        public delegate void UpButtonClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised from the Value setter whenever it assigns, including when clamping leaves the
        /// stored value the same.
        /// </summary>
        public event ValueChangeHandle ValueChanged;
        /// <summary>
        /// Raised by both the down button and the down label click; it does not change Value by
        /// itself.
        /// </summary>
        public event DownButtonClickHandle DownBtnClick;
        public event UpButtonClickHandle UpBtnClick;
        private int min;
        private int max;
        private int lChg;
        private int sChg;
        private int val;
        /// <summary>
        /// Track length in pixels that maps to Maximum - Minimum; ReSizeBtn sets it to the panel
        /// height minus the arrows and, for most parents, minus the thumb too.
        /// </summary>
        private int channelHeight;
        private bool isValueChanging = false;
        /// <summary>
        /// Vertical offset of the mouse inside the thumb at MouseDown, so dragging keeps the same
        /// grip point instead of snapping the thumb's top to the cursor.
        /// </summary>
        private int pos = 0;
        private Color selForeColor = GlobalValues.MainMouseEnterBackColor;
        /// <summary>
        /// Read only in OnSizeChanged, so it must be set before the control is sized to take
        /// effect.
        /// </summary>
        public float ScaleRate = 1;
        public ColoredVScrollBar()
        {
            // The timer ticks every 10 ms but stays off until an arrow is pressed; the real
            // buttons are hidden so the labels show the small triangle glyphs and receive the
            // mouse events.
            InitializeComponent();
            tmrMouse.Enabled = false;
            tmrMouse.Interval = 10;

            BtnStatus = 0;//表示都没摁下
            this.lblUp.Text = "▴";
            this.btnUp.Text = "▴";
            this.lblDown.Text = "▾";
            this.btnDown.Text = "▾";
            btnUp.Visible = false;
            btnDown.Visible = false;
            this.SetBtnShow(false, 0);
        }
        //设置垂直滚动条的颜色
        public System.Drawing.Color ChannelColor
        {
            get { return this.pnlChannel.BackColor; }
            set { this.pnlChannel.BackColor = value; }
        }
        //设置按钮体的颜色
        public System.Drawing.Color BtnBackColor
        {
            get { return this.btnUp.BackColor; }
            set
            {
                this.btnUp.BackColor = value;
                this.btnDown.BackColor = value;
                this.lblUp.BackColor = value;
                this.lblDown.BackColor = value;
            }
        }
        //设置拖滚按钮体的颜色
        public System.Drawing.Color BtnDragColor
        {
            // The setter gives hover the same color as normal, so BtnDragEnterColor must be set
            // after this one to get a distinct hover color.
            get { return this.btnDrag.backColor; }
            set
            {
                this.btnDrag.BackColor = value;
                this.btnDrag.mouseEnterBackColor = value;
            }
        }
        //设置拖滚按钮体进入时的颜色
        public System.Drawing.Color BtnDragEnterColor
        {
            get { return btnDrag.mouseEnterBackColor; }
            set { btnDrag.mouseEnterBackColor = value; }
        }
        //设置按钮箭头颜色
        public System.Drawing.Color BtnForeColor
        {
            // The getter reads the thumb's color; SetBtnShow uses that same color to restore the
            // arrow labels on mouse leave.
            get { return btnDrag.ForeColor; }
            set
            {
                this.btnUp.ForeColor = value;
                this.btnDrag.ForeColor = value;
                this.btnDown.ForeColor = value;
                this.lblUp.ForeColor = value;
                this.lblDown.ForeColor = value;
                this.btnDrag.BorderColor = value;
            }
        }
        //设置按钮箭头鼠标经过时颜色
        public System.Drawing.Color BtnSelForeColor
        {
            get { return this.selForeColor; }
            set { this.selForeColor = value; }
        }

        // 滚动条最小值
        public int Minimum
        {
            get { return this.min; }
            // Each range setter runs ReSizeBtn, which re-clamps Value against the range as it
            // stands, so setting Minimum, Maximum and the changes before Value avoids clamping
            // against a half-updated range.
            set
            {
                this.min = value;
                this.ReSizeBtn();
            }
        }

        // 滚动条最大值
        public int Maximum
        {
            get { return this.max; }
            set
            {
                this.max = value;
                this.ReSizeBtn();
            }
        }

        // 滚动条大变化值
        public int LargeChange
        {
            get { return this.lChg; }
            set
            {
                this.lChg = value;
                this.ReSizeBtn();
            }
        }

        // 滚动条小变化值
        public int SmallChange
        {
            get { return this.sChg; }
            set
            {
                this.sChg = value;
                this.ReSizeBtn();
            }
        }

        /// <summary>
        /// Sets Value (clamped) and moves the thumb to match; calls from other threads are
        /// marshalled to the UI thread first.
        /// </summary>
        public void SetPosByVal(int value)
        {
            if (this.InvokeRequired)
            {
                Action<int> act = new Action<int>(this.SetPosByVal);
                this.Invoke(act, new object[] { value });
                return;
            }
            this.Value = value;
            // With Min 0, Max 100, channelHeight 91, up-arrow height 20 and Value 50: ceil(0.5 *
            // 91) = 46, plus 20 gives top 66.
            int top = (int)Math.Ceiling((float)(this.Value - this.Minimum) / (this.Maximum - this.Minimum) * this.channelHeight) + btnUp.Height;
            // Keeps the thumb between the up arrow's bottom and the down arrow's top.
            if (top < btnUp.Height)
            {
                top = btnUp.Height;
            }
            else if (top + btnDrag.Height > btnDown.Top)
            {
                top = btnDown.Top - btnDrag.Height;
            }
            btnDrag.Top = top;
            this.Refresh();
        }
        // 滚动条当前值
        public int Value
        {
            get { return this.val; }
            set
            {
                // The out-of-range test lets re-assigning the same value re-clamp it after Minimum
                // or Maximum has moved past it, as ReSizeBtn does.
                if (this.val != value || this.val < this.Minimum || this.val > this.Maximum)
                {
                    if (this.Minimum > value)
                    {
                        this.val = this.Minimum;
                    }
                    else if (this.Maximum < value)
                    {
                        this.val = this.Maximum;
                    }
                    else
                    {
                        this.val = value;
                    }
                    ValueChanged?.Invoke(this, new EventArgs());
                }
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Shrinks the arrow glyphs as ScaleRate grows: at ScaleRate 2 the thumb's 15pt font is
            // divided by 1.5, giving 10pt.
            if (this.ScaleRate != 1)
            {
                float sz = this.btnDrag.Font.Size / ((this.ScaleRate - 1) * 0.5f + 1);
                this.lblUp.Font = new Font(this.lblUp.Font.FontFamily, sz, this.lblUp.Font.Style);
                this.lblDown.Font = this.lblUp.Font;
            }

            // Arrow buttons and labels are kept square, as tall as the control is wide.
            this.btnUp.Height = Width;
            this.lblUp.Height = Width;
            this.btnDown.Height = Width;
            this.lblDown.Height = Width;
            // At Width 20 and ScaleRate 1 the thumb is 18 wide and Left = ceil(2 / 2) = 1,
            // centring it.
            this.btnDrag.Width = (int)(this.Width * 0.9 / this.ScaleRate);
            this.btnDrag.Left = (int)Math.Ceiling((float)(this.Width - this.btnDrag.Width) / 2);

            this.btnUp.Top = 0; this.btnUp.Left = 0; this.btnUp.Width = this.Width;
            this.lblUp.Width = this.Width;
            this.lblUp.Top = 0; this.lblUp.Left = 0;
            this.btnDown.Top = this.Height - this.btnDown.Height; this.btnDown.Left = 0; this.btnDown.Width = this.Width;
            this.lblDown.Width = this.Width;
            this.lblDown.Top = this.Height - this.lblDown.Height; this.lblDown.Left = 0;
            this.ReSizeBtn();
        }
        // 根据当前滚动条的LargeChange、Maximum和Minimum调整滑块的大小
        private void ReSizeBtn()
        {
            // With panel height 170 and arrows 20 each the track is 130; LargeChange 10 over a
            // range of 100 gives 13, which is raised to the 30% floor of 39.
            this.channelHeight = this.pnlChannel.Height - (this.btnUp.Height + this.btnDown.Height);
            int hei = (int)(((float)this.LargeChange / (this.Maximum - this.Minimum)) * this.channelHeight);
            if (hei > this.channelHeight)
            {
                hei = this.channelHeight;
            }
            if (hei < channelHeight * 0.3)
            {
                hei = (int)(channelHeight * 0.3);
            }
            this.btnDrag.Height = hei;
            // For a non-DataGridView parent the thumb's height is taken off the track, so Value =
            // Maximum puts the thumb's top at its lowest spot: 170 - (20 + 20 + 39) = 91.
            if (this.Parent != null && !(this.Parent is DataGridView))//datagridview有内部滚动条
            {
                channelHeight = pnlChannel.Height - (btnUp.Height + btnDown.Height + btnDrag.Height);
            }
            // Re-places the thumb for the new geometry and re-clamps Value through the Value
            // setter.
            this.SetPosByVal(this.Value);
        }

        private void btnDrag_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.isValueChanging = true;
            // Uses screen mouse coordinates mapped into the panel, because e.Location is relative
            // to the thumb, which moves while dragging.
            Point p = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            p = this.pnlChannel.PointToClient(p);
            this.pos = p.Y - this.btnDrag.Location.Y;
        }

        private void btnDrag_MouseUp(object sender, MouseEventArgs e)
        {
            this.isValueChanging = false;
        }

        private void btnDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.isValueChanging)
            {
                Point p = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                p = this.pnlChannel.PointToClient(p);
                // Thumb top = cursor Y minus the grip offset; the two outer branches pin to the
                // ends and set Minimum or Maximum exactly.
                int top = p.Y - this.pos;
                if (top < btnUp.Height)
                {
                    Value = Minimum;
                    btnDrag.Top = btnUp.Height;
                }
                else if (top > btnDown.Top - btnDrag.Height)
                {
                    Value = Maximum;
                    btnDrag.Top = btnDown.Top - btnDrag.Height;
                }
                else
                {
                    // Inverse of SetPosByVal: top 66 with up arrow 20, channelHeight 91 and range
                    // 0..100 gives 46 / 91 * 100 ≈ 50.5, truncated to 50.
                    float val = (float)(top - btnUp.Height) / (float)channelHeight * (Maximum - Minimum) + Minimum;
                    if (val > Maximum)
                    {
                        val = Maximum;
                    }
                    else if (val < Minimum)
                    {
                        val = Minimum;
                    }
                    SetPosByVal((int)val);
                }
            }
        }

        private void btnUp_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UpBtnClick?.Invoke(this, new EventArgs());
        }
        private void lblUp_Click(object sender, EventArgs e)
        {
            UpBtnClick?.Invoke(this, new EventArgs());
        }
        private void btnDown_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DownBtnClick?.Invoke(this, new EventArgs());
        }
        private void lblDown_Click(object sender, EventArgs e)
        {
            DownBtnClick?.Invoke(this, new EventArgs());
        }
        private void pnlChannel_MouseClick(object sender, MouseEventArgs e)
        {
            // A click above the thumb pages up by LargeChange and a click below pages down; a
            // click level with the thumb does nothing.
            if (e.Y < this.btnDrag.Top)
            {
                int val = Value - this.LargeChange;
                if (val < Minimum) { val = Minimum; }
                SetPosByVal(val);
            }
            else if (e.Y > this.btnDrag.Top + this.btnDrag.Height)
            {
                int val = Value + this.LargeChange;
                if (val > Maximum) { val = Maximum; }
                SetPosByVal(val);
            }
        }

        private void btnUp_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the arrow label one pixel below the hidden up button so it stays where that
            // button is.
            lblUp.Top = btnUp.Top + 1;
            lblUp.Left = 0;
        }

        private void btnDown_LocationChanged(object sender, EventArgs e)
        {
            // Pins the down label one pixel above the control's bottom edge, whatever the button's
            // new location.
            lblDown.Top = this.Height - lblDown.Height-1;
            lblDown.Left = 0;
        }

        private void lblUp_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, -1);
        }

        private void lblUp_MouseLeave(object sender, EventArgs e)
        {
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
            this.SetBtnShow(false, -1);
            // Leaving an arrow also ends any press, stopping the timer so the value does not keep
            // scrolling.
            BtnStatus = 0;
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            this.SetBtnShow(false, 1);
            BtnStatus = 0;
        }

        private void btnDrag_MouseLeave(object sender, EventArgs e)
        {
        }

        // position =-1 只设置上箭头颜色
        // position = 0 设置所有的箭头颜色
        // position = 1 只设置下箭头颜色
        // isShow   =true 进入
        // isSHOW   = false 离开
        private void SetBtnShow(bool isShow, int position = 0)
        {
            // Position 0 falls into both branches, so it recolors both arrows.
            if (position == -1||position==0)//设置上箭头颜色
            {
                if (isShow)
                {
                    this.lblUp.ForeColor = this.BtnSelForeColor;
                }
                else
                {
                    // The normal arrow color is the thumb's ForeColor, which BtnForeColor keeps in
                    // step.
                    this.lblUp.ForeColor = this.btnDrag.ForeColor;
                }
            }
            if (position == 1||position==0)//设置下箭头颜色
            {
                if (isShow)
                {
                    this.lblDown.ForeColor = this.BtnSelForeColor;
                }
                else
                {
                    this.lblDown.ForeColor = this.btnDrag.ForeColor;
                }
            }
        }

        /// <summary>
        /// Starts at 1 but the constructor sets BtnStatus to 0 at once, which also disables the
        /// timer.
        /// </summary>
        private int status = 1;
        // 按钮状态 0 空闲状态 -1 上按钮按下状态  1 下按钮按下状态
        private int BtnStatus
        {
            get { return this.status; }
            set
            {
                status = value;
                if (value == 0)
                {
                    this.tmrMouse.Enabled = false;
                }
                else
                {
                    // Blocks the calling thread for 50 ms before repeating starts, delaying the
                    // first repeat step a little.
                    Thread.Sleep(50);
                    this.tmrMouse.Enabled = true;
                }
            }
        }
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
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
            {
                return;
            }
            // Each tick moves by 5 * SmallChange in the pressed direction; with SmallChange 1 that
            // is ±5 per tick, with the clamp applied only at the end the arrow points to.
            int temp = Value + BtnStatus * 5 * SmallChange;
            if (BtnStatus == 1)
            {
                if (temp > Maximum)
                {
                    temp = Maximum;
                }
            }
            else
            {
                if (temp < Minimum)
                {
                    temp = Minimum;
                }
            }
            SetPosByVal(temp);
        }

    }
}
