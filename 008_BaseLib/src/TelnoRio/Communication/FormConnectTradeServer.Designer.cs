namespace BaseLib.TelnoRio.Communication
{
    partial class FormConnectTradeServer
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
            this.dataGrid_tradeServer = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_tradeServer = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.col_tradeserver_image = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_button = new System.Windows.Forms.Panel();
            this.btn_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_connect = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_msg = new System.Windows.Forms.Label();
            this.label_selectTradeServer = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_tradeServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_tradeServer)).BeginInit();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGrid_tradeServer);
            this.panel1.Controls.Add(this.panel_button);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Controls.Add(this.label_selectTradeServer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 350);
            this.panel1.TabIndex = 0;
            // 
            // dataGrid_tradeServer
            // 
            this.dataGrid_tradeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_tradeServer.Location = new System.Drawing.Point(0, 26);
            this.dataGrid_tradeServer.MainView = this.gv_dataGrid_tradeServer;
            this.dataGrid_tradeServer.Name = "dataGrid_tradeServer";
            this.dataGrid_tradeServer.Size = new System.Drawing.Size(623, 259);
            this.dataGrid_tradeServer.TabIndex = 8;
            this.dataGrid_tradeServer.UseCustomerStyle = true;
            this.dataGrid_tradeServer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_tradeServer});
            // 
            // gv_dataGrid_tradeServer
            // 
            this.gv_dataGrid_tradeServer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_tradeserver_image});
            this.gv_dataGrid_tradeServer.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_tradeServer.GridControl = this.dataGrid_tradeServer;
            this.gv_dataGrid_tradeServer.Name = "gv_dataGrid_tradeServer";
            this.gv_dataGrid_tradeServer.strFilePath = null;
            this.gv_dataGrid_tradeServer.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dataGrid_tradeServer_CellFormatting);
            // 
            // col_tradeserver_image
            // 
            this.col_tradeserver_image.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.col_tradeserver_image.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.col_tradeserver_image.AppearanceCell.Options.UseFont = true;
            this.col_tradeserver_image.AppearanceCell.Options.UseForeColor = true;
            this.col_tradeserver_image.AppearanceCell.Options.UseTextOptions = true;
            this.col_tradeserver_image.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_tradeserver_image.MaxWidth = 50;
            this.col_tradeserver_image.MinWidth = 50;
            this.col_tradeserver_image.Name = "col_tradeserver_image";
            this.col_tradeserver_image.Visible = true;
            this.col_tradeserver_image.VisibleIndex = 0;
            this.col_tradeserver_image.Width = 50;
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.btn_close);
            this.panel_button.Controls.Add(this.btn_connect);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 285);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(623, 39);
            this.panel_button.TabIndex = 6;
            // 
            // btn_close
            // 
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_close.Location = new System.Drawing.Point(314, 7);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(80, 24);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "关闭";
            this.btn_close.UseCustomerStyle = true;
            this.btn_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // btn_connect
            // 
            this.btn_connect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_connect.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_connect.Location = new System.Drawing.Point(215, 7);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(80, 24);
            this.btn_connect.TabIndex = 2;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseCustomerStyle = true;
            this.btn_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(0, 324);
            this.label_msg.Margin = new System.Windows.Forms.Padding(3);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(623, 26);
            this.label_msg.TabIndex = 7;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.label_selectTradeServer.Visible = false;
            // 
            // FormConnectTradeServer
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
            this.Name = "FormConnectTradeServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连接交易服务器";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConnectTradeServer_FormClosing);
            this.Load += new System.EventHandler(this.FormConnectTradeServer_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_tradeServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_tradeServer)).EndInit();
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_selectTradeServer;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Label label_msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_connect;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_close;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGrid_tradeServer;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGrid_tradeServer;
        private DevExpress.XtraGrid.Columns.GridColumn col_tradeserver_image;
    }
}
