namespace BaseLib
{
    partial class ZDToolMenuControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SeparatorControl separatorControl2;

        private System.Windows.Forms.Label toolStripLabel_systemNews;

        private System.Windows.Forms.Label toolStripLabel_systemLock;

        private System.Windows.Forms.Label toolStripLabel_StockHKAlarm;

        private DevExpress.XtraEditors.SeparatorControl separatorControl1;

       
        private System.Windows.Forms.Label toolStripLabel_min;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Online;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SystemTool;
       
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SystemHelp;
        public System.Windows.Forms.Label toolStripLabel_max;
        private System.Windows.Forms.Label toolStripLabel_close;
        private TelnoRio.Controls.ZDButton toolStripLabel_tool;
        private TelnoRio.Controls.ZDButton toolStripButton_account;
        private TelnoRio.Controls.ZDButton toolStripLabel_importentNotice;
        private TelnoRio.Controls.ZDButton toolStripLabel_Text;
        private System.Windows.Forms.Label toolStripLabel_download;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZDToolMenuControl));
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.toolStripLabel_tool = new TelnoRio.Controls.ZDButton();
            this.toolStripButton_account = new TelnoRio.Controls.ZDButton();
            this.toolStripLabel_importentNotice = new TelnoRio.Controls.ZDButton();
            this.toolStripLabel_Text = new TelnoRio.Controls.ZDButton();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStripLabel_systemLock = new System.Windows.Forms.Label();
            this.toolStripLabel_StockHKAlarm = new System.Windows.Forms.Label();
            this.toolStripLabel_systemNews = new System.Windows.Forms.Label();
            this.toolStripLabel_download = new System.Windows.Forms.Label();
            this.toolStripLabel_min = new System.Windows.Forms.Label();
            this.toolStripLabel_max = new System.Windows.Forms.Label();
            this.toolStripLabel_close = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // separatorControl2
            // 
            this.separatorControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorControl2.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl2.Location = new System.Drawing.Point(432, 0);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Size = new System.Drawing.Size(22, 508);
            this.separatorControl2.TabIndex = 8;
            // 
            // separatorControl1
            // 
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Location = new System.Drawing.Point(574, 0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(22, 508);
            this.separatorControl1.TabIndex = 4;
            // 
            // toolStripLabel_tool
            // 
            this.toolStripLabel_tool.AllowFocus = false;
            this.toolStripLabel_tool.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel_tool.Appearance.Options.UseFont = true;
            this.toolStripLabel_tool.AutoSize = true;
            this.toolStripLabel_tool.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toolStripLabel_tool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolStripLabel_tool.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_tool.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.toolStripLabel_tool.Location = new System.Drawing.Point(383, 0);
            this.toolStripLabel_tool.Name = "toolStripLabel_tool";
            this.toolStripLabel_tool.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripLabel_tool.Size = new System.Drawing.Size(49, 508);
            this.toolStripLabel_tool.TabIndex = 10;
            this.toolStripLabel_tool.Text = "系统";
            this.toolStripLabel_tool.UseCustomerStyle = false;
            this.toolStripLabel_tool.Click += new System.EventHandler(this.toolStripLabel_tool_Click);
            // 
            // toolStripButton_account
            // 
            this.toolStripButton_account.AllowFocus = false;
            this.toolStripButton_account.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_account.Appearance.Options.UseFont = true;
            this.toolStripButton_account.AutoSize = true;
            this.toolStripButton_account.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toolStripButton_account.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolStripButton_account.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripButton_account.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.toolStripButton_account.Location = new System.Drawing.Point(334, 0);
            this.toolStripButton_account.Name = "toolStripButton_account";
            this.toolStripButton_account.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripButton_account.Size = new System.Drawing.Size(49, 508);
            this.toolStripButton_account.TabIndex = 11;
            this.toolStripButton_account.Tag = ZDToolMenuControl.ItemType.Account;
            this.toolStripButton_account.Text = "账户";
            this.toolStripButton_account.UseCustomerStyle = false;
            this.toolStripButton_account.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_importentNotice
            // 
            this.toolStripLabel_importentNotice.AllowFocus = false;
            this.toolStripLabel_importentNotice.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel_importentNotice.Appearance.Options.UseFont = true;
            this.toolStripLabel_importentNotice.AutoSize = true;
            this.toolStripLabel_importentNotice.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toolStripLabel_importentNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolStripLabel_importentNotice.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_importentNotice.Location = new System.Drawing.Point(261, 0);
            this.toolStripLabel_importentNotice.Name = "toolStripLabel_importentNotice";
            this.toolStripLabel_importentNotice.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripLabel_importentNotice.Size = new System.Drawing.Size(73, 508);
            this.toolStripLabel_importentNotice.TabIndex = 12;
            this.toolStripLabel_importentNotice.Tag = ZDToolMenuControl.ItemType.ImportentNotice;
            this.toolStripLabel_importentNotice.Text = "重要申明";
            this.toolStripLabel_importentNotice.UseCustomerStyle = false;
            this.toolStripLabel_importentNotice.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_Text
            // 
            this.toolStripLabel_Text.AllowFocus = false;
            this.toolStripLabel_Text.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel_Text.Appearance.Options.UseFont = true;
            this.toolStripLabel_Text.Appearance.Options.UseTextOptions = true;
            this.toolStripLabel_Text.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.toolStripLabel_Text.AutoSize = true;
            this.toolStripLabel_Text.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toolStripLabel_Text.Cursor = System.Windows.Forms.Cursors.Default;
            this.toolStripLabel_Text.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_Text.Location = new System.Drawing.Point(131, 0);
            this.toolStripLabel_Text.Name = "toolStripLabel_Text";
            this.toolStripLabel_Text.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripLabel_Text.Size = new System.Drawing.Size(130, 508);
            this.toolStripLabel_Text.TabIndex = 13;
            this.toolStripLabel_Text.Text = "示例交易系统2.0";
            this.toolStripLabel_Text.UseCustomerStyle = false;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.flyoutPanel1.Location = new System.Drawing.Point(22, 297);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Size = new System.Drawing.Size(252, 157);
            this.flyoutPanel1.TabIndex = 15;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(252, 157);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::BaseLib.Properties.Resources.ios_download;
            this.pictureBox1.Location = new System.Drawing.Point(20, 44);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::BaseLib.Properties.Resources.android_download;
            this.pictureBox2.Location = new System.Drawing.Point(132, 44);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 100);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(23, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 33);
            this.label1.TabIndex = 2;
            this.label1.Text = "iOS端下载";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(135, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 33);
            this.label2.TabIndex = 3;
            this.label2.Text = "安卓端下载";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 4);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(23, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 38);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(64, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 38);
            this.label4.TabIndex = 1;
            this.label4.Text = "下载手机版";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Image = global::BaseLib.Properties.Resources.download;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 38);
            this.label3.TabIndex = 0;
            // 
            // toolStripLabel_systemLock
            // 
            this.toolStripLabel_systemLock.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_systemLock.Image = global::BaseLib.Properties.GlobalResources.menulock_dark;
            this.toolStripLabel_systemLock.Location = new System.Drawing.Point(454, 0);
            this.toolStripLabel_systemLock.Name = "toolStripLabel_systemLock";
            this.toolStripLabel_systemLock.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_systemLock.TabIndex = 7;
            this.toolStripLabel_systemLock.Tag = ZDToolMenuControl.ItemType.SystemLock;
            this.toolStripLabel_systemLock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_systemLock.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_StockHKAlarm
            // 
            this.toolStripLabel_StockHKAlarm.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_StockHKAlarm.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_StockHKAlarm.Image")));
            this.toolStripLabel_StockHKAlarm.Location = new System.Drawing.Point(484, 0);
            this.toolStripLabel_StockHKAlarm.Name = "toolStripLabel_StockHKAlarm";
            this.toolStripLabel_StockHKAlarm.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_StockHKAlarm.TabIndex = 6;
            this.toolStripLabel_StockHKAlarm.Tag = ZDToolMenuControl.ItemType.StockAlarm;
            this.toolStripLabel_StockHKAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_StockHKAlarm.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_systemNews
            // 
            this.toolStripLabel_systemNews.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_systemNews.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_systemNews.Image")));
            this.toolStripLabel_systemNews.Location = new System.Drawing.Point(514, 0);
            this.toolStripLabel_systemNews.Name = "toolStripLabel_systemNews";
            this.toolStripLabel_systemNews.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_systemNews.TabIndex = 5;
            this.toolStripLabel_systemNews.Tag = ZDToolMenuControl.ItemType.SystemNews;
            this.toolStripLabel_systemNews.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_systemNews.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_download
            // 
            this.toolStripLabel_download.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_download.Image = global::BaseLib.Properties.SystemResourceBlack.phone;
            this.toolStripLabel_download.Location = new System.Drawing.Point(544, 0);
            this.toolStripLabel_download.Name = "toolStripLabel_download";
            this.toolStripLabel_download.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_download.TabIndex = 14;
            this.toolStripLabel_download.Tag = ZDToolMenuControl.ItemType.SystemLock;
            this.toolStripLabel_download.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_download.Click += new System.EventHandler(this.toolStripLabel_download_MouseEnter);
            // 
            // toolStripLabel_min
            // 
            this.toolStripLabel_min.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_min.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_min.Image")));
            this.toolStripLabel_min.Location = new System.Drawing.Point(596, 0);
            this.toolStripLabel_min.Name = "toolStripLabel_min";
            this.toolStripLabel_min.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_min.TabIndex = 3;
            this.toolStripLabel_min.Tag = ZDToolMenuControl.ItemType.WindowStateMin;
            this.toolStripLabel_min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_min.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_max
            // 
            this.toolStripLabel_max.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_max.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_max.Image")));
            this.toolStripLabel_max.Location = new System.Drawing.Point(626, 0);
            this.toolStripLabel_max.Name = "toolStripLabel_max";
            this.toolStripLabel_max.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_max.TabIndex = 2;
            this.toolStripLabel_max.Tag = ZDToolMenuControl.ItemType.WindowStateMax;
            this.toolStripLabel_max.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_max.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripLabel_close
            // 
            this.toolStripLabel_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripLabel_close.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_close.Image")));
            this.toolStripLabel_close.Location = new System.Drawing.Point(656, 0);
            this.toolStripLabel_close.Name = "toolStripLabel_close";
            this.toolStripLabel_close.Size = new System.Drawing.Size(30, 508);
            this.toolStripLabel_close.TabIndex = 1;
            this.toolStripLabel_close.Tag = ZDToolMenuControl.ItemType.SystemClose;
            this.toolStripLabel_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripLabel_close.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // ZDToolMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.toolStripLabel_Text);
            this.Controls.Add(this.toolStripLabel_importentNotice);
            this.Controls.Add(this.toolStripButton_account);
            this.Controls.Add(this.toolStripLabel_tool);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.toolStripLabel_systemLock);
            this.Controls.Add(this.toolStripLabel_StockHKAlarm);
            this.Controls.Add(this.toolStripLabel_systemNews);
            this.Controls.Add(this.toolStripLabel_download);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.toolStripLabel_min);
            this.Controls.Add(this.toolStripLabel_max);
            this.Controls.Add(this.toolStripLabel_close);
            this.Name = "ZDToolMenuControl";
            this.Size = new System.Drawing.Size(686, 508);
            this.Load += new System.EventHandler(this.ZDToolMenuControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
