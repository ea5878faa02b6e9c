/*
 * Defines a Windows Forms button that draws its own rounded-rectangle look into a bitmap and shows
 * it through a PictureBox. The PictureBox sits inside a Panel, and both are docked to fill the
 * button, so the bitmap covers the native button face. Mouse events on the PictureBox are passed
 * back to the button. Focus, mouse, size, text, enabled and colour changes all call ReDrawBtn.
 * ReDrawBtn picks one of four buttonStyle states from the mouseover flag and Focused, then has
 * DrawRoundButton paint border, fill, optional dashed focus outline and centred text. Colours come
 * from the public colour fields, which the property setters and setColor overloads fill.
 */
namespace BaseLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ZDButton : Button
    {
        /// <summary>
        /// Set true by OnMouseEnter and false by OnMouseLeave. ReDrawBtn reads it together with
        /// Focused to choose the buttonStyle.
        /// </summary>
        protected bool mouseover;
        /// <summary>
        /// When true, DrawRoundButton adds a dashed inner outline, but only in the two focused
        /// styles.
        /// </summary>
        private bool NeedDrawXuXian;

        /// <summary>
        /// Displays the bitmap built by ReDrawBtn. Because it covers the whole button, it receives
        /// the mouse input, and its handlers forward that input to the button.
        /// </summary>
        private PictureBox picBtn = new PictureBox();
        private Panel pnl = new Panel();
        /// <summary>
        /// Only read when BorderColor, ForeColor or BackColor is assigned. Changing it later does
        /// not re-tint colours that are already stored.
        /// </summary>
        private int Alpha = 255;  //默认不透明
        /// <summary>
        /// These public fields can be written directly, which skips the alpha tinting and the
        /// redraw that the matching properties perform.
        /// </summary>
        public Color borderColor = Color.Silver;
        public Color foreColor = Color.Silver;
        public Color backColor = Color.Black;
        public Color disabledBackColor = Color.Black;
        /// <summary>
        /// Passed as the second argument to GlobalFunctions.GetRoundRectangle for every rounded
        /// path drawn.
        /// </summary>
        public int Arc = 2;
        public Color mouseEnterBackColor = Color.Black;
        public Color mouseEnterForeColor = Color.White;
        /// <summary>
        /// Line width of the outer border only. The dashed focus outline uses a fixed width of 0.2.
        /// </summary>
        public float penWidth = 1.0f;

        public ZDButton()
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            picBtn.Top = 0;
            picBtn.Left = 0;
            // The PictureBox swallows input that would otherwise reach the button, so these
            // handlers re-route click, enter, leave, up, down and move back to the button.
            picBtn.Click += new EventHandler(picBtn_Click);
            picBtn.MouseEnter += new EventHandler(picBtn_MouseEnter);
            picBtn.MouseLeave += new EventHandler(picBtn_MouseLeave);
            picBtn.MouseUp += new MouseEventHandler(picBtn_MouseUp);
            picBtn.MouseDown += new MouseEventHandler(picBtn_MouseDown);
            picBtn.MouseMove += new MouseEventHandler(picBtn_MouseMove);
            picBtn.Dock = DockStyle.Fill;
            pnl.Dock = DockStyle.Fill;
            pnl.Controls.Add(picBtn);
            this.Controls.Add(pnl);

            // Keeps the image layer on top inside the panel, so the drawn bitmap is what the user
            // sees.
            picBtn.BringToFront();
        }


        #region 定义属性

        /// <summary>
        /// 定义透明度属性(0-255)
        /// </summary>
        public int alpha
        {
            set
            {
                // Stores the value first, so the redraw uses it. Existing colours keep the alpha
                // they were given when they were set.
                this.Alpha = value;
                this.Invalidate(true);
                ReDrawBtn();
            }
            get
            {
                return this.Alpha;
            }
        }
        /// <summary>
        /// Declared with new, so it does not override the base property. Code holding a Control or
        /// Button reference sets base.Enabled directly, and no redraw follows.
        /// </summary>
        public new Boolean Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // Redraws only on a real change. DrawRoundButton reads Enabled to choose
                // DisabledBackColor.
                if (base.Enabled != value)
                {
                    base.Enabled = value;
                    this.Invalidate(true);
                    ReDrawBtn();
                }
            }
        }
        /// <summary>
        /// Each assignment goes through a property setter that redraws, so one call redraws several
        /// times. The hover text colour takes the raw foreColor argument, not the alpha-tinted one.
        /// </summary>
        public void setColor(Color backColor, Color foreColor, Color mouseEnterColor, Color borderColor)
        {
            try
            {
                this.BackColor = backColor;
                this.ForeColor = foreColor;
                this.BorderColor = borderColor;
                this.mouseEnterBackColor = mouseEnterColor;
                this.mouseEnterForeColor = foreColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Like the four-argument overload, but also sets the hover text colour and the disabled
        /// background. DisabledBackColor is stored without alpha tinting.
        /// </summary>
        public void setColor(Color backColor, Color foreColor, Color mouseEnterColor, Color borderColor, Color mouseEnterFontColor, Color disabledBackColor)
        {
            try
            {
                this.BackColor = backColor;
                this.ForeColor = foreColor;
                this.BorderColor = borderColor;
                this.mouseEnterBackColor = mouseEnterColor;
                this.mouseEnterForeColor = mouseEnterFontColor;
                this.DisabledBackColor = disabledBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chooses a palette from Tag. "buy" and "sale"/"sell" get trade colours with white text,
        /// and a null Tag gets the default button colours. Any other non-null Tag leaves the
        /// colours unchanged.
        /// </summary>
        public void RefreshColor()
        {
            if (this.Tag != null)
            {
                if (this.Tag.ToString() == "buy")
                {
                    // Arguments are positional: MainBorderColor becomes the hover background and
                    // MainBackColor becomes the border.
                    this.setColor(GlobalValues.buyForeColor, System.Drawing.Color.White, GlobalValues.MainBorderColor, GlobalValues.MainBackColor, System.Drawing.Color.White, GlobalValues.DisabledBackColor);
                }
                else if (this.Tag.ToString() == "sale" || this.Tag.ToString() == "sell")
                {
                    this.setColor(GlobalValues.saleForeColor, System.Drawing.Color.White, GlobalValues.MainBorderColor, GlobalValues.MainBackColor, System.Drawing.Color.White, GlobalValues.DisabledBackColor);
                }
            }
            else
            {
                this.setColor(GlobalValues.BtnBackColor, GlobalValues.BtnForeColor, GlobalValues.BtnMouseEnterBackColor, GlobalValues.BtnBorderkColor, GlobalValues.BtnMouseEnterForeColor, GlobalValues.DisabledBackColor);
            }
        }
        /// <summary>
        /// 按钮的样式,控制按钮的边框颜色
        /// </summary>
        public Color BorderColor
        {
            set
            {
                // With alpha 128 and Red, the stored colour is ARGB(128,255,0,0). At 255 the value
                // is stored exactly as given, including its own alpha.
                if (this.alpha != 255)
                {
                    this.borderColor = Color.FromArgb(this.alpha, value);
                }
                else
                {
                    this.borderColor = value;
                }
                this.Invalidate(true);
                ReDrawBtn();
            }
            get
            {
                return this.borderColor;
            }
        }

        /// <summary>
        /// 该字体的样式,控制字体的颜色
        /// </summary>
        public new Color ForeColor
        {
            set
            {
                if (this.alpha != 255)
                {
                    this.foreColor = Color.FromArgb(this.alpha, value);
                }
                else
                {
                    this.foreColor = value;
                }
                this.Invalidate(true);
                ReDrawBtn();
            }
            get
            {
                return this.foreColor;
            }
        }

        /// <summary>
        /// 按钮的样式,控制按钮的背景颜色
        /// </summary>
        public new Color BackColor
        {
            set
            {
                if (this.alpha != 255)
                {
                    this.backColor = Color.FromArgb(this.alpha, value);
                }
                else
                {
                    this.backColor = value;
                }
                this.Invalidate(true);
                ReDrawBtn();
            }
            get
            {
                return this.backColor;
            }
        }

        /// <summary>
        /// 按钮的样式,控制disabled时候的按钮的背景颜色
        /// </summary>
        public Color DisabledBackColor
        {
            set
            {
                this.disabledBackColor = value;
                this.Invalidate(true);
                ReDrawBtn();
            }
            get
            {
                return this.disabledBackColor;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 绘图事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// 鼠标移入
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // The flag is set before redrawing so ReDrawBtn picks a hover style. This method is
            // also reached from picBtn_MouseEnter.
            mouseover = true;
            base.OnMouseEnter(e);
            ReDrawBtn();
        }

        /// <summary>
        /// 鼠标移出
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            mouseover = false;
            base.OnMouseLeave(e);
            ReDrawBtn();
        }

        /// <summary>
        /// 获得焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Only the tags "buy" and "sale" switch GlobalValues.isInputMode here. The flag is set
            // before base.OnGotFocus, so GotFocus handlers already see it.
            if (this.Tag != null)
            {
                if (this.Tag.ToString() == "buy" || this.Tag.ToString() == "sale")
                {
                    GlobalValues.isInputMode = true;
                }
            }
            base.OnGotFocus(e);
            ReDrawBtn();
        }


        /// <summary>
        /// 失去焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Mirrors OnGotFocus and clears GlobalValues.isInputMode for the same two tags.
            if (this.Tag != null)
            {
                if (this.Tag.ToString() == "buy" || this.Tag.ToString() == "sale")
                {
                    GlobalValues.isInputMode = false;
                }
            }
            base.OnLostFocus(e);
            ReDrawBtn();
        }
        /// <summary>
        /// 控制大小调整
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Sizes the image host to the new bounds before rebuilding the bitmap at that size.
            this.picBtn.Width = this.Width;
            this.picBtn.Height = this.Height;
            base.OnSizeChanged(e);
            ReDrawBtn();
        }

        /// <summary>
        /// 控制文本变化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ReDrawBtn();
        }

        private void picBtn_Click(object sender, EventArgs e)
        {
            // Focusing first lets OnGotFocus update the input-mode flag and the focus style before
            // the Click handlers run through PerformClick.
            this.Focus();
            this.PerformClick();
        }

        private void picBtn_MouseEnter(object sender, EventArgs e)
        {
            // Calls the overridden handler, so mouseover is updated and the face redrawn, just as
            // when the button itself is entered.
            this.OnMouseEnter(e);
        }

        private void picBtn_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void picBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Calls the base handlers directly, so MouseUp, MouseDown and MouseMove subscribers on
            // the button see events that started on the PictureBox.
            base.OnMouseUp(e);
        }

        private void picBtn_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void picBtn_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 重绘方法
        /// </summary>
        public void ReDrawBtn()
        {
            try
            {
                // Clears the control surface with BackColor, then builds a fresh bitmap for the
                // PictureBox.
                Graphics g = this.CreateGraphics();

                g.Clear(BackColor);
                g.Dispose();
                Rectangle rect = this.ClientRectangle;
                // A zero-size client area would make the Bitmap constructor fail, so drawing stops
                // here.
                if (rect.Width <= 0 || rect.Height <= 0)
                {
                    return;
                }
                Image img = new Bitmap(rect.Width, rect.Height);
                Graphics g1 = Graphics.FromImage(img);
                // Shrinks the rectangle by one pixel so the right and bottom border stays inside
                // the bitmap. For an 80x30 control the last pixel index is 79, and the rect
                // becomes 0,0,79,29.
                rect = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                ZDButton.buttonStyle btnStyle = ZDButton.buttonStyle.ButtonNormal;
                // Focus plus hover gives ButtonFocuseAndMouseOver, hover alone gives
                // ButtonMouseOver, focus alone gives ButtonFocuse, and neither gives ButtonNormal.
                if (mouseover && this.Focused)
                {
                    btnStyle = ZDButton.buttonStyle.ButtonFocuseAndMouseOver;
                }
                else if (mouseover)
                {
                    btnStyle = ZDButton.buttonStyle.ButtonMouseOver;
                }
                else if (this.Focused)
                {
                    btnStyle = ZDButton.buttonStyle.ButtonFocuse;
                }
                DrawRoundButton(this.Text, g1, rect, btnStyle);
                // The bitmap is assigned after DrawRoundButton finishes, so the PictureBox shows
                // only complete frames.
                this.picBtn.Image = img;
                g1.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 该画布样式:圆形
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="g"></param>
        /// <param name="Location">起点位置</param>
        /// <param name="r">直径</param>
        /// <param name="btnStyle">按钮样式</param>
        public void DrawCircleButton(string text, Graphics g, Point Location, int r, buttonStyle btnStyle)
        {
            try
            {
                Graphics gr = g;
                Rectangle rect = new Rectangle(Location.X, Location.Y, r, r);
                Pen myPen = new Pen(new SolidBrush(this.ForeColor));
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gr.DrawEllipse(myPen, rect);
                if (btnStyle == buttonStyle.ButtonFocuse)
                {
                    gr.FillEllipse(new SolidBrush(this.ForeColor), rect);
                }
                else if (btnStyle == buttonStyle.ButtonMouseOver)
                {
                    gr.FillEllipse(new SolidBrush(this.ForeColor), rect);
                }
                else if (btnStyle == buttonStyle.ButtonFocuseAndMouseOver)
                {
                    gr.FillEllipse(new SolidBrush(this.ForeColor), rect);
                }
                myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                if (btnStyle != ZDButton.buttonStyle.ButtonNormal)
                {
                    gr.DrawEllipse(myPen, new Rectangle(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4));
                }
                gr.FillEllipse(new SolidBrush(this.ForeColor), new Rectangle(rect.X + 3, rect.Y + 3, rect.Width - 6, rect.Height - 6));

                StringFormat textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                gr.DrawString(text, this.Font, new SolidBrush(this.ForeColor), rect, textFormat);
                myPen.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 是否画虚线框
        /// </summary>
        public bool needDrawXuXian
        {
            set
            {
                // Only Invalidate follows. The shown bitmap is rebuilt at the next ReDrawBtn,
                // triggered by focus, mouse, size or text changes.
                if (this.NeedDrawXuXian != value)
                {
                    this.NeedDrawXuXian = value;
                    this.Invalidate();
                }
            }
            get
            {
                return this.NeedDrawXuXian;
            }
        }

        /// <summary>
        /// As with needDrawXuXian, the new value appears at the next ReDrawBtn, not at once.
        /// </summary>
        public int arc
        {
            set
            {
                this.Arc = value;
                this.Invalidate(true);
            }
            get
            {
                return this.Arc;
            }
        }

        /// <summary>
        /// No redraw here either. The width is used the next time DrawRoundButton runs.
        /// </summary>
        public void setPenWidth(float penwidth)
        {
            this.penWidth = penwidth;
        }

        /// <summary>
        /// 绘制圆角按钮
        /// </summary>
        /// <param name="Text">文本</param>
        /// <param name="g"></param>
        /// <param name="rect">绘制区域</param>
        /// <param name="btnStyle">按钮样式</param>
        public virtual void DrawRoundButton(string Text, Graphics g, Rectangle rect, buttonStyle btnStyle)
        {
            try
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Rectangle newRect = rect;
                System.Drawing.Brush brushBorder = new SolidBrush(BorderColor);
                System.Drawing.Drawing2D.GraphicsPath myPath = GlobalFunctions.GetRoundRectangle(newRect, arc);
                // The border is stroked on the full rectangle. The fill below is inset by one
                // pixel so it does not cover the stroke.
                g.DrawPath(new Pen(brushBorder, penWidth), myPath);
                newRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
                myPath = GlobalFunctions.GetRoundRectangle(newRect, arc);
                // A disabled button always gets DisabledBackColor, whatever the hover or focus
                // state.
                if (this.Enabled == true)
                {
                    if (btnStyle == buttonStyle.ButtonMouseOver || btnStyle == buttonStyle.ButtonFocuseAndMouseOver)
                    {
                        g.FillPath(new SolidBrush(this.mouseEnterBackColor), myPath);
                    }
                    else
                    {
                        g.FillPath(new SolidBrush(this.BackColor), myPath);
                    }
                }
                else//如果是灰化的状态
                {
                    g.FillPath(new SolidBrush(this.DisabledBackColor), myPath);
                }
                if (btnStyle == ZDButton.buttonStyle.ButtonFocuse || btnStyle == ZDButton.buttonStyle.ButtonFocuseAndMouseOver)
                {
                    if (NeedDrawXuXian)
                    {
                        // This reassignment also moves the text area in by one more pixel, because
                        // textRect is built from newRect.
                        newRect = new Rectangle(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4);
                        myPath = GlobalFunctions.GetRoundRectangle(newRect, arc);

                        Pen myBorderpen = new Pen(BorderColor, 0.2f);
                        myBorderpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        g.DrawPath(myBorderpen, myPath);
                        myBorderpen.Dispose();
                    }
                }
                //绘制文本
                int textHeight = GlobalFunctions.GetFontHeight(this.CreateGraphics(), this.Font);
                // Centres a strip one text height tall. Take newRect 1,1,77,27 and textHeight 12:
                // Y = 1 + (27-12)/2 + 0.5 = 9, X = 2, width 75, height 14.
                RectangleF textRect = new RectangleF(newRect.X + 1, newRect.Y + (newRect.Height - textHeight) / 2f + 0.5f, newRect.Width - 2f, textHeight + 2f);
                StringFormat textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                textFormat.Trimming = StringTrimming.Character;
                SolidBrush brushText = new SolidBrush(ForeColor);
                // Hover text colour is used whenever the mouse is over the button, whether or not
                // it is focused.
                if (btnStyle == buttonStyle.ButtonMouseOver || btnStyle == buttonStyle.ButtonFocuseAndMouseOver)
                {
                    brushText = new SolidBrush(this.mouseEnterForeColor);
                }
                g.DrawString(Text, this.Font, brushText, textRect, textFormat);

                brushBorder.Dispose();
                // Restores default smoothing so later drawing on the same Graphics is not
                // antialiased.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// The four combinations of the mouse-over and focused states. ReDrawBtn chooses one, and
        /// the drawing methods branch on it.
        /// </summary>
        public enum buttonStyle
        {
            ButtonNormal,
            ButtonFocuse,
            ButtonMouseOver,
            ButtonFocuseAndMouseOver,
        }
    }
}
