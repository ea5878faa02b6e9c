namespace VelnoVik.search
{
    partial class FormSearchDaySettleRpt
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelWithCustomBorder1 = new BaseLib.PanelWithCustomBorder();
            this.panel_msg = new BaseLib.PanelWithCustomBorder();
            this.pnlMoneyTrend_btnCancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panelWithCustomBorder5 = new BaseLib.PanelWithCustomBorder();
            this.label_msg = new System.Windows.Forms.Label();
            this.panelWithCustomBorder3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_tradedate = new System.Windows.Forms.Label();
            this.dateTimePicker_date = new System.Windows.Forms.DateTimePicker();
            this.button_search = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panelWithCustomBorder2 = new BaseLib.PanelWithCustomBorder();
            this.label_notice = new System.Windows.Forms.Label();
            this.panelWithCustomBorder1.SuspendLayout();
            this.panel_msg.SuspendLayout();
            this.panelWithCustomBorder5.SuspendLayout();
            this.panelWithCustomBorder3.SuspendLayout();
            this.panelWithCustomBorder2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWithCustomBorder1
            // 
            this.panelWithCustomBorder1.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder1.BorderWidth = 2;
            this.panelWithCustomBorder1.Controls.Add(this.panel_msg);
            this.panelWithCustomBorder1.Controls.Add(this.panelWithCustomBorder3);
            this.panelWithCustomBorder1.Controls.Add(this.panelWithCustomBorder2);
            this.panelWithCustomBorder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithCustomBorder1.DownBorderFlag = false;
            this.panelWithCustomBorder1.LeftBorderFlag = false;
            this.panelWithCustomBorder1.Location = new System.Drawing.Point(0, 0);
            this.panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            this.panelWithCustomBorder1.RightBorderFlag = false;
            this.panelWithCustomBorder1.Size = new System.Drawing.Size(586, 323);
            this.panelWithCustomBorder1.TabIndex = 0;
            this.panelWithCustomBorder1.UpBorderFlag = false;
            // 
            // panel_msg
            // 
            this.panel_msg.BorderColor = System.Drawing.Color.Silver;
            this.panel_msg.BorderWidth = 2;
            this.panel_msg.Controls.Add(this.pnlMoneyTrend_btnCancel);
            this.panel_msg.Controls.Add(this.panelWithCustomBorder5);
            this.panel_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_msg.DownBorderFlag = false;
            this.panel_msg.LeftBorderFlag = false;
            this.panel_msg.Location = new System.Drawing.Point(0, 125);
            this.panel_msg.Name = "panel_msg";
            this.panel_msg.RightBorderFlag = false;
            this.panel_msg.Size = new System.Drawing.Size(586, 131);
            this.panel_msg.TabIndex = 2;
            this.panel_msg.UpBorderFlag = false;
            // 
            // pnlMoneyTrend_btnCancel
            // 
            this.pnlMoneyTrend_btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMoneyTrend_btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlMoneyTrend_btnCancel.Location = new System.Drawing.Point(92, 50);
            this.pnlMoneyTrend_btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pnlMoneyTrend_btnCancel.Name = "pnlMoneyTrend_btnCancel";
            this.pnlMoneyTrend_btnCancel.Size = new System.Drawing.Size(80, 24);
            this.pnlMoneyTrend_btnCancel.TabIndex = 4;
            this.pnlMoneyTrend_btnCancel.Text = "取消";
            this.pnlMoneyTrend_btnCancel.UseCustomerStyle = true;
            this.pnlMoneyTrend_btnCancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // panelWithCustomBorder5
            // 
            this.panelWithCustomBorder5.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder5.BorderWidth = 2;
            this.panelWithCustomBorder5.Controls.Add(this.label_msg);
            this.panelWithCustomBorder5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWithCustomBorder5.DownBorderFlag = false;
            this.panelWithCustomBorder5.LeftBorderFlag = false;
            this.panelWithCustomBorder5.Location = new System.Drawing.Point(0, 0);
            this.panelWithCustomBorder5.Name = "panelWithCustomBorder5";
            this.panelWithCustomBorder5.RightBorderFlag = false;
            this.panelWithCustomBorder5.Size = new System.Drawing.Size(586, 44);
            this.panelWithCustomBorder5.TabIndex = 3;
            this.panelWithCustomBorder5.UpBorderFlag = false;
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msg.ForeColor = System.Drawing.Color.Green;
            this.label_msg.Location = new System.Drawing.Point(0, 0);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(586, 44);
            this.label_msg.TabIndex = 0;
            // 
            // panelWithCustomBorder3
            // 
            this.panelWithCustomBorder3.Controls.Add(this.label_tradedate);
            this.panelWithCustomBorder3.Controls.Add(this.dateTimePicker_date);
            this.panelWithCustomBorder3.Controls.Add(this.button_search);
            this.panelWithCustomBorder3.Controls.Add(this.button_close);
            this.panelWithCustomBorder3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWithCustomBorder3.Location = new System.Drawing.Point(0, 80);
            this.panelWithCustomBorder3.Name = "panelWithCustomBorder3";
            this.panelWithCustomBorder3.Size = new System.Drawing.Size(586, 45);
            this.panelWithCustomBorder3.TabIndex = 1;
            // 
            // label_tradedate
            // 
            this.label_tradedate.AutoSize = true;
            this.label_tradedate.Location = new System.Drawing.Point(33, 6);
            this.label_tradedate.Margin = new System.Windows.Forms.Padding(33, 6, 3, 3);
            this.label_tradedate.Name = "label_tradedate";
            this.label_tradedate.Size = new System.Drawing.Size(71, 16);
            this.label_tradedate.TabIndex = 0;
            this.label_tradedate.Text = "交易日期：";
            // 
            // dateTimePicker_date
            // 
            this.dateTimePicker_date.CalendarFont = new System.Drawing.Font("微软雅黑", 9F);
            this.dateTimePicker_date.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dateTimePicker_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_date.Location = new System.Drawing.Point(110, 3);
            this.dateTimePicker_date.Name = "dateTimePicker_date";
            this.dateTimePicker_date.Size = new System.Drawing.Size(200, 26);
            this.dateTimePicker_date.TabIndex = 1;
            this.dateTimePicker_date.Value = new System.DateTime(2017, 10, 3, 0, 0, 0, 0);
            // 
            // button_search
            // 
            this.button_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_search.Font = new System.Drawing.Font("宋体", 9F);
            this.button_search.Location = new System.Drawing.Point(343, 3);
            this.button_search.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.button_search.Name = "button_search";
            this.button_search.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.button_search.Size = new System.Drawing.Size(80, 24);
            this.button_search.TabIndex = 2;
            this.button_search.Text = "查询";
            this.button_search.UseCustomerStyle = true;
            this.button_search.Click += new System.EventHandler(this.zdButton_search_Click);
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.Location = new System.Drawing.Point(443, 3);
            this.button_close.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.button_close.Name = "button_close";
            this.button_close.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.button_close.Size = new System.Drawing.Size(80, 24);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "关闭";
            this.button_close.UseCustomerStyle = true;
            this.button_close.Click += new System.EventHandler(this.zdButton_close_Click);
            // 
            // panelWithCustomBorder2
            // 
            this.panelWithCustomBorder2.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder2.BorderWidth = 2;
            this.panelWithCustomBorder2.Controls.Add(this.label_notice);
            this.panelWithCustomBorder2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWithCustomBorder2.DownBorderFlag = false;
            this.panelWithCustomBorder2.LeftBorderFlag = false;
            this.panelWithCustomBorder2.Location = new System.Drawing.Point(0, 0);
            this.panelWithCustomBorder2.Name = "panelWithCustomBorder2";
            this.panelWithCustomBorder2.RightBorderFlag = false;
            this.panelWithCustomBorder2.Size = new System.Drawing.Size(586, 80);
            this.panelWithCustomBorder2.TabIndex = 0;
            this.panelWithCustomBorder2.UpBorderFlag = false;
            // 
            // label_notice
            // 
            this.label_notice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_notice.ForeColor = System.Drawing.Color.Red;
            this.label_notice.Location = new System.Drawing.Point(0, 0);
            this.label_notice.Name = "label_notice";
            this.label_notice.Size = new System.Drawing.Size(586, 80);
            this.label_notice.TabIndex = 1;
            this.label_notice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormSearchDaySettleRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 323);
            this.Controls.Add(this.panelWithCustomBorder1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchDaySettleRpt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日结算报表查询";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchDaySettleRpt_FormClosing);
            this.Load += new System.EventHandler(this.FormSearchDaySettleRpt_Load);
            this.panelWithCustomBorder1.ResumeLayout(false);
            this.panel_msg.ResumeLayout(false);
            this.panelWithCustomBorder5.ResumeLayout(false);
            this.panelWithCustomBorder3.ResumeLayout(false);
            this.panelWithCustomBorder3.PerformLayout();
            this.panelWithCustomBorder2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
