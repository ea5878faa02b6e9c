namespace VelnoVik.TradeSearch
{
    partial class FormTradeSearchFuturesCN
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeSearchFuturesCN));
            this.tabPage_total = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_detail = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_menu)).BeginInit();
            this.tab_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_subMenu)).BeginInit();
            this.tab_subMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_second)).BeginInit();
            this.panel_itemContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Size = new System.Drawing.Size(765, 153);
            // 
            // gc_main
            // 
            this.gc_main.LookAndFeel.SkinName = "Seven Classic";
            this.gc_main.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gc_main.Size = new System.Drawing.Size(765, 153);
            // 
            // gv_main
            // 
            this.gv_main.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.gv_main.OptionsBehavior.Editable = false;
            this.gv_main.OptionsBehavior.ReadOnly = true;
            this.gv_main.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_main.OptionsView.ColumnAutoWidth = false;
            this.gv_main.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv_main.OptionsView.ShowGroupPanel = false;
            this.gv_main.OptionsView.ShowIndicator = false;
            // 
            // tab_menu
            // 
            this.tab_menu.Size = new System.Drawing.Size(279, 21);
            this.tab_menu.SelectedItemChanged += new DevExpress.XtraBars.Navigation.NavigationBarItemClickEventHandler(this.tab_menu_SelectedPageChanged);
            // 
            // tab_subMenu
            // 
            this.tab_subMenu.Location = new System.Drawing.Point(0, 174);
            this.tab_subMenu.Size = new System.Drawing.Size(765, 21);
            this.tab_subMenu.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.tabPage_total,
            this.tabPage_detail});
            // 
            // gc_second
            // 
            this.gc_second.LookAndFeel.SkinName = "Seven Classic";
            this.gc_second.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // gv_second
            // 
            this.gv_second.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.gv_second.OptionsBehavior.Editable = false;
            this.gv_second.OptionsBehavior.ReadOnly = true;
            this.gv_second.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_second.OptionsView.ColumnAutoWidth = false;
            this.gv_second.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv_second.OptionsView.ShowGroupPanel = false;
            this.gv_second.OptionsView.ShowIndicator = false;
            // 
            // panel_itemContainer
            // 
            this.panel_itemContainer.Location = new System.Drawing.Point(279, 0);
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
            // FormTradeSearchFuturesCN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 195);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTradeSearchFuturesCN";
            this.Text = "FormTradeSearchStock";
            this.Load += new System.EventHandler(this.FormTradeSearchStock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_menu)).EndInit();
            this.tab_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab_subMenu)).EndInit();
            this.tab_subMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_second)).EndInit();
            this.panel_itemContainer.ResumeLayout(false);
            this.panel_itemContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_total;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_detail;
    }
}
