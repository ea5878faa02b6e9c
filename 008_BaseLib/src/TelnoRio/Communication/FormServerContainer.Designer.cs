namespace BaseLib.TelnoRio.Communication
{
    partial class FormServerContainer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tab_main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.label_selectTradeServer = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_main)).BeginInit();
            this.tab_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tab_main);
            this.panel1.Controls.Add(this.label_selectTradeServer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 350);
            this.panel1.TabIndex = 0;
            // 
            // tab_main
            // 
            this.tab_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_main.Location = new System.Drawing.Point(0, 26);
            this.tab_main.Name = "tab_main";
            this.tab_main.Size = new System.Drawing.Size(623, 324);
            this.tab_main.TabIndex = 5;
            this.tab_main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.tab_main.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tab_main_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(617, 295);
            this.xtraTabPage1.Text = "实盘";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(617, 295);
            this.xtraTabPage2.Text = "模拟盘";
            // 
            // label_selectTradeServer
            // 
            this.label_selectTradeServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_selectTradeServer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectTradeServer.Location = new System.Drawing.Point(0, 0);
            this.label_selectTradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.label_selectTradeServer.Name = "label_selectTradeServer";
            this.label_selectTradeServer.Size = new System.Drawing.Size(623, 26);
            this.label_selectTradeServer.TabIndex = 4;
            this.label_selectTradeServer.Text = "请选择要连接的交易服务器：";
            this.label_selectTradeServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormServerContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 350);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormServerContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连接交易服务器";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConnectTradeServer_FormClosing);
            this.Load += new System.EventHandler(this.FormConnectTradeServer_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab_main)).EndInit();
            this.tab_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_selectTradeServer;
        private DevExpress.XtraTab.XtraTabControl tab_main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    }
}
