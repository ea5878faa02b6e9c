namespace VelnoVik.search
{
    partial class FormPosition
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
            this.btn_Search = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_StartDt = new System.Windows.Forms.Label();
            this.lbl_EndDt = new System.Windows.Forms.Label();
            this.dt_StartDt = new System.Windows.Forms.DateTimePicker();
            this.dt_EndDt = new System.Windows.Forms.DateTimePicker();
            this.panel_SearchFillHis_Top = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Export = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.tabPage_Fill = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid_Fill = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_Fill = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.tabPage_Position = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid_Hold = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_Hold = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.tab_Search = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.panel_SearchFillHis_Top.SuspendLayout();
            this.tabPage_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Fill)).BeginInit();
            this.tabPage_Position.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Hold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Hold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_Search)).BeginInit();
            this.tab_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Search.Location = new System.Drawing.Point(453, 12);
            this.btn_Search.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(80, 23);
            this.btn_Search.TabIndex = 4;
            this.btn_Search.Text = "查 询";
            this.btn_Search.UseCustomerStyle = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // lbl_StartDt
            // 
            this.lbl_StartDt.AutoSize = true;
            this.lbl_StartDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_StartDt.Location = new System.Drawing.Point(5, 16);
            this.lbl_StartDt.Margin = new System.Windows.Forms.Padding(5, 6, 3, 0);
            this.lbl_StartDt.Name = "lbl_StartDt";
            this.lbl_StartDt.Size = new System.Drawing.Size(65, 12);
            this.lbl_StartDt.TabIndex = 1;
            this.lbl_StartDt.Text = "开始日期：";
            // 
            // lbl_EndDt
            // 
            this.lbl_EndDt.AutoSize = true;
            this.lbl_EndDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EndDt.Location = new System.Drawing.Point(230, 16);
            this.lbl_EndDt.Margin = new System.Windows.Forms.Padding(5, 6, 3, 0);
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
            this.dt_StartDt.Location = new System.Drawing.Point(76, 13);
            this.dt_StartDt.Name = "dt_StartDt";
            this.dt_StartDt.Size = new System.Drawing.Size(146, 21);
            this.dt_StartDt.TabIndex = 0;
            // 
            // dt_EndDt
            // 
            this.dt_EndDt.CustomFormat = "yyyy-MM-dd";
            this.dt_EndDt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_EndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_EndDt.Location = new System.Drawing.Point(301, 13);
            this.dt_EndDt.Name = "dt_EndDt";
            this.dt_EndDt.Size = new System.Drawing.Size(146, 21);
            this.dt_EndDt.TabIndex = 2;
            // 
            // panel_SearchFillHis_Top
            // 
            this.panel_SearchFillHis_Top.Controls.Add(this.lbl_StartDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.dt_StartDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.lbl_EndDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.dt_EndDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Search);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Export);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Close);
            this.panel_SearchFillHis_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SearchFillHis_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_SearchFillHis_Top.Name = "panel_SearchFillHis_Top";
            this.panel_SearchFillHis_Top.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel_SearchFillHis_Top.Size = new System.Drawing.Size(1014, 59);
            this.panel_SearchFillHis_Top.TabIndex = 7;
            // 
            // btn_Export
            // 
            this.btn_Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Export.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Export.Location = new System.Drawing.Point(539, 12);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(80, 24);
            this.btn_Export.TabIndex = 9;
            this.btn_Export.Text = "导 出";
            this.btn_Export.UseCustomerStyle = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Location = new System.Drawing.Point(625, 12);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 23);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseCustomerStyle = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // tabPage_Fill
            // 
            this.tabPage_Fill.Controls.Add(this.dataGrid_Fill);
            this.tabPage_Fill.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Fill.Name = "tabPage_Fill";
            this.tabPage_Fill.Size = new System.Drawing.Size(1008, 497);
            this.tabPage_Fill.Text = "成交明细";
            // 
            // dataGrid_Fill
            // 
            this.dataGrid_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Fill.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_Fill.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGrid_Fill.MainView = this.gv_dataGrid_Fill;
            this.dataGrid_Fill.Name = "dataGrid_Fill";
            this.dataGrid_Fill.Size = new System.Drawing.Size(1008, 497);
            this.dataGrid_Fill.TabIndex = 0;
            this.dataGrid_Fill.UseCustomerStyle = true;
            this.dataGrid_Fill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_Fill});
            // 
            // gv_dataGrid_Fill
            // 
            this.gv_dataGrid_Fill.DetailHeight = 196;
            this.gv_dataGrid_Fill.FixedLineWidth = 1;
            this.gv_dataGrid_Fill.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_Fill.GridControl = this.dataGrid_Fill;
            this.gv_dataGrid_Fill.Name = "gv_dataGrid_Fill";
            this.gv_dataGrid_Fill.strFilePath = null;
            // 
            // tabPage_Position
            // 
            this.tabPage_Position.Controls.Add(this.dataGrid_Hold);
            this.tabPage_Position.Name = "tabPage_Position";
            this.tabPage_Position.Size = new System.Drawing.Size(1008, 497);
            this.tabPage_Position.Text = "持仓信息";
            // 
            // dataGrid_Hold
            // 
            this.dataGrid_Hold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Hold.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_Hold.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGrid_Hold.MainView = this.gv_dataGrid_Hold;
            this.dataGrid_Hold.Name = "dataGrid_Hold";
            this.dataGrid_Hold.Size = new System.Drawing.Size(1008, 497);
            this.dataGrid_Hold.TabIndex = 0;
            this.dataGrid_Hold.UseCustomerStyle = true;
            this.dataGrid_Hold.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_Hold});
            // 
            // gv_dataGrid_Hold
            // 
            this.gv_dataGrid_Hold.DetailHeight = 196;
            this.gv_dataGrid_Hold.FixedLineWidth = 1;
            this.gv_dataGrid_Hold.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_Hold.GridControl = this.dataGrid_Hold;
            this.gv_dataGrid_Hold.Name = "gv_dataGrid_Hold";
            this.gv_dataGrid_Hold.strFilePath = null;
            // 
            // tab_Search
            // 
            this.tab_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Search.Location = new System.Drawing.Point(0, 59);
            this.tab_Search.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tab_Search.Name = "tab_Search";
            this.tab_Search.SelectedTabPage = this.tabPage_Position;
            this.tab_Search.Size = new System.Drawing.Size(1014, 526);
            this.tab_Search.TabIndex = 9;
            this.tab_Search.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Position,
            this.tabPage_Fill});
            this.tab_Search.UseCustomerStyle = false;
            // 
            // FormPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 585);
            this.Controls.Add(this.tab_Search);
            this.Controls.Add(this.panel_SearchFillHis_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FormPosition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "持仓记录查询";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPosition_FormClosing);
            this.Load += new System.EventHandler(this.FormPosition_Load);
            this.panel_SearchFillHis_Top.ResumeLayout(false);
            this.panel_SearchFillHis_Top.PerformLayout();
            this.tabPage_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Fill)).EndInit();
            this.tabPage_Position.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Hold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_Hold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_Search)).EndInit();
            this.tab_Search.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Search;
        private System.Windows.Forms.Label lbl_StartDt;
        private System.Windows.Forms.Label lbl_EndDt;
        private System.Windows.Forms.DateTimePicker dt_StartDt;
        private System.Windows.Forms.DateTimePicker dt_EndDt;
        private System.Windows.Forms.FlowLayoutPanel panel_SearchFillHis_Top;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Close;
        private DevExpress.XtraTab.XtraTabPage tabPage_Fill;
        private DevExpress.XtraTab.XtraTabPage tabPage_Position;
        private BaseLib.TelnoRio.Controls.ZDTabControl tab_Search;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGrid_Hold;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGrid_Hold;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGrid_Fill;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGrid_Fill;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Export;
    }
}
