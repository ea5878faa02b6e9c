namespace VelnoVik.search
{
    partial class FormTransactionHistory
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_Search = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_StartDt = new System.Windows.Forms.Label();
            this.lbl_EndDt = new System.Windows.Forms.Label();
            this.dt_StartDt = new System.Windows.Forms.DateTimePicker();
            this.dt_EndDt = new System.Windows.Forms.DateTimePicker();
            this.tab_Search = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_Fill = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid_Fill = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_Fill = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_FoemSearchFill_Bottom = new BaseLib.PanelWithCustomBorder();
            this.label_FillCount = new System.Windows.Forms.Label();
            this.tabPage_Fillsummary = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid_Fillsummary = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_Fillsummary = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panelWithCustomBorder1 = new BaseLib.PanelWithCustomBorder();
            this.doubleBufferDataGridView1 = new BaseLib.DoubleBufferDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_SearchFillHis_Top = new System.Windows.Forms.FlowLayoutPanel();
            this.radioGroup_date_option = new BaseLib.TelnoRio.Controls.ZDRadioGroup();
            this.radioButton_contract = new System.Windows.Forms.RadioButton();
            this.radioButton_varieties = new System.Windows.Forms.RadioButton();
            this.btn_Export = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tab_Search)).BeginInit();
            this.tab_Search.SuspendLayout();
            this.tabPage_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Fill)).BeginInit();
            this.panel_FoemSearchFill_Bottom.SuspendLayout();
            this.tabPage_Fillsummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fillsummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Fillsummary)).BeginInit();
            this.panelWithCustomBorder1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).BeginInit();
            this.panel_SearchFillHis_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_date_option.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Search.Location = new System.Drawing.Point(696, 3);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(80, 24);
            this.btn_Search.TabIndex = 4;
            this.btn_Search.Text = "查 询";
            this.btn_Search.UseCustomerStyle = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // lbl_StartDt
            // 
            this.lbl_StartDt.AutoSize = true;
            this.lbl_StartDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_StartDt.Location = new System.Drawing.Point(90, 11);
            this.lbl_StartDt.Margin = new System.Windows.Forms.Padding(5, 11, 5, 0);
            this.lbl_StartDt.Name = "lbl_StartDt";
            this.lbl_StartDt.Size = new System.Drawing.Size(65, 12);
            this.lbl_StartDt.TabIndex = 1;
            this.lbl_StartDt.Text = "开始日期：";
            // 
            // lbl_EndDt
            // 
            this.lbl_EndDt.AutoSize = true;
            this.lbl_EndDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EndDt.Location = new System.Drawing.Point(329, 0);
            this.lbl_EndDt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_EndDt.Name = "lbl_EndDt";
            this.lbl_EndDt.Size = new System.Drawing.Size(65, 12);
            this.lbl_EndDt.TabIndex = 3;
            this.lbl_EndDt.Text = "结束日期：";
            // 
            // dt_StartDt
            // 
            this.dt_StartDt.CustomFormat = "yyyy-MM-dd";
            this.dt_StartDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_StartDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_StartDt.Location = new System.Drawing.Point(163, 3);
            this.dt_StartDt.Name = "dt_StartDt";
            this.dt_StartDt.Size = new System.Drawing.Size(158, 21);
            this.dt_StartDt.TabIndex = 0;
            // 
            // dt_EndDt
            // 
            this.dt_EndDt.CustomFormat = "yyyy-MM-dd";
            this.dt_EndDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_EndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_EndDt.Location = new System.Drawing.Point(402, 3);
            this.dt_EndDt.Name = "dt_EndDt";
            this.dt_EndDt.Size = new System.Drawing.Size(158, 21);
            this.dt_EndDt.TabIndex = 2;
            // 
            // tab_Search
            // 
            this.tab_Search.AppearancePage.Header.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Search.AppearancePage.Header.Options.UseFont = true;
            this.tab_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Search.Location = new System.Drawing.Point(0, 59);
            this.tab_Search.Name = "tab_Search";
            this.tab_Search.SelectedTabPage = this.tabPage_Fill;
            this.tab_Search.Size = new System.Drawing.Size(1122, 526);
            this.tab_Search.TabIndex = 6;
            this.tab_Search.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Fill,
            this.tabPage_Fillsummary});
            this.tab_Search.UseCustomerStyle = false;
            this.tab_Search.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tab_Search_SelectedIndexChanged);
            // 
            // tabPage_Fill
            // 
            this.tabPage_Fill.Controls.Add(this.dataGrid_Fill);
            this.tabPage_Fill.Controls.Add(this.panel_FoemSearchFill_Bottom);
            this.tabPage_Fill.Name = "tabPage_Fill";
            this.tabPage_Fill.Size = new System.Drawing.Size(1116, 499);
            this.tabPage_Fill.Text = "成交明细";
            // 
            // dataGrid_Fill
            // 
            this.dataGrid_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Fill.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_Fill.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGrid_Fill.MainView = this.gv_dataGrid_Fill;
            this.dataGrid_Fill.Name = "dataGrid_Fill";
            this.dataGrid_Fill.Size = new System.Drawing.Size(1116, 471);
            this.dataGrid_Fill.TabIndex = 7;
            this.dataGrid_Fill.UseCustomerStyle = true;
            this.dataGrid_Fill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_Fill});
            // 
            // gv_dataGrid_Fill
            // 
            this.gv_dataGrid_Fill.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_Fill.GridControl = this.dataGrid_Fill;
            this.gv_dataGrid_Fill.Name = "gv_dataGrid_Fill";
            this.gv_dataGrid_Fill.strFilePath = null;
            // 
            // panel_FoemSearchFill_Bottom
            // 
            this.panel_FoemSearchFill_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.panel_FoemSearchFill_Bottom.BorderWidth = 2;
            this.panel_FoemSearchFill_Bottom.Controls.Add(this.label_FillCount);
            this.panel_FoemSearchFill_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_FoemSearchFill_Bottom.DownBorderFlag = false;
            this.panel_FoemSearchFill_Bottom.LeftBorderFlag = false;
            this.panel_FoemSearchFill_Bottom.Location = new System.Drawing.Point(0, 471);
            this.panel_FoemSearchFill_Bottom.Name = "panel_FoemSearchFill_Bottom";
            this.panel_FoemSearchFill_Bottom.RightBorderFlag = false;
            this.panel_FoemSearchFill_Bottom.Size = new System.Drawing.Size(1116, 28);
            this.panel_FoemSearchFill_Bottom.TabIndex = 6;
            this.panel_FoemSearchFill_Bottom.UpBorderFlag = false;
            // 
            // label_FillCount
            // 
            this.label_FillCount.AutoSize = true;
            this.label_FillCount.Location = new System.Drawing.Point(10, 7);
            this.label_FillCount.Name = "label_FillCount";
            this.label_FillCount.Size = new System.Drawing.Size(0, 14);
            this.label_FillCount.TabIndex = 0;
            // 
            // tabPage_Fillsummary
            // 
            this.tabPage_Fillsummary.Controls.Add(this.dataGrid_Fillsummary);
            this.tabPage_Fillsummary.Controls.Add(this.panelWithCustomBorder1);
            this.tabPage_Fillsummary.Name = "tabPage_Fillsummary";
            this.tabPage_Fillsummary.Size = new System.Drawing.Size(1116, 499);
            this.tabPage_Fillsummary.Text = "成交汇总统计";
            // 
            // dataGrid_Fillsummary
            // 
            this.dataGrid_Fillsummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Fillsummary.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_Fillsummary.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGrid_Fillsummary.MainView = this.gv_dataGrid_Fillsummary;
            this.dataGrid_Fillsummary.Name = "dataGrid_Fillsummary";
            this.dataGrid_Fillsummary.Size = new System.Drawing.Size(1116, 426);
            this.dataGrid_Fillsummary.TabIndex = 8;
            this.dataGrid_Fillsummary.UseCustomerStyle = true;
            this.dataGrid_Fillsummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_Fillsummary});
            // 
            // gv_dataGrid_Fillsummary
            // 
            this.gv_dataGrid_Fillsummary.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_Fillsummary.GridControl = this.dataGrid_Fillsummary;
            this.gv_dataGrid_Fillsummary.Name = "gv_dataGrid_Fillsummary";
            this.gv_dataGrid_Fillsummary.strFilePath = null;
            // 
            // panelWithCustomBorder1
            // 
            this.panelWithCustomBorder1.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder1.BorderWidth = 2;
            this.panelWithCustomBorder1.Controls.Add(this.doubleBufferDataGridView1);
            this.panelWithCustomBorder1.Controls.Add(this.label1);
            this.panelWithCustomBorder1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWithCustomBorder1.DownBorderFlag = false;
            this.panelWithCustomBorder1.LeftBorderFlag = false;
            this.panelWithCustomBorder1.Location = new System.Drawing.Point(0, 426);
            this.panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            this.panelWithCustomBorder1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelWithCustomBorder1.RightBorderFlag = false;
            this.panelWithCustomBorder1.Size = new System.Drawing.Size(1116, 73);
            this.panelWithCustomBorder1.TabIndex = 7;
            this.panelWithCustomBorder1.UpBorderFlag = false;
            // 
            // doubleBufferDataGridView1
            // 
            this.doubleBufferDataGridView1.AddScrollRowCount = true;
            this.doubleBufferDataGridView1.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.brush_font_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doubleBufferDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.doubleBufferDataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.doubleBufferDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferDataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView1.Location = new System.Drawing.Point(0, 8);
            this.doubleBufferDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferDataGridView1.Name = "doubleBufferDataGridView1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.doubleBufferDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.doubleBufferDataGridView1.RowTemplate.Height = 23;
            this.doubleBufferDataGridView1.Size = new System.Drawing.Size(1116, 65);
            this.doubleBufferDataGridView1.TabIndex = 7;
            this.doubleBufferDataGridView1.UseCustomerScrollBar = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "FCurrencyNo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "FClientFeeDisplay";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Royalty";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 0;
            // 
            // panel_SearchFillHis_Top
            // 
            this.panel_SearchFillHis_Top.Controls.Add(this.radioGroup_date_option);
            this.panel_SearchFillHis_Top.Controls.Add(this.lbl_StartDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.dt_StartDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.lbl_EndDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.dt_EndDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.radioButton_contract);
            this.panel_SearchFillHis_Top.Controls.Add(this.radioButton_varieties);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Search);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Export);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Close);
            this.panel_SearchFillHis_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SearchFillHis_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_SearchFillHis_Top.Name = "panel_SearchFillHis_Top";
            this.panel_SearchFillHis_Top.Size = new System.Drawing.Size(1122, 59);
            this.panel_SearchFillHis_Top.TabIndex = 7;
            // 
            // radioGroup_date_option
            // 
            this.radioGroup_date_option.AutoSizeInLayoutControl = true;
            this.radioGroup_date_option.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_date_option.Margin = new System.Windows.Forms.Padding(0);
            this.radioGroup_date_option.Name = "radioGroup_date_option";
            this.radioGroup_date_option.Properties.AllowFocused = false;
            this.radioGroup_date_option.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_date_option.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioGroup_date_option.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_date_option.Properties.Appearance.Options.UseFont = true;
            this.radioGroup_date_option.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_date_option.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "成交时间", true, "Item_fill_datetime"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "交易日", true, "Item_trade_date")});
            this.radioGroup_date_option.Size = new System.Drawing.Size(85, 45);
            this.radioGroup_date_option.TabIndex = 128;
            this.radioGroup_date_option.UseCustomerStyle = true;
            this.radioGroup_date_option.SelectedIndexChanged += new System.EventHandler(this.radioGroup_date_option_SelectedIndexChanged);
            // 
            // radioButton_contract
            // 
            this.radioButton_contract.AutoSize = true;
            this.radioButton_contract.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_contract.Location = new System.Drawing.Point(566, 3);
            this.radioButton_contract.Name = "radioButton_contract";
            this.radioButton_contract.Size = new System.Drawing.Size(59, 16);
            this.radioButton_contract.TabIndex = 7;
            this.radioButton_contract.Text = "按合约";
            this.radioButton_contract.UseVisualStyleBackColor = true;
            this.radioButton_contract.CheckedChanged += new System.EventHandler(this.radioButton_contract_CheckedChanged);
            // 
            // radioButton_varieties
            // 
            this.radioButton_varieties.AutoSize = true;
            this.radioButton_varieties.Checked = true;
            this.radioButton_varieties.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_varieties.Location = new System.Drawing.Point(631, 3);
            this.radioButton_varieties.Name = "radioButton_varieties";
            this.radioButton_varieties.Size = new System.Drawing.Size(59, 16);
            this.radioButton_varieties.TabIndex = 6;
            this.radioButton_varieties.TabStop = true;
            this.radioButton_varieties.Text = "按品种";
            this.radioButton_varieties.UseVisualStyleBackColor = true;
            this.radioButton_varieties.CheckedChanged += new System.EventHandler(this.radioButton_varieties_CheckedChanged);
            // 
            // btn_Export
            // 
            this.btn_Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Export.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Export.Location = new System.Drawing.Point(782, 3);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(80, 24);
            this.btn_Export.TabIndex = 8;
            this.btn_Export.Text = "导 出";
            this.btn_Export.UseCustomerStyle = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Location = new System.Drawing.Point(868, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 24);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseCustomerStyle = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FormTransactionHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1122, 585);
            this.Controls.Add(this.tab_Search);
            this.Controls.Add(this.panel_SearchFillHis_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FormTransactionHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成交历史查询";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTransactionHistory_FormClosing);
            this.Load += new System.EventHandler(this.FormTransactionHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tab_Search)).EndInit();
            this.tab_Search.ResumeLayout(false);
            this.tabPage_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Fill)).EndInit();
            this.panel_FoemSearchFill_Bottom.ResumeLayout(false);
            this.panel_FoemSearchFill_Bottom.PerformLayout();
            this.tabPage_Fillsummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fillsummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Fillsummary)).EndInit();
            this.panelWithCustomBorder1.ResumeLayout(false);
            this.panelWithCustomBorder1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).EndInit();
            this.panel_SearchFillHis_Top.ResumeLayout(false);
            this.panel_SearchFillHis_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_date_option.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Search;
        private System.Windows.Forms.Label lbl_StartDt;
        private System.Windows.Forms.Label lbl_EndDt;
        private System.Windows.Forms.DateTimePicker dt_StartDt;
        private System.Windows.Forms.DateTimePicker dt_EndDt;
        private BaseLib.TelnoRio.Controls.ZDTabControl tab_Search;
        private DevExpress.XtraTab.XtraTabPage tabPage_Fill;
        private DevExpress.XtraTab.XtraTabPage tabPage_Fillsummary;
        private System.Windows.Forms.FlowLayoutPanel panel_SearchFillHis_Top;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Close;
        private System.Windows.Forms.RadioButton radioButton_contract;
        private System.Windows.Forms.RadioButton radioButton_varieties;
        private BaseLib.PanelWithCustomBorder panel_FoemSearchFill_Bottom;
        private System.Windows.Forms.Label label_FillCount;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder1;
        private System.Windows.Forms.Label label1;
        private BaseLib.DoubleBufferDataGridView doubleBufferDataGridView1;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGrid_Fill;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGrid_Fill;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGrid_Fillsummary;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGrid_Fillsummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Export;
        private BaseLib.TelnoRio.Controls.ZDRadioGroup radioGroup_date_option;
    }
}
