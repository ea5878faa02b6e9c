/*
 * Builds this trade search form's layout: sets up the grids and tab bars it inherits, and adds a
 * flyout grid of stop-loss price, stop-profit price and quantity, buttons with click handlers, and
 * load and closing handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Helpers;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.bean;
using VelnoVik.TradeSearch;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    {
        #region 初始化

        /// <summary>
        /// Every control is wrapped in BeginInit or SuspendLayout before its properties are set and
        /// EndInit or ResumeLayout afterwards, so the changes are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeSearchTELNORIO));
            this.tabPage_condition = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_total = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_detail = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_tiaoqi = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_yingsun = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_total_hold = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_detail_hold = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.cmbHoldFilterList = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.btnLiquidationAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnConvertKaicangMarket = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnStopLossProfit = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnYSClearAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.gridControl1 = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gridView1 = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.col_stopLossPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_stopProfitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_orderQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPage_fund_TELNORIO = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_fund_Futures = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_fund_FuturesCNOut = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.tabPage_fund_Stock = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_subMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHoldFilterList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.flyoutPanel1);
            this.splitContainerControl1.Size = new System.Drawing.Size(1219, 247);
            // 
            // gc_main
            // 
            this.gc_main.LookAndFeel.SkinName = "Seven Classic";
            this.gc_main.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gc_main.Size = new System.Drawing.Size(1219, 247);
            // 
            // gv_main
            // 
            this.gv_main.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.gv_main.Appearance.Row.Options.UseFont = true;
            this.gv_main.OptionsBehavior.Editable = false;
            this.gv_main.OptionsBehavior.ReadOnly = true;
            this.gv_main.OptionsCustomization.AllowFilter = false;
            this.gv_main.OptionsDetail.EnableMasterViewMode = false;
            this.gv_main.OptionsMenu.EnableColumnMenu = false;
            this.gv_main.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_main.OptionsView.ColumnAutoWidth = false;
            this.gv_main.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv_main.OptionsView.ShowGroupPanel = false;
            this.gv_main.OptionsView.ShowIndicator = false;
            this.gv_main.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gv_main_GroupRowCollapsing);
            this.gv_main.GroupRowExpanding += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gv_main_GroupRowExpanding);
            // 
            // gc_second
            // 
            this.gc_second.LookAndFeel.SkinName = "Seven Classic";
            this.gc_second.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // gv_second
            // 
            this.gv_second.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.gv_second.Appearance.Row.Options.UseFont = true;
            this.gv_second.OptionsBehavior.Editable = false;
            this.gv_second.OptionsBehavior.ReadOnly = true;
            this.gv_second.OptionsCustomization.AllowFilter = false;
            this.gv_second.OptionsDetail.EnableMasterViewMode = false;
            this.gv_second.OptionsMenu.EnableColumnMenu = false;
            this.gv_second.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_second.OptionsView.ColumnAutoWidth = false;
            this.gv_second.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv_second.OptionsView.ShowGroupPanel = false;
            this.gv_second.OptionsView.ShowIndicator = false;
            // 
            // tab_subMenu
            // 
            this.tab_subMenu.AppearanceItem.Hovered.Font = new System.Drawing.Font("宋体", 9F);
            this.tab_subMenu.AppearanceItem.Hovered.Options.UseFont = true;
            this.tab_subMenu.AppearanceItem.Normal.Font = new System.Drawing.Font("宋体", 9F);
            this.tab_subMenu.AppearanceItem.Normal.Options.UseFont = true;
            this.tab_subMenu.AppearanceItem.Selected.Font = new System.Drawing.Font("宋体", 9F);
            this.tab_subMenu.AppearanceItem.Selected.Options.UseFont = true;
            this.tab_subMenu.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.tabPage_total,
            this.tabPage_detail,
            this.tabPage_tiaoqi,
            this.tabPage_total_hold,
            this.tabPage_detail_hold,
            this.tabPage_fund_TELNORIO,
            this.tabPage_fund_Futures,
            this.tabPage_fund_FuturesCNOut,
            this.tabPage_fund_Stock});
            this.tab_subMenu.Location = new System.Drawing.Point(0, 270);
            this.tab_subMenu.Size = new System.Drawing.Size(1219, 23);
            // 
            // tab_menu
            // 
            this.tab_menu.AppearanceItem.Hovered.Font = new System.Drawing.Font("宋体", 9F);
            this.tab_menu.AppearanceItem.Hovered.Options.UseFont = true;
            this.tab_menu.AppearanceItem.Normal.Font = new System.Drawing.Font("宋体", 9F);
            this.tab_menu.AppearanceItem.Normal.Options.UseFont = true;
            this.tab_menu.AppearanceItem.Selected.Font = new System.Drawing.Font("宋体", 9F);
            this.tab_menu.AppearanceItem.Selected.Options.UseFont = true;
            this.tab_menu.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.tabPage_condition,
            this.tabPage_yingsun});
            this.tab_menu.Size = new System.Drawing.Size(1219, 23);
            // 
            // tabPage_condition
            // 
            this.tabPage_condition.Name = "tabPage_condition";
            this.tabPage_condition.Text = "条件单";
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
            // tabPage_tiaoqi
            // 
            this.tabPage_tiaoqi.Name = "tabPage_tiaoqi";
            this.tabPage_tiaoqi.Text = "调期明细";
            // 
            // tabPage_yingsun
            // 
            this.tabPage_yingsun.Name = "tabPage_yingsun";
            this.tabPage_yingsun.Text = "止损止盈";
            // 
            // tabPage_total_hold
            // 
            this.tabPage_total_hold.Name = "tabPage_total_hold";
            this.tabPage_total_hold.Text = "合计";
            // 
            // tabPage_detail_hold
            // 
            this.tabPage_detail_hold.Name = "tabPage_detail_hold";
            this.tabPage_detail_hold.Text = "明细";
            // 
            // cmbHoldFilterList
            // 
            this.cmbHoldFilterList.Location = new System.Drawing.Point(3, 3);
            this.cmbHoldFilterList.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.cmbHoldFilterList.Name = "cmbHoldFilterList";
            this.cmbHoldFilterList.NeedResetSize = true;
            this.cmbHoldFilterList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbHoldFilterList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbHoldFilterList.Size = new System.Drawing.Size(100, 20);
            this.cmbHoldFilterList.TabIndex = 8;
            this.cmbHoldFilterList.UseCustomerStyle = false;
            // 
            // btnLiquidationAll
            // 
            this.btnLiquidationAll.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnLiquidationAll.Appearance.Options.UseFont = true;
            this.btnLiquidationAll.AutoSize = true;
            this.btnLiquidationAll.Location = new System.Drawing.Point(352, 3);
            this.btnLiquidationAll.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnLiquidationAll.Name = "btnLiquidationAll";
            this.btnLiquidationAll.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnLiquidationAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnLiquidationAll.Size = new System.Drawing.Size(67, 22);
            this.btnLiquidationAll.TabIndex = 4;
            this.btnLiquidationAll.Text = "全部清仓";
            this.btnLiquidationAll.UseCustomerStyle = false;
            this.btnLiquidationAll.Click += new System.EventHandler(this.btnLiquidationAll_Click);
            // 
            // btnConvertKaicangMarket
            // 
            this.btnConvertKaicangMarket.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnConvertKaicangMarket.Appearance.Options.UseFont = true;
            this.btnConvertKaicangMarket.AutoSize = true;
            this.btnConvertKaicangMarket.Location = new System.Drawing.Point(271, 3);
            this.btnConvertKaicangMarket.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnConvertKaicangMarket.Name = "btnConvertKaicangMarket";
            this.btnConvertKaicangMarket.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnConvertKaicangMarket.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnConvertKaicangMarket.Size = new System.Drawing.Size(91, 22);
            this.btnConvertKaicangMarket.TabIndex = 5;
            this.btnConvertKaicangMarket.Text = "市价反手开仓";
            this.btnConvertKaicangMarket.UseCustomerStyle = false;
            this.btnConvertKaicangMarket.Click += new System.EventHandler(this.btnConvertKaicangMarket_Click);
            // 
            // btnStopLossProfit
            // 
            this.btnStopLossProfit.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnStopLossProfit.Appearance.Options.UseFont = true;
            this.btnStopLossProfit.AutoSize = true;
            this.btnStopLossProfit.Location = new System.Drawing.Point(190, 3);
            this.btnStopLossProfit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnStopLossProfit.Name = "btnStopLossProfit";
            this.btnStopLossProfit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnStopLossProfit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnStopLossProfit.Size = new System.Drawing.Size(55, 22);
            this.btnStopLossProfit.TabIndex = 6;
            this.btnStopLossProfit.Text = "止盈损";
            this.btnStopLossProfit.UseCustomerStyle = false;
            this.btnStopLossProfit.Click += new System.EventHandler(this.btnStopLossProfit_Click);
            // 
            // btnYSClearAll
            // 
            this.btnYSClearAll.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnYSClearAll.Appearance.Options.UseFont = true;
            this.btnYSClearAll.AutoSize = true;
            this.btnYSClearAll.Location = new System.Drawing.Point(109, 3);
            this.btnYSClearAll.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnYSClearAll.Name = "btnYSClearAll";
            this.btnYSClearAll.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnYSClearAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnYSClearAll.Size = new System.Drawing.Size(67, 22);
            this.btnYSClearAll.TabIndex = 7;
            this.btnYSClearAll.Text = "一键撤销";
            this.btnYSClearAll.UseCustomerStyle = false;
            this.btnYSClearAll.Click += new System.EventHandler(this.btnYSClearAll_Click);
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(125, 29);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Left;
            this.flyoutPanel1.Options.CloseOnOuterClick = true;
            this.flyoutPanel1.OwnerControl = this;
            this.flyoutPanel1.Size = new System.Drawing.Size(241, 215);
            this.flyoutPanel1.TabIndex = 1;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flyoutPanelControl1.Controls.Add(this.gridControl1);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(241, 215);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(241, 215);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.UseCustomerStyle = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_stopLossPrice,
            this.col_stopProfitPrice,
            this.col_orderQuantity});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.strFilePath = null;
            // 
            // col_stopLossPrice
            // 
            this.col_stopLossPrice.Caption = "止损价格";
            this.col_stopLossPrice.FieldName = "stopLossPrice";
            this.col_stopLossPrice.Name = "col_stopLossPrice";
            this.col_stopLossPrice.Visible = true;
            this.col_stopLossPrice.VisibleIndex = 0;
            // 
            // col_stopProfitPrice
            // 
            this.col_stopProfitPrice.Caption = "止盈价格";
            this.col_stopProfitPrice.FieldName = "stopProfitPrice";
            this.col_stopProfitPrice.Name = "col_stopProfitPrice";
            this.col_stopProfitPrice.Visible = true;
            this.col_stopProfitPrice.VisibleIndex = 1;
            // 
            // col_orderQuantity
            // 
            this.col_orderQuantity.Caption = "数量";
            this.col_orderQuantity.FieldName = "orderQuantity";
            this.col_orderQuantity.Name = "col_orderQuantity";
            this.col_orderQuantity.Visible = true;
            this.col_orderQuantity.VisibleIndex = 2;
            // 
            // tabPage_fund_TELNORIO
            // 
            this.tabPage_fund_TELNORIO.Name = "tabPage_fund_TELNORIO";
            this.tabPage_fund_TELNORIO.Text = "综合";
            // 
            // tabPage_fund_Futures
            // 
            this.tabPage_fund_Futures.Name = "tabPage_fund_Futures";
            this.tabPage_fund_Futures.Text = "期货";
            // 
            // tabPage_fund_FuturesCNOut
            // 
            this.tabPage_fund_FuturesCNOut.Name = "tabPage_fund_FuturesCNOut";
            this.tabPage_fund_FuturesCNOut.Text = "中国市场";
            // 
            // tabPage_fund_Stock
            // 
            this.tabPage_fund_Stock.Name = "tabPage_fund_Stock";
            this.tabPage_fund_Stock.Text = "股票";
            // 
            // FormTradeSearchTELNORIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1219, 293);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTradeSearchTELNORIO";
            this.Text = "FormTradeSearchFutures";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeSearchFutures_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeSearchFutures_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_subMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHoldFilterList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
