/*
 * Draws a compact spinner with an up arrow and a down arrow, and steps a decimal Value by one for
 * each press. RedrawUpDownBtn renders the arrows and the rounded outline into bitmaps and sets
 * them as the BackgroundImage of the inner panels, so any change of size, color or read-only state
 * has to call it again. Pressing an arrow starts a Task that waits 800 ms and then repeats the
 * step about every 30 ms while the button stays down. Releasing clears the shared flags that end
 * that loop and applies one more step. A step, and the NumericUpDownValueChanged event it raises,
 * happens only while that event has a subscriber.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;

namespace BaseLib
{
    /// <summary>
    /// A bordered panel fills the control and holds panel_up above panel_down; those two panels are
    /// the clickable arrow areas.
    /// </summary>
    public class ZDNumericUpDown : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Used for the pen and the arrow fill in every drawing routine here.
        /// </summary>
        private Color borderColor = Color.Silver;
        private Panel panel_down;
        private PanelWithCustomBorder panelWithCustomBorder1;
        private Panel panel_up;
        /// <summary>
        /// Passed together with the outline rectangle to GlobalFunctions.GetRoundRectangle for the
        /// rounded outline.
        /// </summary>
        private int arc = 3;
        private float penWidth = 1;
        /// <summary>
        /// Set true by MouseDown and false by MouseUp on either arrow; the repeat loop reads it on
        /// every 5 ms tick.
        /// </summary>
        private bool isUpOrDownFlag = false;
        /// <summary>
        /// The repeat task from the latest upValue call. MouseDown starts a new one only while this
        /// is null, and MouseUp always resets it to null.
        /// </summary>
        Task task = null;
        private decimal value;
        // empty, not null, before a value is set, as a control's Text is: Mono's X11 window creation
        // reads the caption from it and throws on null
        private string text = "";
        Rectangle oldRect;
        bool readOnly = false;
        /// <summary>
        /// Cleared together with isUpOrDownFlag on release; the repeat loop runs only while both
        /// are true.
        /// </summary>
        bool taskWorkFlag = false;
        /// <summary>
        /// Volatile because the task thread reads it. Each upValue call increments it, and a loop
        /// exits once its captured number no longer matches. Example: a release at 300 ms nulls
        /// task while the first task is still in its 800 ms sleep. The next press makes the value
        /// 2, so the first task, still holding 1, leaves its loop when it wakes instead of stepping
        /// alongside the second task.
        /// </summary>
        volatile int taskGeneration = 0;
        public ZDNumericUpDown()
        {
            try
            {
                // DoubleBuffer paints off-screen before showing the result, and ResizeRedraw
                // invalidates the control on every resize.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                InitializeComponent();
            }
            catch(Exception ex)
            {
                // Failures during construction are logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                //修改该项的时候，强制刷新  
                this.Invalidate();

                // Invalidate alone repaints the bitmaps cached as BackgroundImage in the old
                // color, so they are rebuilt here with the new one.
                RedrawUpDownBtn();
            }
        }
        public decimal Value
        {
            get { return value; }
            set 
            {
                // Only stores the number: no event and no redraw. The arrow handlers raise
                // NumericUpDownValueChanged themselves after changing it.
                if (this.value != value)
                {
                    this.value = value;
                }
            }
        }
        /// <summary>
        /// Kept in the private field; the base Text is neither read nor written.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return text; }
            set { text = value; }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            panelWithCustomBorder1 = new PanelWithCustomBorder();
            panel_up = new Panel();
            panel_down = new Panel();
            panelWithCustomBorder1.SuspendLayout();
            SuspendLayout();
            // 
            // panelWithCustomBorder1
            // 
            panelWithCustomBorder1.BackColor = Color.Black;
            panelWithCustomBorder1.BorderColor = Color.Silver;
            panelWithCustomBorder1.BorderWidth = 0;
            panelWithCustomBorder1.Controls.Add(panel_up);
            panelWithCustomBorder1.Controls.Add(panel_down);
            panelWithCustomBorder1.Dock = DockStyle.Fill;
            panelWithCustomBorder1.DownBorderFlag = true;
            panelWithCustomBorder1.LeftBorderFlag = true;
            panelWithCustomBorder1.Location = new Point(0, 0);
            panelWithCustomBorder1.Margin = new Padding(0);
            panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            panelWithCustomBorder1.Padding = new Padding(3, 1, 3, 1);
            panelWithCustomBorder1.RightBorderFlag = true;
            panelWithCustomBorder1.Size = new Size(14, 22);
            panelWithCustomBorder1.TabIndex = 2;
            panelWithCustomBorder1.UpBorderFlag = true;
            // 
            // panel_up
            // 
            panel_up.ForeColor = Color.Silver;
            panel_up.Location = new Point(3, 1);
            panel_up.Margin = new Padding(0);
            panel_up.Name = "panel_up";
            panel_up.Size = new Size(8, 10);
            panel_up.TabIndex = 0;
            panel_up.MouseClick += new MouseEventHandler(panel_up_MouseClick);
            panel_up.MouseDown += new MouseEventHandler(panel_up_MouseDown);
            panel_up.MouseUp += new MouseEventHandler(panel_up_MouseUp);
            // 
            // panel_down
            // 
            panel_down.ForeColor = Color.Silver;
            panel_down.Location = new Point(3, 11);
            panel_down.Margin = new Padding(0);
            panel_down.Name = "panel_down";
            panel_down.Size = new Size(8, 10);
            panel_down.TabIndex = 1;
            panel_down.MouseClick += new MouseEventHandler(panel_down_MouseClick);
            panel_down.MouseDown += new MouseEventHandler(panel_down_MouseDown);
            panel_down.MouseUp += new MouseEventHandler(panel_down_MouseUp);
            // 
            // ZDNumericUpDown
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(panelWithCustomBorder1);
            Margin = new Padding(0);
            Name = "ZDNumericUpDown";
            Size = new Size(14, 22);
            Load += new EventHandler(ZDNumericUpDown_Load);
            SizeChanged += new EventHandler(ZDNumericUpDown_SizeChanged);
            panelWithCustomBorder1.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Lays out and draws the arrow panels once the control has loaded.
        /// </summary>
        private void ZDNumericUpDown_Load(object sender, EventArgs e)
        {
            try
            {
                ResizeNumericUpDown();
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Recomputes the arrow layout after every size change; unlike Load, this path has no try
        /// of its own.
        /// </summary>
        private void ZDNumericUpDown_SizeChanged(object sender, System.EventArgs e)
        {
            ResizeNumericUpDown();
        }
        /// <summary>
        /// 绘画控件
        /// </summary>
        /// <param name="g"></param>
        private void drawControl(Graphics g)
        {
            try
            {
                // Draws the outline, two dividing lines and both arrows straight onto g in the
                // control's own coordinates; oldRect records the rectangle this drawing was made
                // for.
                Rectangle rect = this.ClientRectangle;

                oldRect = rect;

                g.DrawLine(new Pen(new SolidBrush(BorderColor), 1), new Point(0, 0), new Point(this.Width - 1, 0));
                g.DrawLine(new Pen(new SolidBrush(BorderColor), 1), new Point(0, 0), new Point(0, this.Height - 1));
                g.DrawLine(new Pen(new SolidBrush(BorderColor), 1), new Point(0, this.Height - 1), new Point(this.Width - 1, this.Height - 1));
                g.DrawLine(new Pen(new SolidBrush(BorderColor), 1), new Point(this.Width - 1, 0), new Point(this.Width-1, this.Height-1));

                // These two lines sit half a pixel above the bottom of panel_up and 2 px below it.
                // Example: with panel_up.Height 9 they fall at y 8.5 and y 11.
                g.DrawLine(new Pen(new SolidBrush(BorderColor), 1), new PointF(0, (float)panel_up.Height - 0.5F), new PointF(this.Width-1, (float)panel_up.Height - 0.5F));
                g.DrawLine(new Pen(new SolidBrush(BorderColor), 1), new PointF(0, (float)panel_up.Height + 2), new PointF(this.Width - 1, (float)panel_up.Height + 2));
                SolidBrush rightBrush = new SolidBrush(BorderColor);
                Rectangle upRect = panel_up.ClientRectangle;
                GraphicsPath path = new GraphicsPath();
                PointF[] points = new PointF[3];
                // Up triangle with its apex centered at y 1 and its base at panel_up.Height - 2,
                // inset 2 px on each side. Example: width 14 and panel height 9 give (6.5,1),
                // (2,7) and (11,7).
                points[0] = new PointF((this.Width - 1) / 2f, 1);
                points[1] = new PointF(2, panel_up.Height - 2);
                points[2] = new PointF(this.Width - 3, panel_up.Height - 2);

                path.AddLine(points[0], points[1]);
                path.AddLine(points[1], points[2]);
                path.CloseFigure();

                g.FillPath(rightBrush, path);
                g.ResetTransform();  
                path.Dispose();

                Rectangle downRect = panel_down.ClientRectangle;
                path = new GraphicsPath();
                points = new PointF[3];
                // Down triangle whose base lies 4 px below panel_up and whose apex is at Height -
                // 2. Example: a 14x22 control with panel height 9 gives (2.5,13), (10.5,13) and
                // (6.5,20).
                points[0] = new PointF(2.5f, (float)(panel_up.Height + 4));
                points[1] = new PointF(this.Width - 3.5f, panel_up.Height + 4);
                points[2] = new PointF((this.Width - 1) / 2f, this.Height - 2);

                path.AddLine(points[0], points[1]);
                path.AddLine(points[1], points[2]);
                path.CloseFigure();

                g.FillPath(rightBrush, path);
                g.ResetTransform();
                path.Dispose();
                rightBrush.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Makes all three panels transparent so the control's background shows through, and takes
        /// both border colors from GlobalValues.BtnBorderkColor. Setting BorderColor also rebuilds
        /// the arrow bitmaps.
        /// </summary>
        public void setColor(Color backColor,Color borderColor)
        {
            try
            {
                panelWithCustomBorder1.BackColor = Color.Transparent;
                panel_up.BackColor = Color.Transparent;
                panel_down.BackColor = Color.Transparent;
                panelWithCustomBorder1.BorderColor = GlobalValues.BtnBorderkColor;
                this.BorderColor = GlobalValues.BtnBorderkColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public bool ReadOnly
        {
            get { return readOnly;}
            set
            {
                readOnly = value;
                // Disabling the panels stops their mouse events. The mouse handlers also return at
                // once while ReadOnly is set, and the bitmaps are rebuilt afterwards.
                panelWithCustomBorder1.Enabled = !readOnly;
                panel_up.Enabled = !readOnly;
                panel_down.Enabled = !readOnly;
                this.Invalidate();
                RedrawUpDownBtn();
            }
        }

        #endregion


        public void redrawControl()
        {
            try
            {
                // Public entry for rebuilding the cached outline and arrow bitmaps.
                RedrawUpDownBtn();
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDNumericUpDown_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws on the panels through CreateGraphics, so nothing is kept: the next repaint
                // of a panel shows its BackgroundImage again. The geometry matches
                // RedrawUpDownBtn.
                Graphics g = panelWithCustomBorder1.CreateGraphics();
                Brush brush = new SolidBrush(BorderColor);
                //创建画笔对象, 定义画笔的宽度  
                Pen pen = new Pen(brush, penWidth);
                // The rectangle is one pixel smaller than the panel in each direction so the pen's
                // right and bottom edges stay inside it.
                GraphicsPath path = GlobalFunctions.GetRoundRectangle(new Rectangle(panelWithCustomBorder1.ClientRectangle.X, panelWithCustomBorder1.ClientRectangle.Y,
                    panelWithCustomBorder1.Width - 1, panelWithCustomBorder1.Height - 1),arc);
                g.DrawPath(pen, path);
                g.Dispose();

                Graphics graphics = panel_up.CreateGraphics();
                Rectangle upRect = panel_up.ClientRectangle;
                path = new GraphicsPath();
                PointF[] points = new PointF[3];
                points[0] = new PointF(panel_up.Width / 2f - 0.3f, 0.5f);
                points[1] = new PointF(0, panel_up.Height - 1);
                points[2] = new PointF(panel_up.Width - 0, panel_up.Height - 1);

                path.AddLine(points[0], points[1]);
                path.AddLine(points[1], points[2]);
                path.CloseFigure();

                graphics.FillPath(brush, path);
                graphics.ResetTransform();
                path.Dispose();
                graphics.Dispose();

                Graphics rightgraphics = panel_down.CreateGraphics();
                Rectangle downRect = panel_down.ClientRectangle;
                path = new GraphicsPath();
                points = new PointF[3];
                points[0] = new PointF(0, 1.2f);
                points[1] = new PointF(panel_down.Width - 0, 1.2f);
                points[2] = new PointF(panel_down.Width / 2f - 0.2f, panel_down.Height - 1);

                path.AddLine(points[0], points[1]);
                path.AddLine(points[1], points[2]);
                path.CloseFigure();

                rightgraphics.FillPath(brush, path);
                rightgraphics.ResetTransform();
                path.Dispose();
                rightgraphics.Dispose();
                pen.Dispose();
                brush.Dispose();

                // Keeps the bordered panel above any sibling controls.
                panelWithCustomBorder1.BringToFront();
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Renders three bitmaps (the outline, the up arrow and the down arrow) and assigns each
        /// one as a panel's BackgroundImage.
        /// </summary>
        private void RedrawUpDownBtn()
        {
            try
            {
                Rectangle rect = new Rectangle(panelWithCustomBorder1.ClientRectangle.X, panelWithCustomBorder1.ClientRectangle.Y,
                    panelWithCustomBorder1.Width - 1, panelWithCustomBorder1.Height - 1);

                // Bitmap rejects a zero or negative size, so a control that has not been laid out
                // yet returns here. The arrow bitmaps have no such check: a zero-sized arrow panel
                // throws into the catch below after the outline has already been assigned.
                if (rect.Width <= 0 || rect.Height <= 0)
                {
                    return;
                }
                System.Drawing.Bitmap br = new System.Drawing.Bitmap(rect.Width, rect.Height);

                Graphics g = Graphics.FromImage(br);
                Brush brush = new SolidBrush(BorderColor);
                //创建画笔对象, 定义画笔的宽度  
                Pen pen = new Pen(brush, penWidth);
                GraphicsPath path = GlobalFunctions.GetRoundRectangle(rect, arc);
                g.DrawPath(pen, path);
                panelWithCustomBorder1.BackgroundImage = br;
                Rectangle upRect = panel_up.ClientRectangle;
                //加载图片(定义画布大小)  
                Image img = new Bitmap(upRect.Width, upRect.Height);
                //从image对象创建Graphics对象  
                Graphics wlbcg = Graphics.FromImage(img);
                path = new GraphicsPath();
                PointF[] points = new PointF[3];
                // The up arrow fills its whole panel. Example: a 10x9 panel gives the points
                // (4.7,0.5), (0,8) and (10,8).
                points[0] = new PointF(panel_up.Width / 2f - 0.3f, 0.5f);
                points[1] = new PointF(0, panel_up.Height - 1);
                points[2] = new PointF(panel_up.Width - 0, panel_up.Height - 1);

                path.AddLine(points[0], points[1]);
                path.AddLine(points[1], points[2]);
                path.CloseFigure();

                wlbcg.FillPath(brush, path);
                wlbcg.ResetTransform();
                path.Dispose();
                panel_up.BackgroundImage = img;

                Rectangle downRect = panel_down.ClientRectangle;
                //加载图片(定义画布大小)  
                img = new Bitmap(downRect.Width, downRect.Height);
                wlbcg = Graphics.FromImage(img);
                path = new GraphicsPath();
                points = new PointF[3];
                // Mirror of the up arrow. Example: a 10x9 panel gives (0,1.2), (10,1.2) and
                // (4.8,8).
                points[0] = new PointF(0, 1.2f);
                points[1] = new PointF(panel_down.Width - 0, 1.2f);
                points[2] = new PointF(panel_down.Width / 2f - 0.2f, panel_down.Height - 1);

                path.AddLine(points[0], points[1]);
                path.AddLine(points[1], points[2]);
                path.CloseFigure();

                wlbcg.FillPath(brush, path);
                wlbcg.ResetTransform();
                path.Dispose();
                panel_down.BackgroundImage = img;
                pen.Dispose();
                brush.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Any exception thrown while the base processes a window message is logged here instead of
        /// propagating.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raised after every step, both the repeated ones while a button is held and the one on
        /// release.
        /// </summary>
        public delegate void ValueChangedHandle(object sender, System.EventArgs e);
        public event ValueChangedHandle NumericUpDownValueChanged;

        /// <summary>
        /// Clicks do nothing; stepping happens in MouseDown and MouseUp.
        /// </summary>
        private void panel_up_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void panel_down_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Starts the hold-to-repeat task only if none is tracked. A press shorter than 800 ms ends
        /// before the first repeat, so it yields exactly the single step on release.
        /// </summary>
        private void panel_up_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                isUpOrDownFlag = true;
                if (task == null)
                {
                    taskWorkFlag = true;
                    upValue(true);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_up_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                // Clearing both flags ends the repeat loop at its next check. The 15 ms sleep
                // blocks the UI thread before the task state is read.
                isUpOrDownFlag = false;
                taskWorkFlag = false;
                System.Threading.Thread.Sleep(15);
                if (task != null)
                {
                    // The task is disposed only once it has ended, since a running Task cannot be
                    // disposed. Otherwise the reference is just dropped and the task finishes by
                    // itself after seeing the cleared flags.
                    if (task.IsCanceled || task.IsCompleted || task.IsFaulted)
                    {
                        task.Dispose();
                    }
                    task = null;
                }

                // One more step on every release, on top of the repeats. Example: holding for
                // about 900 ms gives repeats near 830, 860 and 890 ms, then one more on release,
                // so about four steps in all.
                if (NumericUpDownValueChanged != null)
                {
                    text = value.ToString();
                    Value = Value + 1;
                    NumericUpDownValueChanged(this, new EventArgs());
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The body runs on a thread-pool thread; isFlag true adds 1 to Value and false subtracts
        /// 1.
        /// </summary>
        private void upValue(bool isFlag)//增加或者减小值，isFlag ＝ true，则增加，反之，减小
        {
            try
            {
                // The loop sleeps step ms and adds that to passtime. When passtime equals time,
                // six ticks of 5 ms, one step is applied and the count restarts; 30 is a multiple
                // of 5, so the equality is reached.
                int time = 30;  //间隔
                int step = 5;   //间隔基础
                int passtime = 0;
                int generation = ++taskGeneration;
                task = new Task(() =>
                {
                    // The initial delay keeps a short press from repeating.
                    System.Threading.Thread.Sleep(800);
                    while (isUpOrDownFlag && taskWorkFlag && generation == taskGeneration)
                    {
                        System.Threading.Thread.Sleep(step);
                        passtime += step;
                        // The condition is checked again because the release may have come during
                        // the sleep just before it.
                        if (((isUpOrDownFlag && taskWorkFlag && generation == taskGeneration) && (passtime == time)))
                        {
                            passtime = 0;
                            // From the pool thread, Invoke runs the change and the event on the UI
                            // thread and waits for them to finish; the else branch covers a call
                            // made already on the UI thread.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    if (NumericUpDownValueChanged != null)
                                    {
                                        text = value.ToString();
                                        if (isFlag)
                                        {
                                            Value = Value + 1;
                                        }
                                        else
                                        {
                                            Value = Value - 1;
                                        }
                                        NumericUpDownValueChanged(this, new EventArgs());
                                    }
                                }));
                            }
                            else
                            {
                                if (NumericUpDownValueChanged != null)
                                {
                                    text = value.ToString();
                                    if (isFlag)
                                    {
                                        Value = Value + 1;
                                    }
                                    else
                                    {
                                        Value = Value - 1;
                                    }
                                    NumericUpDownValueChanged(this, new EventArgs());
                                }
                            }
                        }
                    }
                });

                task.Start();//开启任务
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same as the up arrow, but the repeat task subtracts 1.
        /// </summary>
        private void panel_down_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                isUpOrDownFlag = true;
                if (task == null)
                {
                    taskWorkFlag = true;
                    upValue(false);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_down_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                isUpOrDownFlag = false;
                taskWorkFlag = false;
                // Mirrors the up release but waits 10 ms and subtracts 1.
                System.Threading.Thread.Sleep(10);

                if(task!=null)
                {
                    if(task.IsCanceled || task.IsCompleted || task.IsFaulted)
                    {
                        task.Dispose();
                    }
                    task = null;
                }

                if (NumericUpDownValueChanged != null)
                {
                    text = value.ToString();
                    Value = Value - 1;
                    NumericUpDownValueChanged(this, new EventArgs());
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // A font change triggers the same relayout as a resize.
            ResizeNumericUpDown();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The layout is recomputed only when the control becomes visible, not when it is
            // hidden.
            if (this.Visible == true)
            {
                ResizeNumericUpDown();
            }
        }
        /// <summary>
        /// Sizes the bordered panel one pixel shorter than the control and splits it into two arrow
        /// panels. Example: for 14x22 the border is 21 high and each arrow panel is 10 wide and
        /// 21/2 - 1 = 9 high, placed at y 1 and y 11.
        /// </summary>
        private void ResizeNumericUpDown()
        {
            panelWithCustomBorder1.Dock = DockStyle.Top;
            panelWithCustomBorder1.Height = this.Height - 1;
            this.ForeColor = Color.Silver;
            // At a width of 7 or less, the arrow panels would be 3 or fewer pixels wide, so their
            // sizes are left unchanged.
            if (this.Width > 7)
            {
                panel_down.Width = this.Width - 4;
                panel_up.Width = this.Width - 4;
                panel_up.Height = panelWithCustomBorder1.Height / 2 - 1;
                panel_down.Height = panelWithCustomBorder1.Height / 2 - 1;
            }
            panel_up.Location = new Point(2, 1);
            // The down panel always starts at half the control's height, whatever the heights set
            // above.
            panel_down.Location = new Point(2, this.Height / 2);
            RedrawUpDownBtn();
        }
    }
}
