/*
 * Wraps an AlphaBlendTextBox, set to BackAlpha 0, in a UserControl with a transparent back color
 * and paints a rounded border around it. Numeric and input settings are held in wrapper fields and
 * pushed into the inner box when they change and once at the end of the constructor. Text,
 * ForeColor, ContextMenu, Focused and stockInfo go straight to the inner box. Enter, Leave,
 * KeyDown, MouseDoubleClick and text changes of the inner box are relayed through the wrapper's
 * own events. The size handler keeps the inner box 4 pixels narrower and 8 pixels shorter than the
 * control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib
{
    /// <summary>
    /// The wrapper's BackColor is Transparent, so the parent shows through around the inner box,
    /// and only the border is drawn on top.
    /// </summary>
    public class ZDTextBoxTouMing : UserControl
    {
        /// <summary>
        /// Raised from alphaBlendTextBox1_TextChanged with the wrapper as sender and the inner text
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

        private AlphaBlendTextBox alphaBlendTextBox1;

         private Boolean NeedSelectAll = false;
        /// <summary>
        /// Reports the inner box's focus, since OnGotFocus passes focus on to it.
        /// </summary>
        public override bool Focused
        {
            get { return alphaBlendTextBox1.Focused; }
        }
         /// <summary>
         /// The setter pushes to the inner box only on a real change; the constructor's copy covers
         /// the starting value.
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
         /// Has no field of its own: the value is held only by the inner box.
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
         /// Defaults to true; the constructor copies it into the inner box, which
         /// InitializeComponent leaves unset.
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

        /// <summary>
        /// Read by the paint handler; setting it through BorderColor invalidates, so the new color
        /// is drawn.
        /// </summary>
        private Color borderColor = Color.Silver;


        private Boolean readOnly = false;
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
        /// '\0' by default; a change is written to the inner box's PasswordChar and triggers a
        /// repaint.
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
                    this.alphaBlendTextBox1.PasswordChar = passworChar;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Direct access to the inner control; settings changed through it bypass the wrapper's
        /// fields.
        /// </summary>
        public AlphaBlendTextBox textBox
        {
            get { return alphaBlendTextBox1; }
        }

        /// <summary>
        /// These hide the base events and are raised only by the relay handlers, with the inner box
        /// as sender.
        /// </summary>
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDoubleClick;

        [Browsable(true)]
        public override string Text
        {
            get
            {
                return this.alphaBlendTextBox1.Text;
            }
            set
            {
                this.alphaBlendTextBox1.Text = value;
                Invalidate(true);
            }
        }
        public override Color ForeColor
        {
            get
            {
                return this.alphaBlendTextBox1.ForeColor;
            }
            set
            {
                this.alphaBlendTextBox1.ForeColor = value;
            }
        }
        /// <summary>
        /// Menus assigned here are attached to the inner box, which covers most of the control.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                return this.alphaBlendTextBox1.ContextMenu;
            }
            set
            {
                this.alphaBlendTextBox1.ContextMenu = value;
            }
        }
        /// <summary>
        /// arc goes only to the border drawing, because the inner box's layout here comes from the
        /// size handler and InitializeComponent; penWidth takes effect at the next paint, since
        /// setPenWidth does not invalidate.
        /// </summary>
        public int arc = 4;
        public float penWidth = 1.0f;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDTextBoxTouMing()
        {
            // AllPaintingInWmPaint together with UserPaint and DoubleBuffer paints in one buffered
            // pass, and ResizeRedraw repaints the whole border after each resize; exceptions
            // during construction are logged and not rethrown.
            try
            {
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
             
                InitializeComponent();
                // InitializeComponent sets Size before subscribing to SizeChanged, so the handler
                // never ran for the initial size; this call sizes the inner box to 146x14 for the
                // default 150x22.
                ZDTextBoxTouMing_SizeChanged(null, null);
                // Pushes the wrapper defaults into the inner box once, because the setters only
                // push a value that differs from these defaults.
                textBox.needSelectAll = this.NeedSelectAll;
                textBox.MouseWheelChangeValue = this.MouseWheelChangeValue;
                textBox.IsIntData = this.IsIntData;
                textBox.MinChangedValue = this.MinChangedValue;
                textBox.CanFuShu = this.CanFuShu;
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
        /// Hands focus straight to the inner box so that typing goes there.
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
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
          
        }
        /// <summary>
        /// The inner box starts at (2,4); the size handler changes only width and height, so it
        /// stays there with a 2-pixel gap at the right and 4 at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.alphaBlendTextBox1 = new BaseLib.AlphaBlendTextBox();
            this.SuspendLayout();
            // 
            // alphaBlendTextBox1
            // 
            this.alphaBlendTextBox1.BackAlpha = 0;
            this.alphaBlendTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.alphaBlendTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.alphaBlendTextBox1.Location = new System.Drawing.Point(2, 4);
            this.alphaBlendTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.alphaBlendTextBox1.Name = "alphaBlendTextBox1";
            this.alphaBlendTextBox1.needSelectAll = false;
            this.alphaBlendTextBox1.Size = new System.Drawing.Size(148, 14);
            this.alphaBlendTextBox1.TabIndex = 0;
            this.alphaBlendTextBox1.Text = "";
            this.alphaBlendTextBox1.TextChanged += new System.EventHandler(this.alphaBlendTextBox1_TextChanged);
            this.alphaBlendTextBox1.Enter += new System.EventHandler(this.alphaBlendTextBox1_Enter);
            this.alphaBlendTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.alphaBlendTextBox1_KeyDown);
            this.alphaBlendTextBox1.Leave += new System.EventHandler(this.alphaBlendTextBox1_Leave);
            this.alphaBlendTextBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.alphaBlendTextBox1_MouseDoubleClick);
            // 
            // ZDTextBoxTouMing
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.alphaBlendTextBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDTextBoxTouMing";
            this.Text = "";
            this.Size = new System.Drawing.Size(150, 22);
            this.Load += new System.EventHandler(this.ZDTextBoxTouMing_Load);
            this.EnabledChanged += new System.EventHandler(this.ZDTextBoxTouMing_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.ZDTextBoxTouMing_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZDTextBoxTouMing_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Width minus 4 and height minus 8, leaving the location alone: a 150x30 control gives a
        /// 146x22 inner box.
        /// </summary>
        private void ZDTextBoxTouMing_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                alphaBlendTextBox1.Width = this.Width - 4;
                alphaBlendTextBox1.Height = this.Height - 8;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Any exception from a subscriber is logged and swallowed, so the text change itself still
        /// stands.
        /// </summary>
        private void alphaBlendTextBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (UserControlValueChanged != null)
                {
                    UserControlValueChanged(this, new TextChangeEventArgs(this.alphaBlendTextBox1.Text));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Calls the wrapper's OnKeyDown, then raises the relayed KeyDown; the Enter, Leave and
        /// MouseDoubleClick relays follow the same two steps.
        /// </summary>
        private void alphaBlendTextBox1_KeyDown(object sender, KeyEventArgs e)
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
        /// The border is taken from GlobalValues.MainBorderColor; setting BorderColor invalidates,
        /// so the new border appears on the next paint.
        /// </summary>
        public void setColor(Color fontColor, Color borderColor)
        {
            this.ForeColor = fontColor;
            this.BorderColor = GlobalValues.MainBorderColor;
        }

        private void alphaBlendTextBox1_Leave(object sender, EventArgs e)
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

        private void alphaBlendTextBox1_Enter(object sender, EventArgs e)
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

        private void alphaBlendTextBox1_MouseDoubleClick(object sender, MouseEventArgs e)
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

        private void ZDTextBoxTouMing_EnabledChanged(object sender, EventArgs e)
        {
        }
        public void setPenWidth(float penwidth)
        {
            this.penWidth = penwidth;
        }

        /// <summary>
        /// Draws only the rounded border across the client rectangle, leaving the interior to the
        /// transparent background and the inner box.
        /// </summary>
        private void ZDTextBoxTouMing_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Graphics g = e.Graphics;    //绘制一个矩形  绘制图形注意，假如你先绘制的图形背景色是透明的，那么只把此图形移到另外一图形并不会消失，还是原来的位置显示
                System.Drawing.Rectangle r = this.ClientRectangle;
                GlobalFunctions.DrawRoundTextBox(this.BorderColor, g, r, arc, penWidth);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDTextBoxTouMing_Load(object sender, EventArgs e)
        {
     
        }

      
    }
}
