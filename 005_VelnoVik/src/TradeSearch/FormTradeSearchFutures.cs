/*
 * Drives a futures trade-search window built on FormTradeSearchBase, mapping each navigation item
 * to a shared data list, a column layout file, its own context-menu items and its own toolbar
 * controls. Close, reverse and liquidate actions cancel opposing working orders where needed and
 * then send orders through the base Order method. Condition-order and YingSun actions are only
 * forwarded as InfoEvent messages through DummyDoc.TriggerEvent. Load subscribes to login and
 * shared data events, and FormClosing removes the same handlers. Refresh requests clear the shared
 * lists under lock and then raise a reload event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using GroupTradeLib;

using BaseLib.DraraVio;
using System.ComponentModel;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik.TradeSearch
{
    /// <summary>
    /// 交易查询 期货
    /// </summary>
    public class FormTradeSearchFutures : FormTradeSearchBase
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        /// 
        private ToolStripMenuItem toolStripMenuItem_LiquidationAll;
        /// <summary>
        /// Context-menu items built in code by InitContentMenuItem rather than by the designer.
        /// Each must exist before InitMenuItemConfig places it into a tab's ToolStripItems array,
        /// otherwise that array would receive null.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetYingSun;
        private ToolStripMenuItem toolStripMenuItem_ModifyYingSun;
        private ToolStripMenuItem toolStripMenuItem_DelYingSun;
        private ToolStripMenuItem toolStripMenuItem_SetCondition;
        private ToolStripMenuItem toolStripMenuItem_ModifyCondition;
        private ToolStripMenuItem toolStripMenuItem_DelCondition;

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it can be null, which Dispose
        /// checks for before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Navigation items added to the base class's menus: tab_menu receives the condition and
        /// yingsun items, and tab_subMenu receives the fill and hold sub-pages.
        /// InitTabPageConfigDic attaches a data source to each, and SetYinSunConditionRight shows
        /// or hides the condition and yingsun items.
        /// </summary>
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_condition;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_detail;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_total;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_tiaoqi;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_yingsun;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_total_hold;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_detail_hold;
        /// <summary>
        /// Toolbar controls that InitOperationControl assigns to tab configs. The liquidate,
        /// reverse and YingSun buttons belong to the total_hold sub-page, while btnYSClearAll and
        /// cmbHoldFilterList belong to the yingsun page. GlobalEvents_OnParameterReset can hide the
        /// first two.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDButton btnConvertKaicangMarket;
        private BaseLib.TelnoRio.Controls.ZDButton btnLiquidationAll;
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit cmbHoldFilterList;
        private BaseLib.TelnoRio.Controls.ZDButton btnYSClearAll;
        private BaseLib.TelnoRio.Controls.ZDButton btnStopLossProfit;
        /// <summary>
        /// Popup that gv_main_RowCellClick opens beneath a clicked cell. It closes on an outside
        /// click, and its position is set in code because its anchor type is Manual.
        /// </summary>
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        /// <summary>
        /// Grid inside the flyout. InitGridView binds it to yingsunsetDataList, and each qualifying
        /// click on gv_main rebinds it to that row's LOrderDataList or POrderDataList.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDGridControl gridControl1;
        private BaseLib.TelnoRio.Controls.ZDGridView gridView1;
        /// <summary>
        /// Columns bound by FieldName to stopLossPrice, stopProfitPrice and orderQuantity on the
        /// records shown in the flyout. The click handler keeps only the price column that matches
        /// the clicked cell visible and keeps quantity at visible index 2.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn col_stopLossPrice;
        private DevExpress.XtraGrid.Columns.GridColumn col_stopProfitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn col_orderQuantity;

        /// <summary>
        /// Releases the components container only when disposing from code, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region  组件设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeSearchFutures));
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
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.flyoutPanel1);
            // 
            // splitContainerControl1
            // 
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
            this.tabPage_detail_hold});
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
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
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
            // FormTradeSearchFutures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1219, 293);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTradeSearchFutures";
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
        #endregion

        /// <summary>
        /// Column Name values, not field names, that both gv_main handlers compare against
        /// e.Column.Name. A column with any other Name never gets the popup or the marker image.
        /// </summary>
        private const string col_stopLossPrice_name = "NearLOrderString";
        private const string col_stopProfitPrice_name = "NearPOrderString";

        /// <summary>
        /// Set by LiquidationAll on each call and read by ClearPosition for every code, so the mode
        /// of the most recent liquidation decides which closing rules apply.
        /// </summary>
        private ClearPositionMode clearPositionMode = ClearPositionMode.Button;

        #region 构造函数
        /// <summary>
        /// Builds the form for TradeType.Futures, then runs the setup steps in a fixed order.
        /// </summary>
        public FormTradeSearchFutures()
            : base(TradeType.Futures)
        {
            InitializeComponent();

            // The menu items must exist before InitMenuItemConfig references them.
            // InitTabPageConfigDic assigns fresh TabPageConfig objects to the new navigation
            // items, so it must run before the menu and control arrays are attached to those
            // configs; running it later would discard those arrays.
            this.InitContentMenuItem();
            this.InitTabPageConfigDic();
            this.InitMenuItemConfig();
            this.InitOperationControl();
        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 初始化内容菜单项
        /// </summary>
        private void InitContentMenuItem()
        {
            // Each item gets a fixed size, a localized caption looked up by resource key through
            // GlobalFunctions.getTxtByKey, and a click handler. None are added to a menu here;
            // that happens per tab in InitMenuItemConfig.
            this.toolStripMenuItem_LiquidationAll = new ToolStripMenuItem();
            this.toolStripMenuItem_LiquidationAll.Name = "toolStripMenuItem_LiquidationAll";
            this.toolStripMenuItem_LiquidationAll.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_LiquidationAll.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_LiquidationAll");
            this.toolStripMenuItem_LiquidationAll.Click += new System.EventHandler(this.toolStripMenuItem_LiquidationAll_Click);


            // InitMenuItemConfig places the condition set, modify and delete items only on the
            // condition tab.
            this.toolStripMenuItem_SetCondition = new ToolStripMenuItem();
            this.toolStripMenuItem_SetCondition.Name = "toolStripMenuItem_SetCondition";
            this.toolStripMenuItem_SetCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetCondition_1");
            this.toolStripMenuItem_SetCondition.Click += new System.EventHandler(this.toolStripMenuItem_SetCondition_Click);

            this.toolStripMenuItem_ModifyCondition = new ToolStripMenuItem();
            this.toolStripMenuItem_ModifyCondition.Name = "toolStripMenuItem_ModifyCondition";
            this.toolStripMenuItem_ModifyCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyCondition_1");
            this.toolStripMenuItem_ModifyCondition.Click += new System.EventHandler(this.toolStripMenuItem_ModifyCondition_Click);

            this.toolStripMenuItem_DelCondition = new ToolStripMenuItem();
            this.toolStripMenuItem_DelCondition.Name = "toolStripMenuItem_DelCondition";
            this.toolStripMenuItem_DelCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DelCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelCondition_1");
            this.toolStripMenuItem_DelCondition.Click += new System.EventHandler(this.toolStripMenuItem_DelCondition_Click);



            // The set item is reused on both the total_hold sub-page and the yingsun page. Its
            // click handler reads the selected tabs to decide which kind of request to raise.
            this.toolStripMenuItem_SetYingSun = new ToolStripMenuItem();
            this.toolStripMenuItem_SetYingSun.Name = "toolStripMenuItem_SetYingSun";
            this.toolStripMenuItem_SetYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1");
            this.toolStripMenuItem_SetYingSun.Click += new System.EventHandler(this.toolStripMenuItem_SetYingSun_Click);

            this.toolStripMenuItem_ModifyYingSun = new ToolStripMenuItem();
            this.toolStripMenuItem_ModifyYingSun.Name = "toolStripMenuItem_ModifyYingSun";
            this.toolStripMenuItem_ModifyYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyYingSun_1");
            this.toolStripMenuItem_ModifyYingSun.Click += new System.EventHandler(this.toolStripMenuItem_ModifyYingSun_Click);

            this.toolStripMenuItem_DelYingSun = new ToolStripMenuItem();
            this.toolStripMenuItem_DelYingSun.Name = "toolStripMenuItem_DelYingSun";
            this.toolStripMenuItem_DelYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DelYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelYingSun_1");
            this.toolStripMenuItem_DelYingSun.Click += new System.EventHandler(this.toolStripMenuItem_DelYingSun_Click);
        }

        /// <summary>
        /// Asks another part of the program, through an OrderFutures_Send_Message_OpenConditionSet
        /// event, to open condition-order setup. A focused record in
        /// CONDITION_ORDER_STATUS_WEICHUFA is passed along; every other case sends null.
        /// </summary>
        private void toolStripMenuItem_SetCondition_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单打开设置条件单操作");

                //还没有合同  
                if (BaseForm.handler.CurrSelectedStockInfo == null)
                {
                    // With no current stock info on BaseForm.handler, nothing is opened and no
                    // message is shown.
                    return;
                }

                // Clicks are ignored unless the condition tab is the selected tab_menu item.
                if (this.tab_menu.SelectedItem != this.tabPage_condition)
                {
                    return;
                }

                // GetSourceView resolves the grid view the menu belongs to. A null view or no
                // focused row falls through to the null-payload request below.
                ZDGridView view = GetSourceView(sender);

                if (view != null && view.GetFocusedRow() != null)
                {
                    ConditionOrderInfo conditionOrderInfo = view.GetFocusedRow() as ConditionOrderInfo;
                    // Only a record in WEICHUFA status is handed over as the starting point. Any
                    // other status opens an empty setup, the same as having no focused row.
                    if (conditionOrderInfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
                        info.Info = conditionOrderInfo;
                        DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    }
                    else
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
                        info.Info = null;
                        DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    }
                }
                else
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
                    info.Info = null;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Modification is allowed only for a focused record in WEICHUFA status. Other statuses and
        /// a missing focus each show a different localized message instead of raising an event.
        /// </summary>
        private void toolStripMenuItem_ModifyCondition_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单修改条件单操作");

                ZDGridView view = GetSourceView(sender);

                if (view != null && view.GetFocusedRow() != null)
                {
                    ConditionOrderInfo conditionOrderInfo = view.GetFocusedRow() as ConditionOrderInfo;
                    if (conditionOrderInfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.OrderFutures_Send_Message_ModifyConditionSet;
                        info.Info = conditionOrderInfo;
                        DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
                    }

                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100129"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Cancels a condition order after an OK/Cancel confirmation, with the DelConditionSet
        /// event carrying the record. Nothing is sent when the user declines or the record is not
        /// in WEICHUFA status.
        /// </summary>
        private void toolStripMenuItem_DelCondition_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销条件单操作");

                ZDGridView view = GetSourceView(sender);

                if (view != null && view.GetFocusedRow() != null)
                {
                    ConditionOrderInfo conditionOrderInfo = view.GetFocusedRow() as ConditionOrderInfo;
                    if (conditionOrderInfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        var result = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077"), GlobalFunctions.getTxtByKey("Msg_Title_200006"), MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            InfoData info = new InfoData();
                            info.InfoType = InfoType.OrderFutures_Send_Message_DelConditionSet;
                            info.Info = conditionOrderInfo;
                            DummyDoc.TriggerEvent(this, new InfoEvent(info));
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100130"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
                    }

                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100131"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Menu path for liquidating everything. The toolbar button routes here through
        /// PerformClick, so both run in Button mode, which reaches the confirmation prompt whenever
        /// ChiCang rows exist.
        /// </summary>
        private void toolStripMenuItem_LiquidationAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.LiquidationAll(ClearPositionMode.Button);
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// On the total_hold sub-page of the hold list, this opens setup for the focused row
        /// through SetYingSun. Anywhere else, including the yingsun page, it raises
        /// OpenYingSunSetWhole with no record attached.
        /// </summary>
        private void toolStripMenuItem_SetYingSun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单设置止损止盈操作");

                if (this.tab_menu.SelectedItem == this.xtraTabPage_HoldList && this.tab_subMenu.SelectedItem == this.tabPage_total_hold)
                {
                    var view = GetSourceView(sender);
                    SetYingSun(view);
                }
                else
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSetWhole;
                    info.Info = null;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A non-empty selection is required, and the record acted on is the focused row. Only a
        /// YingSunSetInfo in TRADE_STATUS_WEICHUFA is sent on as a ModifyYingSunSet event.
        /// </summary>
        private void toolStripMenuItem_ModifyYingSun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单修改止损止盈操作");

                var view = GetSourceView(sender);

                if (view != null && view.GetSelectedRows() != null && view.GetSelectedRows().Length > 0)
                {
                    YingSunSetInfo yingSunSetInfo = view.GetFocusedRow() as YingSunSetInfo;
                    if (yingSunSetInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.HoldFutures_Send_Message_ModifyYingSunSet;
                        info.Info = yingSunSetInfo;
                        DummyDoc.TriggerEvent(this, new InfoEvent(info));
                    }
                    else
                    {
                        var title = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100096"), title);
                    }
                }
                else
                {
                    var title = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100092"), title);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses the same gating as the modify handler but adds a confirmation prompt. An empty
        /// selection, a declined prompt or a record not in WEICHUFA status ends without a
        /// DelYingSunSet event.
        /// </summary>
        private void toolStripMenuItem_DelYingSun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销止损止盈操作");

                var view = GetSourceView(sender);
                string title = string.Empty;
                string msg = string.Empty;
                if (view == null || view.GetSelectedRows() == null || view.GetSelectedRows().Length <= 0)
                {
                    title = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100091"), title);
                    return;
                }

                YingSunSetInfo yingSunSetInfo = view.GetFocusedRow() as YingSunSetInfo;
                if (yingSunSetInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    title = GlobalFunctions.getTxtByKey("Msg_Title_200006");

                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077"), title, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return;
                    }

                    InfoData info = new InfoData();
                    info.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;
                    info.Info = yingSunSetInfo;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else
                {
                    title = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100095"), title);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 操作按钮高亮与交易操作
        /// <summary>
        /// 全部清仓
        /// </summary>
        private void LiquidationAll(ClearPositionMode mode)
        {
            // Cancels working orders that run opposite to ChiCang rows, then closes every code in
            // ChiCangDataList. The steps run in this order: reset cancel tracking, confirmations,
            // the YingSun check, collect cancels, send cancels, a short pause, then ClearPosition
            // per code.
            try
            {
                GlobalFunctions.logOperation("查询窗体全部清仓按钮操作");
                // Stored before any early return, so ClearPosition later in this call uses the
                // same mode.
                this.clearPositionMode = mode;

                // Cancel tracking is reset on every call, so entries from an earlier liquidation
                // never count toward this one.
                GlobalValues.CancelAllFlag = false;
                GlobalValues.CancelOrderDic.Clear();
                List<KeyValuePair<WeiTuoInfo, StockInfo>> cancelOrderList = new List<KeyValuePair<WeiTuoInfo, StockInfo>>();

                // With no ChiCang rows there is nothing to close, so the user is told and no
                // cancel or order is sent.
                if (GlobalValues.ChiCangDataList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100454"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }

                #region 是否需要确认弹框
                // Button mode always confirms. The quick key confirms only when
                // QuickOrder.ClearPositionIsNeedNotice is set.
                if (this.clearPositionMode == ClearPositionMode.Button || GlobalValues.ParameterConfig.QuickOrder.ClearPositionIsNeedNotice)
                {
                    if (!ZDExtensionMethods.ShowMessageBoxKeyOKCancel("Msg_Content_100455"))
                    {
                        return;
                    }
                }
                #endregion
                // If any detail row is on LME and not of today's chicangType, a further OK/Cancel
                // prompt appears. Cancel stops everything; OK continues, and the later per-code
                // queries leave exactly those rows out.
                if (GlobalValues.ChiCangDetailDataList.Count(x => x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY) != 0 &&
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100458"), GlobalFunctions.getTxtByKey("Msg_Title_200005"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                // When GlobalFunctions.IsHaveYingSunSet returns true, the liquidation stops here
                // before any order is cancelled.
                if (GlobalFunctions.IsHaveYingSunSet())
                {
                    return;
                }

                // Only orders in YIPAIDUI, BUFEN or DAISONGCHU status are candidates for
                // cancellation.
                foreach (WeiTuoInfo info in GlobalValues.WeiTuoDataList)
                {
                    if (info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                        info.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                        info.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
                    {
                        #region 汇总选中的订单

                        foreach (ChiCangInfo chiCangInfo in GlobalValues.ChiCangDataList)
                        {
                            // A candidate is collected for a ChiCang row with the same code but
                            // the opposite buySale.
                            if (info.code == chiCangInfo.code && info.buySale != chiCangInfo.buySale)
                            {
                                // 市场没有价格，直接使用市场价格，无法撤买或撤卖
                                StockInfo stockTemp = GlobalFunctions.getStockInfoFutures(chiCangInfo.code);

                                // The order is kept for cancelling if any of these holds: the
                                // market order type is supported, currPrice is non-zero, or the
                                // side-specific quote is non-zero (salePrice for a buy-side row,
                                // buyPrice for a sale-side row). Example: with market orders
                                // unsupported, currPrice 0, and a buy row whose salePrice is 0,
                                // the order is left working.
                                if (GlobalFunctions.checkIsSupportOrderType(stockTemp.jiaoyisuo, stockTemp.commodityNo, "2", "1")
                                || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.currPrice)) != decimal.Zero
                                || ((chiCangInfo.buySale != GlobalConstants.TRADE_BUYSALE_BUY || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.salePrice)) != decimal.Zero)
                                && (chiCangInfo.buySale != GlobalConstants.TRADE_BUYSALE_SALE || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.buyPrice)) != decimal.Zero)))
                                {
                                    // CancelOrderDic keys the order with the value false.
                                    // cancelOrderList pairs the order with the stock info looked
                                    // up by the order's own code.
                                    GlobalValues.CancelOrderDic.Add(info, false);

                                    StockInfo si = GlobalFunctions.getStockInfoFutures(info.code);
                                    cancelOrderList.Add(new KeyValuePair<WeiTuoInfo, StockInfo>(info, si));
                                }
                            }
                        }
                        #endregion
                    }
                }

                #region 撤单

                // CancelAllFlag marks that cancels from this liquidation are outstanding. It stays
                // false when nothing was collected.
                if (GlobalValues.CancelOrderDic.Count != 0)
                {
                    GlobalValues.CancelAllFlag = true;
                }

                // Each collected order is cancelled one at a time through CancelSingleWeituoInfo,
                // using the stock info gathered above.
                foreach (KeyValuePair<WeiTuoInfo, StockInfo> cancelOrderPair in cancelOrderList)
                {
                    CancelSingleWeituoInfo(cancelOrderPair.Key, cancelOrderPair.Value);
                }

                #endregion

                // Pauses the calling thread for 200 ms between sending the cancels and sending the
                // closing orders.
                System.Threading.Thread.Sleep(200);
                #region 清仓
                // ClearPosition is called with the code of each ChiCang row. The quantities it
                // closes are recomputed from ChiCangDetailDataList rather than taken from these
                // rows.
                foreach (ChiCangInfo chiCangInfo in GlobalValues.ChiCangDataList)
                {
                    ClearPosition(chiCangInfo.code);
                }

                #endregion
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 平仓。依据选择进行市价或限价平仓
        /// </summary>
        protected override void MarketPingCang(object FocusedRow)
        {
            // Closes the focused ChiCang row with market orders. After the order-type check,
            // opposing working orders are handled and the account is resolved from the stock. Then
            // one order is sent per non-zero side, with an empty price.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                String accountNo = "";
                String localNo = "";
                String commandCode = "";
                BuySellDirection direction = BuySellDirection.None;
                String price = "";
                String count = "";
                String offsetFlag = "";
                String userType = "";

                StockInfo stockInfo = null;
                // A focused row that is not a ChiCangInfo, or no row at all, yields null and only
                // a message.
                ChiCangInfo hold = FocusedRow as ChiCangInfo;
                if (hold == null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }

                // The stock info for the row's code supplies the exchange and commodity for the
                // order-type check and the currency used to find the account.
                stockInfo = GlobalFunctions.getStockInfoFutures(hold.code);

                //判断期货是否支持市价交易
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }

                // When no GuaDan order for this code runs opposite to the row, or the config says
                // to cancel same-direction orders, confirmation depends on chkNeedConfirm.
                // Otherwise a mandatory prompt is shown and, on OK, the opposing orders are
                // cancelled before closing.
                if (TradeDataManager.Instance[TradeType].GuaDanDataList.Where(x => x.code == hold.code && x.buySale != hold.buySale).Count() == 0 || GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                {
                    if (chkNeedConfirm.Checked)
                    {
                        var result = System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100843"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Cancels orders on the side opposite the held direction: a buy row cancels
                    // Sell orders, and a sale row cancels Buy orders.
                    CancelWeituoInfo(stockInfo, hold.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? BuySellDirection.Sell : BuySellDirection.Buy);

                }

                // getZiJinInfoByStockInfo picks the account for the stock. Without one, the
                // message names the stock's currencyNo and nothing is sent.
                ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (info != null)
                {
                    accountNo = info.accountNo;
                }
                else
                {
                    string[] msg_args = { stockInfo.currencyNo };
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", msg_args));
                    return;
                }

                //发送市价报单
                commandCode = CommonClassLib.CommandCode.ORDER;
                // Paired with the empty price on the orders below. The quote-priced close in
                // CounterPingCang uses "1" instead.
                offsetFlag = "2";
                userType = FormTradeFutures.userType;

                // Both sides are checked independently, so a row holding both buy and sale
                // quantities produces two orders with separate local numbers. Example:
                // totalHoldBuyNumber "3" and totalHoldSaleNumber "0" send one Sell of 3.
                if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                {
                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                    direction = BuySellDirection.Sell;
                    count = hold.totalHoldBuyNumber;
                    // Each order goes out only when GlobalFunctions.YingSunSetMsg returns true for
                    // the code, direction and count.
                    if (GlobalFunctions.YingSunSetMsg(stockInfo.code, direction, count))
                    {
                        Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                    }
                }

                if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                {
                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                    direction = BuySellDirection.Buy;
                    count = hold.totalHoldSaleNumber;
                    if (GlobalFunctions.YingSunSetMsg(stockInfo.code, direction, count))
                    {
                        Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                    }
                }
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 平仓。依据选择进行市价或限价平仓
        /// </summary>
        protected override void CounterPingCang(object FocusedRow)
        {
            // Closes the focused row with orders priced at the quotes, read through
            // getMarketHideData: a buy holding sells at buyPrice, and a sale holding buys at
            // salePrice.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                String accountNo = "";
                String localNo = "";
                String commandCode = "";
                BuySellDirection direction = BuySellDirection.None;
                String price = "";
                String count = "";
                String offsetFlag = "";
                String userType = "";

                #region 下单
                bool isSuccess = true;
                StockInfo stockInfo = null;

                ChiCangInfo hold = FocusedRow as ChiCangInfo;
                stockInfo = GlobalFunctions.getStockInfoFutures(hold.code);
                // The price and order steps run only when the stock info found for the row's code
                // reports that same code. Otherwise the method ends without a message.
                if (hold.code == stockInfo.code)
                {
                    // Picks the price used for the zero check: buyPrice for a buy holding, then
                    // salePrice for a sale holding. When both quantities are positive, salePrice
                    // is the value checked.
                    if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                    {
                        price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                    }
                    if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                    {
                        price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                    }

                    // A zero quote stops the close with a message. No orders are cancelled in that
                    // case, because cancelling comes after this check.
                    if (GlobalFunctions.PaseDecimal(price) == decimal.Zero)
                    {

                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                        return;
                    }

                    // Applies the same opposite-order rule as MarketPingCang: optional
                    // confirmation when nothing opposes or the config says to cancel; otherwise a
                    // mandatory prompt followed by cancelling the opposing side.
                    if (TradeDataManager.Instance[TradeType].GuaDanDataList.Where(x => x.code == hold.code && x.buySale != hold.buySale).Count() == 0 || GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                    {
                        if (this.chkNeedConfirm.Checked)
                        {
                            var result = System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100843"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }

                        //撤单
                        CancelWeituoInfo(stockInfo, hold.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? BuySellDirection.Sell : BuySellDirection.Buy);

                    }

                    ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (info != null)
                    {
                        accountNo = info.accountNo;
                    }
                    else
                    {
                        string[] msg_args = { stockInfo.currencyNo };
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", msg_args));
                        return;
                    }

                    if (isSuccess)
                    {
                        //发送限价报单
                        commandCode = CommonClassLib.CommandCode.ORDER;
                        // offsetFlag "1" is sent with an explicit quote price, unlike the market
                        // path's "2" with an empty price.
                        offsetFlag = "1";
                        userType = FormTradeFutures.userType;


                        if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                        {
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            direction = BuySellDirection.Sell;
                            count = hold.totalHoldBuyNumber;
                            // The price is re-read from the quote for each side rather than
                            // reusing the checked value, so the Sell uses buyPrice and the Buy
                            // uses salePrice. Example: a buy holding of 2 with buyPrice 101 sends
                            // Sell 2 at 101.
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.YingSunSetMsg(stockInfo.code, direction, count))
                            {
                                Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                            }
                        }

                        if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                        {
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            direction = BuySellDirection.Buy;
                            count = hold.totalHoldSaleNumber;
                            price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            if (GlobalFunctions.YingSunSetMsg(stockInfo.code, direction, count))
                            {
                                Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                            }
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 反手开仓
        /// </summary>
        protected override void ConvertKaicangMarket(object FocusedRow)
        {
            // Sends market orders on the side opposite each non-zero holding, for twice the held
            // quantity, after the market order-type check, an optional confirmation and the
            // account lookup.
            try
            {
                GlobalFunctions.logOperation("查询窗体市价反手开仓按钮操作");
                #region 下单
                String accountNo = "";
                String localNo = "";
                String commandCode = "";
                BuySellDirection direction = BuySellDirection.None;
                String price = "";
                String count = "";
                String offsetFlag = "";
                String userType = "";
                StockInfo stockInfo = null;

                // Unlike the two close paths, no step here cancels opposing working orders.
                ChiCangInfo hold = FocusedRow as ChiCangInfo;
                stockInfo = GlobalFunctions.getStockInfoFutures(hold.code);


                //判断期货是否支持市价交易
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }

                if (chkNeedConfirm.Checked)
                {
                    var result = System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100347"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (info != null)
                {
                    accountNo = info.accountNo;
                }
                else
                {
                    string[] msg_args = { stockInfo.currencyNo };
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", msg_args));
                    return;
                }

                //发送市价报单
                commandCode = CommonClassLib.CommandCode.ORDER;
                offsetFlag = "2";
                userType = FormTradeFutures.userType;

                if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                {
                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                    direction = BuySellDirection.Sell;
                    // Doubling example: totalHoldBuyNumber "3" gives a Sell count of "6", and a
                    // sale holding of 2 gives a Buy of 4.
                    count = (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) * 2).ToString();
                    if (GlobalFunctions.YingSunSetMsg(stockInfo.code, direction, count))
                    {
                        Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                    }
                }

                if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                {
                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                    direction = BuySellDirection.Buy;
                    count = (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) * 2).ToString();
                    if (GlobalFunctions.YingSunSetMsg(stockInfo.code, direction, count))
                    {
                        Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                    }
                }

                #endregion
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Opens YingSun setup for the focused ChiCang row by raising OpenYingSunSet with that row.
        /// Rows with jiaoyisuo_code "LME" are refused with a message, and no focused row shows a
        /// different message.
        /// </summary>
        private void SetYingSun(ZDGridView view)
        {
            try
            {
                if (view != null && view.GetFocusedRow() != null)
                {
                    ChiCangInfo chicangInfo = view.GetFocusedRow() as ChiCangInfo;
                    if (chicangInfo.jiaoyisuo_code == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074"));
                        return;
                    }

                    InfoData info = new InfoData();
                    info.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                    info.Info = chicangInfo;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
                else
                {
                    var title = GlobalFunctions.getTxtByKey("Msg_Title_200000");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100461"), title);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Routes the toolbar button through the menu item's handler, so both share one code path
        /// and Button mode.
        /// </summary>
        private void btnLiquidationAll_Click(object sender, EventArgs e)
        {
            this.toolStripMenuItem_LiquidationAll.PerformClick();
        }

        /// <summary>
        /// Acts on gv_main's focused row. With no row focused, the user is told and
        /// ConvertKaicangMarket is not called.
        /// </summary>
        private void btnConvertKaicangMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("反手市价开仓操作");
                var focusrow = this.gv_main.GetFocusedRow();
                if (focusrow == null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100348"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }

                this.ConvertKaicangMarket(focusrow);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }

        }

        /// <summary>
        /// Always uses gv_main rather than the view a context menu was opened from.
        /// </summary>
        private void btnStopLossProfit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体止损止盈操作");

                this.SetYingSun(this.gv_main);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Cancels every YingSun record still in WEICHUFA status after a single confirmation. An
        /// empty StopLossProfitSetDataList returns silently; a list with no WEICHUFA record shows a
        /// message.
        /// </summary>
        private void btnYSClearAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右一键撤销止损止盈操作");
                if (GlobalValues.StopLossProfitSetDataList.Count == 0)
                {
                    return;
                }

                string title = string.Empty;
                string msg = string.Empty;

                // Only records in TRADE_STATUS_WEICHUFA are collected; other records are left
                // untouched.
                var list = GlobalValues.StopLossProfitSetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA).ToList();
                if (list.Count == 0)
                {
                    title = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100095"), title);
                    return;
                }

                title = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077"), title, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                // One DelYingSunSet event is raised per record, so three pending records send
                // three separate requests.
                foreach (var item in list)
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;
                    info.Info = item;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 方法集合
        /// <summary>
        /// Sets the sub-pages shown under the fill and hold lists. It also gives each new
        /// navigation item its column layout file, data source and DataSourceType, the value
        /// RefreshData dispatches on.
        /// </summary>
        private void InitTabPageConfigDic()
        {
            try
            {
                // The fill list gets three sub-pages and the hold list two.
                // SetYinSunConditionRight may later add the yingsun item to the hold list's
                // SubPageList.
                this.tabPageConfigDic[this.xtraTabPage_FillList].SubPageList = new List<DevExpress.XtraBars.Navigation.NavigationBarItem>()
                {
                    this.tabPage_total,
                    this.tabPage_detail,
                    this.tabPage_tiaoqi,
                };

                this.tabPageConfigDic[this.xtraTabPage_HoldList].SubPageList = new List<DevExpress.XtraBars.Navigation.NavigationBarItem>()
                {
                    this.tabPage_total_hold,
                    this.tabPage_detail_hold,
                };


                // Fill total and fill detail take both their layout files and lists from
                // TradeDataManager for this form's TradeType. Condition, tiaoqi, hold and yingsun
                // data come from GlobalValues.
                TradeDataInfo info = TradeDataManager.Instance[TradeType];

                TabPageConfig config = new TabPageConfig()
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_Condition_Futures,
                    DataSource = GlobalValues.conditionDataList,
                    DataSourceType = DataSourceType.Condition,
                };
                this.tabPageConfigDic[tabPage_condition] = config;

                // AllowSort is turned on only for the two fill pages backed by TradeDataManager.
                config = new TabPageConfig()
                {
                    ColumnDisplayFile = info.ColumnDisplayFile_Fill_Total,
                    DataSource = info.ChengJiaoDataList,
                    DataSourceType = DataSourceType.Filled,
                    AllowSort = true,
                };
                this.tabPageConfigDic[tabPage_total] = config;

                config = new TabPageConfig()
                {
                    ColumnDisplayFile = info.ColumnDisplayFile_Fill_Detail,
                    DataSource = info.ChengJiaoDetailDataList,
                    DataSourceType = DataSourceType.Filled,
                    AllowSort = true,
                };
                this.tabPageConfigDic[tabPage_detail] = config;

                config = new TabPageConfig()
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi,
                    DataSource = GlobalValues.TiaoqiDetailDataList,
                    DataSourceType = DataSourceType.Filled,
                };
                this.tabPageConfigDic[tabPage_tiaoqi] = config;

                config = new TabPageConfig()
                {
                    ColumnDisplayFile = info.ColumnDisplayFile_Hold_Total,
                    DataSource = GlobalValues.ChiCangDataList,
                    DataSourceType = DataSourceType.Hold,
                };
                this.tabPageConfigDic[tabPage_total_hold] = config;

                config = new TabPageConfig()
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_HoldDetail_Futures,
                    DataSource = GlobalValues.ChiCangDetailDataList,
                    DataSourceType = DataSourceType.Hold,
                };
                this.tabPageConfigDic[tabPage_detail_hold] = config;

                config = new TabPageConfig()
                {
                    ColumnDisplayFile = GlobalValues.ColumnDisplayFile_YingSunSet_Futures,
                    DataSource = GlobalValues.StopLossProfitSetDataList,
                    DataSourceType = DataSourceType.FUTURE_STOPLOSS,
                };
                // The yingsun page is bound to StopLossProfitSetDataList with
                // DataSourceType.FUTURE_STOPLOSS, the type RefreshData maps to RefreshStopLoss.
                this.tabPageConfigDic[tabPage_yingsun] = config;

            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 初始化菜单项配置
        /// </summary>
        private void InitMenuItemConfig()
        {
            // Gives each tab the context-menu items it shows. Items shared between tabs are the
            // same ToolStripItem objects, while each array gets its own new ToolStripSeparator
            // instances.
            try
            {
                this.MarketPopMenu.Opening += MarketPopMenu_Opening;

                this.GetTabPageConfig(this.xtraTabPage_OrderList).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_CancelSelected,this.toolStripMenuItem_CancelAll,toolStripMenuItem_ModifyOrder,
                    new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_LoadAllOrderList,this.toolStripMenuItem_DataExport
                };

                this.GetTabPageConfig(this.xtraTabPage_GuaDanList).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_CancelSelected,this.toolStripMenuItem_CancelAll,toolStripMenuItem_ModifyOrder,
                    new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_ShowOrder,this.toolStripMenuItem_ShowOrderFill,this.toolStripMenuItem_ShowOrderHold
                };

                this.GetTabPageConfig(this.tabPage_total).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SearchHistory,new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_DataExport
                };

                this.GetTabPageConfig(this.tabPage_detail).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SearchHistory,new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_DataExport
                };

                this.GetTabPageConfig(this.tabPage_tiaoqi).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SearchHistory,new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh
                };

                // The total_hold sub-page is where the close, liquidate, reverse and YingSun items
                // appear, together with the row-ordering items.
                this.GetTabPageConfig(this.tabPage_total_hold).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_MarketClose,toolStripMenuItem_CounterClose,this.toolStripMenuItem_LiquidationAll,toolStripMenuItem_ConvertOpenMarket,
                    this.toolStripMenuItem_SetYingSun,
                    new ToolStripSeparator(),this.toolStripMenuItem_UpToTop,this.toolStripMenuItem_DownToBottom,this.toolStripMenuItem_Up,this.toolStripMenuItem_Down,
                    new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_HoldInfoAll
                };

                this.GetTabPageConfig(this.tabPage_detail_hold).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_HoldInfoAll
                };

                // On the yingsun page, the set item leads to the whole-set request, because its
                // handler opens per-row setup only on the total_hold sub-page.
                this.GetTabPageConfig(this.tabPage_yingsun).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SetYingSun,this.toolStripMenuItem_ModifyYingSun,this.toolStripMenuItem_DelYingSun,
                    new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_HoldInfoAll
                };


                this.GetTabPageConfig(this.xtraTabPage_ZiJinList).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh,this.toolStripMenuItem_ShowAccount,this.toolStripMenuItem_ShowAccountHold,
                    this.toolStripMenuItem_DataExport
                };

                this.GetTabPageConfig(this.tabPage_condition).ToolStripItems = new ToolStripItem[]
                {
                    this.toolStripMenuItem_SetCondition,this.toolStripMenuItem_ModifyCondition,this.toolStripMenuItem_DelCondition,
                    new ToolStripSeparator(),this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_AutoSizeColumnsWidth,
                    new ToolStripSeparator(),this.toolStripMenuItem_Refresh
                };



            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 初始化操作控件配置
        /// </summary>
        private void InitOperationControl()
        {
            // Lists the toolbar controls shown with each tab. The order list also gets
            // chkShowSelOnly, which the GuaDan list does not.
            try
            {
                this.GetTabPageConfig(this.xtraTabPage_OrderList).ControlList = new Control[]
                {
                    this.btnCancelSelected,this.btnCancelAll,this.btnModify,this.chkShowSelOnly
                };

                this.GetTabPageConfig(this.xtraTabPage_GuaDanList).ControlList = new Control[]
                {
                    this.btnCancelSelected,this.btnCancelAll,this.btnModify
                };

                this.GetTabPageConfig(this.tabPage_total_hold).ControlList = new Control[]
                {
                    this.btnMarketPingCang,this.btnCounterPingCang,this.btnLiquidationAll,this.btnConvertKaicangMarket,
                    this.btnStopLossProfit,this.chkNeedConfirm
                };

                // The yingsun page shows the one-click cancel button and the code filter combo
                // that CodeFilter reads.
                this.GetTabPageConfig(this.tabPage_yingsun).ControlList = new Control[]
                {
                    this.btnYSClearAll,this.cmbHoldFilterList
                };


            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Forwards an order for modification only when its status is YIPAIDUI or BUFEN, it passes
        /// the maker-order or server-order check, and a matching GuaDan record exists.
        /// </summary>
        protected override void ModifyOrder(WeiTuoInfo info)
        {
            try
            {
                if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI && info.status != GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                    return;
                }

                // Orders whose localNo starts with MARKETMAKER_ORDER_LOCALNO_START are judged by
                // the OnMakerOrderCanChange callback when one is set. If the prefix matches but no
                // callback is set, the server-order check below applies instead.
                if (info.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && GlobalValues.OnMakerOrderCanChange != null)
                {
                    if (!GlobalValues.OnMakerOrderCanChange(info))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_002"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                }
                else if (StrategyGlobalFunctions.IsServerDetailOrder(info))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100688"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                // The event carries the GuaDan record with the same orderNo, not the WeiTuoInfo
                // passed in. No match returns without a message.
                GuaDanInfo modifyOrder = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                if (modifyOrder == null)
                {
                    return;
                }
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.SearchFutures_Send_ModifyInfo;
                infoData.Info = modifyOrder;
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 一键清仓
        /// </summary>
        private void ClearPosition(string code)
        {
            // Dispatches on clearPositionMode, which LiquidationAll sets before calling here.
            try
            {
                if (this.clearPositionMode == ClearPositionMode.Button)
                {
                    this.ClearPositionButton(code);
                }
                else
                {
                    this.ClearPositionQuickKey(code);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Closes the net quantity of one code: buy and sale okNumber totals are summed from
        /// ChiCangDetailDataList, and one order is sent for the difference. Market orders are used
        /// where the order type is supported; elsewhere a limit price five ticks through the quote
        /// is computed.
        /// </summary>
        private void ClearPositionButton(string code)
        {
            try
            {
                string accountNo = "";
                String localNo = "";
                String commandCode = "";
                BuySellDirection direction = BuySellDirection.None;
                String price = "";
                String count = "";
                String offsetFlag = "";
                String userType = "";

                //市价偏移TICK数
                int priceOffsetTickNumDefault = 5;

                #region 下单
                StockInfo stockInfo = null;

                // Excludes LME rows whose chicangType is not today's, groups the rest by code and
                // sums okNumber per side. There is at most one group, because the filter fixes the
                // code. Example: buy rows of 3 and 2 and a sale row of 1 give buyNum 5 and saleNum
                // 1.
                var items = from x in GlobalValues.ChiCangDetailDataList
                            where x.code == code && !(x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            group x by new { x.code } into g
                            select new { code = g.Key.code, buyNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => m.okNumber.Int()), saleNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => m.okNumber.Int()) };

                foreach (var item in items)
                {
                    stockInfo = GlobalFunctions.getStockInfoFutures(item.code);
                    
                    // Codes with no matching account are skipped silently.
                    ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (info == null)
                    {
                        continue;
                    }
                    accountNo = info.accountNo;

                    //发送市价报单
                    commandCode = CommonClassLib.CommandCode.ORDER;
                    offsetFlag = "2";
                    userType = FormTradeFutures.userType;

                    // Only the larger side is closed, and only by the difference: buyNum 5 and
                    // saleNum 1 send one Sell of 4. Equal totals send nothing.
                    if (item.buyNum > item.saleNum)
                    {
                        // Without market-order support, the close becomes a limit order with
                        // offsetFlag "1". With support, offsetFlag stays "2".
                        if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            offsetFlag = "1";

                            //判断是否存在当前价格，存在直接下市价单，不存在取偏移TICK市价
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            // A zero buyPrice falls back to currPrice. If both are zero, the code
                            // is skipped and no order is sent for it.
                            if (GlobalFunctions.PaseDecimal(price) == 0)
                            {
                                price = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                            }

                            if (GlobalFunctions.PaseDecimal(price) == decimal.Zero)
                            {
                                //如果没有买价，且市场价为0，则不平
                                continue;

                            }
                            else
                            {
                                //有买价则偏移TICK进行限价平仓
                                decimal minChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                                // The Sell limit price is the quote minus five minimum price
                                // changes, formatted to the stock's decimal places. Example: a
                                // price of 100.50 with minChange 0.01 gives 100.45.
                                price = GlobalFunctions.getFormatMoney((price.Decimal() - minChange * priceOffsetTickNumDefault).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, 0));
                            }
                        }

                        localNo = GlobalFunctions.getNextLocalNumberFutures();
                        direction = BuySellDirection.Sell;
                        count = (item.buyNum - item.saleNum).ToString();

                        Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                    }

                    // Mirrors the buy branch: a sale excess is closed with a Buy for saleNum minus
                    // buyNum.
                    if (item.saleNum > item.buyNum)
                    {
                        if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            offsetFlag = "1";

                            //判断是否存在当前价格，存在直接下市价单，不存在取偏移TICK市价
                            price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            //如果没有卖价，直接取市场价格
                            if (GlobalFunctions.PaseDecimal(price) == decimal.Zero)
                            {
                                price = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                            }

                            if (GlobalFunctions.PaseDecimal(price) == decimal.Zero)
                            {
                                //如果没有卖价，且市场价为0，则不平
                                continue;
                            }
                            else
                            {
                                //有卖价则偏移TICK进行限价平仓
                                decimal minChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                                // The Buy limit price is the quote plus five ticks. Example:
                                // salePrice 20.0 with minChange 0.5 gives 22.5.
                                price = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(price) + minChange * priceOffsetTickNumDefault).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, 0));
                            }
                        }

                        localNo = GlobalFunctions.getNextLocalNumberFutures();
                        direction = BuySellDirection.Buy;
                        count = (item.saleNum - item.buyNum).ToString();

                        Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                    }
                }
                #endregion
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Closes the net quantity of one code using the quick-order settings. The price option and
        /// offset in ParameterConfig.QuickOrder decide between a market order and a limit price
        /// from GetMarketPrice.
        /// </summary>
        private void ClearPositionQuickKey(string code)
        {
            try
            {
                String accountNo = "";
                String localNo = "";
                String commandCode = "";
                BuySellDirection direction = BuySellDirection.None;
                String price = "";
                String count = "";
                String offsetFlag = "";
                String userType = "";

                var items = from x in GlobalValues.ChiCangDetailDataList
                            where x.code == code && !(x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            group x by new { x.code } into g
                            select new { code = g.Key.code, buyNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => m.okNumber.Int()), saleNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => m.okNumber.Int()) };

                foreach (var item in items)
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(item.code);

                    ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);

                    // Without an account, or when the buy and sale totals are equal, there is
                    // nothing to close for this code.
                    if (info == null || item.buyNum == item.saleNum)
                        continue;

                    accountNo = info.accountNo;

                    commandCode = CommonClassLib.CommandCode.ORDER;
                    offsetFlag = "1";
                    userType = FormTradeFutures.userType;

                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                    // Math.Abs makes the count positive whichever side is larger: buyNum 2 and
                    // saleNum 7 give a Buy of 5.
                    count = Math.Abs(item.buyNum - item.saleNum).ToString();

                    if (item.buyNum > item.saleNum)
                    {
                        direction = BuySellDirection.Sell;
                    }

                    if (item.saleNum > item.buyNum)
                    {
                        direction = BuySellDirection.Buy;
                    }

                    // offsetFlag "2" is used only when the configured price option is Market and
                    // the stock supports the market order type. Otherwise the price comes from
                    // stockInfo.GetMarketPrice with the configured option and offset, and
                    // offsetFlag stays "1".
                    if (GlobalValues.ParameterConfig.QuickOrder.ClearPositionPriceOption == OrderPriceOption.Market.GetValue() &&
                        GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                    {
                        offsetFlag = "2";
                    }
                    else
                    {
                        price = stockInfo.GetMarketPrice(direction, (OrderPriceOption)GlobalValues.ParameterConfig.QuickOrder.ClearPositionPriceOption.Int(), GlobalValues.ParameterConfig.QuickOrder.ClearPositionPriceOffset);
                    }

                    Order(stockInfo, accountNo, commandCode, localNo, direction, price, count, offsetFlag, userType, "");
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Requires a logged-in futures account, then maps the DataSourceType to the matching
        /// Refresh method. Weituo and Guadan share one method, and unlisted types do nothing.
        /// </summary>
        protected override void RefreshData(DataSourceType type)
        {
            try
            {
                if (!AccountManager.Futures.IsLoggedIn)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    return;
                }

                if (type == DataSourceType.Weituo || type == DataSourceType.Guadan)
                {
                    this.RefreshWeituo();
                }
                else if (type == DataSourceType.Filled)
                {
                    this.RefreshFill();
                }
                else if (type == DataSourceType.Hold)
                {
                    this.RefreshHold();
                }
                else if (type == DataSourceType.Account)
                {
                    this.RefreshAccount();
                }
                else if (type == DataSourceType.Condition)
                {
                    this.RefreshCondition();
                }
                else if (type == DataSourceType.FUTURE_STOPLOSS)
                {
                    this.RefreshStopLoss();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void RefreshWeituo()
        {
            try
            {
                // The Futures and FuturesCNOut order lists are emptied and isFrushFutures is set
                // before the reload event is raised.
                TradeDataManager.Futures.WeiTuoDataList.Clear();
                TradeDataManager.Futures.GuaDanDataList.Clear();
                TradeDataManager.FuturesCNOut.WeiTuoDataList.Clear();
                TradeDataManager.FuturesCNOut.GuaDanDataList.Clear();
                GlobalValues.isFrushFutures = true;

                DummyDoc.TriggerEvent(this, InfoType.OrderList_Send_FrushInfoFutures, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void RefreshFill()
        {
            try
            {
                // Each shared list is cleared inside its own lock. Then isFrushFuturesCN is set
                // and FillSearch_Send_FrushInfoFutures is raised for the reload.
                lock (GlobalValues.ChengJiaoDetailDataList)
                {
                    GlobalValues.ChengJiaoDetailDataList.Clear();
                }
                lock (GlobalValues.TiaoqiDetailDataList)
                {
                    GlobalValues.TiaoqiDetailDataList.Clear();
                }
                lock (GlobalValues.ChengJiaoDataListDetailIne)
                {
                    GlobalValues.ChengJiaoDataListDetailIne.Clear();
                }

                GlobalValues.isFrushFuturesCN = true;

                DummyDoc.TriggerEvent(this, InfoType.FillSearch_Send_FrushInfoFutures, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void RefreshHold()
        {
            try
            {
                // Five hold-related lists are cleared one lock at a time, and no lock is held
                // across them.
                lock (GlobalValues.ChiCangDetailDataList)
                {
                    GlobalValues.ChiCangDetailDataList.Clear();
                }
                lock (GlobalValues.holdDetailList)
                {
                    GlobalValues.holdDetailList.Clear();
                }
                lock (GlobalValues.chicangTotalList)
                {
                    GlobalValues.chicangTotalList.Clear();
                }
                lock (GlobalValues.ChiCangDataListIne)
                {
                    GlobalValues.ChiCangDataListIne.Clear();
                }
                lock (GlobalValues.ChiCangDataList)
                {
                    GlobalValues.ChiCangDataList.Clear();
                }
                // Unlike the fill refresh, this sets isFrushFutures to true and isFrushFuturesCN
                // to false before requesting hold data.
                GlobalValues.isFrushFutures = true;
                GlobalValues.isFrushFuturesCN = false;

                DummyDoc.TriggerEvent(this, InfoType.HoldSearch_Send_FrushInfoFutures, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Clears both ZiJin lists, each under its own lock, then raises
        /// AccountSearch_Send_FrushInfoFutures.
        /// </summary>
        private void RefreshAccount()
        {
            try
            {
                lock (GlobalValues.ZiJinDataList)
                {
                    GlobalValues.ZiJinDataList.Clear();
                }

                lock (GlobalValues.ZiJinDataINEList)
                {
                    GlobalValues.ZiJinDataINEList.Clear();
                }

                DummyDoc.TriggerEvent(this, InfoType.AccountSearch_Send_FrushInfoFutures, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Empties conditionDataList under its lock and raises Common_Send_ConditionSetInfo so the
        /// condition records are requested again.
        /// </summary>
        private void RefreshCondition()
        {
            try
            {
                lock (GlobalValues.conditionDataList)
                {
                    GlobalValues.conditionDataList.Clear();
                }
                DummyDoc.TriggerEvent(this, InfoType.Common_Send_ConditionSetInfo, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void RefreshStopLoss()
        {
            try
            {
                lock (GlobalValues.yingsunsetDataList)
                {
                    GlobalValues.yingsunsetDataList.Clear();
                }
                // Clears yingsunsetDataList, the list the flyout grid starts bound to, and raises
                // YingSunSet_Send_Message_Set with the list's name as a string argument.
                DummyDoc.TriggerEvent(this, InfoType.YingSunSet_Send_Message_Set, "yingsunsetDataList");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 恢复委托
        /// </summary>
        protected override void LoadAllOrderList()
        {
            // Empties the same four order lists as RefreshWeituo and sets isFrushFutures, but
            // raises Order_LoadAllOrderList_Futures instead of the plain refresh event.
            try
            {
                TradeDataManager.Futures.WeiTuoDataList.Clear();
                TradeDataManager.Futures.GuaDanDataList.Clear();
                TradeDataManager.FuturesCNOut.WeiTuoDataList.Clear();
                TradeDataManager.FuturesCNOut.GuaDanDataList.Clear();
                GlobalValues.isFrushFutures = true;

                DummyDoc.TriggerEvent(this, InfoType.Order_MessageKey.Order_LoadAllOrderList_Futures, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Static helper that adds a futures fill-detail worksheet to the given workbook. It writes
        /// a notice row, bilingual titles, user and date rows, two header rows, one block per
        /// ChengJiaoDetailInfo through WriteFilledInfoRowFutures, and a totals row. Errors are
        /// logged, not thrown.
        /// </summary>
        public static void CreateWorksheet(Microsoft.Office.Interop.Excel.Workbook wBook)
        {
            try
            {
                //构建Excel
                int totalWeight = 0;
                int totalVol = 0;
                decimal totalRoyalty = 0;
                decimal totalShouxufei = 0;
                int weight = 0, vol = 0;

                // The sheet name comes from the trade-type configuration text for
                // TradeType.Futures.
                string title = ZDExtensionMethods.GetTradeTypeConfig(TradeType.Futures).Text;
                int beginRow = 4;

                #region 标题


                beginRow = 4;
                //构建Excel
                Microsoft.Office.Interop.Excel.Worksheet sheet = wBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Microsoft.Office.Interop.Excel.Worksheet;
                sheet.Name = title;
                // The notice spans A1 to N1, and later sections are placed through beginRow.
                ExcelFunction.SetRangeValue(sheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"),
                    true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                    true, 0, false, true);

                // Row layout traced from beginRow 4: Chinese title at 4, English title at 5, user
                // at 7, date at 8, Chinese headers at 10 and English headers at 11. Rows 6 and 9
                // are left blank by the double increments.
                ExcelFunction.SetRangeValue(sheet, "A" + beginRow, "N" + beginRow, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                beginRow++;
                ExcelFunction.SetRangeValue(sheet, "A" + beginRow, "N" + beginRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL",
                true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                true, 0, false, false);
                beginRow++;
                beginRow++;


                //客户标题
                ExcelFunction.SetRangeValue(sheet, "K" + beginRow, "L" + beginRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);

                ExcelFunction.SetRangeValue(sheet, "M" + beginRow, "N" + beginRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " + GlobalValues.CurrentFuturesUserName,
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);
                beginRow++;

                //制表日期
                ExcelFunction.SetRangeValue(sheet, "J" + beginRow, "L" + beginRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);

                ExcelFunction.SetRangeValue(sheet, "M" + beginRow, "N" + beginRow, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"),
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);
                beginRow++;
                beginRow++;
                // Column spans used throughout: time A–B, number C, contract D–F, buy G, sell H,
                // price I, premium J–K, commission L–M and currency N.
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", beginRow), ExcelFunction.getCellName("B", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交时间",
                true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", beginRow), ExcelFunction.getCellName("C", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "成交编码",
                true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", beginRow), ExcelFunction.getCellName("F", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "合约",
                true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", beginRow), ExcelFunction.getCellName("G", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "买",
                false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", beginRow), ExcelFunction.getCellName("H", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "卖",
               false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", beginRow), ExcelFunction.getCellName("I", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "成交价",
                  false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                  true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", beginRow), ExcelFunction.getCellName("K", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "权利金",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", beginRow), ExcelFunction.getCellName("M", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "手续费",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", beginRow), ExcelFunction.getCellName("N", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "币种",
               false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);

                beginRow++;

                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", beginRow), ExcelFunction.getCellName("B", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled Time",
              true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
              true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", beginRow), ExcelFunction.getCellName("C", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Filled No",
                 true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                 true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", beginRow), ExcelFunction.getCellName("F", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Contract",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", beginRow), ExcelFunction.getCellName("G", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Buy",
               false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", beginRow), ExcelFunction.getCellName("H", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Sell",
              false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
              true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", beginRow), ExcelFunction.getCellName("I", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Price",
                   false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                   true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", beginRow), ExcelFunction.getCellName("K", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Premium",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", beginRow), ExcelFunction.getCellName("M", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "Commission",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", beginRow), ExcelFunction.getCellName("N", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, "Currency",
               false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               true, 0, false, false);
                #endregion

                // WriteFilledInfoRowFutures writes one record, and its return value becomes the
                // next beginRow. Weight and vol come back as out values and are totalled, along
                // with royalty and shouxufei parsed by PaseDecimal.
                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataList)
                {
                    beginRow = WriteFilledInfoRowFutures(info, beginRow, sheet, out weight, out vol);
                    totalWeight += weight;
                    totalVol += vol;
                    totalRoyalty += GlobalFunctions.PaseDecimal(info.royalty);
                    totalShouxufei += GlobalFunctions.PaseDecimal(info.shouxufei);
                }

                // One row is skipped after the last record before the totals are written.
                beginRow++;
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", beginRow), ExcelFunction.getCellName("F", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, "总合计 Total：",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", beginRow), ExcelFunction.getCellName("G", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalWeight,
               false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", beginRow), ExcelFunction.getCellName("H", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalVol,
                  false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                  false, 0, false, false);
                // The premium total is written only when non-zero, so without royalty J–K stays
                // empty on the totals row. The weight, volume and commission totals are always
                // written.
                if (totalRoyalty != 0)
                {
                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", beginRow), ExcelFunction.getCellName("K", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalRoyalty,
                   true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                   false, 0, false, false);
                }
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", beginRow), ExcelFunction.getCellName("M", beginRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, totalShouxufei,
                 true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
                 false, 0, false, false);

                beginRow++;
                // A merged empty row spanning A–N follows the totals.
                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", beginRow), ExcelFunction.getCellName("N", beginRow), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "",
               true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE,
               false, 0, false, false);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Rebuilds the yingsun filter combo from the distinct codes in ChiCangDataList and keeps
        /// the previous choice. It then reloads the stop-loss list once and puts the pending count
        /// into the yingsun caption.
        /// </summary>
        private void BindHoldCodeList()
        {
            try
            {
                // Re-enters on the UI thread through Invoke, which blocks the caller until the
                // rebuild finishes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.BindHoldCodeList();
                    }));
                    return;
                }

                // The current value is read before the items are cleared, so the user's choice
                // survives the rebuild.
                var currentSelectedCode = "";
                if (this.cmbHoldFilterList.EditValue != null)
                {
                    currentSelectedCode = this.cmbHoldFilterList.EditValue.ToString();
                }

                // The EditValueChanged handler is detached while items are cleared and reselected,
                // so those changes do not each trigger a reload. One explicit call follows
                // instead.
                this.cmbHoldFilterList.EditValueChanged -= cmbFilterList_SelectedIndexChanged;
                // The resulting order is All at index 0, Other at index 1, then the codes.
                // Example: codes "A" and "B" give All, Other, A, B. CodeFilter relies on these two
                // fixed positions.
                var list = GlobalValues.ChiCangDataList.Select(x => x.code).Distinct().ToList();
                list.Insert(0, GlobalFunctions.getTxtByKey("Common_Other"));
                list.Insert(0, GlobalFunctions.getTxtByKey("Common_All"));
                this.cmbHoldFilterList.Properties.Items.Clear();
                this.cmbHoldFilterList.Properties.Items.AddRange(list);
                // With no prior choice, All is selected. Otherwise the old value is assigned back,
                // even if that code is no longer in the list.
                if (currentSelectedCode.IsNull())
                {
                    this.cmbHoldFilterList.SelectedIndex = 0;
                }
                else
                {
                    this.cmbHoldFilterList.EditValue = currentSelectedCode;
                }
                this.cmbHoldFilterList.EditValueChanged += cmbFilterList_SelectedIndexChanged;

                // Runs the reload once after the handler is reattached, whatever the selection
                // turned out to be.
                cmbFilterList_SelectedIndexChanged(null, null);

                // The caption gets the count of yingsunsetDataList records in
                // TRADE_STATUS_WEICHUFA. For example, three pending records append "(3)" to the
                // base caption.
                this.tabPage_yingsun.Text = ZDExtensionMethods.ResourceValue("tab_subMenu_tabPage_yingsun") + string.Format("({0})", GlobalValues.yingsunsetDataList.Count(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Any change of the filter choice reloads the stop-loss data through
        /// GlobalFunctions.LoadStopLossProfitDataList. CodeFilter is registered as
        /// StopLossProfitFilterHandle on Load.
        /// </summary>
        private void cmbFilterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.LoadStopLossProfitDataList();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Decides whether a YingSunSetInfo passes the combo's current choice. A null record is
        /// rejected, and an exception is logged and also counts as rejection.
        /// </summary>
        private bool CodeFilter(YingSunSetInfo record)
        {
            try
            {
                if (record == null)
                {
                    return false;
                }

                var selectedIndex = this.cmbHoldFilterList.SelectedIndex;
                // Index 0 (All) or -1 (nothing selected) lets every record through.
                if (selectedIndex < 1)
                {
                    return true;
                }
                // Index 1 (Other) keeps records whose contractNo matches no ChiCang row's code.
                // For example, a record for "C" passes when only "A" and "B" have rows.
                if (selectedIndex == 1)
                {
                    return GlobalValues.ChiCangDataList.Count(x => x.code == record.contractNo) == 0;
                }

                // Any higher index requires an exact match against the combo's EditValue.
                var code = this.cmbHoldFilterList.EditValue.ToString();
                return record.contractNo == code;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Wires the shared handlers and runs them once with a null sender so captions and the
        /// filter list start out current. It then applies login rights and finally binds the flyout
        /// grid.
        /// </summary>
        private void FormTradeSearchFutures_Load(object sender, EventArgs e)
        {
            try
            {
                // Every subscription made here has a matching removal in
                // FormTradeSearchFutures_FormClosing. Adding one without the other would keep this
                // form's handler attached after the form closes.
                GlobalValues.StopLossProfitFilterHandle += this.CodeFilter;


                AccountManager.Futures.OnLoginSuccess += Futures_OnLoginSuccess;
                AccountManager.Futures.OnLoginExit += Futures_OnLoginExit;
                this.SetYinSunConditionRight();

                // Hold and profit-loss updates, for both whole lists and single records, all go to
                // the same handler.
                GlobalEvents.OnHoldListReceived += this.GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateHoldRecord += this.GlobalEvents_OnHoldListReceived;

                GlobalEvents.OnProfitLossListReceived += this.GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateProfitLossRecord += this.GlobalEvents_OnHoldListReceived;


                GlobalEvents.OnConditionListReceived += this.GlobalEvents_OnConditionReceived;
                GlobalEvents.OnUpdateConditionRecord += this.GlobalEvents_OnConditionReceived;


                // Initial run with TradeType.Futures and a null sender. Neither handler reads its
                // sender or trade type for its result.
                this.GlobalEvents_OnHoldListReceived(null, TradeType.Futures);
                this.GlobalEvents_OnConditionReceived(null, TradeType.Futures);

                // Calls the login handler directly, which runs SetYinSunConditionRight again after
                // the call made above.
                this.Futures_OnLoginSuccess(null, e);


                this.InitGridView();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Turns on auto column width for the flyout grid and binds it to yingsunsetDataList until
        /// a cell click rebinds it. It also sets localized captions for its three columns.
        /// </summary>
        private void InitGridView()
        {
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            this.gridControl1.DataSource = GlobalValues.yingsunsetDataList;
            this.col_stopLossPrice.Caption = ZDExtensionMethods.ResourceValue("panel_middle_common_label_stopLossPrice");
            this.col_stopProfitPrice.Caption = ZDExtensionMethods.ResourceValue("panel_middle_tab1_label_stopProfitPrice");
            this.col_orderQuantity.Caption = ZDExtensionMethods.ResourceValue("panel_middle_common_label_orderQuantity");
        }

        /// <summary>
        /// After a futures login, reapplies the condition and yingsun visibility from
        /// GlobalValues.canUseYingSunFlag.
        /// </summary>
        private void Futures_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                this.SetYinSunConditionRight();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// On logout, the condition and yingsun captions lose their pending counts, and both items
        /// are made visible regardless of canUseYingSunFlag. The handler re-enters on the UI thread
        /// when needed.
        /// </summary>
        private void Futures_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.Futures_OnLoginExit(sender, e);
                    }));
                    return;
                }

                this.tabPage_yingsun.Text = ZDExtensionMethods.ResourceValue("tab_subMenu_tabPage_yingsun");
                this.tabPage_condition.Text = ZDExtensionMethods.ResourceValue("tab_menu_tabPage_condition");

                this.tabPage_yingsun.Visible = true;
                this.tabPage_condition.Visible = true;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Removes every handler that Load added, in the same groups.
        /// </summary>
        private void FormTradeSearchFutures_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalValues.StopLossProfitFilterHandle -= this.CodeFilter;

                AccountManager.Futures.OnLoginSuccess -= Futures_OnLoginSuccess;
                AccountManager.Futures.OnLoginExit -= Futures_OnLoginExit;

                GlobalEvents.OnHoldListReceived -= this.GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateHoldRecord -= this.GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnProfitLossListReceived -= this.GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateProfitLossRecord -= this.GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnConditionListReceived -= this.GlobalEvents_OnConditionReceived;
                GlobalEvents.OnUpdateConditionRecord -= this.GlobalEvents_OnConditionReceived;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Applies GlobalValues.canUseYingSunFlag to the condition and yingsun items and the set
        /// menu item. It also adds or removes tabPage_yingsun in the hold list's SubPageList.
        /// </summary>
        private void SetYinSunConditionRight()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.SetYinSunConditionRight();
                    }));
                    return;
                }
                this.tabPage_condition.Visible = GlobalValues.canUseYingSunFlag;
                this.tabPage_yingsun.Visible = GlobalValues.canUseYingSunFlag;
                this.toolStripMenuItem_SetYingSun.Visible = GlobalValues.canUseYingSunFlag;
                // The Contains checks keep tabPage_yingsun in SubPageList at most once, however
                // often this runs on Load and after logins.
                if (GlobalValues.canUseYingSunFlag)
                {
                    if (!this.GetTabPageConfig(this.xtraTabPage_HoldList).SubPageList.Contains(this.tabPage_yingsun))
                    {
                        this.GetTabPageConfig(this.xtraTabPage_HoldList).SubPageList.Add(this.tabPage_yingsun);
                    }
                }
                else
                {
                    if (this.GetTabPageConfig(this.xtraTabPage_HoldList).SubPageList.Contains(this.tabPage_yingsun))
                    {
                        this.GetTabPageConfig(this.xtraTabPage_HoldList).SubPageList.Remove(this.tabPage_yingsun);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Recomputes the profit-loss order count and data through GlobalFunctions, then rebuilds
        /// the filter combo, which also refreshes the yingsun caption.
        /// </summary>
        private void GlobalEvents_OnHoldListReceived(object sender, TradeType tradeType)
        {
            try
            {
                GlobalFunctions.UpdatePLOrderCount();
                GlobalFunctions.UpdatePLOrderDataList();

                this.BindHoldCodeList();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void GlobalEvents_OnCancelOrderReturn(WeiTuoInfo updateInfo, bool success)
        {
            try
            {
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(updateInfo))
                        {
                            GlobalValues.CancelOrderDic.Remove(updateInfo);
                        }

                        if (GlobalValues.CancelOrderDic.Count == 0)
                        {
                            GlobalValues.CancelAllFlag = false;
                        }

                        if (success)
                        {
                            this.ClearPosition(updateInfo.code);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }



        /// <summary>
        /// Updates the condition caption with the number of conditionDataList records in
        /// CONDITION_ORDER_STATUS_WEICHUFA. It re-invokes itself on the UI thread when called from
        /// another thread.
        /// </summary>
        private void GlobalEvents_OnConditionReceived(object sender, TradeType tradeType)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.GlobalEvents_OnConditionReceived(sender, tradeType);
                    }));
                    return;
                }

                this.tabPage_condition.Text = ZDExtensionMethods.ResourceValue("tab_menu_tabPage_condition") + string.Format("({0})", GlobalValues.conditionDataList.Count(x => x.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Shows or hides the liquidate and reverse buttons according to
        /// Common.ShowPingCangButtonOnHold before the base class applies the remaining parameters.
        /// </summary>
        protected override void GlobalEvents_OnParameterReset()
        {
            try
            {
                var supported = GlobalValues.ParameterConfig.Common.ShowPingCangButtonOnHold;

                this.btnLiquidationAll.Visible = supported;
                this.btnConvertKaicangMarket.Visible = supported;

                base.GlobalEvents_OnParameterReset();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Attaches the popup click handler and custom cell drawing to gv_main only while the hold
        /// list's total_hold sub-page is selected. Every other page gets the base behaviour without
        /// them.
        /// </summary>
        protected override void ResetGridControl(DevExpress.XtraBars.Navigation.NavigationBarItem page)
        {
            try
            {
                // Detaching first means the handlers are attached at most once, even when the same
                // page is reset repeatedly.
                this.gv_main.RowCellClick -= gv_main_RowCellClick;
                this.gv_main.CustomDrawCell -= gv_main_CustomDrawCell;

                if (this.tab_menu.SelectedItem != this.xtraTabPage_HoldList || this.tab_subMenu.SelectedItem != this.tabPage_total_hold)
                {
                    base.ResetGridControl(page);
                    return;
                }

                this.gv_main.RowCellClick -= gv_main_RowCellClick;
                this.gv_main.CustomDrawCell -= gv_main_CustomDrawCell;

                this.gv_main.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gv_main_RowCellClick);
                this.gv_main.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_main_CustomDrawCell);

                base.ResetGridControl(page);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        /// <summary>
        /// The configured clear-position quick key starts LiquidationAll in QuickKey mode and is
        /// not passed on. All other keys go to the base handler.
        /// </summary>
        public override void ReceiveKey(KeyEventArgs e)
        {
            try
            {
                if (ZDExtensionMethods.IsEquals(e.KeyCode, GlobalValues.ParameterConfig.QuickOrder.ClearPositionQuickKey))//一键清仓
                {
                    GlobalFunctions.logOperation("查询窗体一键撤单操作  一键清仓");
                    this.LiquidationAll(ClearPositionMode.QuickKey);
                    return;
                }

                base.ReceiveKey(e);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Opens the flyout for a stop-loss or stop-profit cell of a ChiCang row, but only when
        /// that row has two or more entries in the matching list.
        /// </summary>
        private void gv_main_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Column.Name != col_stopLossPrice_name && e.Column.Name != col_stopProfitPrice_name)
                {
                    return;
                }

                var chicang = this.gv_main.GetRow(e.RowHandle) as ChiCangInfo;
                if (chicang == null)
                {
                    return;
                }

                if (e.Column.Name == col_stopLossPrice_name)
                {
                    if (chicang.LOrderDataList.Count < 2)
                    {
                        return;
                    }
                    // The flyout grid is rebound to the row's own list, replacing the previous
                    // binding.
                    this.gridControl1.DataSource = chicang.LOrderDataList;

                }
                else if (e.Column.Name == col_stopProfitPrice_name)
                {
                    if (chicang.POrderDataList.Count < 2)
                    {
                        return;
                    }

                    this.gridControl1.DataSource = chicang.POrderDataList;
                }

                // Only the price column that matches the clicked cell stays visible, with quantity
                // kept at visible index 2.
                col_stopLossPrice.Visible = e.Column.Name == col_stopLossPrice_name;
                col_stopProfitPrice.Visible = e.Column.Name == col_stopProfitPrice_name;
                col_orderQuantity.VisibleIndex = 2;

                var hit = e.Column.View.CalcHitInfo(e.Location) as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
                // The hit is taken from the main grid and measured with the main grid's view info.
                var info = this.gv_main.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
                var cell = info.GetGridCellInfo(hit);

                // The popup's top-left corner is the clicked cell's bottom-left corner, converted
                // to screen coordinates through gc_main. This position is honored because the
                // designer set the anchor type to Manual.
                flyoutPanel1.Options.Location = this.gc_main.PointToScreen(new Point(cell.Bounds.X, cell.Bounds.Bottom));
                // The width is the column's visible width but never less than 200 passed through
                // ToDpiSize. For example, a 150-pixel column gets the scaled 200.
                this.flyoutPanel1.Width = Math.Max(e.Column.VisibleWidth, 200.ToDpiSize());
                this.flyoutPanel1.ShowPopup(true);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Draws a marker image on stop-loss or stop-profit cells whose row has two or more
        /// entries, the same rule the click handler uses to open the popup.
        /// </summary>
        private void gv_main_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.Name != col_stopLossPrice_name && e.Column.Name != col_stopProfitPrice_name)
                {
                    return;
                }

                // Empty cells get no marker, even if the row's list has entries.
                if (e.CellValue == null || e.CellValue.ToString().IsNull())
                {
                    return;
                }

                var chicang = this.gv_main.GetRow(e.RowHandle) as ChiCangInfo;
                if (chicang == null)
                {
                    return;
                }

                if (e.Column.Name == col_stopLossPrice_name)
                {
                    if (chicang.LOrderDataList.Count < 2)
                    {
                        return;
                    }
                    // The image sits 2 pixels in from the cell's right edge and is centred
                    // vertically. Example: a cell at Y 40 with height 24 and an image 10 high
                    // draws it at Y 47.
                    e.Graphics.DrawImage(BaseLib.Properties.GlobalResources.grid_left, e.Bounds.Right - BaseLib.Properties.GlobalResources.grid_left.Width - 2, e.Bounds.Y + (e.Bounds.Height - BaseLib.Properties.GlobalResources.grid_left.Height) / 2);
                }
                else if (e.Column.Name == col_stopProfitPrice_name)
                {
                    if (chicang.POrderDataList.Count < 2)
                    {
                        return;
                    }
                    e.Graphics.DrawImage(BaseLib.Properties.GlobalResources.grid_right, e.Bounds.Right - BaseLib.Properties.GlobalResources.grid_right.Width - 2, e.Bounds.Y + (e.Bounds.Height - BaseLib.Properties.GlobalResources.grid_right.Height) / 2);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Chooses how ClearPosition closes each code: Button uses the five-tick rule in
        /// ClearPositionButton, and QuickKey uses the quick-order settings in
        /// ClearPositionQuickKey. It also decides whether LiquidationAll always confirms.
        /// </summary>
        private enum ClearPositionMode
        {
            QuickKey,
            Button
        }
    }
}
