/*
 * Implements a strategy trading window that publishes its order and strategy grids to global
 * state, listens for account login changes and manual-complement-order events, and routes
 * right-click menu choices to button handlers, dialogs or the InfoHandler event. The constructor
 * builds the controls, and initData must run afterwards before any context menu opens: it fills
 * viewMenuItemDic, which MarketPopMenu_Opening reads on every opening and, for the strategy grid
 * only, edits in place. Skin changes re-run on the UI thread and restore selected label colours
 * after the global skin pass. Contract selection saves the chosen order of
 * StrategySelfDefineMarketDataListAll and rebinds the market list.
 */
using FenneLio;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using GroupTradeLib;
using TelnoRio.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// 策略窗体
    /// </summary>
    public partial class FormStrategy : DummyDoc, FormInterface
    {
        #region 字段
        /// <summary>
        /// 是否需要确认
        /// </summary>
        private bool needConfirm = true;

        /// <summary>
        /// 窗体附加键
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 鼠标按下位置
        /// </summary>
        private Point mouseDownPosition = new Point(0, 0);

        /// <summary>
        /// 菜单图标配置
        /// </summary>
        private Dictionary<Control, List<Bitmap>> menuIconDic = new Dictionary<Control, List<Bitmap>>();

        private decimal topHeightRate = 0.66m;
        private decimal topBottomHeightRate = 0.5m;
        private decimal orderWidthRate = 0.5m;
        private decimal runLogWidthRate = 0.33m;
        private decimal holdWidthRate = 0.5m;

        /// <summary>
        /// 窗体信息事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        #region 构造与初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormStrategy()
        {
            // Every step sits in one try, so a failure is logged and the constructor still returns
            // a form that may be only partly set up.
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormStrategy");
                InitializeComponent();
                // The language is set only after InitializeComponent, because the controls it
                // applies to do not exist before that call.
                base.winlanguage = GlobalValues.currentLanguage;
                GlobalFunctions.logOperation("》》》初始化控件数据完成FormStrategy");
                // Calls the hide-log click handler directly with a null sender and null event
                // args, so the window opens in the state that handler sets. That handler must not
                // read its arguments.
                pic_HideLog_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            // The order of these steps matters. The grids must be published to GlobalValues and
            // the menu lists built before the user can open a menu. Running initData a second time
            // makes viewMenuItemDic.Add throw ArgumentException on duplicate keys, which is
            // logged, and it also subscribes every event handler again.
            try
            {
                StrategyForm = this;
                // Stores the form's grid instances in global fields so that code outside this form
                // can reach the same controls.
                GlobalValues.StrategyOrderView = dgv_OrderList;
                GlobalValues.StrategyOrderDetailView = dgv_OrderListDetail;
                GlobalValues.StrategyListView = dgv_StrategyList;
                InitMenuIconDic();
                ControlTextTranslateExtend();
                panel_strategy_leftMenu_account.Visible = false;
                // Hides the spot hold and spot fill tab pages at start-up. The trailing 2 is
                // passed through to ShowHideTabPage unchanged.
                ShowHideTabPage(tab_HoldList, tabPage_holdSpot, false, 2);
                ShowHideTabPage(tab_FillList, tabPage_fillSpot, false, 2);
                // The same handler is attached to the Futures, FuturesCN and Spot accounts, so
                // that handler is called for a login change on any of the three.
                AccountManager.Futures.OnLoginStateChanged += Futures_OnLoginStateChanged;
                AccountManager.FuturesCN.OnLoginStateChanged += Futures_OnLoginStateChanged;
                AccountManager.Spot.OnLoginStateChanged += Futures_OnLoginStateChanged;
                InitContentMenuItem();
                InitViewMenuItemConfig();
                ControlDisplayByConfig();
                initDataGridView();
                setFormColor();
                BindData();
                ChangeControlLocation();
                // Each login link stores a TradeType in its Tag. linkLabel_loginIn maps to
                // FuturesInner and linkLabel_loginOut to Futures, so code that reads the Tag has
                // to use this mapping, not the label name.
                linkLabel_loginIn.Tag = TradeType.FuturesInner;
                linkLabel_loginOut.Tag = TradeType.Futures;
                linkLabel_loginSpot.Tag = TradeType.Spot;
                // The switch-server button is visible only when the global
                // CanUseServerVersionStrategy flag is true. ControlTextTranslateExtend has already
                // set its caption.
                button_SwitchServer.Visible = GlobalValues.CanUseServerVersionStrategy;
                RegisterEvent();
                // These two subscriptions come last, so the form only handles manual complement
                // order events once all the setup above has finished.
                StrategyGlobalValues.OnBeforeManualCompOrder += StrategyGlobalValues_OnBeforeManualCompOrder;
                StrategyGlobalValues.OnManualCompOrderCallBack += StrategyGlobalValues_OnManualCompOrderCallBack;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 控件文字翻译扩展
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                button_ManualComplementOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ManualComplementOrder_1", null);
                btn_CancelBeiDong.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelBeiDongOrderSelected_1", null);
                button_ModifyBeiDong.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyBeiDongOrder_1", null);
                // The caption depends on the run mode. In local mode the trade tab shows the
                // client label text and the button offers to switch to server. Otherwise the tab
                // shows the server label and the button offers to switch to client.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    tabPage_Trade.Text = label_Client.Text;
                    button_SwitchServer.Text = GlobalFunctions.getTxtByKey("panel_button_SwitchServer", null);
                }
                else
                {
                    tabPage_Trade.Text = label_Server.Text;
                    button_SwitchServer.Text = GlobalFunctions.getTxtByKey("panel_button_SwitchClient", null);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 窗体接口
        /// <summary>
        /// 获取窗体键
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // FORM_KEY is passed to FormSetColumnHead when column headers are edited, so it keys
            // this form's saved column settings.
            return FORM_KEY;
        }

        /// <summary>
        /// 接收其他窗体信息
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Handles two message types and ignores every other one. A null message returns at
            // once.
            try
            {
                if (obj == null) { return; }

                if (obj.InfoType == InfoType.LocateStrategyOrder)
                {
                    // If Info is not a WeiTuoInfo, the cast gives null and nothing is selected.
                    WeiTuoInfo weiTuoInfo = obj.Info as WeiTuoInfo;
                    if (weiTuoInfo != null)
                    {
                        WeiTuoInfo strategyWeiTuoInfo = weiTuoInfo.strategyWeituoInfo;
                        if (strategyWeiTuoInfo != null)
                        {
                            // Selects the first row in the order grid whose bound item equals the
                            // parent strategy order under ==. The scan stops at the first match.
                            foreach (DataGridViewRow row in dgv_OrderList.Rows)
                            {
                                if ((row.DataBoundItem as WeiTuoInfo) == strategyWeiTuoInfo)
                                {
                                    row.Selected = true;
                                    break;
                                }
                            }
                        }
                        // Scans the detail grid from the last row upward, so when the same item is
                        // bound to more than one row, the one with the highest index is selected.
                        // This loop runs even when the message carries no parent strategy order.
                        for (int i = dgv_OrderListDetail.Rows.Count - 1; i >= 0; i--)
                        {
                            if ((dgv_OrderListDetail.Rows[i].DataBoundItem as WeiTuoInfo) == weiTuoInfo)
                            {
                                dgv_OrderListDetail.Rows[i].Selected = true;
                                break;
                            }
                        }
                    }
                }
                else if (obj.InfoType == InfoType.FormDeactivate)
                {
                    // When the form is deactivated it passes false to WindowActived and does
                    // nothing else.
                    WindowActived(false);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 设置窗体附加键
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 切换皮肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                // Called from another thread, the method re-enters itself on the UI thread through
                // ChangeSkinNODelegate. Invoke blocks until that call has finished.
                if (this.InvokeRequired)
                {
                    this.Invoke(ChangeSkinNODelegate, null);
                }
                else
                {
                    // Saves the current colours of these labels before the global skin pass and
                    // setFormColor overwrite them, so they can be restored afterwards.
                    Dictionary<Control, Color> backColorDic = new Dictionary<Control, Color>();
                    backColorDic.Add(label6, label6.BackColor);
                    backColorDic.Add(label13, label13.BackColor);
                    backColorDic.Add(label36, label36.BackColor);

                    Dictionary<Control, Color> foreColorDic = new Dictionary<Control, Color>();
                    foreColorDic.Add(label7, label7.ForeColor);
                    foreColorDic.Add(label12, label12.ForeColor);
                    foreColorDic.Add(label35, label35.ForeColor);
                    foreColorDic.Add(zdTextBoxBack3, zdTextBoxBack3.ForeColor);

                    // The global skin is applied first, then the form's own colours. The restore
                    // loops below run last, so their values win.
                    GlobalFunctions.changeFormSkinNo(this);
                    setFormColor();

                    foreach (Control control in backColorDic.Keys)
                    {
                        // A saved back colour is kept only if it equals the buy or sell fore
                        // colour. Any other value becomes the menu back colour. For example, if
                        // label6 was the buy colour it keeps it, and if it was grey it takes
                        // MenuBackColor.
                        control.BackColor = backColorDic[control] == GlobalValues.buyForeColor || backColorDic[control] == GlobalValues.saleForeColor ? backColorDic[control] : GlobalValues.SystemColorConfig.MenuBackColor;
                    }
                    foreach (Control control in foreColorDic.Keys)
                    {
                        // Fore colours are put back exactly as they were saved, with no check on
                        // their value.
                        control.ForeColor = foreColorDic[control];
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 右键菜单设置
        /// <summary>
        /// 右键菜单配置列表
        /// </summary>
        private Dictionary<DoubleBufferDataGridView, List<ToolStripMenuItem>> viewMenuItemDic = new Dictionary<DoubleBufferDataGridView, List<ToolStripMenuItem>>();

        /// <summary>
        /// 初始视图右键菜单配置
        /// </summary>
        private void InitViewMenuItemConfig()
        {
            // Maps each grid to the menu items it shows. The same ToolStripMenuItem instances are
            // shared between lists, and list order is display order. Each grid may appear only
            // once, because Dictionary.Add throws on a duplicate key.
            try
            {
                #region 列表

                #region 策略
                // The strategy list's base order matters. Modify sits at index 6 and Delete at
                // index 7, the positions that MarketPopMenu_Opening uses when it inserts them
                // back. Refresh is listed here, but the opening handler removes it from the
                // displayed menu every time.
                List<ToolStripMenuItem> dgv_StrategyList_SearchMenu = new List<ToolStripMenuItem>();
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_Refresh);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_SelectHeYue);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_AddStrategy);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_ModifyStrategy);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_DeleteStrategy);
                dgv_StrategyList_SearchMenu.Add(toolStripMenuItem_ChangeMonth);
                viewMenuItemDic.Add(dgv_StrategyList, dgv_StrategyList_SearchMenu);
                #endregion

                #region 委托
                // The order grid is the only list with the cancel-selected, cancel-all, modify and
                // manual-complement items. Each of these forwards to the matching button handler.
                List<ToolStripMenuItem> dgv_OrderList_SearchMenu = new List<ToolStripMenuItem>();
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_Refresh);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_CancelOrderSelected);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_CancelOrderAll);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_ModifyOrder);
                dgv_OrderList_SearchMenu.Add(toolStripMenuItem_ManualComplementOrder);
                viewMenuItemDic.Add(dgv_OrderList, dgv_OrderList_SearchMenu);
                #endregion

                #region 委托明细
                // The detail grid's list has no Refresh item. Its two passive-order items are
                // removed from the shown menu whenever the strategy is not running locally.
                List<ToolStripMenuItem> dgv_OrderListDetail_SearchMenu = new List<ToolStripMenuItem>();
                dgv_OrderListDetail_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_OrderListDetail_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_OrderListDetail_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                dgv_OrderListDetail_SearchMenu.Add(toolStripMenuItem_CancelBeiDongOrderSelected);
                dgv_OrderListDetail_SearchMenu.Add(toolStripMenuItem_ModifyBeiDongOrder);
                viewMenuItemDic.Add(dgv_OrderListDetail, dgv_OrderListDetail_SearchMenu);
                #endregion

                #region 持仓
                // The main hold and fill grids get Refresh plus the three display items. The
                // market-specific sub-grids below get only column header, skin and column width.
                List<ToolStripMenuItem> dgv_HoldList_SearchMenu = new List<ToolStripMenuItem>();
                dgv_HoldList_SearchMenu.Add(toolStripMenuItem_Refresh);
                dgv_HoldList_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_HoldList_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_HoldList_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_HoldList, dgv_HoldList_SearchMenu);
                #endregion

                #region 期货持仓
                List<ToolStripMenuItem> dgv_holdList_in_SearchMenu = new List<ToolStripMenuItem>();
                dgv_holdList_in_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_holdList_in_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_holdList_in_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_holdList_in, dgv_holdList_in_SearchMenu);
                #endregion

                #region 现货持仓
                List<ToolStripMenuItem> dgv_holdList_spot_SearchMenu = new List<ToolStripMenuItem>();
                dgv_holdList_spot_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_holdList_spot_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_holdList_spot_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_holdList_spot, dgv_holdList_spot_SearchMenu);
                #endregion

                #region 外盘持仓
                List<ToolStripMenuItem> dgv_holdList_out_SearchMenu = new List<ToolStripMenuItem>();
                dgv_holdList_out_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_holdList_out_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_holdList_out_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_holdList_out, dgv_holdList_out_SearchMenu);
                #endregion

                #region 成交
                List<ToolStripMenuItem> dgv_FillList_SearchMenu = new List<ToolStripMenuItem>();
                dgv_FillList_SearchMenu.Add(toolStripMenuItem_Refresh);
                dgv_FillList_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_FillList_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_FillList_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_FillList, dgv_FillList_SearchMenu);
                #endregion

                #region 期货成交
                List<ToolStripMenuItem> dgv_fill_in_total_SearchMenu = new List<ToolStripMenuItem>();
                dgv_fill_in_total_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_fill_in_total_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_fill_in_total_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_in_total, dgv_fill_in_total_SearchMenu);
                #endregion

                #region 期货成交明细
                List<ToolStripMenuItem> dgv_fill_in_detail_SearchMenu = new List<ToolStripMenuItem>();
                dgv_fill_in_detail_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_fill_in_detail_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_fill_in_detail_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_in_detail, dgv_fill_in_detail_SearchMenu);
                #endregion

                #region 现货成交
                List<ToolStripMenuItem> dgv_FillList_spot_SearchMenu = new List<ToolStripMenuItem>();
                dgv_FillList_spot_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_FillList_spot_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_FillList_spot_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_FillList_spot, dgv_FillList_spot_SearchMenu);
                #endregion

                #region 外盘成交
                List<ToolStripMenuItem> dgv_fill_out_total_SearchMenu = new List<ToolStripMenuItem>();
                dgv_fill_out_total_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_fill_out_total_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_fill_out_total_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_out_total, dgv_fill_out_total_SearchMenu);
                #endregion

                #region 外盘成交明细
                List<ToolStripMenuItem> dgv_fill_out_detail_SearchMenu = new List<ToolStripMenuItem>();
                dgv_fill_out_detail_SearchMenu.Add(toolStripMenuItem_SetColumnHead);
                dgv_fill_out_detail_SearchMenu.Add(toolStripMenuItem_SetSkin);
                dgv_fill_out_detail_SearchMenu.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_out_detail, dgv_fill_out_detail_SearchMenu);
                #endregion

                #endregion

            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 委托查询右键菜单
        /// <summary>
        /// 打开委托查询右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilds the menu from scratch on every opening using the list for the grid that was
            // right-clicked. A grid with no entry in viewMenuItemDic makes the indexer throw, and
            // that is logged after the items have already been cleared.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体打开右键菜单操作");

                ContextMenuStrip cms = sender as ContextMenuStrip;
                if (cms == null) { return; }

                DoubleBufferDataGridView gridView = cms.SourceControl as DoubleBufferDataGridView;
                if (gridView == null) { return; }

                cms.Items.Clear();
                MarketPopMenu.ShowImageMargin = true;

                // Only the strategy grid's list is edited, and the edits stay in viewMenuItemDic
                // between openings. Each Insert, Add and Remove is therefore guarded by Contains,
                // so items are never duplicated or removed twice.
                if (gridView == dgv_StrategyList)
                {
                    StockInfo stockInfo;
                    if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                    {
                        stockInfo = null;
                    }
                    else
                    {
                        stockInfo = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                    }
                    List<ToolStripMenuItem> menuItemList = viewMenuItemDic[gridView];
                    // With no selected row, Delete, Modify and ChangeMonth are dropped. The list
                    // falls back to its six base items: Refresh, SetColumnHead, SetSkin, AutoSize,
                    // SelectHeYue and AddStrategy.
                    if (stockInfo == null)
                    {
                        if (menuItemList.Contains(toolStripMenuItem_DeleteStrategy))
                        {
                            menuItemList.Remove(toolStripMenuItem_DeleteStrategy);
                        }
                        if (menuItemList.Contains(toolStripMenuItem_ModifyStrategy))
                        {
                            menuItemList.Remove(toolStripMenuItem_ModifyStrategy);
                        }
                        if (menuItemList.Contains(toolStripMenuItem_ChangeMonth))
                        {
                            menuItemList.Remove(toolStripMenuItem_ChangeMonth);
                        }
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_Strategy)
                    {
                        toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteStrategy" + "_1", null);
                        if (!menuItemList.Contains(toolStripMenuItem_ModifyStrategy))
                        {
                            menuItemList.Insert(6, toolStripMenuItem_ModifyStrategy);
                        }
                        if (!menuItemList.Contains(toolStripMenuItem_DeleteStrategy))
                        {
                            menuItemList.Insert(7, toolStripMenuItem_DeleteStrategy);
                        }
                        if (!menuItemList.Contains(toolStripMenuItem_ChangeMonth))
                        {
                            menuItemList.Add(toolStripMenuItem_ChangeMonth);
                        }
                    }
                    else
                    {
                        toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Delete" + "_1", null);
                        if (menuItemList.Contains(toolStripMenuItem_ModifyStrategy))
                        {
                            menuItemList.Remove(toolStripMenuItem_ModifyStrategy);
                        }
                        if (!menuItemList.Contains(toolStripMenuItem_DeleteStrategy))
                        {
                            menuItemList.Add(toolStripMenuItem_DeleteStrategy);
                        }
                        if (menuItemList.Contains(toolStripMenuItem_ChangeMonth))
                        {
                            menuItemList.Remove(toolStripMenuItem_ChangeMonth);
                        }
                    }
                }

                // The shown items come from the (possibly edited) list, in list order.
                cms.Items.AddRange(viewMenuItemDic[gridView].ToArray());

                // Refresh is removed from the shown menu after every build, for every grid. The
                // stored lists keep it.
                if (cms.Items.Contains(toolStripMenuItem_Refresh))
                {
                    cms.Items.Remove(toolStripMenuItem_Refresh);
                }

                // Only the shown menu changes here. The detail grid's stored list keeps both
                // passive-order items, so they come back whenever the strategy runs locally.
                if (gridView == dgv_OrderListDetail && !GlobalValues.isStrategyOnLocalFlag)
                {
                    if (cms.Items.Contains(toolStripMenuItem_CancelBeiDongOrderSelected))
                    {
                        cms.Items.Remove(toolStripMenuItem_CancelBeiDongOrderSelected);
                    }

                    if (cms.Items.Contains(toolStripMenuItem_ModifyBeiDongOrder))
                    {
                        cms.Items.Remove(toolStripMenuItem_ModifyBeiDongOrder);
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 窗体右键菜单刷新点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh always asks for TradeType.Strategy data, whichever grid the menu was
                // opened on.
                RequestStrategyData(TradeType.Strategy);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 窗体右键菜单设置列头显示点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            // Goes from the clicked item to its parent ContextMenuStrip and then to the grid it
            // was opened on. If any link is not the expected type, the handler returns without a
            // message.
            try
            {
                GlobalFunctions.logOperation("策略窗体右键菜单打开设置列头显示操作");

                if (!(sender is ToolStripMenuItem)) { return; }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip)) { return; }
                if (!(((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl is DoubleBufferDataGridView)) { return; }

                DoubleBufferDataGridView gridView = ((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DoubleBufferDataGridView;
                if (gridView == null) { return; }

                // The modal dialog gets this form's key, the grid's strFilePath and the grid
                // itself, so settings are edited per grid and per form.
                FormSetColumnHead tradeReportSetForm = new FormSetColumnHead(this.GetFromKey(), gridView.strFilePath, gridView);
                tradeReportSetForm.ShowDialog();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 窗体右键菜单调整列宽点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            // Uses the same sender-to-grid chain as the column header handler but accepts any
            // DataGridView, not only DoubleBufferDataGridView.
            try
            {
                GlobalFunctions.logOperation("策略窗体右键菜单调整列宽操作");

                if (!(sender is ToolStripMenuItem)) { return; }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip)) { return; }
                if (!(((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl is DataGridView)) { return; }

                DataGridView dataGridView = ((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DataGridView;
                GlobalFunctions.ChangeGridViewColumnWidth(dataGridView, false);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 添加策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddStrategy_Click(object sender, EventArgs e)
        {
            // The strategy kind comes from the menu item's Tag as text. A null Tag throws
            // NullReferenceException and non-numeric text throws FormatException; both are logged
            // and no form opens.
            try
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                if (menu == null) { return; }
                OpenStrategySetForm(Convert.ToInt32(menu.Tag.ToString()));
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 删除策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DeleteStrategy_Click(object sender, EventArgs e)
        {
            // Deletion needs a selected row. Otherwise a message is shown and nothing else
            // happens.
            try
            {
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100482"));
                    return;
                }
                StockInfo strategyStock = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                // A strategy with any order in WeiTuoDataListStrategyAll that has the same code
                // cannot be deleted. The match is on code alone.
                if (GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(p=>p.code == strategyStock.code) != null)      //下单中
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100557"));
                    return;
                }
                // Button2 makes Cancel the default, so pressing Enter on the confirmation does not
                // delete.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100558"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    InfoData stockInfoData = new InfoData();
                    stockInfoData.Info = strategyStock;
                    stockInfoData.InfoType = InfoType.Strategy_Delete;
                    // The form does not delete the strategy itself. It raises InfoHandler with a
                    // Strategy_Delete message carrying the stock. With no subscriber the event is
                    // null, the call throws, and the exception is logged.
                    this.InfoHandler(this, new InfoEvent(stockInfoData));
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 撤单选中右键菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_CancelOrderSelected_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托撤销选中操作");
                // Forwards to the button handler with null arguments, as the other order menu
                // items below do. Each target handler must work without a sender or event args.
                btn_CancelSelected_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 撤单全部右键菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_CancelOrderAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托撤销全部操作");
                // Cancel-all works only through the button handler, so menu and button always
                // behave the same.
                btn_CancelAll_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 改单操作右键菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托改单操作");
                // Modify goes through the same button handler as the on-form button and works on
                // that handler's own selection.
                button_Modify_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 显示其他止赚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_Qtzz_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the menu item's check state to the check box. When the value changes,
                // setting Checked raises the check box's CheckedChanged event, and that event does
                // the work.
                chk_Qtzz.Checked = toolStripMenuItem_Qtzz.Checked;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 显示委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ShowOrderOnly_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("仅显示挂单操作");
                // Same mirroring as above, for the show-pending-orders-only check box.
                checkBox_showOrderOnly.Checked = toolStripMenuItem_ShowOrderOnly.Checked;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        
        /// <summary>
        /// 选择合约
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SelectHeYue_Click(object sender, EventArgs e)
        {
            // Works on a copy of StrategyMarketDataList, so if the dialog is cancelled the global
            // list and the saved order are untouched.
            try
            {
                GlobalFunctions.logOperation("打开设置合约操作");
                BindingList<StockInfo> dataSource = new BindingList<StockInfo>();
                foreach (var item in GlobalValues.StrategyMarketDataList)
                {
                    dataSource.Add(item);
                }
                FormSelectHeYue formSelectHeYue = new FormSelectHeYue(dataSource);
                // Adds the delegate InfoHandler holds at this moment. Handlers subscribed to this
                // form later are not forwarded to the dialog, and a null InfoHandler adds nothing.
                formSelectHeYue.InfoHandler += InfoHandler;
                GlobalFunctions.AddForm(formSelectHeYue);
                if (formSelectHeYue.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }

                // Every contract that was in the global list but is missing from the edited copy
                // has its self-define entry removed, if one exists (index not -1).
                foreach (var item in GlobalValues.StrategyMarketDataList.Where(p => !dataSource.Contains(p)).ToList())
                {
                    int index = GlobalFunctions.GetStrategySelfDefineIndex(item);
                    if (index != -1)
                    {
                        GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);
                    }
                }
                // A single remaining contract only needs an entry to exist. The pair loop below
                // does nothing when there is just one item.
                if (dataSource.Count == 1)
                {
                    StockInfo stockInfo = dataSource[0];
                    if (GlobalFunctions.GetStrategySelfDefineIndex(stockInfo) == -1)
                    {
                        StrategyOptional optional = GlobalFunctions.GetStrategySelfDefineStringList(stockInfo);
                        GlobalValues.StrategySelfDefineMarketDataListAll.Add(optional);
                    }
                }
                // For each pair i<j, both entries are created if missing and swapped if i's entry
                // sits after j's, so the chosen contracts end up in dialog order in the slots they
                // already held. Indexes are looked up again on every pass because swaps move
                // entries. For example, dialog [A,B,C] with stored [C,A,B]: A/C swap gives
                // [A,C,B], then B/C swap gives [A,B,C].
                for (int i = 0; i < dataSource.Count - 1; i++)
                {
                    StockInfo stockInfo1 = dataSource[i];
                    for (int j = i + 1; j < dataSource.Count; j++)
                    {
                        StockInfo stockInfo2 = dataSource[j];
                        int index1 = GlobalFunctions.GetStrategySelfDefineIndex(stockInfo1);
                        StrategyOptional optional1;
                        if (index1 == -1)
                        {
                            optional1 = GlobalFunctions.GetStrategySelfDefineStringList(stockInfo1);
                            GlobalValues.StrategySelfDefineMarketDataListAll.Add(optional1);
                            index1 = GlobalFunctions.GetStrategySelfDefineIndex(stockInfo1);
                        }
                        else
                        {
                            optional1 = GlobalValues.StrategySelfDefineMarketDataListAll[index1];
                        }
                        int index2 = GlobalFunctions.GetStrategySelfDefineIndex(stockInfo2);
                        StrategyOptional optional2;
                        if (index2 == -1)
                        {
                            optional2 = GlobalFunctions.GetStrategySelfDefineStringList(stockInfo2);
                            GlobalValues.StrategySelfDefineMarketDataListAll.Add(optional2);
                            index2 = GlobalFunctions.GetStrategySelfDefineIndex(stockInfo2);
                        }
                        else
                        {
                            optional2 = GlobalValues.StrategySelfDefineMarketDataListAll[index2];
                        }
                        if (index1 > index2)
                        {
                            GlobalValues.StrategySelfDefineMarketDataListAll[index1] = optional2;
                            GlobalValues.StrategySelfDefineMarketDataListAll[index2] = optional1;
                        }
                    }
                }                
                // The reordered list is saved first, then the market list is rebound so the grid
                // shows the new order.
                GlobalFunctions.SaveStrategySelfDefine();

                BindMarketDataList();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// 撤被动委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_CancelBeiDongOrderSelected_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("撤被动操作");
                // Cancel-passive goes through btn_CancelBeiDong_Click, so it follows the same
                // rules as the on-form button.
                btn_CancelBeiDong_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 改被动委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyBeiDongOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("改被动操作");
                // Modify-passive forwards to the button handler with null arguments, like the
                // other menu wrappers.
                button_ModifyBeiDong_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 补主动委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ManualComplementOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("补主动操作");
                // Manual complement forwards to the same button handler. The before and callback
                // events subscribed in initData then take part in that flow.
                button_ManualComplementOrder_Click(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion
    }
}
