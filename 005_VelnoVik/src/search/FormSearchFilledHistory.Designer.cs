namespace VelnoVik.search
{
    partial class FormSearchFilledHistory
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_Search = new BaseLib.ZDButton();
            this.lbl_EndDt = new System.Windows.Forms.Label();
            this.dt_EndDt = new System.Windows.Forms.DateTimePicker();
            this.lbl_StartDt = new System.Windows.Forms.Label();
            this.dt_StartDt = new System.Windows.Forms.DateTimePicker();
            this.tab_Search = new BaseLib.TabControlEx();
            this.tabPage_Hold = new System.Windows.Forms.TabPage();
            this.dataGrid_Hold = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_Fill = new System.Windows.Forms.TabPage();
            this.dataGrid_Fill = new BaseLib.DoubleBufferDataGridView();
            this.panel_FoemSearchFill_Bottom = new BaseLib.PanelWithCustomBorder();
            this.label_FillCount = new System.Windows.Forms.Label();
            this.panel_SearchFillHis_Top = new BaseLib.PanelWithCustomBorder();
            this.btn_Close = new BaseLib.ZDButton();
            this.tab_Search.SuspendLayout();
            this.tabPage_Hold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Hold)).BeginInit();
            this.tabPage_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fill)).BeginInit();
            this.panel_FoemSearchFill_Bottom.SuspendLayout();
            this.panel_SearchFillHis_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.alpha = 255;
            this.btn_Search.arc = 2;
            this.btn_Search.BorderColor = System.Drawing.Color.Silver;
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search.Location = new System.Drawing.Point(454, 9);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.needDrawXuXian = false;
            this.btn_Search.Size = new System.Drawing.Size(75, 23);
            this.btn_Search.TabIndex = 4;
            this.btn_Search.Text = "查 询";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // lbl_EndDt
            // 
            this.lbl_EndDt.AutoSize = true;
            this.lbl_EndDt.Location = new System.Drawing.Point(240, 15);
            this.lbl_EndDt.Name = "lbl_EndDt";
            this.lbl_EndDt.Size = new System.Drawing.Size(65, 12);
            this.lbl_EndDt.TabIndex = 3;
            this.lbl_EndDt.Text = "结束日期：";
            // 
            // dt_EndDt
            // 
            this.dt_EndDt.CustomFormat = "yyyy-MM-dd";
            this.dt_EndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_EndDt.Location = new System.Drawing.Point(306, 11);
            this.dt_EndDt.Name = "dt_EndDt";
            this.dt_EndDt.Size = new System.Drawing.Size(126, 21);
            this.dt_EndDt.TabIndex = 2;
            // 
            // lbl_StartDt
            // 
            this.lbl_StartDt.Location = new System.Drawing.Point(2, 15);
            this.lbl_StartDt.Name = "lbl_StartDt";
            this.lbl_StartDt.Size = new System.Drawing.Size(90, 16);
            this.lbl_StartDt.TabIndex = 1;
            this.lbl_StartDt.Text = "开始日期：";
            this.lbl_StartDt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dt_StartDt
            // 
            this.dt_StartDt.CustomFormat = "yyyy-MM-dd";
            this.dt_StartDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_StartDt.Location = new System.Drawing.Point(95, 11);
            this.dt_StartDt.Name = "dt_StartDt";
            this.dt_StartDt.Size = new System.Drawing.Size(126, 21);
            this.dt_StartDt.TabIndex = 0;
            // 
            // tab_Search
            // 
            this.tab_Search.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_Search.Controls.Add(this.tabPage_Hold);
            this.tab_Search.Controls.Add(this.tabPage_Fill);
            this.tab_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Search.Location = new System.Drawing.Point(0, 55);
            this.tab_Search.Name = "tab_Search";
            this.tab_Search.SelectedIndex = 0;
            this.tab_Search.Size = new System.Drawing.Size(984, 368);
            this.tab_Search.TabIndex = 1;
            // 
            // tabPage_Hold
            // 
            this.tabPage_Hold.Controls.Add(this.dataGrid_Hold);
            this.tabPage_Hold.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Hold.Name = "tabPage_Hold";
            this.tabPage_Hold.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Hold.Size = new System.Drawing.Size(982, 342);
            this.tabPage_Hold.TabIndex = 0;
            this.tabPage_Hold.Text = "持仓信息";
            this.tabPage_Hold.UseVisualStyleBackColor = true;
            // 
            // dataGrid_Hold
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Hold.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_Hold.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_Hold.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_Hold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Hold.Location = new System.Drawing.Point(3, 3);
            this.dataGrid_Hold.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_Hold.Name = "dataGrid_Hold";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Hold.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_Hold.RowTemplate.Height = 23;
            this.dataGrid_Hold.Size = new System.Drawing.Size(976, 336);
            this.dataGrid_Hold.TabIndex = 3;
            // 
            // tabPage_Fill
            // 
            this.tabPage_Fill.Controls.Add(this.dataGrid_Fill);
            this.tabPage_Fill.Controls.Add(this.panel_FoemSearchFill_Bottom);
            this.tabPage_Fill.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Fill.Name = "tabPage_Fill";
            this.tabPage_Fill.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Fill.Size = new System.Drawing.Size(929, 340);
            this.tabPage_Fill.TabIndex = 1;
            this.tabPage_Fill.Text = "成交明细";
            this.tabPage_Fill.UseVisualStyleBackColor = true;
            // 
            // dataGrid_Fill
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Fill.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid_Fill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_Fill.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Fill.Location = new System.Drawing.Point(3, 3);
            this.dataGrid_Fill.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_Fill.Name = "dataGrid_Fill";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Fill.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_Fill.RowTemplate.Height = 23;
            this.dataGrid_Fill.Size = new System.Drawing.Size(923, 310);
            this.dataGrid_Fill.TabIndex = 4;
            // 
            // panel_FoemSearchFill_Bottom
            // 
            this.panel_FoemSearchFill_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.panel_FoemSearchFill_Bottom.BorderWidth = 2;
            this.panel_FoemSearchFill_Bottom.Controls.Add(this.label_FillCount);
            this.panel_FoemSearchFill_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_FoemSearchFill_Bottom.DownBorderFlag = false;
            this.panel_FoemSearchFill_Bottom.LeftBorderFlag = false;
            this.panel_FoemSearchFill_Bottom.Location = new System.Drawing.Point(3, 313);
            this.panel_FoemSearchFill_Bottom.Name = "panel_FoemSearchFill_Bottom";
            this.panel_FoemSearchFill_Bottom.RightBorderFlag = true;
            this.panel_FoemSearchFill_Bottom.Size = new System.Drawing.Size(923, 24);
            this.panel_FoemSearchFill_Bottom.TabIndex = 1;
            this.panel_FoemSearchFill_Bottom.UpBorderFlag = false;
            // 
            // label_FillCount
            // 
            this.label_FillCount.AutoSize = true;
            this.label_FillCount.Location = new System.Drawing.Point(9, 6);
            this.label_FillCount.Name = "label_FillCount";
            this.label_FillCount.Size = new System.Drawing.Size(0, 12);
            this.label_FillCount.TabIndex = 0;
            // 
            // panel_SearchFillHis_Top
            // 
            this.panel_SearchFillHis_Top.BorderColor = System.Drawing.Color.Silver;
            this.panel_SearchFillHis_Top.BorderWidth = 1;
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Close);
            this.panel_SearchFillHis_Top.Controls.Add(this.btn_Search);
            this.panel_SearchFillHis_Top.Controls.Add(this.lbl_StartDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.lbl_EndDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.dt_StartDt);
            this.panel_SearchFillHis_Top.Controls.Add(this.dt_EndDt);
            this.panel_SearchFillHis_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SearchFillHis_Top.DownBorderFlag = true;
            this.panel_SearchFillHis_Top.LeftBorderFlag = false;
            this.panel_SearchFillHis_Top.Location = new System.Drawing.Point(0, 4);
            this.panel_SearchFillHis_Top.Name = "panel_SearchFillHis_Top";
            this.panel_SearchFillHis_Top.RightBorderFlag = false;
            this.panel_SearchFillHis_Top.Size = new System.Drawing.Size(984, 51);
            this.panel_SearchFillHis_Top.TabIndex = 5;
            this.panel_SearchFillHis_Top.UpBorderFlag = false;
            // 
            // btn_Close
            // 
            this.btn_Close.alpha = 255;
            this.btn_Close.arc = 2;
            this.btn_Close.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Location = new System.Drawing.Point(548, 9);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.needDrawXuXian = false;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FormSearchFilledHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 423);
            this.Controls.Add(this.tab_Search);
            this.Controls.Add(this.panel_SearchFillHis_Top);
            this.Name = "FormSearchFilledHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "成交历史查询";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchFilledHistory_FormClosing);
            this.Load += new System.EventHandler(this.FormSearchFilledHistory_Load);
            this.tab_Search.ResumeLayout(false);
            this.tabPage_Hold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Hold)).EndInit();
            this.tabPage_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Fill)).EndInit();
            this.panel_FoemSearchFill_Bottom.ResumeLayout(false);
            this.panel_FoemSearchFill_Bottom.PerformLayout();
            this.panel_SearchFillHis_Top.ResumeLayout(false);
            this.panel_SearchFillHis_Top.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbl_StartDt;
        private System.Windows.Forms.DateTimePicker dt_StartDt;
        private System.Windows.Forms.Label lbl_EndDt;
        private System.Windows.Forms.DateTimePicker dt_EndDt;
        private BaseLib.ZDButton btn_Search;
        private BaseLib.TabControlEx tab_Search;
        private System.Windows.Forms.TabPage tabPage_Hold;
        private System.Windows.Forms.TabPage tabPage_Fill;
        private BaseLib.PanelWithCustomBorder panel_SearchFillHis_Top;
        private BaseLib.PanelWithCustomBorder panel_FoemSearchFill_Bottom;
        private System.Windows.Forms.Label label_FillCount;
        private BaseLib.DoubleBufferDataGridView dataGrid_Hold;
        private BaseLib.DoubleBufferDataGridView dataGrid_Fill;
        private BaseLib.ZDButton btn_Close;
    }
}
