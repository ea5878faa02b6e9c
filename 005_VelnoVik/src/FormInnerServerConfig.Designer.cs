namespace VelnoVik
{
    partial class FormInnerServerConfig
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_stockHK = new System.Windows.Forms.TableLayoutPanel();
            this.label_tradeServerIp = new System.Windows.Forms.Label();
            this.textbox_marketServerIp = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_brokerId = new System.Windows.Forms.Label();
            this.textbox_brokerId = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.textbox_tradeServerIp = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_tradeServerPort = new System.Windows.Forms.Label();
            this.label_marketServerIp = new System.Windows.Forms.Label();
            this.textbox_tradeServerPort = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_marketServerPort = new System.Windows.Forms.Label();
            this.textbox_marketServerPort = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_name = new System.Windows.Forms.Label();
            this.textbox_name = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.panel_Com = new System.Windows.Forms.Panel();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_clear = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Add = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.dataGridView_FrontServer = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_FrontServer = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.col_operation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.tableLayoutPanel_stockHK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_marketServerIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_brokerId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_tradeServerIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_tradeServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_marketServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_name.Properties)).BeginInit();
            this.panel_Com.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FrontServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_FrontServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_stockHK
            // 
            this.tableLayoutPanel_stockHK.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_stockHK.ColumnCount = 4;
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 315F));
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_tradeServerIp, 0, 1);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textbox_marketServerIp, 1, 3);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_brokerId, 0, 5);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textbox_brokerId, 1, 5);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textbox_tradeServerIp, 1, 1);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_tradeServerPort, 2, 1);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_marketServerIp, 0, 3);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textbox_tradeServerPort, 3, 1);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_marketServerPort, 2, 3);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textbox_marketServerPort, 3, 3);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_name, 2, 5);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textbox_name, 3, 5);
            this.tableLayoutPanel_stockHK.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_stockHK.Location = new System.Drawing.Point(12, 0);
            this.tableLayoutPanel_stockHK.Name = "tableLayoutPanel_stockHK";
            this.tableLayoutPanel_stockHK.RowCount = 7;
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_stockHK.Size = new System.Drawing.Size(783, 119);
            this.tableLayoutPanel_stockHK.TabIndex = 120;
            // 
            // label_tradeServerIp
            // 
            this.label_tradeServerIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_tradeServerIp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tradeServerIp.Location = new System.Drawing.Point(3, 19);
            this.label_tradeServerIp.Margin = new System.Windows.Forms.Padding(3);
            this.label_tradeServerIp.Name = "label_tradeServerIp";
            this.label_tradeServerIp.Size = new System.Drawing.Size(141, 22);
            this.label_tradeServerIp.TabIndex = 146;
            this.label_tradeServerIp.Text = "交易服务器IP地址";
            this.label_tradeServerIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_marketServerIp
            // 
            this.textbox_marketServerIp.Location = new System.Drawing.Point(147, 51);
            this.textbox_marketServerIp.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_marketServerIp.Name = "textbox_marketServerIp";
            this.textbox_marketServerIp.NeedResetSize = true;
            this.textbox_marketServerIp.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textbox_marketServerIp.Properties.Appearance.Options.UseFont = true;
            this.textbox_marketServerIp.Properties.AutoHeight = false;
            this.textbox_marketServerIp.Size = new System.Drawing.Size(170, 24);
            this.textbox_marketServerIp.TabIndex = 2;
            this.textbox_marketServerIp.UseCustomerStyle = false;
            // 
            // label_brokerId
            // 
            this.label_brokerId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_brokerId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_brokerId.Location = new System.Drawing.Point(3, 89);
            this.label_brokerId.Margin = new System.Windows.Forms.Padding(3);
            this.label_brokerId.Name = "label_brokerId";
            this.label_brokerId.Size = new System.Drawing.Size(141, 22);
            this.label_brokerId.TabIndex = 154;
            this.label_brokerId.Text = "经纪商brokerId";
            this.label_brokerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_brokerId
            // 
            this.textbox_brokerId.Location = new System.Drawing.Point(147, 86);
            this.textbox_brokerId.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_brokerId.Name = "textbox_brokerId";
            this.textbox_brokerId.NeedResetSize = true;
            this.textbox_brokerId.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textbox_brokerId.Properties.Appearance.Options.UseFont = true;
            this.textbox_brokerId.Properties.AutoHeight = false;
            this.textbox_brokerId.Size = new System.Drawing.Size(170, 24);
            this.textbox_brokerId.TabIndex = 4;
            this.textbox_brokerId.UseCustomerStyle = false;
            // 
            // textbox_tradeServerIp
            // 
            this.textbox_tradeServerIp.Location = new System.Drawing.Point(147, 16);
            this.textbox_tradeServerIp.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_tradeServerIp.Name = "textbox_tradeServerIp";
            this.textbox_tradeServerIp.NeedResetSize = true;
            this.textbox_tradeServerIp.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textbox_tradeServerIp.Properties.Appearance.Options.UseFont = true;
            this.textbox_tradeServerIp.Properties.AutoHeight = false;
            this.textbox_tradeServerIp.Size = new System.Drawing.Size(170, 24);
            this.textbox_tradeServerIp.TabIndex = 0;
            this.textbox_tradeServerIp.UseCustomerStyle = false;
            // 
            // label_tradeServerPort
            // 
            this.label_tradeServerPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_tradeServerPort.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tradeServerPort.Location = new System.Drawing.Point(335, 19);
            this.label_tradeServerPort.Margin = new System.Windows.Forms.Padding(3);
            this.label_tradeServerPort.Name = "label_tradeServerPort";
            this.label_tradeServerPort.Size = new System.Drawing.Size(130, 22);
            this.label_tradeServerPort.TabIndex = 22;
            this.label_tradeServerPort.Text = "交易服务器端口";
            this.label_tradeServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_marketServerIp
            // 
            this.label_marketServerIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_marketServerIp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_marketServerIp.Location = new System.Drawing.Point(3, 54);
            this.label_marketServerIp.Margin = new System.Windows.Forms.Padding(3);
            this.label_marketServerIp.Name = "label_marketServerIp";
            this.label_marketServerIp.Size = new System.Drawing.Size(141, 22);
            this.label_marketServerIp.TabIndex = 104;
            this.label_marketServerIp.Text = "行情服务器IP地址";
            this.label_marketServerIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_tradeServerPort
            // 
            this.textbox_tradeServerPort.Location = new System.Drawing.Point(468, 16);
            this.textbox_tradeServerPort.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_tradeServerPort.Name = "textbox_tradeServerPort";
            this.textbox_tradeServerPort.NeedResetSize = true;
            this.textbox_tradeServerPort.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textbox_tradeServerPort.Properties.Appearance.Options.UseFont = true;
            this.textbox_tradeServerPort.Properties.AutoHeight = false;
            this.textbox_tradeServerPort.Size = new System.Drawing.Size(170, 24);
            this.textbox_tradeServerPort.TabIndex = 1;
            this.textbox_tradeServerPort.UseCustomerStyle = false;
            // 
            // label_marketServerPort
            // 
            this.label_marketServerPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_marketServerPort.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_marketServerPort.Location = new System.Drawing.Point(335, 54);
            this.label_marketServerPort.Margin = new System.Windows.Forms.Padding(3);
            this.label_marketServerPort.Name = "label_marketServerPort";
            this.label_marketServerPort.Size = new System.Drawing.Size(130, 22);
            this.label_marketServerPort.TabIndex = 153;
            this.label_marketServerPort.Text = "行情服务器端口";
            this.label_marketServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_marketServerPort
            // 
            this.textbox_marketServerPort.Location = new System.Drawing.Point(468, 51);
            this.textbox_marketServerPort.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_marketServerPort.Name = "textbox_marketServerPort";
            this.textbox_marketServerPort.NeedResetSize = true;
            this.textbox_marketServerPort.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textbox_marketServerPort.Properties.Appearance.Options.UseFont = true;
            this.textbox_marketServerPort.Properties.AutoHeight = false;
            this.textbox_marketServerPort.Size = new System.Drawing.Size(170, 24);
            this.textbox_marketServerPort.TabIndex = 3;
            this.textbox_marketServerPort.UseCustomerStyle = false;
            // 
            // label_name
            // 
            this.label_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_name.Location = new System.Drawing.Point(335, 89);
            this.label_name.Margin = new System.Windows.Forms.Padding(3);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(130, 22);
            this.label_name.TabIndex = 155;
            this.label_name.Text = "服务器配置名称";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_name
            // 
            this.textbox_name.Location = new System.Drawing.Point(468, 86);
            this.textbox_name.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_name.Name = "textbox_name";
            this.textbox_name.NeedResetSize = true;
            this.textbox_name.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textbox_name.Properties.Appearance.Options.UseFont = true;
            this.textbox_name.Properties.AutoHeight = false;
            this.textbox_name.Size = new System.Drawing.Size(170, 24);
            this.textbox_name.TabIndex = 5;
            this.textbox_name.UseCustomerStyle = false;
            // 
            // panel_Com
            // 
            this.panel_Com.BackColor = System.Drawing.Color.Transparent;
            this.panel_Com.Controls.Add(this.btn_Close);
            this.panel_Com.Controls.Add(this.button_clear);
            this.panel_Com.Controls.Add(this.button_Add);
            this.panel_Com.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Com.Location = new System.Drawing.Point(12, 119);
            this.panel_Com.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Com.Name = "panel_Com";
            this.panel_Com.Size = new System.Drawing.Size(783, 58);
            this.panel_Com.TabIndex = 122;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Location = new System.Drawing.Point(454, 10);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(47, 23, 0, 0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(93, 33);
            this.btn_Close.TabIndex = 8;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseCustomerStyle = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // button_clear
            // 
            this.button_clear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_clear.Font = new System.Drawing.Font("宋体", 9F);
            this.button_clear.Location = new System.Drawing.Point(333, 10);
            this.button_clear.Margin = new System.Windows.Forms.Padding(47, 23, 0, 0);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(93, 33);
            this.button_clear.TabIndex = 7;
            this.button_clear.Text = "清 除";
            this.button_clear.UseCustomerStyle = false;
            this.button_clear.Click += new System.EventHandler(this.btn_Clean_Click);
            // 
            // button_Add
            // 
            this.button_Add.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Add.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Add.Location = new System.Drawing.Point(203, 10);
            this.button_Add.Margin = new System.Windows.Forms.Padding(47, 23, 0, 0);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(93, 33);
            this.button_Add.TabIndex = 6;
            this.button_Add.Text = "添 加";
            this.button_Add.UseCustomerStyle = false;
            this.button_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // dataGridView_FrontServer
            // 
            this.dataGridView_FrontServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_FrontServer.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.dataGridView_FrontServer.Location = new System.Drawing.Point(12, 177);
            this.dataGridView_FrontServer.MainView = this.gv_dataGridView_FrontServer;
            this.dataGridView_FrontServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView_FrontServer.Name = "dataGridView_FrontServer";
            this.dataGridView_FrontServer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.dataGridView_FrontServer.Size = new System.Drawing.Size(783, 270);
            this.dataGridView_FrontServer.TabIndex = 123;
            this.dataGridView_FrontServer.UseCustomerStyle = true;
            this.dataGridView_FrontServer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_FrontServer});
            // 
            // gv_dataGridView_FrontServer
            // 
            this.gv_dataGridView_FrontServer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_operation});
            this.gv_dataGridView_FrontServer.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_FrontServer.GridControl = this.dataGridView_FrontServer;
            this.gv_dataGridView_FrontServer.Name = "gv_dataGridView_FrontServer";
            this.gv_dataGridView_FrontServer.strFilePath = null;
            this.gv_dataGridView_FrontServer.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.dataGridView_FrontServer_CellContentClick);
            this.gv_dataGridView_FrontServer.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gv_dataGridView_FrontServer_CustomColumnDisplayText);
            this.gv_dataGridView_FrontServer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_dataGridView_FrontServer_MouseDown);
            // 
            // col_operation
            // 
            this.col_operation.AppearanceCell.Options.UseTextOptions = true;
            this.col_operation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_operation.AppearanceHeader.Options.UseTextOptions = true;
            this.col_operation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_operation.Caption = "操作";
            this.col_operation.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.col_operation.Name = "col_operation";
            this.col_operation.Visible = true;
            this.col_operation.VisibleIndex = 0;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // FormInnerServerConfig
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 449);
            this.Controls.Add(this.dataGridView_FrontServer);
            this.Controls.Add(this.panel_Com);
            this.Controls.Add(this.tableLayoutPanel_stockHK);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.Name = "FormInnerServerConfig";
            this.Padding = new System.Windows.Forms.Padding(12, 0, 12, 2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "内盘服务配置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InnerServerConfig_FormClosing);
            this.Load += new System.EventHandler(this.InnerServerConfig_Load);
            this.tableLayoutPanel_stockHK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textbox_marketServerIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_brokerId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_tradeServerIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_tradeServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_marketServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbox_name.Properties)).EndInit();
            this.panel_Com.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FrontServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_FrontServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_stockHK;
        private System.Windows.Forms.Label label_tradeServerPort;
        private System.Windows.Forms.Label label_tradeServerIp;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textbox_marketServerIp;
        private System.Windows.Forms.Label label_marketServerIp;
        private System.Windows.Forms.Panel panel_Com;
        private System.Windows.Forms.Label label_marketServerPort;
        private System.Windows.Forms.Label label_brokerId;
        private System.Windows.Forms.Label label_name;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textbox_marketServerPort;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textbox_brokerId;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textbox_name;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Close;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_clear;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Add;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textbox_tradeServerPort;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textbox_tradeServerIp;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridView_FrontServer;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGridView_FrontServer;
        private DevExpress.XtraGrid.Columns.GridColumn col_operation;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
    }
}
