/*
 * Trading query form for the TELNORIO trade type that adds context-menu actions and
 * position-closing logic to FormTradeSearchBase. The constructor builds the designer controls,
 * localizes the fund tabs, creates seven menu items, runs the base Init steps and adds a per-group
 * row count to gv_main. The condition-order and stop-loss/profit menu actions read the focused row
 * of the grid view that GetSourceView returns. When the row's status allows it, they publish an
 * InfoData through DummyDoc.TriggerEvent instead of changing the order directly; other cases end
 * in a message box. LiquidationAll and MarketPingCangFutures read and write shared GlobalValues
 * lists and flags, cancel opposite-direction working orders first and then send closing orders.
 * The menu handlers and trading methods each catch and log exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using BaseLib;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
using FenneLio;
using CommonClassLib;
using GroupTradeLib;
using TelnoRio.Common;
using BaseLib.Bean;
using DevExpress.XtraGrid;

namespace VelnoVik.TradeSearch
{
    /// <summary>
    /// 交易查询窗体
    /// </summary>
	public partial class FormTradeSearchTELNORIO : TradeSearch.FormTradeSearchBase
	{
        /// <summary>
        /// Column field-name constants. The stop-loss constant holds the L-prefixed value and the
        /// stop-profit constant holds the P-prefixed value, so swapping them would cross the two
        /// columns.
        /// </summary>
        private const string col_stopLossPrice_name = "NearLOrderString";
        private const string col_stopProfitPrice_name = "NearPOrderString";

        /// <summary>
        /// 全部清仓菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_LiquidationAll;
        /// <summary>
        /// 设置自动平仓菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetYingSun;
        /// <summary>
        /// 修改自动平仓菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ModifyYingSun;
        /// <summary>
        /// 删除自动平仓菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_DelYingSun;
        /// <summary>
        /// 设置条件单菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetCondition;
        /// <summary>
        /// 修改条件单菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ModifyCondition;
        /// <summary>
        /// 删除条件单菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_DelCondition;

        /// <summary>
        /// Component container used by the Windows Forms designer pattern. InitializeComponent,
        /// called in the constructor, creates the controls declared below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Navigation items that act as tabs. tabPage_condition is compared with
        /// tab_menu.SelectedItem before a condition order is set, and tabPage_total_hold with
        /// tab_subMenu.SelectedItem when choosing how stop-loss/profit is set.
        /// </summary>
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_condition;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_detail;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_total;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_tiaoqi;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_yingsun;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_total_hold;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_detail_hold;
        private BaseLib.TelnoRio.Controls.ZDButton btnConvertKaicangMarket;
        private BaseLib.TelnoRio.Controls.ZDButton btnLiquidationAll;
        /// <summary>
        /// 持仓选择框
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit cmbHoldFilterList;
        private BaseLib.TelnoRio.Controls.ZDButton btnYSClearAll;
        private BaseLib.TelnoRio.Controls.ZDButton btnStopLossProfit;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private BaseLib.TelnoRio.Controls.ZDGridControl gridControl1;
        private BaseLib.TelnoRio.Controls.ZDGridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_stopLossPrice;
        private DevExpress.XtraGrid.Columns.GridColumn col_stopProfitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn col_orderQuantity;
        /// <summary>
        /// One fund tab per market. The constructor replaces their designer text with localized
        /// strings through ResourceValue.
        /// </summary>
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_fund_TELNORIO;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_fund_Futures;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_fund_FuturesCNOut;
        private DevExpress.XtraBars.Navigation.NavigationBarItem tabPage_fund_Stock;

        /// <summary>
        /// Passes TradeType.TELNORIO to the base, then builds the controls, localizes the four fund
        /// tabs, runs the four Init steps in a fixed order and adds the group count summary.
        /// </summary>
        public FormTradeSearchTELNORIO():
            base(TradeType.TELNORIO)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
            // These assignments must come after InitializeComponent, which creates the tab
            // objects; before that call the fields are null and the assignments would throw.
            this.tabPage_fund_TELNORIO.Text = "Common_MarketType_TELNORIO".ResourceValue();
            this.tabPage_fund_Futures.Text = "ZDUserType_Text_FuturesOut".ResourceValue();
            this.tabPage_fund_FuturesCNOut.Text = "Common_MarketType_FuturesCNOut".ResourceValue();
            this.tabPage_fund_Stock.Text = "ZDUserType_Text_Stock".ResourceValue();

            // InitContentMenuItem runs first so that the seven menu-item fields already exist when
            // the remaining Init steps run.
            this.InitContentMenuItem();
            this.InitTabPageConfigDic();
            this.InitMenuItemConfig();
            this.InitOperationControl();

            #region 产品类别小计设置

            // Adds a Count summary to each group row of gv_main, counted on TradeDataTypeName and
            // shown with the format "({0})". A group holding four rows therefore displays "(4)" in
            // its group row.
            DevExpress.XtraGrid.GridGroupSummaryItem summaryItemGroupTotal = new DevExpress.XtraGrid.GridGroupSummaryItem();
            summaryItemGroupTotal.SummaryType = DevExpress.Data.SummaryItemType.Count;
            summaryItemGroupTotal.DisplayFormat = "({0})";
            summaryItemGroupTotal.FieldName = "TradeDataTypeName";
            this.gv_main.GroupSummary.Add(summaryItemGroupTotal);

            #endregion

		}

        #region 菜单初始化

        /// <summary>
        /// Creates the seven context-menu items. Each gets a fixed 120x22 size, text looked up by
        /// resource key through getTxtByKey, and its Click handler. This method does not place the
        /// items in a menu strip.
        /// </summary>
        private void InitContentMenuItem()
        {
            this.toolStripMenuItem_LiquidationAll = new ToolStripMenuItem();
            this.toolStripMenuItem_LiquidationAll.Name = "toolStripMenuItem_LiquidationAll";
            this.toolStripMenuItem_LiquidationAll.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_LiquidationAll.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_LiquidationAll", null);
            this.toolStripMenuItem_LiquidationAll.Click += new EventHandler(toolStripMenuItem_LiquidationAll_Click);



            this.toolStripMenuItem_SetCondition = new ToolStripMenuItem();
            this.toolStripMenuItem_SetCondition.Name = "toolStripMenuItem_SetCondition";
            this.toolStripMenuItem_SetCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetCondition_1", null);
            this.toolStripMenuItem_SetCondition.Click += new EventHandler(toolStripMenuItem_SetCondition_Click);

            this.toolStripMenuItem_ModifyCondition = new ToolStripMenuItem();
            this.toolStripMenuItem_ModifyCondition.Name = "toolStripMenuItem_ModifyCondition";
            this.toolStripMenuItem_ModifyCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyCondition_1", null);
            this.toolStripMenuItem_ModifyCondition.Click += new EventHandler(toolStripMenuItem_ModifyCondition_Click);

            this.toolStripMenuItem_DelCondition = new ToolStripMenuItem();
            this.toolStripMenuItem_DelCondition.Name = "toolStripMenuItem_DelCondition";
            this.toolStripMenuItem_DelCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DelCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelCondition_1", null);
            this.toolStripMenuItem_DelCondition.Click += new EventHandler(toolStripMenuItem_DelCondition_Click);

            this.toolStripMenuItem_SetYingSun = new ToolStripMenuItem();
            this.toolStripMenuItem_SetYingSun.Name = "toolStripMenuItem_SetYingSun";
            this.toolStripMenuItem_SetYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1", null);
            this.toolStripMenuItem_SetYingSun.Click += new EventHandler(toolStripMenuItem_SetYingSun_Click);

            this.toolStripMenuItem_ModifyYingSun = new ToolStripMenuItem();
            this.toolStripMenuItem_ModifyYingSun.Name = "toolStripMenuItem_ModifyYingSun";
            this.toolStripMenuItem_ModifyYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyYingSun_1", null);
            this.toolStripMenuItem_ModifyYingSun.Click += new EventHandler(toolStripMenuItem_ModifyYingSun_Click);

            this.toolStripMenuItem_DelYingSun = new ToolStripMenuItem();
            this.toolStripMenuItem_DelYingSun.Name = "toolStripMenuItem_DelYingSun";
            this.toolStripMenuItem_DelYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DelYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelYingSun_1", null);
            this.toolStripMenuItem_DelYingSun.Click += new EventHandler(toolStripMenuItem_DelYingSun_Click); 

        }

        /// <summary>
        /// Raises InfoData type 1124 whenever both guards pass; the focused row only decides the
        /// payload. A condition order in WEICHUFA status is attached, and every other case sends
        /// Info as null.
        /// </summary>
        private void toolStripMenuItem_SetCondition_Click (object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单打开设置条件单操作");
                // Silent exits: if the base form's handler has no currently selected stock, or the
                // selected top tab is not the condition tab, no event is raised and no message is
                // shown.
                if (this.BaseForm.handler.CurrSelectedStockInfo == null)
                {
                    return;
                }
                if (this.tab_menu.SelectedItem != tabPage_condition)
                {
                    return;
                }
                // GetSourceView resolves from sender which grid view the menu acted on. It may
                // return null, and the check below treats null like an empty selection.
                ZDGridView theGridView = this.GetSourceView(sender);
                if (theGridView != null && theGridView.GetFocusedRow() != null)
                {
                    ConditionOrderInfo info = theGridView.GetFocusedRow() as ConditionOrderInfo;
                    // Only a CONDITION_ORDER_STATUS_WEICHUFA order travels as the payload. Any
                    // other status, like the no-row branch, still raises type 1124 but with no
                    // order attached.
                    if (info.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = 1124;
                        data.Info = info;
                        DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        data.InfoType = 1124;
                        data.Info = null;
                        DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    }
                }
                else
                {
                    InfoData data = new InfoData();
                    data.InfoType = 1124;
                    data.Info = null;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 修改条件单菜单项点击事件，弹出修改条件单窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyCondition_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单修改条件单操作");
                // Unlike the set handler, this one has no stock or tab guard; the focused row
                // alone decides what happens.
                ZDGridView theGridView = this.GetSourceView(sender);
                if (theGridView != null && theGridView.GetFocusedRow() != null)
                {
                    ConditionOrderInfo info = theGridView.GetFocusedRow() as ConditionOrderInfo;
                    // Only WEICHUFA condition orders are passed on as type 1125. A wrong status
                    // and a missing row show different message keys, 100128 and 100129, under the
                    // same title, and neither raises an event.
                    if (info.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = 1125;
                        data.Info = info;
                        DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100129", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 删除条件单菜单项点击事件，弹出确认窗口，要求用户确认是否撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DelCondition_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销条件单操作");
                ZDGridView theGridView = this.GetSourceView(sender);
                if (theGridView != null && theGridView.GetFocusedRow() != null)
                {
                    ConditionOrderInfo info = theGridView.GetFocusedRow() as ConditionOrderInfo;
                    if (info.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        // Type 1126 is raised only after the user presses OK. Cancel leaves the
                        // order alone and shows no further message.
                        if (DialogResult.OK== MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077", null), GlobalFunctions.getTxtByKey("Msg_Title_200006", null), MessageBoxButtons.OKCancel))
                        {
                            InfoData data = new InfoData();
                            data.InfoType = 1126;
                            data.Info = info;
                            DummyDoc.TriggerEvent(this, new InfoEvent(data));
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100130", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100131", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Passes ClearPositionMode.Button, which makes LiquidationAll always ask for confirmation,
        /// whatever the ClearPositionIsNeedNotice setting says.
        /// </summary>
        private void toolStripMenuItem_LiquidationAll_Click (object sender, System.EventArgs e)
        {
            try
            {
                LiquidationAll(ClearPositionMode.Button);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 菜单-设置止损止盈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetYingSun_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单设置止损止盈操作");
                // With the hold-list tab and the total-hold sub-tab both active, the grid is
                // handled locally by SetYingSun. From any other tab combination, type 1180 is
                // raised with no payload.
                if (this.tab_menu.SelectedItem == this.xtraTabPage_HoldList && this.tab_subMenu.SelectedItem == this.tabPage_total_hold)
                {
                    ZDGridView theGridView = GetSourceView(sender);
                    SetYingSun(theGridView);
                }
                else
                {
                    InfoData data = new InfoData();
                    data.InfoType = 1180;
                    data.Info = null;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 修改止损止盈菜单项 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyYingSun_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单修改止损止盈操作");
                ZDGridView theGridView = GetSourceView(sender);
                string strCaption = string.Empty;
                strCaption = string.Empty;
                // The guard checks that at least one row is selected, but the row acted on is the
                // focused row from GetFocusedRow.
                if (theGridView != null && theGridView.GetSelectedRows() != null && theGridView.GetSelectedRows().Length > 0)
                {
                    YingSunSetInfo YingSunInfo = theGridView.GetFocusedRow() as YingSunSetInfo;
                    // Only TRADE_STATUS_WEICHUFA entries are sent on as type 1114 for
                    // modification. Another status shows message 100096, while an empty selection
                    // shows 100092.
                    if (YingSunInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = 1114;
                        data.Info = YingSunInfo;
                        DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    }
                    else
                    {
                        strCaption = GlobalFunctions.getTxtByKey("Msg_Title_200011", null);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100096", null), strCaption);
                    }
                }
                else
                {
                    strCaption = GlobalFunctions.getTxtByKey("Msg_Title_200011", null);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100092", null), strCaption);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 撤销止损止盈菜单项 点击事件，弹出确认窗口，用户确认后撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DelYingSun_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销止损止盈操作");
                ZDGridView theGridView = GetSourceView(sender);
                string strCaption = string.Empty;
                strCaption = string.Empty;
                // Returns early on a null view or an empty selection; from here on the method
                // works on the focused row.
                if (theGridView == null || theGridView.GetSelectedRows() == null || theGridView.GetSelectedRows().Length == 0)
                {
                    strCaption = GlobalFunctions.getTxtByKey("Msg_Title_200011", null);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100091", null), strCaption);
                    return;
                }
                YingSunSetInfo YingSunInfo = theGridView.GetFocusedRow() as YingSunSetInfo;
                // Only WEICHUFA entries can be revoked, and only after OK in the confirmation
                // dialog, which then raises type 1115 carrying the entry.
                if (YingSunInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    strCaption = GlobalFunctions.getTxtByKey("Msg_Title_200006", null);
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077", null), strCaption, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = 1115;
                        data.Info = YingSunInfo;
                        DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    }
                }
                else
                {
                    strCaption = GlobalFunctions.getTxtByKey("Msg_Title_200011", null);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100095", null), strCaption);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #endregion 菜单初始化

        #region 全部清仓
        
        /// <summary>
        /// Mode of the most recent LiquidationAll call, Button by default. Below, it decides
        /// whether the confirmation dialog is mandatory.
        /// </summary>
        private ClearPositionMode clearPositionMode = ClearPositionMode.Button;
        /// <summary>
        /// Cancels working orders that face each held position, then closes every position. All
        /// inputs come from GlobalValues lists, so the outcome depends on their contents at the
        /// moment of the call. The steps run in a fixed order: reset the cancel state, check for
        /// holdings, confirm, stop if IsHaveYingSunSet is true, queue and send cancellations,
        /// pause, then call ClearPosition for each holding.
        /// </summary>
        private void LiquidationAll(ClearPositionMode mode)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体全部清仓按钮操作");

                clearPositionMode = mode;   //全部清仓模式
                // Resets the shared cancel state first, so entries from an earlier run do not
                // carry into this one.
                GlobalValues.CancelAllFlag = false;
                GlobalValues.CancelOrderDic.Clear();
                List<KeyValuePair<BaseLib.Bean.WeiTuoInfo, StockInfo>> pairList = new List<KeyValuePair<BaseLib.Bean.WeiTuoInfo, StockInfo>>();

                // With no holdings, the user is told so and nothing is cancelled or sent.
                if (GlobalValues.ChiCangDataList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100454", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                    return;
                }

                // Button mode always asks for confirmation; other modes ask only when
                // QuickOrder.ClearPositionIsNeedNotice is set. Cancel aborts with nothing changed
                // beyond the reset above.
                if (clearPositionMode == ClearPositionMode.Button || GlobalValues.ParameterConfig.QuickOrder.ClearPositionIsNeedNotice)
                {
                    if (!"Msg_Content_100455".ShowMessageBoxKeyOKCancel())
                    {
                        return;
                    }
                }

                #region 东京贵金属账户属性与其他账户有异 故清仓须要特别的报单
                // Counts LME detail rows whose chicangType is not TRADE_CHICANG_TYPE_TODAY. Any
                // such row brings up an extra OK/Cancel warning, and Cancel aborts. Example: two
                // LME rows, one of today's type and one not, give zhy = 1, so the warning appears.
                int zhy = GlobalValues.ChiCangDetailDataList.Count(x => x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY);
                if (zhy != 0)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100458", null)
                        , GlobalFunctions.getTxtByKey("Msg_Title_200005", null)
                        , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                #endregion


                // When IsHaveYingSunSet returns true, the method returns without cancelling or
                // closing anything.
                if (GlobalFunctions.IsHaveYingSunSet())
                {
                    return;
                }
                else
                {
                    // Each cancellable working order (queued, partly filled or pending send) is
                    // compared with every holding. A holding matches when it has the same code and
                    // a different buySale, and then the price test below decides whether the order
                    // is queued for cancellation.
                    foreach (BaseLib.Bean.WeiTuoInfo weiInfo in GlobalValues.WeiTuoDataList)
                    {
                        //已排队、部份成交、待发送的委托可以撤单
                        if (weiInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                            || weiInfo.status == GlobalConstants.TRADE_STATUS_BUFEN
                            || weiInfo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU
                            )
                        {
                            foreach (ChiCangInfo chiInfo in GlobalValues.ChiCangDataList)
                            {
                                if (weiInfo.code == chiInfo.code && weiInfo.buySale != chiInfo.buySale)//相同的代码，反方向的
                                {
                                    StockInfo theStockInfoTemp = GlobalFunctions.getStockInfoFutures(chiInfo.code);
                                    // The order is queued if any branch holds: the instrument
                                    // supports order type "2"/"1" for its exchange and commodity;
                                    // its current price is nonzero; or the relevant quote is
                                    // nonzero, meaning the sale price for a BUY holding and the
                                    // buy price for a SALE holding. Example: a BUY holding with no
                                    // type support, current price 0 and sale price 0 fails every
                                    // branch, so its opposite orders stay working.
                                    if (GlobalFunctions.checkIsSupportOrderType(theStockInfoTemp.jiaoyisuo, theStockInfoTemp.commodityNo, "2", "1")
                                        || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(theStockInfoTemp.currPrice)) != 0
                                        || ((chiInfo.buySale != GlobalConstants.TRADE_BUYSALE_BUY || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(theStockInfoTemp.salePrice)) != 0)
                                            && (chiInfo.buySale != GlobalConstants.TRADE_BUYSALE_SALE || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(theStockInfoTemp.buyPrice)) != 0)))
                                    {
                                        // The queued order enters CancelOrderDic with the value
                                        // false. It is paired with the StockInfo of its own code,
                                        // which is what the cancel call receives.
                                        GlobalValues.CancelOrderDic.Add(weiInfo, false);
                                        StockInfo theStockInfo = GlobalFunctions.getStockInfoFutures(weiInfo.code);
                                        pairList.Add(new KeyValuePair<BaseLib.Bean.WeiTuoInfo, StockInfo>(weiInfo, theStockInfo));
                                    }
                                }
                            }
                        }
                    }
                    // CancelAllFlag is raised only when at least one cancellation was queued, and
                    // before any cancel request is sent.
                    if (GlobalValues.CancelOrderDic.Count != 0)
                    {
                        GlobalValues.CancelAllFlag = true;
                    }
                    foreach (KeyValuePair<BaseLib.Bean.WeiTuoInfo, StockInfo> pair in pairList)
                    {
                        CancelSingleWeituoInfo(pair.Key, pair.Value);
                    }
                    // A fixed 200 ms pause on the calling thread sits between the cancel requests
                    // and the ClearPosition calls. When this runs from a menu click, the UI thread
                    // is held for that time.
                    Thread.Sleep(200);
                    // ClearPosition is called once per holding in ChiCangDataList, by code, so two
                    // holdings with the same code lead to two calls with that code.
                    foreach (ChiCangInfo chiInfo in GlobalValues.ChiCangDataList)
                    {
                        ClearPosition(chiInfo.code);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion 全部清仓


        #region 市价平仓

        /// <summary>
        /// 市价平仓
        /// </summary>
        protected override void MarketPingCang(object FocusedRow)
        {
            try
            {
                // Routes the row by TradeDataType to the stock, MarketPingCangFutures or CN-out
                // close. A null row, or one that is not a TradeDataInfoBase, shows message 100028,
                // and a type in none of the three sets does nothing.
                BaseLib.Bean.TradeDataInfoBase row = FocusedRow as BaseLib.Bean.TradeDataInfoBase;

                if (row == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                    return;
                }

                if (GlobalConstants.MARKET_TYPE_CN_STOCK.Contains(row.TradeDataType))
                {
                    this.MarketPingCangStock(FocusedRow);
                }
                else if (GlobalConstants.MARKET_TYPE_FUTURES_COMM.Contains(row.TradeDataType))
                {
                    this.MarketPingCangFutures(FocusedRow);
                }
                else if (GlobalConstants.MARKET_TYPE_FUTURES_CNOUT.Contains(row.TradeDataType))
                {
                    this.MarketPingCangFuturesCNOut(FocusedRow);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 市价平仓 - 内盘期货
        /// </summary>
        private void MarketPingCangFutures(object FocusedRow)
        {
            // Closes the focused futures holding with up to two orders, after checking order-type
            // support, dealing with opposite working orders and resolving the fund account.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                string fundAccount = "";
                string localno = "";
                string orderType = "";
                BuySellDirection orderBuySale = default(BuySellDirection);
                string orderPrice = "";
                string orderNumber = "";
                string orderFlag = "";
                string ordUserType = "";
                StockInfo theStockInfo = null;
                // The row must be a ChiCangInfo; anything else is treated as no selection.
                ChiCangInfo hold = FocusedRow as ChiCangInfo;
                if (hold == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                    return;
                }
                theStockInfo = GlobalFunctions.getStockInfoFutures(hold.code);
                // Uses the same "2"/"1" order-type check as LiquidationAll. An unsupported
                // instrument stops here with message 100062.
                if (!GlobalFunctions.checkIsSupportOrderType(theStockInfo.jiaoyisuo, theStockInfo.commodityNo, "2", "1"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null));
                    return;
                }

                // Counts this trade type's GuaDanDataList orders on the same code whose buySale
                // differs from the holding's. With none, or with IsNeedCancelSameDirectionOrder
                // set, confirmation depends only on chkNeedConfirm. Otherwise message 100843 must
                // be confirmed, and CancelWeituoInfo is asked to cancel the direction opposite the
                // holding: SALE for a BUY holding, Buy for anything else.
                int sameDireWeituo = TradeDataManager.Instance[TradeType].GuaDanDataList.Where(x => x.code == hold.code && x.buySale != hold.buySale).Count();
                if (sameDireWeituo == 0 || GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                {
                    if (chkNeedConfirm.Checked)
                    {
                        // Both dialogs make the second button the default, so pressing Enter
                        // chooses Cancel and aborts the close.
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100843", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    CancelWeituoInfo(theStockInfo, hold.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? BuySellDirection.SALE : BuySellDirection.Buy);                    
                }
                // The fund account comes from the ZiJinInfo matched to the instrument. Without
                // one, message 100160 names the currency and no order is sent, though any
                // cancellation above has already been issued.
                ZiJinInfo theZiJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(theStockInfo);
                if (theZiJinInfo != null)
                {
                    fundAccount = theZiJinInfo.accountNo;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { theStockInfo.currencyNo }));
                    return;
                }
                // Fields shared by both closing orders: user type from the static
                // FormTradeFutures.userType, command CommandCode.ORDER, price field "2" and an
                // empty order flag.
                ordUserType = FormTradeFutures.userType;
                orderType = CommandCode.ORDER;
                orderPrice = "2";
                // A long quantity is closed with a SALE and a short one with a Buy. Each order
                // draws its own local number from getNextLocalNumberFutures and passes through
                // YingSunSetMsg first. Example: totalHoldBuyNumber "3" and totalHoldSaleNumber "2"
                // send SALE 3 and then Buy 2; if both are 0, no order is sent.
                if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                {
                    localno = GlobalFunctions.getNextLocalNumberFutures();
                    orderBuySale = BuySellDirection.SALE;
                    orderNumber = hold.totalHoldBuyNumber;
                    if (GlobalFunctions.YingSunSetMsg(theStockInfo.code, orderBuySale, orderNumber))
                    {
                        Order(theStockInfo, fundAccount, orderType, localno, orderBuySale, orderFlag, orderNumber, orderPrice, ordUserType, "");
                    }
                }
                if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                {
                    localno = GlobalFunctions.getNextLocalNumberFutures();
                    orderBuySale = BuySellDirection.Buy;
                    orderNumber = hold.totalHoldSaleNumber;
                    if (GlobalFunctions.YingSunSetMsg(theStockInfo.code, orderBuySale, orderNumber))
                    {
                        Order(theStockInfo, fundAccount, orderType, localno, orderBuySale, orderFlag, orderNumber, orderPrice, ordUserType, "");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion 市价平仓
    }
}
