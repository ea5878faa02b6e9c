namespace FenneLio
{
    partial class FormPicTicks
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox_quick_order = new System.Windows.Forms.CheckBox();
            this.button_lock = new System.Windows.Forms.Button();
            this.panel_border = new System.Windows.Forms.Panel();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.toolTip_lock = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Quick = new System.Windows.Forms.ToolTip(this.components);
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel_border.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_quick_order
            // 
            this.checkBox_quick_order.AutoSize = true;
            this.checkBox_quick_order.Location = new System.Drawing.Point(75, 30);
            this.checkBox_quick_order.Name = "checkBox_quick_order";
            this.checkBox_quick_order.Size = new System.Drawing.Size(48, 16);
            this.checkBox_quick_order.TabIndex = 3;
            this.checkBox_quick_order.TabStop = false;
            this.checkBox_quick_order.Text = "快速";
            this.checkBox_quick_order.UseVisualStyleBackColor = true;
            this.checkBox_quick_order.Visible = false;
            // 
            // button_lock
            // 
            this.button_lock.BackgroundImage = global::FenneLio.Properties.Resources._lock;
            this.button_lock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_lock.Location = new System.Drawing.Point(72, 2);
            this.button_lock.Margin = new System.Windows.Forms.Padding(0);
            this.button_lock.Name = "button_lock";
            this.button_lock.Size = new System.Drawing.Size(25, 25);
            this.button_lock.TabIndex = 2;
            this.button_lock.TabStop = false;
            this.button_lock.Tag = "9999";
            this.button_lock.UseVisualStyleBackColor = true;
            this.button_lock.Click += new System.EventHandler(this.button_lock_Click);
            // 
            // panel_border
            // 
            this.panel_border.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_border.Controls.Add(this.elementHost1);
            this.panel_border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_border.Location = new System.Drawing.Point(51, 0);
            this.panel_border.Margin = new System.Windows.Forms.Padding(0);
            this.panel_border.Name = "panel_border";
            this.panel_border.Size = new System.Drawing.Size(792, 341);
            this.panel_border.TabIndex = 4;
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.SystemColors.Control;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Margin = new System.Windows.Forms.Padding(0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(792, 341);
            this.elementHost1.TabIndex = 1;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // switchMenu1
            // 
            this.switchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.switchMenu1.SelectedMenuType = default(BaseLib.SwitchMenu.MenuType);
            this.switchMenu1.SelectedName = "pic_tick";
            this.switchMenu1.Size = new System.Drawing.Size(51, 341);
            this.switchMenu1.TabIndex = 2;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormPicTicks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 341);
            this.Controls.Add(this.checkBox_quick_order);
            this.Controls.Add(this.button_lock);
            this.Controls.Add(this.panel_border);
            this.Controls.Add(this.switchMenu1);
            this.KeyPreview = true;
            this.Name = "FormPicTicks";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Tick图";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormPicTicks_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPicTicks_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPicTicks_FormClosed);
            this.Load += new System.EventHandler(this.FormPicTicks_Load);
            this.SizeChanged += new System.EventHandler(this.FormPicTicks_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormPicTicks_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormPicTicks_MouseDown);
            this.panel_border.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.Button button_lock;
        private System.Windows.Forms.CheckBox checkBox_quick_order;
        private System.Windows.Forms.Panel panel_border;
        private System.Windows.Forms.ToolTip toolTip_lock;
        private System.Windows.Forms.ToolTip toolTip_Quick;
        private BaseLib.SwitchMenu switchMenu1;
    }
}
