/*
 * Builds the strategy trading window and its right-click menus, and takes part in the form message
 * protocol. The constructor only finishes the designer layout. initData then publishes three grids
 * through GlobalValues, subscribes to login and manual-complement events, fills viewMenuItemDic
 * and runs the display, binding and layout steps in a fixed order. viewMenuItemDic is the state
 * that links the parts: it maps each grid to the menu items it offers, and MarketPopMenu_Opening
 * rebuilds the opening context menu from that map each time, editing the strategy grid's list in
 * place to match the selected row. Most menu handlers forward to button handlers with null
 * arguments, open modal dialogs, or raise InfoHandler with an InfoData, while SendInfoToFrom
 * handles the incoming messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using BaseLib.Bean;
using GroupTradeLib;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using FenneLio;

namespace VelnoVik
{
    public partial class FormStrategy3 : DummyDoc, FormInterface
    {
        /// <summary>
        /// Maps each grid to the menu items its context menu shows. InitViewMenuItemConfig fills it
        /// once and MarketPopMenu_Opening reads it. The same item objects appear in several lists.
        /// The strategy grid's list is also changed in place when the menu opens, so its contents
        /// and order carry over from one opening to the next.
        /// </summary>
        private Dictionary<DoubleBufferDataGridView, List<ToolStripMenuItem>> viewMenuItemDic = new Dictionary<DoubleBufferDataGridView, List<ToolStripMenuItem>>();
        private bool needConfirm = true;
        private Point mouseDownPosition = new Point(0, 0);
        private Dictionary<Control, List<Bitmap>> menuIconDic = new Dictionary<Control, List<Bitmap>>();
        private decimal topHeightRate = 0.66m;
        private decimal topBottomHeightRate = 0.5m;
        private decimal orderWidthRate = 0.5m;
        private decimal runLogWidthRate = 0.33m;
        private decimal holdWidthRate = 0.5m;

        /// <summary>
        /// Runs the designer setup and then sets a fixed splitter size and white text on the buy
        /// and sell buttons. Any exception is logged and swallowed, so a failure leaves a partly
        /// built form and nothing is thrown to the caller. Data binding and event wiring wait until
        /// initData runs.
        /// </summary>
        public FormStrategy3()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                splitContainer1.Size = new Size(1498, 334);
                zdButton_buy.ForeColor = Color.White;
                zdButton_sale.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Second stage of setup, run after construction. All steps share one try block, so an
        /// exception in any step is logged and every later step is skipped. For example, a failure
        /// in initDataGridView leaves the form without colours, bindings or RegisterEvent. A second
        /// call would add every event handler again, and InitViewMenuItemConfig would throw on keys
        /// that already exist, which it only logs.
        /// </summary>
        public void initData()
        {
            try
            {
                // Publishes the order, order detail and strategy grids through GlobalValues so
                // that code outside this form can reach them.
                GlobalValues.StrategyOrderView = dgv_OrderList;
                GlobalValues.StrategyOrderDetailView = dgv_OrderListDetail;
                GlobalValues.StrategyListView = dgv_StrategyList;
                ControlTextTranslateExtend();
                GlobalValues.LoginStateChanged += new Action<TradeType>(LoginShow);
                // The hold and fill tab controls start with their spot pages hidden.
                ShowHideTabPage(tab_HoldList, tabPage_holdSpot, false, 2);
                ShowHideTabPage(tab_FillList, tabPage_fillSpot, false, 2);
                // The Futures, FuturesCN and Spot account managers all report to the same handler,
                // so a login change on any of them calls Futures_OnLoginStateChanged.
                AccountManager.Futures.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
                AccountManager.FuturesCN.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
                AccountManager.Spot.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
                // Context menu items are prepared and viewMenuItemDic is filled here, before any
                // grid context menu can open and look up its list.
                InitContentMenuItem();
                InitViewMenuItemConfig();
                ControlDisplayByConfig();
                initDataGridView();
                setFormColor();
                BindData();
                ChangeControlLocation();
                // Calls ZiJinDataChangedHandle once directly for TradeType.All, as a change event
                // would, instead of waiting for the first real change.
                ZiJinDataChangedHandle(TradeType.All);
                // The switch button appears only when GlobalValues.CanUseServerVersionStrategy is
                // set. Its text was already chosen in ControlTextTranslateExtend.
                button_SwitchServer.Visible = GlobalValues.CanUseServerVersionStrategy;
                RegisterEvent();
                StrategyGlobalValues.OnBeforeManualCompOrder += new Action(StrategyGlobalValues_OnBeforeManualCompOrder);
                StrategyGlobalValues.OnManualCompOrderCallBack += new Action<bool>(StrategyGlobalValues_OnManualCompOrderCallBack);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the texts of four buttons from translation keys. button_SwitchServer gets one of
        /// two keys, chosen by GlobalValues.isStrategyOnLocalFlag. The flag is read only when this
        /// method runs, so the text follows later changes to the flag only if the method runs
        /// again.
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                button_ManualComplementOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ManualComplementOrder_1");
                btn_CancelBeiDong.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelBeiDongOrderSelected_1");
                button_ModifyBeiDong.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyBeiDongOrder_1");
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    button_SwitchServer.Text = GlobalFunctions.getTxtByKey("panel_button_SwitchServer");
                }
                else
                {
                    button_SwitchServer.Text = GlobalFunctions.getTxtByKey("panel_button_SwitchClient");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region FormInterface 成员

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Returns FORM_KEY. The column header dialog opened below also receives this key to
        /// identify the form.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Handles messages sent to this form. A null message and any unhandled info type are
        /// ignored. For info type 1226 the payload is a WeiTuoInfo. Its strategyWeituoInfo, when
        /// set, is looked up in the order grid, the payload itself is looked up in the detail grid,
        /// and the matching rows are selected. For 1145, WindowActived is called with false.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj == null)
                    return;

                if (1226 == obj.InfoType)
                {
                    WeiTuoInfo wtInfo = obj.Info as WeiTuoInfo;

                    if (wtInfo != null)
                    {
                        WeiTuoInfo tip = wtInfo.strategyWeituoInfo;

                        if (tip != null)
                        {
                            // Compares each row's bound item with == against the parent order. The
                            // loop stops at the first match, so only that row is marked selected.
                            foreach (DataGridViewRow row in dgv_OrderList.Rows)
                            {
                                if ((row.DataBoundItem as WeiTuoInfo) == tip)
                                {
                                    row.Selected = true;
                                    break;
                                }
                            }
                        }

                        // Walks the detail grid from the last row backwards, so when several rows
                        // match, the lowest one is selected. This search runs even when
                        // strategyWeituoInfo is null.
                        for (int i = dgv_OrderListDetail.Rows.Count - 1; i >= 0; i--)
                        {
                            if ((dgv_OrderListDetail.Rows[i].DataBoundItem as WeiTuoInfo) == wtInfo)
                            {
                                dgv_OrderListDetail.Rows[i].Selected = true;
                                break;
                            }
                        }
                    }
                }
                else if (1145 == obj.InfoType) // 窗体激活型消息.
                {
                    WindowActived(false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Fills viewMenuItemDic with one list per grid. The order within a list is the order the
        /// items appear in the menu. Items such as toolStripMenuItem_SetSkin are shared objects
        /// that sit in many lists, but only the menu currently being built holds them.
        /// Dictionary.Add throws on a grid that is already a key, so a second run stops at the
        /// first grid, and the catch only logs it.
        /// </summary>
        private void InitViewMenuItemConfig()
        {
            try
            {
                //策略队列
                List<ToolStripMenuItem> toolStripMenuItemListStrategyList = new List<ToolStripMenuItem>();
                // The strategy grid starts with all twelve items. MarketPopMenu_Opening later
                // removes and reinserts Modify, Delete and ChangeMonth according to the selected
                // row, so this starting order is not kept.
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_AddStrategy);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_ModifyStrategy);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_DeleteStrategy);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_ChangeMonth);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_Refresh);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_SelectHeYue);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_Addin);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_DifOut);
                toolStripMenuItemListStrategyList.Add(toolStripMenuItem_CheckInfo);
                viewMenuItemDic.Add(dgv_StrategyList, toolStripMenuItemListStrategyList);
                //委托列表
                List<ToolStripMenuItem> toolStripMenuItemListOrderList = new List<ToolStripMenuItem>();
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_CancelOrderSelected);
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_CancelOrderAll);
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_ModifyOrder);
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_ManualComplementOrder);
                // Refresh appears in this list and in others, but MarketPopMenu_Opening removes it
                // from every menu it builds.
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_Refresh);
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListOrderList.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_OrderList, toolStripMenuItemListOrderList);
                //委托详情
                List<ToolStripMenuItem> toolStripMenuItemListOrderListDetail = new List<ToolStripMenuItem>();
                // These two passive-order items are dropped again when the menu opens whenever
                // GlobalValues.isStrategyOnLocalFlag is false.
                toolStripMenuItemListOrderListDetail.Add(toolStripMenuItem_CancelBeiDongOrderSelected);
                toolStripMenuItemListOrderListDetail.Add(toolStripMenuItem_ModifyBeiDongOrder);
                toolStripMenuItemListOrderListDetail.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListOrderListDetail.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListOrderListDetail.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_OrderListDetail, toolStripMenuItemListOrderListDetail);
                //持仓列表
                List<ToolStripMenuItem> toolStripMenuItemListHoldList = new List<ToolStripMenuItem>();
                toolStripMenuItemListHoldList.Add(toolStripMenuItem_Refresh);
                toolStripMenuItemListHoldList.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListHoldList.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListHoldList.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_HoldList, toolStripMenuItemListHoldList);
                //期货买入
                List<ToolStripMenuItem> toolStripMenuItemListHoldList_in = new List<ToolStripMenuItem>();
                toolStripMenuItemListHoldList_in.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                toolStripMenuItemListHoldList_in.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListHoldList_in.Add(toolStripMenuItem_SetSkin);
                viewMenuItemDic.Add(dgv_holdList_in, toolStripMenuItemListHoldList_in);
                //现货
                List<ToolStripMenuItem> toolStripMenuItemListHoldList_spot = new List<ToolStripMenuItem>();
                toolStripMenuItemListHoldList_spot.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListHoldList_spot.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListHoldList_spot.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_holdList_spot, toolStripMenuItemListHoldList_spot);
                //期货卖出
                List<ToolStripMenuItem> toolStripMenuItemListHoldList_out = new List<ToolStripMenuItem>();
                toolStripMenuItemListHoldList_out.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListHoldList_out.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListHoldList_out.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_holdList_out, toolStripMenuItemListHoldList_out);
                //成交列表
                List<ToolStripMenuItem> toolStripMenuItemListFillList = new List<ToolStripMenuItem>();
                toolStripMenuItemListFillList.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                toolStripMenuItemListFillList.Add(toolStripMenuItem_Refresh);
                toolStripMenuItemListFillList.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListFillList.Add(toolStripMenuItem_SetSkin);
                viewMenuItemDic.Add(dgv_FillList, toolStripMenuItemListFillList);
                //成交列表-期货买入头寸
                List<ToolStripMenuItem> toolStripMenuItemListFill_in_total = new List<ToolStripMenuItem>();
                toolStripMenuItemListFill_in_total.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListFill_in_total.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListFill_in_total.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_in_total, toolStripMenuItemListFill_in_total);
                //成交列表-期货买入明细
                List<ToolStripMenuItem> toolStripMenuItemListFill_in_detail = new List<ToolStripMenuItem>();
                toolStripMenuItemListFill_in_detail.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListFill_in_detail.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListFill_in_detail.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_in_detail, toolStripMenuItemListFill_in_detail);
                //成交列表-现货
                List<ToolStripMenuItem> toolStripMenuItemListFill_spot = new List<ToolStripMenuItem>();
                toolStripMenuItemListFill_spot.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListFill_spot.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListFill_spot.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_FillList_spot, toolStripMenuItemListFill_spot);
                //成交列表-期货卖出头寸
                List<ToolStripMenuItem> toolStripMenuItemListFill_out_total = new List<ToolStripMenuItem>();
                toolStripMenuItemListFill_out_total.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListFill_out_total.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListFill_out_total.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_out_total, toolStripMenuItemListFill_out_total);
                //成交列表-期货卖出明细
                List<ToolStripMenuItem> toolStripMenuItemListFill_out_detail = new List<ToolStripMenuItem>();
                toolStripMenuItemListFill_out_detail.Add(toolStripMenuItem_SetColumnHead);
                toolStripMenuItemListFill_out_detail.Add(toolStripMenuItem_SetSkin);
                toolStripMenuItemListFill_out_detail.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                viewMenuItemDic.Add(dgv_fill_out_detail, toolStripMenuItemListFill_out_detail);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region FormInterface 成员

        /// <summary>
        /// Holds -1 until setAddKey is called. In this file it is only ever written.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        #endregion

        #region 右键菜单响应

        /// <summary>
        /// Rebuilds the menu on every opening from the list that viewMenuItemDic holds for the grid
        /// the menu was opened on. Senders that are not a ContextMenuStrip, and source controls
        /// that are not a DoubleBufferDataGridView, leave the menu untouched. A grid with no
        /// dictionary entry makes the lookup throw after the items have already been cleared, and
        /// the catch only logs it.
        /// </summary>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体打开右键菜单操作");
                ContextMenuStrip cms = sender as ContextMenuStrip;
                if (cms == null)
                    return;

                DoubleBufferDataGridView dgv = cms.SourceControl as DoubleBufferDataGridView;
                if (dgv == null)
                    return;

                // Clearing first removes the items of the grid where the menu last opened. Adding
                // the shared items below then moves them into this menu.
                cms.Items.Clear();
                MarketPopMenu.ShowImageMargin = true;

                if (dgv == dgv_StrategyList)
                {
                    // Only the first selected row decides the menu. With no selection, stockInfo
                    // stays null.
                    StockInfo stockInfo = null;

                    if ((dgv_StrategyList != null) && dgv_StrategyList.SelectedRows !=null && (dgv_StrategyList.SelectedRows.Count > 0))
                    {
                        stockInfo = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                    }
                  

                    // menuList is the dictionary's own list, not a copy, so the edits below
                    // persist and the next opening starts from them.
                    var menuList = viewMenuItemDic[dgv];
                    // With no row selected, the three items that need a selected row are removed.
                    if (stockInfo == null)
                    {
                        //删除策略
                        if (menuList.Contains(toolStripMenuItem_DeleteStrategy))
                        {
                            menuList.Remove(toolStripMenuItem_DeleteStrategy);
                        }
                        //修改策略
                        if (menuList.Contains(toolStripMenuItem_ModifyStrategy))
                        {
                            menuList.Remove(toolStripMenuItem_ModifyStrategy);
                        }
                        //换月
                        if (menuList.Contains(toolStripMenuItem_ChangeMonth))
                        {
                            menuList.Remove(toolStripMenuItem_ChangeMonth);
                        }
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_Strategy)
                    {
                        toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteStrategy_1");
                        //修改策略
                        if (!menuList.Contains(toolStripMenuItem_ModifyStrategy))
                        {
                            menuList.Insert(6, toolStripMenuItem_ModifyStrategy);
                        }
                        //删除策略
                        if (!menuList.Contains(toolStripMenuItem_DeleteStrategy))
                        {
                            menuList.Insert(7, toolStripMenuItem_DeleteStrategy);
                        }
                        //换月
                        if (!menuList.Contains(toolStripMenuItem_ChangeMonth))
                        {
                            menuList.Add(toolStripMenuItem_ChangeMonth);
                        }
                    }
                    else
                    {
                        toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Delete_1");
                        //修改策略
                        if (menuList.Contains(toolStripMenuItem_ModifyStrategy))
                        {
                            menuList.Remove(toolStripMenuItem_ModifyStrategy);
                        }
                        //删除策略
                        if (!menuList.Contains(toolStripMenuItem_DeleteStrategy))
                        {
                            menuList.Add(toolStripMenuItem_DeleteStrategy);
                        }
                        //换月
                        if (menuList.Contains(toolStripMenuItem_ChangeMonth))
                        {
                            menuList.Remove(toolStripMenuItem_ChangeMonth);
                        }
                    }


                }

                // Adds the grid's items in list order, including any edits made above.
                cms.Items.AddRange(viewMenuItemDic[dgv].ToArray());


                // Refresh is removed from every opened menu, whichever grid's list contained it.
                if (cms.Items.Contains(toolStripMenuItem_Refresh))
                    cms.Items.Remove(toolStripMenuItem_Refresh);

                // While isStrategyOnLocalFlag is false, the detail grid menu loses its two
                // passive-order items. They stay in the dictionary list, so they come back once
                // the flag is true again.
                if (dgv == dgv_OrderListDetail && !GlobalValues.isStrategyOnLocalFlag)
                {
                    if (cms.Items.Contains(toolStripMenuItem_CancelBeiDongOrderSelected))
                        cms.Items.Remove(toolStripMenuItem_CancelBeiDongOrderSelected);

                    if (cms.Items.Contains(toolStripMenuItem_ModifyBeiDongOrder))
                        cms.Items.Remove(toolStripMenuItem_ModifyBeiDongOrder);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requests strategy data again for TradeType.All.
        /// </summary>
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                RequestStrategyData(TradeType.All);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Walks from the clicked item up to its ContextMenuStrip and then to the grid the menu was
        /// opened on, returning silently at any step that does not match. It then opens the column
        /// header dialog modally, passing this form's key, the grid's strFilePath and the grid
        /// itself.
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略窗体右键菜单打开设置列头显示操作");
                if (!(sender is ToolStripMenuItem))
                    return;
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                    return;
                if (!(((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl is DoubleBufferDataGridView))
                    return;

                DoubleBufferDataGridView dgv = ((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DoubleBufferDataGridView;

                if (dgv == null)
                    return;

                FormSetColumnHead fsch = new FormSetColumnHead(GetFromKey(), dgv.strFilePath, dgv);
                fsch.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// Uses the same lookup as the column header handler but accepts any DataGridView. It
        /// passes that grid to GlobalFunctions.ChangeGridViewColumnWidth with false as the second
        /// argument.
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略窗体右键菜单调整列宽操作");
                if (!(sender is ToolStripMenuItem))
                    return;
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                    return;
                if (!(((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl is DataGridView))
                    return;
                GlobalFunctions.ChangeGridViewColumnWidth(((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DataGridView, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //增加策略
        private void toolStripMenuItem_AddStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mi = sender as ToolStripMenuItem;
                if (mi == null)
                    return;                
                // The item's Tag is read as text and converted to the int that OpenStrategySetForm
                // takes. A null or non-numeric Tag throws, the catch only logs it, and no form
                // opens.
                OpenStrategySetForm(Convert.ToInt32(mi.Tag.ToString()));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //删除策略
        private void toolStripMenuItem_DeleteStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a selected strategy row. Otherwise it shows a message and stops.
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100482"));
                    return;
                }


                StockInfo strategyStock = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;

                //如果该策略已执行或已挂单，则此策略不可删除
                WeiTuoInfo wt = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(p => p.code == strategyStock.code);

                // The check matches on code alone, so any order in WeiTuoDataListStrategyAll with
                // the strategy's code blocks the deletion.
                if (wt != null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100557"));
                    return;
                }
              
                // The confirmation defaults to Cancel (Button2), so pressing Enter does not
                // delete. Only OK sends the stock out through InfoHandler as info type 1206. This
                // method removes nothing itself.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100558"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    InfoData obj = new InfoData();

                    obj.Info = strategyStock;
                    obj.InfoType = 1206;
                    InfoHandler(this, new InfoEvent(obj));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This handler and the other forwarding handlers below call a button handler with null
        /// sender and null event args, so those button handlers must not depend on either.
        /// </summary>
        private void toolStripMenuItem_CancelOrderSelected_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托撤销选中操作");
                btn_CancelSelected_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Forwards to the cancel-all button handler with null arguments.
        /// </summary>
        private void toolStripMenuItem_CancelOrderAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托撤销全部操作");
                btn_CancelAll_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Forwards to the modify button handler with null arguments.
        /// </summary>
        private void toolStripMenuItem_ModifyOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托改单操作");
                button_Modify_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies the menu item's check state to chk_Qtzz. WinForms raises the checkbox's
        /// CheckedChanged only when the value actually changes, so the checkbox's own handlers act
        /// only on a real change.
        /// </summary>
        private void toolStripMenuItem_Qtzz_Click(object sender, EventArgs e)
        {
            try
            {
                this.chk_Qtzz.Checked = toolStripMenuItem_Qtzz.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ShowOrderOnly_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("仅显示挂单操作");
                // Mirrors the menu check onto checkBox_showOrderOnly, in the same way as the
                // chk_Qtzz handler.
                checkBox_showOrderOnly.Checked = toolStripMenuItem_ShowOrderOnly.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Lets the user pick contracts and then makes
        /// GlobalValues.StrategySelfDefineMarketDataListAll follow the picked set and its order.
        /// The dialog edits a BindingList copy of StrategyMarketDataList, so cancelling changes
        /// nothing. After OK, entries are removed, added and reordered, then saved, and the market
        /// list is bound again.
        /// </summary>
        private void toolStripMenuItem_SelectHeYue_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("打开设置合约操作");
                BindingList<StockInfo> dataSource = new BindingList<StockInfo>();
                foreach (StockInfo stock in GlobalValues.StrategyMarketDataList)
                {
                    dataSource.Add(stock);
                }
                FormSelectHeYue fsh = new FormSelectHeYue(dataSource);                
                // Wraps the handlers that this form's InfoHandler holds at this moment, so the
                // dialog's messages reach them. Handlers added to this form later are not
                // included.
                fsh.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                GlobalFunctions.AddForm(fsh);

                if (fsh.ShowDialog() != DialogResult.OK)
                    return;

                // Stocks dropped in the dialog lose their self-define entry. The index is looked
                // up again for each stock, so an earlier RemoveAt that shifts the list cannot make
                // a later index point at the wrong entry.
                foreach (StockInfo s in GlobalValues.StrategyMarketDataList.Where(p=>!dataSource.Contains(p)).ToList())
                {
                    int index = GlobalFunctions.GetStrategySelfDefineIndex(s);

                    if (index != -1)
                    {
                        GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);
                    }
                }

                // A single pick is handled here because the pairwise loop below needs at least two
                // stocks and never runs for one. An empty pick adds nothing.
                if (dataSource.Count == 1)
                {
                    StockInfo stockData = dataSource[0];
                    if (GlobalFunctions.GetStrategySelfDefineIndex(stockData) == -1)
                    {
                        StrategyOptional list = GlobalFunctions.GetStrategySelfDefineStringList(stockData);
                        GlobalValues.StrategySelfDefineMarketDataListAll.Add(list);
                    }
                }

                // Works like a selection sort over the picked stocks. For each i it compares entry
                // positions with every later j, appending any missing entries, and swaps the two
                // entries when the earlier stock sits later in the list. Example: picks [A, B]
                // with A at index 3 and B at 1 give indexFront 3 > indexBack 1, so the slots swap
                // and A ends at 1, B at 3. Entries of unpicked stocks keep their slots.
                for (int i = 0; i < dataSource.Count - 1; i++)
                {
                    StockInfo stockDataFront = dataSource[i];
                    for (int j = i + 1; j < dataSource.Count; j++)
                    {
                        StockInfo stockDataBack = dataSource[j];
                        // Both indexes are recomputed inside the inner loop, so each comparison
                        // sees the positions left by earlier swaps.
                        int indexFront = GlobalFunctions.GetStrategySelfDefineIndex(stockDataFront);
                        StrategyOptional listFront;
                        if (indexFront == -1)
                        {
                            listFront = GlobalFunctions.GetStrategySelfDefineStringList(stockDataFront);
                            GlobalValues.StrategySelfDefineMarketDataListAll.Add(listFront);
                            // After appending, the index is looked up again so that it points at
                            // the new entry.
                            indexFront = GlobalFunctions.GetStrategySelfDefineIndex(stockDataFront);
                        }
                        else
                        {
                            listFront = GlobalValues.StrategySelfDefineMarketDataListAll[indexFront];
                        }

                        int indexBack = GlobalFunctions.GetStrategySelfDefineIndex(stockDataBack);
                        StrategyOptional listBack;
                        if (indexBack == -1)
                        {
                            listBack = GlobalFunctions.GetStrategySelfDefineStringList(stockDataBack);
                            GlobalValues.StrategySelfDefineMarketDataListAll.Add(listBack);
                            indexBack = GlobalFunctions.GetStrategySelfDefineIndex(stockDataBack);
                        }
                        else
                        {
                            listBack = GlobalValues.StrategySelfDefineMarketDataListAll[indexBack];
                        }
                        if (indexFront > indexBack)
                        {
                            GlobalValues.StrategySelfDefineMarketDataListAll[indexFront] = listBack;
                            GlobalValues.StrategySelfDefineMarketDataListAll[indexBack] = listFront;
                        }
                    }
                }
                // Saves the updated list first, then BindMarketDataList rebinds the market data.
                GlobalFunctions.SaveStrategySelfDefine();
                BindMarketDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_CancelBeiDongOrderSelected_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("撤被动操作");
                // Forwards to the passive-order cancel button handler with null arguments.
                btn_CancelBeiDong_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ModifyBeiDongOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("改被动操作");
                // Forwards to the passive-order modify button handler with null arguments.
                button_ModifyBeiDong_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ManualComplementOrder_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("补主动操作");
                // Forwards to the manual complement button handler with null arguments, like the
                // other forwarding handlers.
                button_ManualComplementOrder_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
