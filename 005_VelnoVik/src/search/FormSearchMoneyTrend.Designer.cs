namespace VelnoVik.search
{
    partial class FormSearchMoneyTrend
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlSearchMoneyTrend = new BaseLib.TelnoRio.Controls.ZDPanelControl();
            this.btnClose = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btnSearch = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lblStartDt = new System.Windows.Forms.Label();
            this.lblEndDt = new System.Windows.Forms.Label();
            this.dtStartDt = new System.Windows.Forms.DateTimePicker();
            this.dtEndDt = new System.Windows.Forms.DateTimePicker();
            this.pnlMoneyTrend = new BaseLib.PanelWithCustomBorder();
            this.moneyChart = new BaseLib.ZDGraphicBox.ZDGraphicBox();
            this.btnCancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchMoneyTrend)).BeginInit();
            this.pnlSearchMoneyTrend.SuspendLayout();
            this.pnlMoneyTrend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moneyChart)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearchMoneyTrend
            // 
            this.pnlSearchMoneyTrend.Controls.Add(this.btnClose);
            this.pnlSearchMoneyTrend.Controls.Add(this.btnSearch);
            this.pnlSearchMoneyTrend.Controls.Add(this.lblStartDt);
            this.pnlSearchMoneyTrend.Controls.Add(this.lblEndDt);
            this.pnlSearchMoneyTrend.Controls.Add(this.dtStartDt);
            this.pnlSearchMoneyTrend.Controls.Add(this.dtEndDt);
            this.pnlSearchMoneyTrend.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchMoneyTrend.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchMoneyTrend.Name = "pnlSearchMoneyTrend";
            this.pnlSearchMoneyTrend.Padding = new System.Windows.Forms.Padding(0, 11, 0, 0);
            this.pnlSearchMoneyTrend.Size = new System.Drawing.Size(770, 59);
            this.pnlSearchMoneyTrend.TabIndex = 6;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("宋体", 9F);
            this.btnClose.Location = new System.Drawing.Point(576, 13);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关 闭";
            this.btnClose.UseCustomerStyle = true;
            this.btnClose.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSearch.Location = new System.Drawing.Point(486, 13);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseCustomerStyle = true;
            this.btnSearch.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // lblStartDt
            // 
            this.lblStartDt.AutoSize = true;
            this.lblStartDt.Location = new System.Drawing.Point(5, 17);
            this.lblStartDt.Name = "lblStartDt";
            this.lblStartDt.Size = new System.Drawing.Size(67, 14);
            this.lblStartDt.TabIndex = 1;
            this.lblStartDt.Text = "开始日期：";
            // 
            // lblEndDt
            // 
            this.lblEndDt.AutoSize = true;
            this.lblEndDt.Location = new System.Drawing.Point(253, 17);
            this.lblEndDt.Name = "lblEndDt";
            this.lblEndDt.Size = new System.Drawing.Size(67, 14);
            this.lblEndDt.TabIndex = 3;
            this.lblEndDt.Text = "结束日期：";
            // 
            // dtStartDt
            // 
            this.dtStartDt.CustomFormat = "yyyy-MM-dd";
            this.dtStartDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDt.Location = new System.Drawing.Point(86, 13);
            this.dtStartDt.Name = "dtStartDt";
            this.dtStartDt.Size = new System.Drawing.Size(146, 22);
            this.dtStartDt.TabIndex = 0;
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "yyyy-MM-dd";
            this.dtEndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDt.Location = new System.Drawing.Point(330, 13);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(146, 22);
            this.dtEndDt.TabIndex = 2;
            // 
            // pnlMoneyTrend
            // 
            this.pnlMoneyTrend.BorderColor = System.Drawing.Color.Silver;
            this.pnlMoneyTrend.BorderWidth = 0;
            this.pnlMoneyTrend.Controls.Add(this.moneyChart);
            this.pnlMoneyTrend.Controls.Add(this.btnCancel);
            this.pnlMoneyTrend.Controls.Add(this.lblInfo);
            this.pnlMoneyTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMoneyTrend.DownBorderFlag = true;
            this.pnlMoneyTrend.LeftBorderFlag = false;
            this.pnlMoneyTrend.Location = new System.Drawing.Point(0, 59);
            this.pnlMoneyTrend.Name = "pnlMoneyTrend";
            this.pnlMoneyTrend.RightBorderFlag = true;
            this.pnlMoneyTrend.Size = new System.Drawing.Size(770, 399);
            this.pnlMoneyTrend.TabIndex = 7;
            this.pnlMoneyTrend.UpBorderFlag = false;
            // 
            // moneyChart
            // 
            this.moneyChart.AxisColor = System.Drawing.Color.White;
            this.moneyChart.AxisFont = new System.Drawing.Font("微软雅黑", 9F);
            this.moneyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moneyChart.FontColor = System.Drawing.Color.White;
            this.moneyChart.GraphicBackColor = System.Drawing.Color.Black;
            this.moneyChart.GraphicLineColor = System.Drawing.Color.Red;
            this.moneyChart.GridLineColor = System.Drawing.Color.DarkRed;
            this.moneyChart.Location = new System.Drawing.Point(0, 0);
            this.moneyChart.Name = "moneyChart";
            this.moneyChart.Size = new System.Drawing.Size(770, 399);
            this.moneyChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.moneyChart.TabIndex = 7;
            this.moneyChart.TabStop = false;
            this.moneyChart.Text = "chart1";
            this.moneyChart.TitleFont = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Location = new System.Drawing.Point(152, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseCustomerStyle = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(6, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(125, 14);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "数据加载中，请稍候…";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfo.Visible = false;
            // 
            // FormSearchMoneyTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 458);
            this.Controls.Add(this.pnlMoneyTrend);
            this.Controls.Add(this.pnlSearchMoneyTrend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FormSearchMoneyTrend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSearchFundChart";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchMoneyTrend_FormClosing);
            this.Load += new System.EventHandler(this.FormSearchMoneyTrend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchMoneyTrend)).EndInit();
            this.pnlSearchMoneyTrend.ResumeLayout(false);
            this.pnlSearchMoneyTrend.PerformLayout();
            this.pnlMoneyTrend.ResumeLayout(false);
            this.pnlMoneyTrend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moneyChart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BaseLib.TelnoRio.Controls.ZDPanelControl pnlSearchMoneyTrend;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnClose;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnSearch;
        private System.Windows.Forms.Label lblStartDt;
        private System.Windows.Forms.Label lblEndDt;
        private System.Windows.Forms.DateTimePicker dtStartDt;
        private System.Windows.Forms.DateTimePicker dtEndDt;
        private BaseLib.PanelWithCustomBorder pnlMoneyTrend;
        private System.Windows.Forms.Label lblInfo;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnCancel;
        private BaseLib.ZDGraphicBox.ZDGraphicBox moneyChart;
    }
}
