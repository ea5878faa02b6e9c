/*
 * Shows a borderless strip, 30 pixels tall, with hold buy, hold sale and two account title/value
 * pairs. Each label is data-bound to the shared GlobalValues.MainDisplayInfo object, so the labels
 * change whenever its properties change. On Load the form applies the skin colors, binds the
 * labels, sets the localized buy and sale titles and fixes the height. OnShown then sets the width
 * from the last value label plus the close panel. A mouse-down on the labels or panels starts the
 * system move command, so the window can be dragged without a title bar. Closing removes the form
 * from the global list under the key given to setAddKey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using System.Runtime.InteropServices;

namespace BaseLib
{
    public class FormHoldDisplay : DummyDoc, FormInterface
    {
        #region API
        /// <summary>
        /// Sends WM_SYSCOMMAND with 0xF012, which is SC_MOVE (0xF010) plus HTCAPTION (0x0002) from
        /// the constants below, so the system runs its caption-drag move loop. Capture is released
        /// first so that loop gets the mouse input instead of the clicked control.
        /// </summary>
        private void toolstrip_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bit is ORed in so the extended styles set by the base form are kept rather
                // than replaced.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        #region variable
        private IContainer components;
        /// <summary>
        /// Identifies the form type through GetFromKey. It is separate from AddKey, which is the
        /// key later passed to GlobalFunctions.RemoveForm.
        /// </summary>
        public const int FORM_KEY = 1066;
        /// <summary>
        /// Stays -1 until setAddKey is called; if it is never set, closing passes -1 to RemoveForm.
        /// </summary>
        public int AddKey = -1;
        private PanelWithCustomBorder panelWithCustomBorder1;
        private System.Windows.Forms.Label label_close;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_AccountValue2;
        private System.Windows.Forms.Label lbl_AccountTitle2;
        private System.Windows.Forms.Label lbl_AccountValue1;
        private System.Windows.Forms.Label lbl_AccountTitle1;
        private System.Windows.Forms.Label label_holdSale_value;
        private System.Windows.Forms.Label label_holdSale_title;
        private System.Windows.Forms.Label label_holdBuy_value;
        private System.Windows.Forms.Label label_holdBuy_title;
        private System.Windows.Forms.Label label1;
        #endregion

        #region constructed
        public FormHoldDisplay()
        {
            this.InitializeComponent();

            // Records the language that is current at construction in the inherited winlanguage
            // field.
            winlanguage = GlobalValues.currentLanguage;
        }
        #endregion

        #region 初始化窗体数据
        public event InfoEvent.InfoEventHander InfoHandler;
        
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void SendInfoToFrom(InfoData obj)
        {
            
        }
        #endregion

        #region 强制刷新背景颜色
     
        /// <summary>
        /// The caller that registers the form should set this before the form closes, so that
        /// FormClosing removes the matching entry.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        private void FormHoldDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void changeFormSkinNo()
        {
            try
            {
                // Off the UI thread, the inherited ChangeSkinNODelegate is run on the control's
                // thread through Invoke, which blocks until it returns. On the UI thread the skin
                // is applied directly and the colors are set again.
                if (this.InvokeRequired)
                {
                    this.Invoke(ChangeSkinNODelegate);
                }
                else
                {
                    GlobalFunctions.changeFormSkinNo(this);
                    SetControlColor();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reads every color from the current SystemColorConfig at call time, so a skin change only
        /// shows after this runs again.
        /// </summary>
        private void SetControlColor()
        {
            this.panel1.BackColor = GlobalValues.SystemColorConfig.HoldDisplayBackColor;
            this.label_close.Image = GlobalValues.ImageClose;
            this.label_close.BackColor = GlobalValues.SystemColorConfig.HoldDisplayBackColor;
            this.panelWithCustomBorder1.BorderColor = GlobalValues.SystemColorConfig.HoldDisplayBackColor;
            // Covers every direct child of the bordered panel, including label1 and all title and
            // value labels.
            foreach (Control c in this.panelWithCustomBorder1.Controls)
            {
                c.ForeColor = GlobalValues.SystemColorConfig.HoldDisplayForeColor;
                c.BackColor = GlobalValues.SystemColorConfig.HoldDisplayBackColor;
            }
            this.panelWithCustomBorder1.BackColor = GlobalValues.SystemColorConfig.HoldDisplayBackColor;

            // Set after the loop, because the loop gives label1 the plain back color. This turns
            // the 10-pixel left spacer into a bar in the item color.
            this.label1.BackColor= GlobalValues.SystemColorConfig.HoldDisplayItemForeColor;

            lbl_AccountValue2_TextChanged(null,null);
        }

        private void FormHoldDisplay_Load(object sender, EventArgs e)
        {
            try
            {
                // Colors are set first, then bindings, which replace the designer placeholder
                // texts such as "label7" with the MainDisplayInfo values.
                SetControlColor();
                BindValue();

                // The buy and sale titles are localized here, overwriting the designer texts. The
                // two account titles come from their bindings instead.
                this.label_holdBuy_title.Text = GlobalFunctions.getTxtByKey("Common_Hold_Directory_Buy", null) + ":";
                this.label_holdSale_title.Text = GlobalFunctions.getTxtByKey("Common_Hold_Directory_Sale", null) + ":";
                this.Height = 30;
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs after Load, so the bound and localized texts have already resized the AutoSize
        /// title labels.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The labels are docked left in sequence, so lbl_AccountValue2's right edge ends the
            // row, and panel1's width leaves room for the close panel docked right. With the
            // designer layout this gives 438 + 100 + 46 = 584, narrower than the designer's 656.
            this.Width = this.lbl_AccountValue2.Left + this.lbl_AccountValue2.Width + this.panel1.Width;
        }


        /// <summary>
        /// Each binding listens for MainDisplayInfo's PropertyChanged, so later setter calls update
        /// the label text. A second Text binding on the same label throws, and the catch only logs
        /// it, so this should run once.
        /// </summary>
        private void BindValue()
        {
            try
            {
                label_holdBuy_value.DataBindings.Add("Text", GlobalValues.MainDisplayInfo, "HoldBuy");
                label_holdSale_value.DataBindings.Add("Text", GlobalValues.MainDisplayInfo, "HoldSale");
                lbl_AccountValue1.DataBindings.Add("Text", GlobalValues.MainDisplayInfo, "TodayTotal");
                lbl_AccountValue2.DataBindings.Add("Text", GlobalValues.MainDisplayInfo, "DisplayValue");
                lbl_AccountTitle1.DataBindings.Add("Text", GlobalValues.MainDisplayInfo, "TodayTotalTitle");
                lbl_AccountTitle2.DataBindings.Add("Text", GlobalValues.MainDisplayInfo, "DisplayTitle");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_AccountValue2_TextChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when set. The base call
            // then releases the controls and the window handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelWithCustomBorder1 = new BaseLib.PanelWithCustomBorder();
            this.lbl_AccountValue2 = new System.Windows.Forms.Label();
            this.lbl_AccountTitle2 = new System.Windows.Forms.Label();
            this.lbl_AccountValue1 = new System.Windows.Forms.Label();
            this.lbl_AccountTitle1 = new System.Windows.Forms.Label();
            this.label_holdSale_value = new System.Windows.Forms.Label();
            this.label_holdSale_title = new System.Windows.Forms.Label();
            this.label_holdBuy_value = new System.Windows.Forms.Label();
            this.label_holdBuy_title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_close = new System.Windows.Forms.Label();
            this.panelWithCustomBorder1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWithCustomBorder1
            // 
            this.panelWithCustomBorder1.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder1.BorderWidth = 1;
            this.panelWithCustomBorder1.Controls.Add(this.lbl_AccountValue2);
            this.panelWithCustomBorder1.Controls.Add(this.lbl_AccountTitle2);
            this.panelWithCustomBorder1.Controls.Add(this.lbl_AccountValue1);
            this.panelWithCustomBorder1.Controls.Add(this.lbl_AccountTitle1);
            this.panelWithCustomBorder1.Controls.Add(this.label_holdSale_value);
            this.panelWithCustomBorder1.Controls.Add(this.label_holdSale_title);
            this.panelWithCustomBorder1.Controls.Add(this.label_holdBuy_value);
            this.panelWithCustomBorder1.Controls.Add(this.label_holdBuy_title);
            this.panelWithCustomBorder1.Controls.Add(this.label1);
            this.panelWithCustomBorder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithCustomBorder1.DownBorderFlag = false;
            this.panelWithCustomBorder1.LeftBorderFlag = false;
            this.panelWithCustomBorder1.Location = new System.Drawing.Point(0, 0);
            this.panelWithCustomBorder1.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            this.panelWithCustomBorder1.RightBorderFlag = false;
            this.panelWithCustomBorder1.Size = new System.Drawing.Size(610, 30);
            this.panelWithCustomBorder1.TabIndex = 0;
            this.panelWithCustomBorder1.UpBorderFlag = false;
            this.panelWithCustomBorder1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // lbl_AccountValue2
            // 
            this.lbl_AccountValue2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_AccountValue2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountValue2.Location = new System.Drawing.Point(438, 0);
            this.lbl_AccountValue2.Name = "lbl_AccountValue2";
            this.lbl_AccountValue2.Size = new System.Drawing.Size(100, 30);
            this.lbl_AccountValue2.TabIndex = 17;
            this.lbl_AccountValue2.Text = "label7";
            this.lbl_AccountValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_AccountValue2.TextChanged += new System.EventHandler(this.lbl_AccountValue2_TextChanged);
            this.lbl_AccountValue2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // lbl_AccountTitle2
            // 
            this.lbl_AccountTitle2.AutoSize = true;
            this.lbl_AccountTitle2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_AccountTitle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountTitle2.Location = new System.Drawing.Point(401, 0);
            this.lbl_AccountTitle2.Name = "lbl_AccountTitle2";
            this.lbl_AccountTitle2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbl_AccountTitle2.Size = new System.Drawing.Size(37, 24);
            this.lbl_AccountTitle2.TabIndex = 16;
            this.lbl_AccountTitle2.Text = "盈亏";
            this.lbl_AccountTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_AccountTitle2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // lbl_AccountValue1
            // 
            this.lbl_AccountValue1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_AccountValue1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountValue1.Location = new System.Drawing.Point(301, 0);
            this.lbl_AccountValue1.Name = "lbl_AccountValue1";
            this.lbl_AccountValue1.Size = new System.Drawing.Size(100, 30);
            this.lbl_AccountValue1.TabIndex = 15;
            this.lbl_AccountValue1.Text = "label5";
            this.lbl_AccountValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_AccountValue1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // lbl_AccountTitle1
            // 
            this.lbl_AccountTitle1.AutoSize = true;
            this.lbl_AccountTitle1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_AccountTitle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountTitle1.Location = new System.Drawing.Point(264, 0);
            this.lbl_AccountTitle1.Name = "lbl_AccountTitle1";
            this.lbl_AccountTitle1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbl_AccountTitle1.Size = new System.Drawing.Size(37, 24);
            this.lbl_AccountTitle1.TabIndex = 14;
            this.lbl_AccountTitle1.Text = "可用";
            this.lbl_AccountTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_AccountTitle1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // label_holdSale_value
            // 
            this.label_holdSale_value.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_holdSale_value.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdSale_value.Location = new System.Drawing.Point(179, 0);
            this.label_holdSale_value.Name = "label_holdSale_value";
            this.label_holdSale_value.Size = new System.Drawing.Size(85, 30);
            this.label_holdSale_value.TabIndex = 13;
            this.label_holdSale_value.Text = "label3";
            this.label_holdSale_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_holdSale_value.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // label_holdSale_title
            // 
            this.label_holdSale_title.AutoSize = true;
            this.label_holdSale_title.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_holdSale_title.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdSale_title.Location = new System.Drawing.Point(142, 0);
            this.label_holdSale_title.Name = "label_holdSale_title";
            this.label_holdSale_title.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label_holdSale_title.Size = new System.Drawing.Size(37, 24);
            this.label_holdSale_title.TabIndex = 12;
            this.label_holdSale_title.Text = "持卖";
            this.label_holdSale_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_holdSale_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // label_holdBuy_value
            // 
            this.label_holdBuy_value.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_holdBuy_value.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdBuy_value.Location = new System.Drawing.Point(57, 0);
            this.label_holdBuy_value.Name = "label_holdBuy_value";
            this.label_holdBuy_value.Size = new System.Drawing.Size(85, 30);
            this.label_holdBuy_value.TabIndex = 11;
            this.label_holdBuy_value.Text = "label2";
            this.label_holdBuy_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_holdBuy_value.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // label_holdBuy_title
            // 
            this.label_holdBuy_title.AutoSize = true;
            this.label_holdBuy_title.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_holdBuy_title.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdBuy_title.Location = new System.Drawing.Point(10, 0);
            this.label_holdBuy_title.Name = "label_holdBuy_title";
            this.label_holdBuy_title.Padding = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.label_holdBuy_title.Size = new System.Drawing.Size(47, 24);
            this.label_holdBuy_title.TabIndex = 10;
            this.label_holdBuy_title.Text = "持买";
            this.label_holdBuy_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_holdBuy_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 30);
            this.label1.TabIndex = 18;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(610, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(46, 30);
            this.panel1.TabIndex = 9;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstrip_MouseDown);
            // 
            // label_close
            // 
            this.label_close.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_close.Location = new System.Drawing.Point(6, 4);
            this.label_close.Margin = new System.Windows.Forms.Padding(0);
            this.label_close.Name = "label_close";
            this.label_close.Size = new System.Drawing.Size(26, 20);
            this.label_close.TabIndex = 8;
            this.label_close.Text = "×";
            this.label_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_close.Click += new System.EventHandler(this.label_close_Click);
            // 
            // FormHoldDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 30);
            this.Controls.Add(this.panelWithCustomBorder1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormHoldDisplay";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormHoldDisplay";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHoldDisplay_FormClosing);
            this.Load += new System.EventHandler(this.FormHoldDisplay_Load);
            this.panelWithCustomBorder1.ResumeLayout(false);
            this.panelWithCustomBorder1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Grip and separator colors follow the skin's default back and grid colors, and the
        /// selected and pressed states are red. The toolstrip border, gradients and overflow button
        /// use the grid selection back color. The getters read GlobalValues on every access, so new
        /// skin colors are used at the next paint.
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public RenderColorTable()
            { }
            public override Color GripDark
            {
                get
                {
                    return GlobalValues.SystemColorConfig.DefaultBackColor;
                }
            }
            public override Color GripLight
            {
                get
                {
                    return GlobalValues.SystemColorConfig.DefaultBackColor;
                }
            }
            public override Color SeparatorLight
            {
                get
                {
                    return GlobalValues.SystemColorConfig.DefaultBackColor;
                }
            }
            public override Color SeparatorDark
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                }
            }


            public override Color MenuItemSelected
            {
                get
                {
                    return Color.Red;
                }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    return Color.Red;
                }
            }

            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color ButtonPressedBorder
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color ButtonPressedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }
            //背景色
            public override Color ToolStripBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }

            public override Color ToolStripGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }

            public override Color ToolStripGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }

            public override Color ToolStripGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }

            public override Color OverflowButtonGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }

            public override Color OverflowButtonGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }

            public override Color OverflowButtonGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                }
            }
        }

        /// <summary>
        /// Draws toolstrips with RenderColorTable instead of the system colors.
        /// </summary>
        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            { }
        }

        /// <summary>
        /// Win32 imports for the drag-to-move in toolstrip_MouseDown.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// SC_MOVE plus HTCAPTION gives the 0xF012 command sent on mouse-down.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
    }
}
