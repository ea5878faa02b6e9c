/*
 * Shows a button whose whole face is a bitmap drawn in code. The bitmap sits in a picture box
 * docked inside a panel that covers the button. Every invalidation runs OnInvalidated, which calls
 * ReDrawBtn to rebuild the bitmap. In Normal mode the bitmap is a vertical gradient and border
 * taken from one of three colour tables, chosen by Enabled and State. In Simple mode
 * DrawRoundButton draws a rounded box with a side square and a plus sign, using GlobalValues
 * colours. Mouse events from the picture box are passed on to the button. Clicks are held back by
 * a timer so that a quick second click can raise DoubleClick instead.
 */
namespace BaseLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Nothing is painted in OnPaint. The visible face is the picture box image that ReDrawBtn
    /// replaces after each invalidation.
    /// </summary>
    [ToolboxItem(true)]
    public class ZDUserToolBotton : Button
    {
        /// <summary>
        /// Backing value for SelfColor. Assigning a different colour through the property rewrites
        /// the normal colour table from it.
        /// </summary>
        [Browsable(true)]
        private Color selfcolor = Color.LightSteelBlue;
        /// <summary>
        /// Backing field for BorderColor. Writing the field directly skips the repaint that the
        /// property setter triggers.
        /// </summary>
        public Color borderColor = Color.Silver;

        /// <summary>
        /// Backing field for State. Unlike the property, writing it directly does not invalidate,
        /// so the bitmap keeps the old look until some other change causes a redraw.
        /// </summary>
        public ButtonState state;

        /// <summary>
        /// Arguments are top start, top end, bottom start, bottom end, border and Scale.
        /// GetColorBlend uses this table when the control is enabled and State is neither Pressed
        /// nor Hover. With Scale 0.3, the top colours occupy the first 30% of the height.
        /// </summary>
        private RenderColorTable normalColorTable = new RenderColorTable(Color.FromArgb(0xe3, 0xef, 0xff), Color.FromArgb(0xc1, 0xdb, 0xff), Color.FromArgb(0xb3, 0xd4, 0xff), Color.FromArgb(0xc0, 0xdb, 0xff), Color.FromArgb(0x77, 0x93, 0xb9), 0.3f);

        /// <summary>
        /// Gradient and border used by GetColorBlend and GetBorderPen while State is Hover and the
        /// control is enabled.
        /// </summary>
        private RenderColorTable highlightColorTable = new RenderColorTable(Color.FromArgb(0xff, 0xf4, 0xe9), Color.FromArgb(0xfe, 0xe2, 0xc2), Color.FromArgb(0xff, 0xcf, 0x69), Color.FromArgb(0xff, 0xf9, 190), Color.FromArgb(0xff, 0xdb, 0), 0.3f);

        /// <summary>
        /// Gradient and border used while State is Pressed and the control is enabled. The blend
        /// for this state adds 0.05 to Scale for its third stop.
        /// </summary>
        private RenderColorTable clickColorTable = new RenderColorTable(Color.FromArgb(0xff, 0xba, 0x6c), Color.FromArgb(0xfd, 0xa5, 0x65), Color.FromArgb(0xfb, 0x8f, 0x42), Color.FromArgb(0xff, 0xc2, 0x6d), Color.FromArgb(0x94, 0xa3, 0xc2), 0.3f);

        /// <summary>
        /// Outline width for the pens in DrawRoundButton. The gradient border in RenderBorder uses
        /// GetBorderPen's default width instead.
        /// </summary>
        public float penWidth = 1f;

        /// <summary>
        /// RoundRectangle uses this as a float. DrawRoundButton truncates it to int before passing
        /// it to GlobalFunctions.GetRoundRectangle.
        /// </summary>
        private float cornerRadius = 2f;

        /// <summary>
        /// Defaults to Simple, so DrawRoundButton draws the face unless the mode is set to Normal.
        /// </summary>
        public ButtonMode BtnMode = ButtonMode.Simple;

        /// <summary>
        /// Fills the panel and shows the bitmap from ReDrawBtn. Because it covers the button, it
        /// receives all mouse input, and the constructor forwards that input.
        /// </summary>
        private PictureBox picBtn = new PictureBox();
        private Panel pnl = new Panel();
        /// <summary>
        /// Delays the inherited Click until the double-click time has passed, so OnClick can cancel
        /// it when a double click is detected.
        /// </summary>
        private Timer timer = new Timer();
        /// <summary>
        /// True while a single click is waiting to be raised by timer_Tick. OnClick clears it when
        /// it raises DoubleClick, and timer_Tick clears it after raising Click.
        /// </summary>
        private bool isClickflag = true;
        /// <summary>
        /// Holds the Environment.TickCount value of the last OnClick. OnClick compares the current
        /// count with it to detect a double click.
        /// </summary>
        private int previousClick = SystemInformation.DoubleClickTime;

        /// <summary>
        /// Declared by this class with the same name as the inherited event. OnClick, OnDoubleClick
        /// and picBtn_DblClick all raise this one.
        /// </summary>
        [Browsable(true)]
        public event EventHandler DoubleClick;

        /// <summary>
        /// The picture box must be created and wired here, before any redraw, because ReDrawBtn
        /// writes into it on every invalidation.
        /// </summary>
        public ZDUserToolBotton()
        {
            // Keeps the standard double-click handling on the button itself. Clicks on the picture
            // box still take the forwarding path below.
            base.SetStyle(ControlStyles.StandardDoubleClick, true);
            this.picBtn.Top = 0;
            this.picBtn.Left = 0;
            this. picBtn.Click += new EventHandler(this.picBtn_Click);
            this. picBtn.DoubleClick += new EventHandler(this.picBtn_DblClick);
            this. picBtn.MouseEnter += new EventHandler(this.picBtn_MouseEnter);
            this. picBtn.MouseLeave += new EventHandler(this.picBtn_MouseLeave);
            this. picBtn.MouseUp += new MouseEventHandler(this.picBtn_MouseUp);
            this. picBtn.MouseDown += new MouseEventHandler(this.picBtn_MouseDown);
            this. picBtn.MouseMove += new MouseEventHandler(this.picBtn_MouseMove);
            // The picture box fills the panel and the panel fills the button, so the bitmap always
            // spans the full client area.
            this.picBtn.Dock = DockStyle.Fill;
            this.pnl.Dock = DockStyle.Fill;
            this.pnl.Controls.Add(picBtn);
            this.Controls.Add(pnl);
            this.picBtn.BringToFront();
        }

        /// <summary>
        /// Only a real change rewrites the normal table. SetbottonColor does not invalidate, so the
        /// new colours appear on the next redraw.
        /// </summary>
        public Color SelfColor
        {
            get
            {
                return this.selfcolor;
            }
            set
            {
                if (this.selfcolor != value)
                {
                    this.selfcolor = value;
                    this.SetbottonColor(this.selfcolor);
                }
            }
        }

        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
                // The true argument also invalidates the child panel and picture box.
                // OnInvalidated then rebuilds the bitmap.
                Invalidate(true);
            }
        }

        /// <summary>
        /// Overridden so that changing the text colour rebuilds the bitmap. DrawText reads
        /// ForeColor in Normal mode.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// ReDrawBtn clears the button surface with BackColor, so a change here also triggers a
        /// rebuild.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// The setter clamps Scale to the range 0 to 1 on the table object it was given. For
        /// example, 1.4 becomes 1 and -0.2 becomes 0. The hover and pressed setters do not clamp.
        /// </summary>
        [Category("Appearance")]
        public RenderColorTable NomalColorTable
        {
            get
            {
                return this.normalColorTable;
            }
            set
            {
                this.normalColorTable = value;
                if (this.normalColorTable.Scale > 1f)
                {
                    this.normalColorTable.Scale = 1f;
                }
                if (this.normalColorTable.Scale < 0f)
                {
                    this.normalColorTable.Scale = 0f;
                }
                base.Invalidate();
            }
        }

        [Category("Appearance")]
        public RenderColorTable HighlightColorTable
        {
            get
            {
                return this.highlightColorTable;
            }
            set
            {
                this.highlightColorTable = value;
                base.Invalidate();
            }
        }

        [Category("Appearance")]
        public RenderColorTable ClickColorTable
        {
            get
            {
                return this.clickColorTable;
            }
            set
            {
                this.clickColorTable = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// A change takes effect on the next rebuild, which this setter starts by invalidating.
        /// </summary>
        [Category("Appearance")]
        public float CornerRadius
        {
            get
            {
                return this.cornerRadius;
            }
            set
            {
                this.cornerRadius = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// The setter is the way to change the drawn state. Invalidating makes OnInvalidated
        /// rebuild the bitmap with the matching colours.
        /// </summary>
        public ButtonState State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Border, top start and bottom start take the colour as it is. Top end and bottom end
        /// shift each channel by 10: down if the channel is above 10, otherwise up. For example,
        /// (200, 100, 5) becomes (190, 90, 15), and alpha is kept. Only the normal table changes.
        /// </summary>
        protected void SetbottonColor(Color setColor)
        {
            NomalColorTable.BorderColor = setColor;
            NomalColorTable.BottomEnd = Color.FromArgb(setColor.A, setColor.R > 10 ? setColor.R - 10 : setColor.R + 10, setColor.G > 10 ? setColor.G - 10 : setColor.G + 10, setColor.B > 10 ? setColor.B - 10 : setColor.B + 10);
            NomalColorTable.BottomStart = setColor;
            NomalColorTable.TopStart = setColor;
            NomalColorTable.TopEnd = Color.FromArgb(setColor.A, setColor.R>10?setColor.R-10:setColor.R+10, setColor.G > 10 ? setColor.G - 10 : setColor.G + 10, setColor.B > 10 ? setColor.B - 10 : setColor.B + 10);
        }

        /// <summary>
        /// Only the left button triggers a repaint. State is not changed here, so the redraw uses
        /// whatever State currently holds.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.Invalidate();
        }
        /// <summary>
        /// Enter and leave only repaint. They reach here through picBtn_MouseEnter and
        /// picBtn_MouseLeave as well as directly.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// A disabled control gets a fixed colour whatever its State. Hover and Pressed use their
        /// tables' border colours, and every other state uses the normal table. The caller disposes
        /// the returned pen.
        /// </summary>
        private Pen GetBorderPen()
        {
            if (!this.Enabled)
            {
                return new Pen(Color.FromArgb(0x77, 0x93, 0xb9));
            }
            switch (this.State)
            {
                case ButtonState.Pressed:
                    return new Pen(this.clickColorTable.BorderColor);
                case ButtonState.Hover:
                    return new Pen(this.highlightColorTable.BorderColor);
            }
            return new Pen(this.normalColorTable.BorderColor);
        }

        /// <summary>
        /// Builds the four gradient stops drawn top to bottom by RenderCenter. Pressed uses
        /// positions 0, s, s+0.05, 1, which gives 0, 0.3, 0.35, 1 for the default 0.3, so the top
        /// and bottom colours blend over a thin band. Hover and normal repeat s, which makes a hard
        /// edge between the two halves.
        /// </summary>
        private ColorBlend GetColorBlend()
        {
            ColorBlend blend = new ColorBlend();

            // Disabled overrides State entirely, so the fixed pale stops are used even when State
            // is Pressed or Hover.
            if (!this.Enabled)
            {
                blend.Colors = new Color[] 
                {   
                    Color.FromArgb(0xe8, 0xf1, 0xfc),
                    Color.FromArgb(0xe5, 0xef, 0xfb),
                    Color.FromArgb(0xd7, 0xe5, 0xf6),
                    Color.FromArgb(0xea, 0xf3, 0xfd),
                };

                blend.Positions = new float[] { 0.0f, 0.3f, 0.35f, 1.0f };
                return blend;
            }

            switch (this.State)
            {
                case ButtonState.Pressed:
                    {
                        blend.Colors = new Color[] 
                        {   
                            this.clickColorTable.TopStart,
                            this.clickColorTable.TopEnd,
                            this.clickColorTable.BottomStart,
                            this.clickColorTable.BottomEnd,
                        };

                        blend.Positions = new float[] {0.0f, this.clickColorTable.Scale, this.clickColorTable.Scale + 0.05f, 1.0f };
                        return blend;
                    }

                case ButtonState.Hover:
                    {
                        blend.Colors = new Color[] 
                        {
                            this.highlightColorTable.TopStart,
                            this.highlightColorTable.TopEnd,
                            this.highlightColorTable.BottomStart,
                            this.highlightColorTable.BottomEnd,
                        };

                        blend.Positions = new float[] { 0.0f, this.highlightColorTable.Scale, this.highlightColorTable.Scale, 1.0f };
                        return blend;
                    }
            }

            blend.Colors = new Color[] 
            {   
                this.normalColorTable.TopStart,
                this.normalColorTable.TopEnd,
                this.normalColorTable.BottomStart,
                this.normalColorTable.BottomEnd,
            };


            blend.Positions = new float[] { 0.0f, this.normalColorTable.Scale, this.normalColorTable.Scale, 1.0f };
            return blend;
        }

        /// <summary>
        /// The corner diameter is radius * 2. The arcs go clockwise from the top-right corner. With rect
        /// (0,0,80,24) and radius 2, the top-right arc box starts at x 76 and is 4x4.
        /// </summary>
        private GraphicsPath RoundRectangle(RectangleF rect, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            float diameter = radius * 2f;

            path.AddArc((rect.X + rect.Width) - diameter, rect.Y, diameter, diameter, 270f, 90f);
            path.AddArc((rect.X + rect.Width) - diameter, (rect.Y + rect.Height) - diameter, diameter, diameter, 0f, 90f);
            path.AddArc(rect.X, (rect.Y + rect.Height) - diameter, diameter, diameter, 90f, 90f);
            path.AddArc(rect.X, rect.Y, diameter, diameter, 180f, 90f);
            // CloseFigure adds the straight left edge from the last arc back to the first. The
            // top, right and bottom edges come from the lines AddArc inserts between consecutive
            // arcs.
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Shrinks the width and height by one so the 1-pixel pen's right and bottom strokes stay
        /// inside the bitmap. An 80x24 client area is outlined across 0 to 79 and 0 to 23.
        /// </summary>
        private void RenderBorder(Graphics g, Rectangle rect)
        {
            using (Pen pen = GetBorderPen())
            {
                Rectangle newRect = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                g.DrawPath(pen, this.RoundRectangle(newRect, this.cornerRadius));
            }
        }

        /// <summary>
        /// Black and White are placeholders. InterpolationColors replaces them with the blend, and
        /// the vertical mode makes the positions run from top to bottom.
        /// </summary>
        private void RenderCenter(Graphics g, Rectangle rect)
        {
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Black, Color.White, LinearGradientMode.Vertical);
            brush.InterpolationColors = GetColorBlend();

            g.FillPath(brush, this.RoundRectangle(rect, this.cornerRadius));
            brush.Dispose();
        }

        /// <summary>
        /// Draws the whole image scaled into a square as tall as the client area at its right edge.
        /// A 100x24 control gets the destination (76, 0, 24, 24).
        /// </summary>
        protected virtual void DrawImage(Graphics g)
        {
            if (this.Image != null)
            {
                RectangleF dest = this.ClientRectangle;
                dest = new RectangleF(dest.Left + this.Width - dest.Height - 0, dest.Top, dest.Height - 0, dest.Height - 0);
                RectangleF src = new RectangleF(0, 0, this.Image.Width, this.Image.Height);
                g.DrawImage(this.Image, dest, src, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Measures the text to centre it vertically and centres it horizontally through the
        /// format. The width is reduced by the image's own pixel width, not by the square that
        /// DrawImage fills.
        /// </summary>
        protected virtual void DrawText(Graphics g)
        {
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit; 
            StringFormat format = new StringFormat();
            SizeF size = g.MeasureString(Text, Font, new SizeF(this.Width,this.Height),format);

            RectangleF dest = this.ClientRectangle;
            float width = dest.Width - (this.Image == null ? 0 : this.Image.Width);
            float topic = dest.Top + (dest.Height - size.Height) / 2;
            dest = new RectangleF(dest.Left, topic, width, dest.Height);
            
            SolidBrush brush = new SolidBrush(ForeColor);
            if (!Enabled)
            {
                brush.Color = Color.FromArgb(0x8D,0x8D,0x8D);
            }
            format.Alignment = StringAlignment.Center;
            g.DrawString(Text, Font, brush, dest, format);
            brush.Dispose();
        }

   
        /// <summary>
        /// Every invalidation of the button, including Invalidate(true) from the setters, rebuilds
        /// the picture box bitmap here.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            ReDrawBtn();
        }

        /// <summary>
        /// Clears the button surface directly, then renders off-screen into a new bitmap. Zero-size
        /// controls return early because a bitmap needs a positive width and height. Any exception
        /// is logged instead of propagating out of the invalidation.
        /// </summary>
        public void ReDrawBtn()
        {
            try
            {
                using (Graphics g = this.CreateGraphics()) g.Clear(BackColor);
                Rectangle rect = this.ClientRectangle;
                if (rect.Width <= 0 || rect.Height <= 0) return;
                Bitmap bmpBackground = new Bitmap(rect.Width, rect.Height);
                Graphics bitMapGraphics = Graphics.FromImage(bmpBackground);
                bitMapGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Draw order matters: fill, then border, then image, then text, so each layer
                // paints over the one before.
                if (BtnMode == ButtonMode.Normal)
                {
                    this.RenderCenter(bitMapGraphics, this.ClientRectangle);
                    this.RenderBorder(bitMapGraphics, this.ClientRectangle);
                    this.DrawImage(bitMapGraphics);
                    this.DrawText(bitMapGraphics);
                }
                else 
                {
                    // Shrinks by one pixel so DrawRoundButton's outlines on the right and bottom
                    // edges fit in the bitmap.
                    rect = new Rectangle(rect.X, rect.Y, rect.Width-1, rect.Height-1);
                    DrawRoundButton(bitMapGraphics, rect, State);
                }
                bitMapGraphics.Dispose();
                // The old image is disposed only after the picture box holds the new one, so the
                // box never shows a disposed bitmap.
                Image oldImage = picBtn.Image;
                picBtn.Image = bmpBackground;
                if (oldImage != null) oldImage.Dispose();
            }
            catch (Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Normal selects the gradient drawing in ReDrawBtn. Simple, the default, selects
        /// DrawRoundButton.
        /// </summary>
        public enum ButtonMode
        {
            Normal,
            Simple
        }

        /// <summary>
        /// In Normal mode Disabled is drawn like Normal, because Enabled alone selects the disabled
        /// look there. DrawRoundButton has its own colours for Disabled.
        /// </summary>
        public enum ButtonState
        {
            Normal,
            Hover,
            Pressed,
            Disabled
        }

        /// <summary>
        /// Draws a full-width rounded outline and fill, then a square the height of the area at the
        /// right end with a plus sign, then text centred in the remaining width. Pressed only
        /// changes the square's background and the sign colour. Disabled also greys the border,
        /// fill and text. Text uses GlobalValues.BtnForeColor rather than ForeColor.
        /// </summary>
        public virtual void DrawRoundButton(Graphics g, Rectangle rect, ButtonState btnStyle)
        {
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias; //抗锯齿
                Rectangle myRectangle = rect;
                Brush borderBrush = new SolidBrush(GlobalValues.BtnBorderkColor);
                Color backcolor = GlobalValues.BtnBackColor;
                Color backcolor2 = GlobalValues.MainMenuBackColor;
                SolidBrush foreBrush = new SolidBrush(GlobalValues.BtnForeColor);
                Color signcolor = GlobalValues.MainFontColor;
                if (btnStyle == ButtonState.Pressed)
                {
                    signcolor = GlobalValues.DisableColor;
                    backcolor2 = GlobalValues.DisabledSignBackColor;
                }
                else if (btnStyle == ButtonState.Disabled)
                {
                    borderBrush = new SolidBrush(GlobalValues.DisabledBackColor);
                    foreBrush = new SolidBrush(GlobalValues.DisableColor);
                    backcolor = GlobalValues.DisabledBackColor;
                    signcolor = GlobalValues.DisableColor;
                    backcolor2 = GlobalValues.DisabledSignBackColor;
                }
                myRectangle = new System.Drawing.Rectangle(
                   rect.X,
                   rect.Y,
                   rect.Width,//画边框宽度 
                   rect.Height//画边框高度
                   );
                GraphicsPath gp = GlobalFunctions.GetRoundRectangle(myRectangle, (int)CornerRadius);
                g.DrawPath(new Pen(borderBrush, penWidth), gp);//画边框

                myRectangle = new System.Drawing.Rectangle(
                    rect.X+1,
                    rect.Y+1,
                    rect.Width-2,
                    rect.Height-2);
                 gp = GlobalFunctions.GetRoundRectangle(myRectangle,  (int)CornerRadius);
                 g.FillPath(new SolidBrush(backcolor), gp);



                 // For a 100x24 control, ReDrawBtn passes (0,0,99,23), so this square starts at x
                 // 1+99-23 = 77 and is 23 pixels wide and tall.
                 myRectangle = new System.Drawing.Rectangle(
                      rect.X+1 + rect.Width-rect.Height,
                       rect.Y,
                       rect.Height,//画边框宽度 
                       rect.Height//画边框高度
                       );

                 gp = GlobalFunctions.GetRoundRectangle(myRectangle, (int)CornerRadius);
                 g.DrawPath(new Pen(borderBrush, penWidth), gp);//画边框

                 myRectangle = new Rectangle(myRectangle.X+1,
                     myRectangle.Y+1,
                     myRectangle.Width-2,
                     myRectangle.Height-2);

                 gp = GlobalFunctions.GetRoundRectangle(myRectangle, (int)CornerRadius);
                 g.FillPath(new SolidBrush(backcolor2), gp);

                borderBrush.Dispose();
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                StringFormat format = new StringFormat();
                SizeF size = g.MeasureString(Text, Font, new SizeF(this.Width, this.Height), format);

                // Uses the full client area rather than the shrunk rect. Text is centred in the
                // width left of a square as wide as the client height.
                RectangleF rect2 = this.ClientRectangle;
                float width = rect2.Width - rect2.Height;
                float topic = rect2.Top + (rect2.Height - size.Height) / 2;
                rect2 = new RectangleF(rect2.Left, topic, width, rect2.Height);
               
                format.Alignment = StringAlignment.Center;
                g.DrawString(Text, Font, foreBrush, rect2, format);

                format = new StringFormat();
                 size = g.MeasureString(Text, Font, new SizeF(this.Width, this.Height), format);

                 // The sign box is the same square as the one outlined above. In the 100x24
                 // example it has X 77 and side 23.
                 rect2 = new Rectangle(
                       rect.X + 1 + rect.Width - rect.Height,
                        rect.Y,
                        rect.Height,//画边框宽度 
                        rect.Height);//画边框高度


                //绘制下拉符号
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // Plus sign strokes at 30% to 70% of the height. With height 23 and X 77, the
                // horizontal stroke runs from x 83 to 93 at y 11, and the vertical stroke is at x
                // 88 from y 6 to 16.
                g.DrawLine(new Pen(signcolor, 1), new Point((int)(rect2.X + rect.Height * 0.3), (int)(rect.Height * 0.5)),new Point((int)(rect2.X + rect.Height * 0.7), (int)(rect.Height * 0.5)));
                g.DrawLine(new Pen(signcolor, 1), new Point((int)(rect2.X + rect.Height * 0.5), (int)(rect.Height * 0.3)),new Point((int)(rect2.X + rect.Height * 0.5), (int)(rect.Height * 0.7)));

                foreBrush.Dispose();
                g.SmoothingMode = SmoothingMode.Default;
            }
            catch (Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Left empty because the picture box covers the whole button and shows the bitmap built in
        /// ReDrawBtn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// The converter lets a property grid expand a table into its colours and Scale. Scale is
        /// the fraction of the height at which the top colours give way to the bottom ones.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class RenderColorTable
        {
            public Color TopStart { get; set; }
            public Color TopEnd { get; set; }
            public float Scale { get; set; }
            public Color BottomStart { get; set; }
            public Color BottomEnd { get; set; }
            public Color BorderColor { get; set; }

            public RenderColorTable(Color topStart, Color topEnd, Color bottomStart, Color bottomEnd, Color borderColor, float scale)
            {
                this.TopStart = topStart;
                this.TopEnd = topEnd;
                this.Scale = scale;
                this.BottomStart = bottomStart;
                this.BottomEnd = bottomEnd;
                this.BorderColor = borderColor;
            }

            /// <summary>
            /// Leaves every colour as Color.Empty and Scale as 0.
            /// </summary>
            public RenderColorTable()
            {

            }
        }

        /// <summary>
        /// The inherited Click is not raised here. The timer raises it after one double-click
        /// interval unless this call raised DoubleClick. With a 500 ms interval, a second click 300
        /// ms after the first raises DoubleClick and clears the pending click. With no DoubleClick
        /// handler attached, the flag stays set and Click still fires.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            int tickCount = System.Environment.TickCount;
            this.isClickflag = true;
            if (tickCount - this.previousClick <= SystemInformation.DoubleClickTime)
            {
                if (this.DoubleClick != null)
                {
                    this.isClickflag = false;
                    this.DoubleClick(this, EventArgs.Empty);
                }
            }
            this.previousClick = tickCount;
            this.timer.Interval = SystemInformation.DoubleClickTime;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.timer.Start();
        }

        /// <summary>
        /// Raises the inherited Click at most once per pending click, because the flag is cleared
        /// before the call.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.isClickflag)
            {
                this.isClickflag = false;
                base.OnClick(e);
            }
            if (this.timer != null)
                this.timer.Dispose();
        }

        /// <summary>
        /// Declared here with the same name as the inherited method. It raises this class's
        /// DoubleClick with the given arguments.
        /// </summary>
        protected virtual void OnDoubleClick(EventArgs e)
        {
          
            if (this.DoubleClick != null)
            {
                this.DoubleClick(this, e);
            }
        }

        /// <summary>
        /// Focus comes first so the button has focus when handlers run. PerformClick routes the
        /// click into OnClick and its timer logic.
        /// </summary>
        private void picBtn_Click(object sender, System.EventArgs e)
        {
            this.Focus();
            this.PerformClick();
        }
        /// <summary>
        /// Raises DoubleClick directly from the picture box double click, without the timer check
        /// in OnClick.
        /// </summary>
        private void picBtn_DblClick(object sender, System.EventArgs e)
        {
            this.Focus();
            if (this.DoubleClick != null)
            {
                this.DoubleClick(this, e);
            }
        }
        /// <summary>
        /// Calls this class's override, so entering the picture box repaints like entering the
        /// button.
        /// </summary>
        private void picBtn_MouseEnter(object sender, System.EventArgs e)
        {
            this.OnMouseEnter(e);
        }
        private void picBtn_MouseLeave(object sender, System.EventArgs e)
        {
            this.OnMouseLeave(e);
        }
        /// <summary>
        /// Calls the base handler, so the MouseUp event is raised without the left-button repaint
        /// in this class's override. Mouse down and move are forwarded the same way.
        /// </summary>
        private void picBtn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }
        private void picBtn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        private void picBtn_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }
                
    }
}
