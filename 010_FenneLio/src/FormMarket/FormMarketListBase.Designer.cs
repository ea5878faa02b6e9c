namespace FenneLio.FormMarket
{
    partial class FormMarketListBase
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
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable1 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarketListBase));
            this.tab_header = new BaseLib.TelnoRio.Controls.ZDTabMenuControl();
            this.pnlLinkSM = new System.Windows.Forms.Panel();
            this.label_Self = new System.Windows.Forms.Label();
            this.btnRegMarketSM = new BaseLib.ZDButton();
            this.gc_main = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.zdMarketGridViewContainer1 = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.pnlLinkSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_header
            // 
            this.tab_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.tab_header.Location = new System.Drawing.Point(0, 0);
            this.tab_header.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable1.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tab_header.MenuControlColorTable = menuControlColorTable1;
            this.tab_header.Name = "tab_header";
            this.tab_header.SelectedTabPage = null;
            this.tab_header.SelectedTabPageIndex = -1;
            this.tab_header.Size = new System.Drawing.Size(873, 25);
            this.tab_header.TabIndex = 41;
            this.tab_header.UseCustomerStyle = true;
            this.tab_header.OnSelectedPageChanged += new System.EventHandler(this.tab_header_OnSelectedPageChanged);
            // 
            // pnlLinkSM
            // 
            this.pnlLinkSM.Controls.Add(this.label_Self);
            this.pnlLinkSM.Controls.Add(this.btnRegMarketSM);
            this.pnlLinkSM.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLinkSM.Location = new System.Drawing.Point(0, 25);
            this.pnlLinkSM.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLinkSM.Name = "pnlLinkSM";
            this.pnlLinkSM.Size = new System.Drawing.Size(873, 22);
            this.pnlLinkSM.TabIndex = 42;
            // 
            // label_Self
            // 
            this.label_Self.AutoSize = true;
            this.label_Self.Location = new System.Drawing.Point(88, 5);
            this.label_Self.Name = "label_Self";
            this.label_Self.Size = new System.Drawing.Size(389, 12);
            this.label_Self.TabIndex = 42;
            this.label_Self.Text = "当前账号未开通该交易所的行情权限，请点击【行情订阅】按钮申请开通";
            // 
            // btnRegMarketSM
            // 
            this.btnRegMarketSM.alpha = 255;
            this.btnRegMarketSM.arc = 2;
            this.btnRegMarketSM.AutoSize = true;
            this.btnRegMarketSM.BorderColor = System.Drawing.Color.Silver;
            this.btnRegMarketSM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegMarketSM.DisabledBackColor = System.Drawing.Color.Black;
            this.btnRegMarketSM.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRegMarketSM.Location = new System.Drawing.Point(0, 0);
            this.btnRegMarketSM.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegMarketSM.Name = "btnRegMarketSM";
            this.btnRegMarketSM.needDrawXuXian = false;
            this.btnRegMarketSM.Size = new System.Drawing.Size(75, 22);
            this.btnRegMarketSM.TabIndex = 41;
            this.btnRegMarketSM.Text = "行情订阅";
            this.btnRegMarketSM.UseVisualStyleBackColor = true;
            // 
            // gc_main
            // 
            this.gc_main.AddScrollRowCount = true;
            this.gc_main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_main.Font = new System.Drawing.Font("新宋体", 9F);
            this.gc_main.Location = new System.Drawing.Point(0, 0);
            this.gc_main.Name = "gc_main";
            this.gc_main.RowTemplate.Height = 23;
            this.gc_main.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gc_main.Size = new System.Drawing.Size(868, 388);
            this.gc_main.TabIndex = 43;
            this.gc_main.UseCustomerStyle = true;
            // 
            // zdMarketGridViewContainer1
            // 
            this.zdMarketGridViewContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdMarketGridViewContainer1.Location = new System.Drawing.Point(0, 47);
            this.zdMarketGridViewContainer1.Name = "zdMarketGridViewContainer1";
            this.zdMarketGridViewContainer1.Size = new System.Drawing.Size(873, 388);
            this.zdMarketGridViewContainer1.TabIndex = 44;
            this.zdMarketGridViewContainer1.UseCustomerStyle = true;
            this.zdMarketGridViewContainer1.View = this.gc_main;
            // 
            // FormMarketListBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 435);
            this.Controls.Add(this.zdMarketGridViewContainer1);
            this.Controls.Add(this.pnlLinkSM);
            this.Controls.Add(this.tab_header);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMarketListBase";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormMarketListBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMarketListBase_FormClosed);
            this.Load += new System.EventHandler(this.FormMarketListBase_Load);
            this.Shown += new System.EventHandler(this.FormMarketListBase_Shown);
            this.pnlLinkSM.ResumeLayout(false);
            this.pnlLinkSM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Self;
        private BaseLib.ZDButton btnRegMarketSM;
        protected BaseLib.TelnoRio.Controls.ZDTabMenuControl tab_header;
        protected System.Windows.Forms.Panel pnlLinkSM;
        protected BaseLib.TelnoRio.Controls.ZDMarketGridView gc_main;
        protected BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer zdMarketGridViewContainer1;
    }
}
