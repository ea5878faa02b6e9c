/*
 * Wraps a borderless TextBoxBack inside a UserControl that paints its own rounded border and, when
 * the inner box is disabled, a filled rounded background. Numeric and input settings are held in
 * wrapper fields and copied to the inner box when they change and again on Load. Text, ForeColor,
 * Focused and stockInfo read and write the inner box directly. Key, mouse, focus and text events
 * of the inner box are relayed through the wrapper's own events. ReSizeTextBox keeps the inner box
 * inset by arc pixels on every side whenever the size or font changes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BaseLib
{
    /// <summary>
    /// The inner box covers most of the surface, so typing and clicks reach it rather than the
    /// wrapper; the wrapper only draws what lies around it.
    /// </summary>
    public class ZDTextBoxBack : UserControl
    {
        /// <summary>
        /// Raised from textBox1_TextChanged with the wrapper as sender and the current inner text
        /// as Message.
        /// </summary>
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        public event TextBoxChangedHandle UserControlValueChanged;

        public class TextChangeEventArgs : EventArgs
        {
            private String message;

            public TextChangeEventArgs(String message)
            {
                this.message = message;
            }

            public String Message
            {
                get { return this.message; }
            }


        }

        private TextBoxBack textBox1;

        /// <summary>
        /// Backing field for needSelectAll; it is copied to the inner box on Load as well as by the
        /// setter.
        /// </summary>
        private Boolean NeedSelectAll = false;
        /// <summary>
        /// Reports the inner box's focus, since focus given to the wrapper is passed on to it in
        /// OnGotFocus.
        /// </summary>
        public override bool Focused
        {
            get { return textBox.Focused; }
       }

        public Boolean isFocusedAutoTrimDot
        {
            get
            {
                return textBox.isFocusedAutoTrimDot;
            }
            set
            {
                textBox.isFocusedAutoTrimDot = value;
            }
        }
        public Boolean AutoSelectDigit
        {
            get
            {
                return textBox.AutoSelectDigit;
            }
            set
            {
                textBox.AutoSelectDigit = value;
            }
        }
        /// <summary>
        /// The setter pushes the value only when it differs from the wrapper field, so an inner box
        /// set to something else directly keeps that value until the next real change or the Load
        /// resync.
        /// </summary>
        public Boolean needSelectAll
        {
            get
            {
                return this.NeedSelectAll;
            }
            set
            {
                if (this.NeedSelectAll != value)
                {
                    this.NeedSelectAll = value;
                    textBox.needSelectAll = this.NeedSelectAll;
                }
            }
        }
        private Boolean mouseWheelChangeValue = false;
        public Boolean MouseWheelChangeValue
        {
            get
            {
                return this.mouseWheelChangeValue;
            }
            set
            {
                if (this.mouseWheelChangeValue != value)
                {
                    this.mouseWheelChangeValue = value;
                    textBox.MouseWheelChangeValue = value;
                }
            }
        }
        private bool canFuShu = false;
        public Boolean CanFuShu
        {
            get
            {
                return this.canFuShu;
            }
            set
            {
                if (this.canFuShu != value)
                {
                    this.canFuShu = value;
                    textBox.CanFuShu = value;
                }
            }
        }

        /// <summary>
        /// Has no field of its own: the value lives only on the inner box.
        /// </summary>
        public StockInfo stockInfo
        {
            get
            {
                return textBox.stockInfo;
            }
            set
            {
                if (textBox.stockInfo != value)
                {
                    textBox.stockInfo = value;
                }
            }

        }

        /// <summary>
        /// Defaults to true while InitializeComponent sets the inner box to false;
        /// ZDTextBoxBack_Load copies this field across, so after Load both hold true unless it was
        /// changed.
        /// </summary>
        private Boolean isIntData = true;

        public Boolean IsIntData
        {
            get
            {
                return this.isIntData;
            }
            set
            {
                if (this.isIntData != value)
                {
                    this.isIntData = value;
                    this.textBox.IsIntData = value;
                }
            }
        }
        private decimal minChangedValue = 0m;

        public decimal MinChangedValue
        {
            get
            {
                return minChangedValue;
            }
            set
            {
                if (this.minChangedValue != value)
                {
                    this.minChangedValue = value;
                    textBox.MinChangedValue = value;
                }
            }
        }

        private Color borderColor = Color.Silver;


        private Boolean readOnly = false;
        /// <summary>
        /// Changing ReadOnly, IsLock or MultiLine invalidates the wrapper so the border is
        /// repainted for the new state.
        /// </summary>
        public Boolean ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                if (this.readOnly != value)
                {
                    this.readOnly = value;
                    textBox.ReadOnly = this.readOnly;
                    Invalidate();
                }
            }
        }

        private Boolean islock = false;
        public bool IsLock
        {
            get
            {
                return this.islock;
            }
            set
            {
                if (this.islock != value)
                {
                    this.islock = value;
                    textBox.IsLock = this.islock;
                    Invalidate();
                }
            }
        }


        private Boolean multiLine = false;
        public Boolean MultiLine
        {
            get
            {
                return this.multiLine;
            }
            set
            {
                if (this.multiLine != value)
                {
                    this.multiLine = value;
                    textBox.Multiline = this.multiLine;
                    Invalidate();
                }
            }
        }
        /// <summary>
        ///  控件的边框颜色
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                if (this.borderColor != value)
                {
                    this.borderColor = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// '\0' is the default; any change is written to the inner box's PasswordChar and triggers
        /// a repaint.
        /// </summary>
        char passworChar = '\0';
        public char PassworChar
        {
            get
            {
                return this.passworChar;
            }
            set
            {
                if (this.passworChar != value)
                {
                    this.passworChar = value;
                    this.textBox.PasswordChar = passworChar;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Exposes the inner control so callers can reach members the wrapper does not mirror;
        /// settings changed through it bypass the wrapper's fields.
        /// </summary>
        public TextBoxBack textBox
        {
            get { return textBox1; }
        }

        /// <summary>
        /// These events hide the base ones and are raised only by the relay handlers below, with
        /// the inner text box as sender rather than the wrapper.
        /// </summary>
        public new event EventHandler Click;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDoubleClick;

        /// <summary>
        /// Invalidate(true) repaints child controls too, so the inner box redraws with the new
        /// text.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                this.textBox1.Text = value;
                Invalidate(true);
            }
        }
        public override Color ForeColor
        {
            get
            {
                return this.textBox1.ForeColor;
            }
            set
            {
                this.textBox1.ForeColor = value;
            }
        }
        /// <summary>
        /// arc is both the corner value passed to the border drawing and the inset used by
        /// ReSizeTextBox, so a change shows up at the next resize or font change; penWidth takes
        /// effect at the next paint, since setPenWidth does not invalidate.
        /// </summary>
        public int arc = 4;
        public float penWidth = 1.0f;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDTextBoxBack()
        {
            // ResizeRedraw makes every resize repaint the whole surface so the border follows the
            // new bounds; any exception during construction is logged through
            // GlobalFunctions.logException and not rethrown.
            try
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                InitializeComponent();
                textBox.ImeMode = ImeMode.Disable;
                // Places the inner box from arc at once, before any later size or font change
                // calls ReSizeTextBox again.
                ReSizeTextBox();
                // Lets TextBox_EnabledChanged restore the background and repaint when the inner
                // box is enabled or disabled.
                textBox.EnabledChanged += new EventHandler(TextBox_EnabledChanged);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void setType(int type)
        {
        }

        /// <summary>
        /// Moves focus straight into the inner box so that input goes there; Focused reports the
        /// inner state for the same reason.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                textBox.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                base.OnClick(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// base.OnPaint raises Paint, whose handler ZDTextBoxBack_Paint does all of the drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

        }
        /// <summary>
        /// The inner box starts at (2,4) with 148x14; the constructor's ReSizeTextBox call then
        /// moves and resizes it from arc.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new BaseLib.TextBoxBack();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.CanFuShu = false;
            this.textBox1.IsIntData = false;
            this.textBox1.Location = new System.Drawing.Point(2, 4);
            this.textBox1.Margin = new System.Windows.Forms.Padding(0);
            this.textBox1.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox1.MouseWheelChangeValue = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.needSelectAll = false;
            this.textBox1.Size = new System.Drawing.Size(148, 14);
            this.textBox1.stockInfo = null;
            this.textBox1.TabIndex = 0;
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDoubleClick);
            // 
            // ZDTextBoxBack
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.textBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDTextBoxBack";
            this.Size = new System.Drawing.Size(150, 22);
            this.Load += new System.EventHandler(this.ZDTextBoxBack_Load);
            this.EnabledChanged += new System.EventHandler(this.ZDTextBoxBack_EnabledChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZDTextBoxBack_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Any exception from a subscriber is logged and swallowed, so the text change itself still
        /// stands.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (UserControlValueChanged != null)
                {
                    UserControlValueChanged(this, new TextChangeEventArgs(this.textBox1.Text));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Calls the wrapper's own OnKeyDown first, then raises the relayed KeyDown; the Enter,
        /// Leave, MouseDoubleClick, KeyPress, KeyUp and Click relays follow the same two steps.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (KeyDown != null)
                {
                    this.KeyDown(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The border is taken from GlobalValues.BtnBorderkColor, and the inner box receives the
        /// same back color as the wrapper.
        /// </summary>
        public void setColor(Color fontColor, Color borderColor, Color backColor)
        {
            this.ForeColor = fontColor;
            this.BackColor = backColor;
            textBox.BackColor = backColor;
            this.BorderColor = GlobalValues.BtnBorderkColor;
            this.Invalidate();
        }

        /// <summary>
        /// Restores the wrapper's back color when the inner box is re-enabled; while it is
        /// disabled, the paint handler applies the disabled color instead, so the invalidate here
        /// is what switches between the two.
        /// </summary>
        private void TextBox_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBox.Enabled == true)
                {
                    textBox.BackColor = this.BackColor;
                }
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            try
            {
                base.OnLeave(e);
                if (Leave != null)
                {
                    this.Leave(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            try
            {
                base.OnEnter(e);
                if (Enter != null)
                {
                    this.Enter(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                base.OnMouseDoubleClick(e);
                if (MouseDoubleClick != null)
                {
                    this.MouseDoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDTextBoxBack_EnabledChanged(object sender, EventArgs e)
        {
        }
        public void setPenWidth(float penwidth)
        {
            this.penWidth = penwidth;
        }

        /// <summary>
        /// Draws the rounded border over the whole client rectangle through
        /// GlobalFunctions.DrawRoundTextBox.
        /// </summary>
        private void ZDTextBoxBack_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Graphics g = e.Graphics;    //绘制一个矩形  绘制图形注意，假如你先绘制的图形背景色是透明的，那么只把此图形移到另外一图形并不会消失，还是原来的位置显示
                System.Drawing.Rectangle r = this.ClientRectangle;
                GlobalFunctions.DrawRoundTextBox(this.BorderColor, g, r, arc, penWidth);

                // When the inner box is disabled, it receives
                // GlobalValues.SystemColorConfig.DisabledBackColor, and the same color fills a
                // rounded path 2 pixels smaller in width and height, e.g. 148x20 for a 150x22
                // control.
                if (textBox.Enabled == false)
                {
                    textBox.BackColor = GlobalValues.SystemColorConfig.DisabledBackColor;
                    System.Drawing.Rectangle r1 = new Rectangle(r.X, r.Y, r.Width - 2, r.Height - 2);
                    //绘制一个矩形
                    SolidBrush penbrush1 = new SolidBrush(this.borderColor);
                    GraphicsPath path1 = GlobalFunctions.GetRoundRectangle(r1, arc);
                    g.FillPath(new SolidBrush(textBox.BackColor), path1);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies every mirrored setting into the inner box, covering cases where a setter skipped
        /// the push because the wrapper field already held the value, such as IsIntData staying
        /// true; it also replaces the black back color from InitializeComponent with
        /// GlobalValues.MainBackColor.
        /// </summary>
        private void ZDTextBoxBack_Load(object sender, EventArgs e)
        {
            this.textBox.needSelectAll = this.NeedSelectAll;
            this.textBox.MouseWheelChangeValue = this.MouseWheelChangeValue;
            this.textBox.IsIntData = this.IsIntData;
            this.textBox.MinChangedValue = this.MinChangedValue;
            this.textBox.CanFuShu = this.CanFuShu;
            this.BackColor = GlobalValues.MainBackColor;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                base.OnKeyPress(e);
                if (KeyPress != null)
                {
                    this.KeyPress(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                base.OnKeyUp(e);
                if (KeyUp != null)
                {
                    this.KeyUp(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox1_Click(object sender, EventArgs e)
        {
            try
            {
                base.OnClick(e);
                if (Click != null)
                {
                    this.Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Keeps the inner box centred whenever the wrapper's size or font changes.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ReSizeTextBox();
        }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ReSizeTextBox();
        }
        /// <summary>
        /// Shrinks the inner box by arc on each side and centres it: with arc 4, a 150x22 control
        /// gives 142x14 at left (150-142)/2 = 4 and top (22-14)/2 = 4.
        /// </summary>
        protected void ReSizeTextBox()
        {
            textBox.Width = this.Width - arc * 2;
            textBox.Height = this.Height - arc * 2;
            textBox.Left = (this.Width - textBox.Width) / 2;
            textBox.Top = (this.Height - textBox.Height) / 2;
        }
    }
}
