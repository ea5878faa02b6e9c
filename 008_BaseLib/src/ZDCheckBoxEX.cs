/*
 * Builds a check box out of child controls. A panel that fills the control holds a label showing a
 * check glyph, a label showing the caption, and a picture box that covers the glyph with a global
 * image when one is configured. Every change to Checked or CheckState goes through the Checked
 * setter, which refreshes the glyph via RstCheckedTxt. Size, text, font and AutoSize changes rerun
 * SetChkBox through ResetChkBox, which measures text with a temporary Graphics and lays the
 * children out; the isChanging flag stops the resizes it makes from re-entering. Clicks on any
 * child toggle the state unless ReadOnly is set, then raise this class's own Click event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;

namespace BaseLib
{
    /// <summary>
    /// 强化的checkbox，能标准选中效果
    /// </summary>
    public class ZDCheckBoxEX : ZDCheckBox
    {
        #region 变量
        private const string CHECKED_STATUS = "☑";
        private const string UNCHECKED_STATUS = "☐";
        /// <summary>
        /// Re-entry guard for ResetChkBox; it is true only while SetChkBox runs from there.
        /// </summary>
        private bool isChanging = false;
        /// <summary>
        /// 状态文字
        /// </summary>
        private System.Windows.Forms.Label lblText = new System.Windows.Forms.Label();

        /// <summary>
        /// 状态控件
        /// </summary>
        private System.Windows.Forms.Label lblCheck = new System.Windows.Forms.Label();

        /// <summary>
        /// 通过图片呈现的状态控件
        /// </summary>
        private System.Windows.Forms.PictureBox picChk = new System.Windows.Forms.PictureBox();

        /// <summary>
        /// Raised by UserClick after a click on any child control, with this control as sender; it
        /// is raised even when ReadOnly blocks the toggle.
        /// </summary>
        public event System.EventHandler Click; 

        #endregion

        #region 构造函数
        public ZDCheckBoxEX()
        {
            // Container for the three child controls; it is docked to fill, so it follows the
            // control's size.
            Panel pn = new Panel();
            pn.Size = this.Size;
            pn.Dock = DockStyle.Fill;

            // Sets the initial glyph text and image for the current checked state.
            RstCheckedTxt();

            lblCheck.TextAlign = ContentAlignment.MiddleRight;
            lblCheck.Top = 0;
            lblCheck.Left = 0;
            pn.Controls.Add(lblCheck);

            lblText.Text = string.Empty;
            lblText.TextAlign = lblText.TextAlign = ContentAlignment.MiddleLeft;
            lblText.Top = lblCheck.Top;
            lblText.Left = lblCheck.Left + lblCheck.Width;
            pn.Controls.Add(lblText);
            // Stays hidden until RstCheckedTxt finds a configured image for the current state.
            picChk.Visible = false;
            picChk.Left = 0;
            picChk.Top = 0;
            pn.Controls.Add(picChk);
            this.Controls.Add(pn);
            // All three children share the same handlers, so a click, double-click or hover on any
            // part of the control is handled the same way.
            lblCheck.Click += new EventHandler(UserClick);
            lblCheck.DoubleClick += new System.EventHandler(UserClick);
            lblCheck.MouseEnter += new System.EventHandler(UserMouseEnter);
            lblCheck.MouseLeave += new System.EventHandler(UserMouseLeave);
            picChk.Click += new EventHandler(UserClick);
            picChk.DoubleClick += new System.EventHandler(UserClick);
            picChk.MouseEnter += new System.EventHandler(UserMouseEnter);
            picChk.MouseLeave += new System.EventHandler(UserMouseLeave);
            lblText.Click += new EventHandler(UserClick);
            lblText.DoubleClick += new System.EventHandler(UserClick);
            lblText.MouseEnter += new System.EventHandler(UserMouseEnter);
            lblText.MouseLeave += new System.EventHandler(UserMouseLeave);

            // Lets the control take focus, which UserClick requests after each click.
            this.SetStyle(ControlStyles.Selectable, true);
            this.AutoSize = true;


            // Runs the full measure-and-layout pass once; later passes go through ResetChkBox.
            SetChkBox();
        } 
        #endregion

        #region 属性

        [Category("Appearance")]
        [Description("复选框表示文字")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // Mirrors the caption into lblText. The base assignment then raises OnTextChanged when
            // the value differs, which measures the layout again.
            set
            {
                lblText.Text = value;
                base.Text = value;
            }
        }

         
        [Category("Appearance")]
        [Description("是否被选中")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get
            {
                return base.Checked;
            }
            // Writes the base value, redraws the glyph, then forces CheckState to match. After any
            // set the two properties agree and CheckState is never Indeterminate.
            set
            {
                base.Checked = value;
                RstCheckedTxt();
                if (base.Checked)
                {
                    base.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    base.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        [Category("Appearance")]
        [Description("选择状态")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public CheckState CheckState
        {
            get
            {
                return base.CheckState;
            }
            // Any value other than Checked ends as Unchecked. For Indeterminate the base value is
            // set first, then this.Checked = false rewrites CheckState to Unchecked.
            set
            {
                base.CheckState = value;
                if (base.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    this.Checked = true;
                }
                else
                {
                    this.Checked = false;
                }
            }
        } 
        #endregion

        #region 方法

        /// <summary>
        /// Passes straight through; the layout follows font changes through OnFontChanged.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // Only the caption label follows the back color; lblCheck keeps the colors set in
            // ResertColor.
            set
            {
                base.BackColor = value;
                lblText.BackColor = value;
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                lblText.ForeColor = value;
            }
        }

        /// <summary>
        /// Has an empty body with no base call, so no base drawing happens here; the child controls
        /// supply everything that is visible.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Routes state changes made through the base back into the Checked setter, so the glyph
        /// and CheckState stay in step.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.Checked = base.Checked;
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            this.Checked = base.Checked;
        }

        /// <summary>
        /// Size, text, font and AutoSize changes all rerun layout through the re-entry guard in
        /// ResetChkBox.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResetChkBox();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ResetChkBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ResetChkBox();
        }
        protected override void OnAutoSizeChanged(EventArgs e)
        {
            base.OnAutoSizeChanged(e);
            ResetChkBox();
        }

        [Category("Appearance")]
        [Description("对齐方式")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                // Ignored while AutoSize is true, because SetChkBox then forces the caption to
                // MiddleLeft; otherwise SetChkBox copies this value onto lblText.
                if (!this.AutoSize)
                {
                    base.TextAlign = value;
                    lblText.TextAlign = value;
                }
            }
        }

        /// <summary>
        /// ReadOnly blocks only the toggle; the Click event and the focus request still happen.
        /// </summary>
        private void UserClick(object sender, EventArgs e)
        {
            if (!ReadOnly)
            {
                this.Checked = !this.Checked;
            }
            if (this.Click != null)
            {
                this.Click(this, e);
            }
            this.Focus();
        }

        /// <summary>
        /// In ReadOnly mode the base mouse-down handling is skipped; any exception from it is
        /// logged and swallowed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        /// <summary>
        /// Forwards hover on a child to the base, so MouseEnter and MouseLeave subscribers see
        /// hover over the children as hover over this control.
        /// </summary>
        private void UserMouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void UserMouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }



        /// <summary>
        /// 重置颜色
        /// </summary>
        public void ResertColor()
        {
            // Setting these two through the overrides also recolours lblText; lblCheck gets its
            // own global colors below.
            this.BackColor = GlobalValues.MainBackColor;
            this.ForeColor = GlobalValues.MainFontColor;
            lblCheck.BackColor = GlobalValues.ChkBackColor;
            lblCheck.ForeColor = GlobalValues.ChkForeColor;
            // Reapplies the glyph and the layout so the current global images and font-based sizes
            // are used.
            RstCheckedTxt();
            ResetChkBox();

        }

        /// <summary>
        /// Picks the glyph for the current state. When GlobalValues holds an image for that state,
        /// the picture box is shown stretched and placed in front of the glyph label; with no image
        /// it is hidden and the text glyph shows.
        /// </summary>
        private void RstCheckedTxt()
        {
           
            if (this.Checked)
            {
                lblCheck.Text = CHECKED_STATUS;
                if (GlobalValues.Check_On != null)
                {
                    picChk.Image = GlobalValues.Check_On;
                    picChk.SizeMode = PictureBoxSizeMode.StretchImage;
                    picChk.Visible = true;
                    picChk.BringToFront();
                }
                else
                {
                    picChk.BackgroundImage = null;
                    picChk.Visible = false;
                    picChk.SendToBack();
                }
            }
            else
            {
                lblCheck.Text = UNCHECKED_STATUS;
                if (GlobalValues.Check_Off != null)
                {
                    picChk.Image = GlobalValues.Check_Off;
                    picChk.SizeMode = PictureBoxSizeMode.StretchImage;
                    picChk.Visible = true;
                    picChk.BringToFront();
                }
                else
                {
                    picChk.BackgroundImage = null;
                    picChk.Visible = false;
                    picChk.SendToBack();
                }
            }
        }

        #region checkbox文字设置
        /// <summary>
        /// 重新设置checkbox文字
        /// </summary>
        private void ResetChkBox()
        {
            // SetChkBox changes Width and Height, which raises OnSizeChanged and would call back
            // here; the flag turns that nested call into a no-op.
            if (this.isChanging)
            {
                return;
            }
            this.isChanging = true;

            SetChkBox();

            this.isChanging = false;
        }

        private void SetChkBox()//没有做轮讯所以无法用于designer
        {
            // A new Graphics used only for measuring; it is disposed at the end of this method.
            Graphics g = this.CreateGraphics();
            RstCheckedTxt();
            //确定打勾
            lblCheck.Left = 0;
            lblCheck.Top = 0;

            //文字位置
            lblText.Top = 0;
            lblText.Font = this.Font;


            float textWidth, textHeight;
            //设置字体大小

            SizeF size = g.MeasureString(lblText.Text, lblText.Font);
            textWidth = size.Width;
            // The height of a single CJK character is used as the line height, independent of the
            // caption, so an empty caption still gets a height.
            size = g.MeasureString("国", lblText.Font);
            textHeight = size.Height;

            // Adds 1 for the float truncation plus 2 spare pixels to the width; a measured 57.6 by
            // 18.4 gives a label of 60 by 19.
            lblText.Width = (int)textWidth + 1 + 2;
            lblText.Height = (int)textHeight + 1;

            string fontName = "microsoft yahei";
            // The target height for the glyph font is 1.5 times the caption height rounded up, so
            // 19 gives 28.5 and then 29. The size comes from GlobalFunctions.GetFontSizeByHeight
            // for that height and font name.
            float fontSize = GlobalFunctions.GetFontSizeByHeight(((float)Math.Ceiling(lblText.Height * 1.5f)), fontName, FontStyle.Regular, lblCheck.Text, this, g);
            lblCheck.Font = new System.Drawing.Font(fontName, fontSize, this.Font.Style);
            size = g.MeasureString("☑", lblCheck.Font);
            lblCheck.Width = (int)size.Width + 1;
            lblCheck.Height = (int)size.Height + 1;
            // With AutoSize the control becomes as tall as the glyph label and wide enough for
            // both labels plus 2, and the caption takes the remaining width. A glyph 30 wide and a
            // caption 60 wide give Width 92 and a caption width of 62.
            if (this.AutoSize)
            {
                this.Height = lblCheck.Height;
                this.Width = lblCheck.Width + lblText.Width + 2;
                lblText.TextAlign = ContentAlignment.MiddleLeft;
                lblText.Width = this.Width - lblCheck.Width;
                lblText.Height = this.Height;
            }
            else
            {
                // At a fixed size the glyph label fills the control height, its width is measured
                // again from the current glyph, and the caption takes the rest and follows
                // TextAlign.
                lblCheck.Height = this.Height;
                size = g.MeasureString(lblCheck.Text, lblCheck.Font);
                lblCheck.Width = (int)Math.Ceiling(size.Width); ;
                lblText.Width = this.Width - lblCheck.Width;
                lblText.Height = this.Height;
                lblText.TextAlign = this.TextAlign;
            }
            lblCheck.TextAlign = ContentAlignment.TopRight;
            // The caption starts 3 pixels inside the glyph label and is brought to the front so
            // the overlap does not hide its text.
            lblText.Left = lblCheck.Left + lblCheck.Width - 3;
            lblText.BringToFront();
            // The image sits inset in the glyph label: 1 px from the left, 6 px from the top, 7 px
            // narrower and 12 px shorter. A glyph label of 30 by 40 gives a 23 by 28 image at (1,
            // 6).
            picChk.Width = lblCheck.Width - 7;
            picChk.Height = lblCheck.Height - 12;
            picChk.Left = 1;
            picChk.Top = 6;

            g.Dispose();
        }
        #endregion 
        #endregion
    }
       
}
