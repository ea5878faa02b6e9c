namespace IxviVel.SystemLayout
{
    partial class FormDefaultLayout2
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
            this.panel_dianjia = new System.Windows.Forms.Panel();
            this.panel_multiLevel = new System.Windows.Forms.Panel();
            this.panel_trade = new System.Windows.Forms.Panel();
            this.splitter_dianjia = new System.Windows.Forms.Splitter();
            this.splitter_multiLevel = new System.Windows.Forms.Splitter();
            this.splitter_trade = new System.Windows.Forms.Splitter();
            this.panel_bianjie = new System.Windows.Forms.Panel();
            this.splitter_bianjie = new System.Windows.Forms.Splitter();
            this.panel_market = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_dianjia
            // 
            this.panel_dianjia.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_dianjia.Location = new System.Drawing.Point(0, 0);
            this.panel_dianjia.Name = "panel_dianjia";
            this.panel_dianjia.Size = new System.Drawing.Size(200, 402);
            this.panel_dianjia.TabIndex = 3;
            this.panel_dianjia.VisibleChanged += new System.EventHandler(this.spc_dianjia_Panel1_VisibleChanged);
            // 
            // panel_multiLevel
            // 
            this.panel_multiLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_multiLevel.Location = new System.Drawing.Point(635, 0);
            this.panel_multiLevel.Name = "panel_multiLevel";
            this.panel_multiLevel.Size = new System.Drawing.Size(200, 402);
            this.panel_multiLevel.TabIndex = 4;
            this.panel_multiLevel.VisibleChanged += new System.EventHandler(this.spc_main_Panel2_VisibleChanged);
            // 
            // panel_trade
            // 
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_trade.Location = new System.Drawing.Point(203, 302);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Size = new System.Drawing.Size(429, 100);
            this.panel_trade.TabIndex = 5;
            this.panel_trade.VisibleChanged += new System.EventHandler(this.spc_trade_Panel2_VisibleChanged);
            // 
            // splitter_dianjia
            // 
            this.splitter_dianjia.Location = new System.Drawing.Point(200, 0);
            this.splitter_dianjia.Name = "splitter_dianjia";
            this.splitter_dianjia.Size = new System.Drawing.Size(3, 402);
            this.splitter_dianjia.TabIndex = 6;
            this.splitter_dianjia.TabStop = false;
            // 
            // splitter_multiLevel
            // 
            this.splitter_multiLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter_multiLevel.Location = new System.Drawing.Point(632, 0);
            this.splitter_multiLevel.Name = "splitter_multiLevel";
            this.splitter_multiLevel.Size = new System.Drawing.Size(3, 402);
            this.splitter_multiLevel.TabIndex = 7;
            this.splitter_multiLevel.TabStop = false;
            // 
            // splitter_trade
            // 
            this.splitter_trade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_trade.Location = new System.Drawing.Point(203, 299);
            this.splitter_trade.Name = "splitter_trade";
            this.splitter_trade.Size = new System.Drawing.Size(429, 3);
            this.splitter_trade.TabIndex = 8;
            this.splitter_trade.TabStop = false;
            // 
            // panel_bianjie
            // 
            this.panel_bianjie.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_bianjie.Location = new System.Drawing.Point(432, 0);
            this.panel_bianjie.Name = "panel_bianjie";
            this.panel_bianjie.Size = new System.Drawing.Size(200, 299);
            this.panel_bianjie.TabIndex = 9;
            this.panel_bianjie.VisibleChanged += new System.EventHandler(this.spc_market_bianjie_Panel2_VisibleChanged);
            // 
            // splitter_bianjie
            // 
            this.splitter_bianjie.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter_bianjie.Location = new System.Drawing.Point(429, 0);
            this.splitter_bianjie.Name = "splitter_bianjie";
            this.splitter_bianjie.Size = new System.Drawing.Size(3, 299);
            this.splitter_bianjie.TabIndex = 10;
            this.splitter_bianjie.TabStop = false;
            // 
            // panel_market
            // 
            this.panel_market.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_market.Location = new System.Drawing.Point(203, 0);
            this.panel_market.Name = "panel_market";
            this.panel_market.Size = new System.Drawing.Size(226, 299);
            this.panel_market.TabIndex = 11;
            // 
            // FormDefaultLayout2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 402);
            this.Controls.Add(this.panel_market);
            this.Controls.Add(this.splitter_bianjie);
            this.Controls.Add(this.panel_bianjie);
            this.Controls.Add(this.splitter_trade);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.splitter_multiLevel);
            this.Controls.Add(this.panel_multiLevel);
            this.Controls.Add(this.splitter_dianjia);
            this.Controls.Add(this.panel_dianjia);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormDefaultLayout2";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormDefaultLayout";
            this.Load += new System.EventHandler(this.FormDefaultLayout_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_dianjia;
        private System.Windows.Forms.Panel panel_multiLevel;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.Splitter splitter_dianjia;
        private System.Windows.Forms.Splitter splitter_multiLevel;
        private System.Windows.Forms.Splitter splitter_trade;
        private System.Windows.Forms.Panel panel_bianjie;
        private System.Windows.Forms.Splitter splitter_bianjie;
        private System.Windows.Forms.Panel panel_market;
    }
}
