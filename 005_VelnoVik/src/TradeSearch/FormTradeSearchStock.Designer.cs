namespace VelnoVik.TradeSearch
{
    partial class FormTradeSearchStock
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeSearchStock));
            this.tabPage_total = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_detail = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.tab_menu)).BeginInit();
            this.tab_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_subMenu)).BeginInit();
            this.tab_subMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_menu
            // 
            this.tab_menu.Size = new System.Drawing.Size(279, 21);
            this.tab_menu.SelectedItemChanged += new DevExpress.XtraBars.Navigation.NavigationBarItemClickEventHandler(this.tab_menu_SelectedPageChanged);
            // 
            // tab_subMenu
            // 
            this.tab_subMenu.Location = new System.Drawing.Point(0, 174);
            this.tab_subMenu.SelectedItem = this.tabPage_total;
            this.tab_subMenu.Size = new System.Drawing.Size(765, 21);
            this.tab_subMenu.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.tabPage_total,
            this.tabPage_detail});
            // 
            // tabPage_total
            // 
            this.tabPage_total.Name = "tabPage_total";
            this.tabPage_total.Text = "合计";
            // 
            // tabPage_detail
            // 
            this.tabPage_detail.Name = "tabPage_detail";
            this.tabPage_detail.Text = "明细";
            // 
            // FormTradeSearchStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 195);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTradeSearchStock";
            this.Text = "FormTradeSearchStock";
            this.Load += new System.EventHandler(this.FormTradeSearchStock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tab_menu)).EndInit();
            this.tab_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab_subMenu)).EndInit();
            this.tab_subMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_total;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_detail;
    }
}
