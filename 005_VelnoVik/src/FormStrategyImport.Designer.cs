namespace VelnoVik
{
    partial class FormStrategyImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_strategyImport = new BaseLib.PanelWithCustomBorder();
            this.btn_SelectFile = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Import = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.tab_ImportStrategy = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_importList = new DevExpress.XtraTab.XtraTabPage();
            this.dgv_UpdateList = new BaseLib.DoubleBufferDataGridView();
            this.zdTextBoxBack1 = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.panel_strategyImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_ImportStrategy)).BeginInit();
            this.tab_ImportStrategy.SuspendLayout();
            this.tabPage_importList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UpdateList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_strategyImport
            // 
            this.panel_strategyImport.BorderColor = System.Drawing.Color.Empty;
            this.panel_strategyImport.BorderWidth = 1;
            this.panel_strategyImport.Controls.Add(this.btn_SelectFile);
            this.panel_strategyImport.Controls.Add(this.zdTextBoxBack1);
            this.panel_strategyImport.Controls.Add(this.btn_Close);
            this.panel_strategyImport.Controls.Add(this.btn_Import);
            this.panel_strategyImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyImport.DownBorderFlag = true;
            this.panel_strategyImport.LeftBorderFlag = false;
            this.panel_strategyImport.Location = new System.Drawing.Point(0, 0);
            this.panel_strategyImport.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyImport.Name = "panel_strategyImport";
            this.panel_strategyImport.RightBorderFlag = false;
            this.panel_strategyImport.Size = new System.Drawing.Size(876, 58);
            this.panel_strategyImport.TabIndex = 0;
            this.panel_strategyImport.UpBorderFlag = false;
            // 
            // btn_SelectFile
            // 
            this.btn_SelectFile.AutoSize = true;
            this.btn_SelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SelectFile.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_SelectFile.Location = new System.Drawing.Point(373, 16);
            this.btn_SelectFile.Name = "btn_SelectFile";
            this.btn_SelectFile.Size = new System.Drawing.Size(80, 28);
            this.btn_SelectFile.TabIndex = 3;
            this.btn_SelectFile.Text = "选择文件";
            this.btn_SelectFile.UseCustomerStyle = false;
            this.btn_SelectFile.UseVisualStyleBackColor = false;
            this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Location = new System.Drawing.Point(573, 16);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 28);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseCustomerStyle = false;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Import.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Import.Location = new System.Drawing.Point(473, 16);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(80, 28);
            this.btn_Import.TabIndex = 0;
            this.btn_Import.Text = "导 入";
            this.btn_Import.UseCustomerStyle = false;
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // tab_ImportStrategy
            // 
            this.tab_ImportStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_ImportStrategy.Location = new System.Drawing.Point(0, 58);
            this.tab_ImportStrategy.Margin = new System.Windows.Forms.Padding(0);
            this.tab_ImportStrategy.Name = "tab_ImportStrategy";
            this.tab_ImportStrategy.SelectedTabPage = this.tabPage_importList;
            this.tab_ImportStrategy.Size = new System.Drawing.Size(876, 356);
            this.tab_ImportStrategy.TabIndex = 2;
            this.tab_ImportStrategy.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_importList});
            this.tab_ImportStrategy.UseCustomerStyle = true;
            // 
            // tabPage_importList
            // 
            this.tabPage_importList.Controls.Add(this.dgv_UpdateList);
            this.tabPage_importList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_importList.Name = "tabPage_importList";
            this.tabPage_importList.Size = new System.Drawing.Size(870, 327);
            this.tabPage_importList.Text = "tabPage2";
            // 
            // dgv_UpdateList
            // 
            this.dgv_UpdateList.AddScrollRowCount = true;
            this.dgv_UpdateList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_UpdateList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_UpdateList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_UpdateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_UpdateList.Font = new System.Drawing.Font("宋体", 9F);
            this.dgv_UpdateList.Location = new System.Drawing.Point(0, 0);
            this.dgv_UpdateList.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_UpdateList.Name = "dgv_UpdateList";
            this.dgv_UpdateList.RowTemplate.Height = 23;
            this.dgv_UpdateList.Size = new System.Drawing.Size(870, 327);
            this.dgv_UpdateList.TabIndex = 1;
            this.dgv_UpdateList.UseCustomerScrollBar = true;
            this.dgv_UpdateList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_UpdateList_CellBeginEdit);
            this.dgv_UpdateList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_UpdateList_CellValueChanged);
            // 
            // zdTextBoxBack1
            // 
            this.zdTextBoxBack1.Location = new System.Drawing.Point(12, 20);
            this.zdTextBoxBack1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack1.Name = "zdTextBoxBack1";
            this.zdTextBoxBack1.NeedResetSize = true;
            this.zdTextBoxBack1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.zdTextBoxBack1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack1.Properties.AutoHeight = false;
            this.zdTextBoxBack1.Properties.ReadOnly = true;
            this.zdTextBoxBack1.Size = new System.Drawing.Size(349, 24);
            this.zdTextBoxBack1.TabIndex = 2;
            this.zdTextBoxBack1.UseCustomerStyle = false;
            // 
            // FormStrategyImport
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 414);
            this.Controls.Add(this.tab_ImportStrategy);
            this.Controls.Add(this.panel_strategyImport);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormStrategyImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormStrategyImport";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategyImport_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategyImport_Load);
            this.panel_strategyImport.ResumeLayout(false);
            this.panel_strategyImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_ImportStrategy)).EndInit();
            this.tab_ImportStrategy.ResumeLayout(false);
            this.tabPage_importList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UpdateList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack1.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private BaseLib.PanelWithCustomBorder panel_strategyImport;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Close;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Import;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_SelectFile;
        private BaseLib.TelnoRio.Controls.ZDTextEdit zdTextBoxBack1;
        private BaseLib.TelnoRio.Controls.ZDTabControl tab_ImportStrategy;
        private DevExpress.XtraTab.XtraTabPage tabPage_importList;
        private BaseLib.DoubleBufferDataGridView dgv_UpdateList;
    }
}
