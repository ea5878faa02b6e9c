namespace VelnoVik.search
{
    partial class FormHoldAll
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHold = new System.Windows.Forms.Panel();
            this.dgvHold = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dgvHold = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlBtnNeedConfirm = new System.Windows.Forms.Panel();
            this.chkNeedConfirm = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.pnlBtnSaveAllToSelf = new System.Windows.Forms.Panel();
            this.btnSaveAllToSelf = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.pnlBtnMarketPingCang = new System.Windows.Forms.Panel();
            this.btnMarketPingCang = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.pnlBtnCounterPingCang = new System.Windows.Forms.Panel();
            this.btnCounterPingCang = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.pnlHold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dgvHold)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlBtnNeedConfirm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNeedConfirm.Properties)).BeginInit();
            this.pnlBtnSaveAllToSelf.SuspendLayout();
            this.pnlBtnMarketPingCang.SuspendLayout();
            this.pnlBtnCounterPingCang.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHold
            // 
            this.pnlHold.Controls.Add(this.dgvHold);
            this.pnlHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHold.Location = new System.Drawing.Point(0, 0);
            this.pnlHold.Name = "pnlHold";
            this.pnlHold.Size = new System.Drawing.Size(779, 423);
            this.pnlHold.TabIndex = 41;
            // 
            // dgvHold
            // 
            this.dgvHold.Location = new System.Drawing.Point(10, 0);
            this.dgvHold.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dgvHold.MainView = this.gv_dgvHold;
            this.dgvHold.Name = "dgvHold";
            this.dgvHold.Size = new System.Drawing.Size(759, 423);
            this.dgvHold.TabIndex = 0;
            this.dgvHold.UseCustomerStyle = true;
            this.dgvHold.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dgvHold});
            // 
            // gv_dgvHold
            // 
            this.gv_dgvHold.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dgvHold.GridControl = this.dgvHold;
            this.gv_dgvHold.Name = "gv_dgvHold";
            this.gv_dgvHold.strFilePath = null;
            this.gv_dgvHold.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.dgvHold_CellClick);
            this.gv_dgvHold.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.dgvHold_CellFormatting);
            this.gv_dgvHold.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgvHold_SelectionChanged);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.pnlBtnNeedConfirm);
            this.pnlFooter.Controls.Add(this.pnlBtnSaveAllToSelf);
            this.pnlFooter.Controls.Add(this.pnlBtnMarketPingCang);
            this.pnlFooter.Controls.Add(this.pnlBtnCounterPingCang);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 423);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(779, 35);
            this.pnlFooter.TabIndex = 42;
            // 
            // pnlBtnNeedConfirm
            // 
            this.pnlBtnNeedConfirm.Controls.Add(this.chkNeedConfirm);
            this.pnlBtnNeedConfirm.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBtnNeedConfirm.Location = new System.Drawing.Point(229, 0);
            this.pnlBtnNeedConfirm.Name = "pnlBtnNeedConfirm";
            this.pnlBtnNeedConfirm.Size = new System.Drawing.Size(175, 35);
            this.pnlBtnNeedConfirm.TabIndex = 6;
            // 
            // chkNeedConfirm
            // 
            this.chkNeedConfirm.Location = new System.Drawing.Point(12, 9);
            this.chkNeedConfirm.Name = "chkNeedConfirm";
            this.chkNeedConfirm.Properties.Caption = "zdCheckBoxEX1";
            this.chkNeedConfirm.Size = new System.Drawing.Size(128, 19);
            this.chkNeedConfirm.TabIndex = 0;
            this.chkNeedConfirm.UseCustomerStyle = false;
            // 
            // pnlBtnSaveAllToSelf
            // 
            this.pnlBtnSaveAllToSelf.Controls.Add(this.btnSaveAllToSelf);
            this.pnlBtnSaveAllToSelf.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBtnSaveAllToSelf.Location = new System.Drawing.Point(639, 0);
            this.pnlBtnSaveAllToSelf.Name = "pnlBtnSaveAllToSelf";
            this.pnlBtnSaveAllToSelf.Padding = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pnlBtnSaveAllToSelf.Size = new System.Drawing.Size(140, 35);
            this.pnlBtnSaveAllToSelf.TabIndex = 5;
            // 
            // btnSaveAllToSelf
            // 
            this.btnSaveAllToSelf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveAllToSelf.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSaveAllToSelf.Location = new System.Drawing.Point(12, 5);
            this.btnSaveAllToSelf.Name = "btnSaveAllToSelf";
            this.btnSaveAllToSelf.Size = new System.Drawing.Size(80, 24);
            this.btnSaveAllToSelf.TabIndex = 1;
            this.btnSaveAllToSelf.Text = "zdButton2";
            this.btnSaveAllToSelf.UseCustomerStyle = true;
            this.btnSaveAllToSelf.Click += new System.EventHandler(this.btnSaveAllToSelf_Click);
            // 
            // pnlBtnMarketPingCang
            // 
            this.pnlBtnMarketPingCang.Controls.Add(this.btnMarketPingCang);
            this.pnlBtnMarketPingCang.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBtnMarketPingCang.Location = new System.Drawing.Point(110, 0);
            this.pnlBtnMarketPingCang.Name = "pnlBtnMarketPingCang";
            this.pnlBtnMarketPingCang.Padding = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pnlBtnMarketPingCang.Size = new System.Drawing.Size(119, 35);
            this.pnlBtnMarketPingCang.TabIndex = 4;
            // 
            // btnMarketPingCang
            // 
            this.btnMarketPingCang.AutoSize = true;
            this.btnMarketPingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMarketPingCang.Font = new System.Drawing.Font("宋体", 9F);
            this.btnMarketPingCang.Location = new System.Drawing.Point(3, 5);
            this.btnMarketPingCang.Name = "btnMarketPingCang";
            this.btnMarketPingCang.Size = new System.Drawing.Size(80, 24);
            this.btnMarketPingCang.TabIndex = 1;
            this.btnMarketPingCang.Text = "zdButton2";
            this.btnMarketPingCang.UseCustomerStyle = true;
            this.btnMarketPingCang.Click += new System.EventHandler(this.btnMarketPingCang_Click);
            // 
            // pnlBtnCounterPingCang
            // 
            this.pnlBtnCounterPingCang.Controls.Add(this.btnCounterPingCang);
            this.pnlBtnCounterPingCang.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBtnCounterPingCang.Location = new System.Drawing.Point(0, 0);
            this.pnlBtnCounterPingCang.Name = "pnlBtnCounterPingCang";
            this.pnlBtnCounterPingCang.Padding = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pnlBtnCounterPingCang.Size = new System.Drawing.Size(110, 35);
            this.pnlBtnCounterPingCang.TabIndex = 3;
            // 
            // btnCounterPingCang
            // 
            this.btnCounterPingCang.AutoSize = true;
            this.btnCounterPingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCounterPingCang.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCounterPingCang.Location = new System.Drawing.Point(10, 5);
            this.btnCounterPingCang.Name = "btnCounterPingCang";
            this.btnCounterPingCang.Size = new System.Drawing.Size(80, 24);
            this.btnCounterPingCang.TabIndex = 0;
            this.btnCounterPingCang.Text = "zdButton1";
            this.btnCounterPingCang.UseCustomerStyle = true;
            this.btnCounterPingCang.Click += new System.EventHandler(this.btnCounterPingCang_Click);
            // 
            // FormHoldAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 458);
            this.Controls.Add(this.pnlHold);
            this.Controls.Add(this.pnlFooter);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHoldAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormHoldAll";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHoldAll_FormClosing);
            this.Load += new System.EventHandler(this.FormHoldAll_Load);
            this.pnlHold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dgvHold)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlBtnNeedConfirm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkNeedConfirm.Properties)).EndInit();
            this.pnlBtnSaveAllToSelf.ResumeLayout(false);
            this.pnlBtnMarketPingCang.ResumeLayout(false);
            this.pnlBtnMarketPingCang.PerformLayout();
            this.pnlBtnCounterPingCang.ResumeLayout(false);
            this.pnlBtnCounterPingCang.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHold;
        private BaseLib.TelnoRio.Controls.ZDGridControl dgvHold;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dgvHold;
        private System.Windows.Forms.Panel pnlFooter;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnMarketPingCang;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnCounterPingCang;
        private System.Windows.Forms.Panel pnlBtnCounterPingCang;
        private System.Windows.Forms.Panel pnlBtnMarketPingCang;
        private System.Windows.Forms.Panel pnlBtnSaveAllToSelf;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnSaveAllToSelf;
        private System.Windows.Forms.Panel pnlBtnNeedConfirm;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkNeedConfirm;
    }
}
