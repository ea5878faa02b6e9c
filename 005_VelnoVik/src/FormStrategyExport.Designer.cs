namespace VelnoVik
{
    partial class FormStrategyExport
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
            this.dgv_StrategyList = new BaseLib.DoubleBufferDataGridView();
            this.panel_strategyExport = new System.Windows.Forms.Panel();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Export = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.dgv_export = new BaseLib.DoubleBufferDataGridView();
            this.panel_topContainer = new BaseLib.PanelWithCustomBorder();
            this.panelWithCustomBorder2 = new BaseLib.PanelWithCustomBorder();
            this.btn_RemoveAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_AddAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Remove = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Add = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
            this.panel_strategyExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_export)).BeginInit();
            this.panel_topContainer.SuspendLayout();
            this.panelWithCustomBorder2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_StrategyList
            // 
            this.dgv_StrategyList.AddScrollRowCount = true;
            this.dgv_StrategyList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_StrategyList.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgv_StrategyList.Font = new System.Drawing.Font("新宋体", 9F);
            this.dgv_StrategyList.Location = new System.Drawing.Point(0, 0);
            this.dgv_StrategyList.Name = "dgv_StrategyList";
            this.dgv_StrategyList.RowTemplate.Height = 23;
            this.dgv_StrategyList.Size = new System.Drawing.Size(268, 329);
            this.dgv_StrategyList.TabIndex = 0;
            this.dgv_StrategyList.UseCustomerScrollBar = true;
            this.dgv_StrategyList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_StrategyList_CellDoubleClick);
            this.dgv_StrategyList.SizeChanged += new System.EventHandler(this.dgv_StrategyList_SizeChanged);
            // 
            // panel_strategyExport
            // 
            this.panel_strategyExport.Controls.Add(this.btn_Close);
            this.panel_strategyExport.Controls.Add(this.btn_Export);
            this.panel_strategyExport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_strategyExport.Location = new System.Drawing.Point(0, 330);
            this.panel_strategyExport.Name = "panel_strategyExport";
            this.panel_strategyExport.Size = new System.Drawing.Size(692, 79);
            this.panel_strategyExport.TabIndex = 1;
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Location = new System.Drawing.Point(342, 23);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 28);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseCustomerStyle = false;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Export.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Export.Location = new System.Drawing.Point(233, 23);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(80, 28);
            this.btn_Export.TabIndex = 0;
            this.btn_Export.Text = "导 出";
            this.btn_Export.UseCustomerStyle = false;
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.zdButton1_Click);
            // 
            // dgv_export
            // 
            this.dgv_export.AddScrollRowCount = true;
            this.dgv_export.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_export.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_export.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_export.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_export.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_export.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_export.Font = new System.Drawing.Font("新宋体", 9F);
            this.dgv_export.Location = new System.Drawing.Point(375, 0);
            this.dgv_export.Name = "dgv_export";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_export.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_export.RowTemplate.Height = 23;
            this.dgv_export.Size = new System.Drawing.Size(317, 329);
            this.dgv_export.TabIndex = 6;
            this.dgv_export.UseCustomerScrollBar = true;
            this.dgv_export.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_export_CellDoubleClick);
            this.dgv_export.SizeChanged += new System.EventHandler(this.dgv_StrategyList_SizeChanged);
            // 
            // panel_topContainer
            // 
            this.panel_topContainer.BorderColor = System.Drawing.Color.Empty;
            this.panel_topContainer.BorderWidth = 1;
            this.panel_topContainer.Controls.Add(this.dgv_export);
            this.panel_topContainer.Controls.Add(this.panelWithCustomBorder2);
            this.panel_topContainer.Controls.Add(this.dgv_StrategyList);
            this.panel_topContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_topContainer.DownBorderFlag = true;
            this.panel_topContainer.LeftBorderFlag = false;
            this.panel_topContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_topContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_topContainer.Name = "panel_topContainer";
            this.panel_topContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel_topContainer.RightBorderFlag = false;
            this.panel_topContainer.Size = new System.Drawing.Size(692, 330);
            this.panel_topContainer.TabIndex = 7;
            this.panel_topContainer.UpBorderFlag = false;
            this.panel_topContainer.SizeChanged += new System.EventHandler(this.panel_topContainer_SizeChanged);
            // 
            // panelWithCustomBorder2
            // 
            this.panelWithCustomBorder2.BorderColor = System.Drawing.Color.Empty;
            this.panelWithCustomBorder2.BorderWidth = 1;
            this.panelWithCustomBorder2.Controls.Add(this.btn_RemoveAll);
            this.panelWithCustomBorder2.Controls.Add(this.btn_AddAll);
            this.panelWithCustomBorder2.Controls.Add(this.btn_Remove);
            this.panelWithCustomBorder2.Controls.Add(this.btn_Add);
            this.panelWithCustomBorder2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWithCustomBorder2.DownBorderFlag = false;
            this.panelWithCustomBorder2.LeftBorderFlag = true;
            this.panelWithCustomBorder2.Location = new System.Drawing.Point(268, 0);
            this.panelWithCustomBorder2.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder2.Name = "panelWithCustomBorder2";
            this.panelWithCustomBorder2.RightBorderFlag = true;
            this.panelWithCustomBorder2.Size = new System.Drawing.Size(107, 329);
            this.panelWithCustomBorder2.TabIndex = 8;
            this.panelWithCustomBorder2.UpBorderFlag = false;
            // 
            // btn_RemoveAll
            // 
            this.btn_RemoveAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RemoveAll.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_RemoveAll.Location = new System.Drawing.Point(13, 192);
            this.btn_RemoveAll.Name = "btn_RemoveAll";
            this.btn_RemoveAll.Size = new System.Drawing.Size(80, 28);
            this.btn_RemoveAll.TabIndex = 3;
            this.btn_RemoveAll.Text = "＜＜";
            this.btn_RemoveAll.UseCustomerStyle = false;
            this.btn_RemoveAll.UseVisualStyleBackColor = true;
            this.btn_RemoveAll.Click += new System.EventHandler(this.btn_RemoveAll_Click);
            // 
            // btn_AddAll
            // 
            this.btn_AddAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AddAll.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_AddAll.Location = new System.Drawing.Point(13, 147);
            this.btn_AddAll.Name = "btn_AddAll";
            this.btn_AddAll.Size = new System.Drawing.Size(80, 28);
            this.btn_AddAll.TabIndex = 2;
            this.btn_AddAll.Text = "＞＞";
            this.btn_AddAll.UseCustomerStyle = false;
            this.btn_AddAll.UseVisualStyleBackColor = true;
            this.btn_AddAll.Click += new System.EventHandler(this.btn_AddAll_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Remove.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Remove.Location = new System.Drawing.Point(13, 100);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(80, 28);
            this.btn_Remove.TabIndex = 1;
            this.btn_Remove.Text = "＜";
            this.btn_Remove.UseCustomerStyle = false;
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Add.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Add.Location = new System.Drawing.Point(13, 56);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(80, 28);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "＞";
            this.btn_Add.UseCustomerStyle = false;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // FormStrategyExport
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 409);
            this.Controls.Add(this.panel_topContainer);
            this.Controls.Add(this.panel_strategyExport);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormStrategyExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormStrategyExport";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormStrategyExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
            this.panel_strategyExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_export)).EndInit();
            this.panel_topContainer.ResumeLayout(false);
            this.panelWithCustomBorder2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.DoubleBufferDataGridView dgv_StrategyList;
        private System.Windows.Forms.Panel panel_strategyExport;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Close;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Export;
        private BaseLib.DoubleBufferDataGridView dgv_export;
        private BaseLib.PanelWithCustomBorder panel_topContainer;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder2;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_RemoveAll;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_AddAll;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Remove;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Add;
    }
}
