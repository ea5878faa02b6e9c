/*
 * Builds and runs the right-click menus and view switches of a pending-order, fill and holdings
 * query form. initContentMenuYingSunSet_Hold creates the stop-loss/take-profit menu for
 * DataGridView_YingSunSet. MarketPopMenu_Hold_Opening rebuilds the shared holdings menu each time
 * it opens, based on which grid opened it. The click handlers pass the chosen grid row or
 * column-setting file to other code as InfoData raised through InfoHandler, after showing
 * localized message boxes for invalid choices. setYinSunConditionRight shows or hides the
 * stop-loss tab and menu item from GlobalValues, then rebuilds both menus. The two button handlers
 * switch between a pending-orders-only layout and a layout with pending orders and fills side by
 * side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using ZalveVia.Trading.CTP;
using BaseLib.bean;
using BaseLib.Menu;
using BaseLib.ZDMenuTrip;
using FenneLio;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        /// <summary>
        /// 初始化持有查询止损止盈右键菜单
        /// </summary>
        private void initContentMenuYingSunSet_Hold()
        {
            // The whole build is wrapped, so an exception is logged and not thrown, and any fields
            // assigned before the failure keep their new objects.
            try
            {
                // Every call creates new menu items and a new strip and assigns them to the same
                // fields. setYinSunConditionRight calls this each time it runs, so the grid's menu
                // is replaced rather than added to.
                this.toolStripMenuItem_SetColumnHead_Hold = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetYingSun_Hold = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyYingSun_Hold = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DelYingSun_Hold = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(this.InfoHandler, this);
                // The strip is attached to DataGridView_YingSunSet right after it is created, so
                // right-clicking that grid shows the items added below.
                this.MarketPopMenuYingSunSet_Hold = new ZDContextMenuStrip();
                DataGridView_YingSunSet.ContextMenuStrip = this.MarketPopMenuYingSunSet_Hold;
                // 
                // MarketPopMenu
                // 
                this.MarketPopMenuYingSunSet_Hold.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SetColumnHead_Hold,this.toolStripMenuItem_SetYingSun_Hold,this.toolStripMenuItem_ModifyYingSun_Hold,this.toolStripMenuItem_DelYingSun_Hold,this.toolStripMenuItem_SetSkin});
                // The items appear in the order they are passed to AddRange: column head, set,
                // modify, delete, then skin.
                this.MarketPopMenuYingSunSet_Hold.Name = "MarketPopMenuYingSunSet";
                this.MarketPopMenuYingSunSet_Hold.Size = new System.Drawing.Size(181, 110);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead_Hold.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead_Hold.Size = new System.Drawing.Size(120, 22);
                // Every caption comes from GlobalFunctions.getTxtByKey, so the displayed text
                // follows the loaded language resources rather than a fixed string.
                this.toolStripMenuItem_SetColumnHead_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                // This handler does not use the grid the menu belongs to. It chooses a holdings
                // grid from the selected tab captions.
                this.toolStripMenuItem_SetColumnHead_Hold.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Hold_Click);
                // 
                // toolStripMenuItem_SetYingSun
                // 
                this.toolStripMenuItem_SetYingSun_Hold.Name = "toolStripMenuItem_SetYingSun";
                this.toolStripMenuItem_SetYingSun_Hold.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetYingSun_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1");
                // Set is wired to toolStripMenuItem_SetYingSun_Click, which reads the selected row
                // of dataGrid_HoldFutures, not of the stop-loss grid.
                this.toolStripMenuItem_SetYingSun_Hold.Click += new System.EventHandler(this.toolStripMenuItem_SetYingSun_Click);
                // 
                // toolStripMenuItem_ModifyYingSun
                // 
                this.toolStripMenuItem_ModifyYingSun_Hold.Name = "toolStripMenuItem_ModifyYingSun";
                this.toolStripMenuItem_ModifyYingSun_Hold.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyYingSun_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyYingSun_1");
                // Modify and delete both work on the first selected row of
                // DataGridView_YingSunSet.
                this.toolStripMenuItem_ModifyYingSun_Hold.Click += new System.EventHandler(this.toolStripMenuItem_ModifyYingSun_Click);
                // 
                // toolStripMenuItem_DelYingSun
                // 
                this.toolStripMenuItem_DelYingSun_Hold.Name = "toolStripMenuItem_DelYingSun";
                this.toolStripMenuItem_DelYingSun_Hold.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DelYingSun_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelYingSun_1");
                this.toolStripMenuItem_DelYingSun_Hold.Click += new System.EventHandler(this.toolStripMenuItem_DelYingSun_Click);
                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);
                // 
                // toolStripMenuItem_SetSkin
                // 
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller continues even if the menu
                // is only partly built.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体右键菜单
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void MarketPopMenu_Hold_Opening(object sender, CancelEventArgs e)
        {
            // Runs each time the shared holdings menu opens. Variable items are removed and then
            // reinserted, so the menu layout depends only on the grid that opened it, not on the
            // previous opening.
            try
            {
                //持有查询窗体打开右键菜单操作
                GlobalFunctions.logOperation("挂单查询窗体打开右键菜单操作");
                // If the sender is not a ContextMenuStrip, the menu opens unchanged.
                ContextMenuStrip cms = sender as ContextMenuStrip;
                if (cms == null)
                {
                    return;
                }
                // SourceControl is the control the user right-clicked, and it decides which close
                // and liquidation items are inserted below.
                Control srcControl = cms.SourceControl;
                // All six variable items are removed first, each only if present. Items that are
                // not variable stay in place between Refresh and AutoSize.
                if (cms.Items.Contains(toolStripMenuItem_Refresh))
                {
                    cms.Items.Remove(toolStripMenuItem_Refresh);
                }
                if (cms.Items.Contains(toolStripMenuItem_LiquidationAll))
                {
                    cms.Items.Remove(toolStripMenuItem_LiquidationAll);
                }
                if (cms.Items.Contains(toolStripMenuItem_MarketClose))
                {
                    cms.Items.Remove(toolStripMenuItem_MarketClose);
                }
                if (cms.Items.Contains(toolStripMenuItem_CounterClose))
                {
                    cms.Items.Remove(toolStripMenuItem_CounterClose);
                }
                if (cms.Items.Contains(toolStripMenuItem_ConvertOpenMarket))
                {
                    cms.Items.Remove(toolStripMenuItem_ConvertOpenMarket);
                }
                if (cms.Items.Contains(toolStripMenuItem_AutoSizeColumnsWidth))
                {
                    cms.Items.Remove(toolStripMenuItem_AutoSizeColumnsWidth);
                }
                // Refresh always goes to position 0, so the grid-specific items start at index 1.
                cms.Items.Insert(0, toolStripMenuItem_Refresh);
                // The Hong Kong stock grid gets only CounterClose at index 1. LiquidationAll and
                // MarketClose were already removed above.
                if (srcControl == dataGrid_HoldStockHK)
                {
                    cms.Items.Insert(1, toolStripMenuItem_CounterClose);
                    cms.Items.Remove(toolStripMenuItem_LiquidationAll);
                    cms.Items.Remove(toolStripMenuItem_MarketClose);
                }
                else if (srcControl == dataGrid_HoldStockAM || srcControl == dataGrid_HoldStockCN)
                {
                    // The AM and CN stock grids get MarketClose at 1 and CounterClose at 2. For
                    // example, the menu for dataGrid_HoldStockCN reads Refresh, MarketClose,
                    // CounterClose, then the fixed items, then AutoSize.
                    cms.Items.Insert(1, toolStripMenuItem_MarketClose);
                    cms.Items.Insert(2, toolStripMenuItem_CounterClose);
                }
                else if (srcControl == dataGrid_HoldFutures)
                {
                    // The futures grid gets the most items: LiquidationAll, MarketClose,
                    // CounterClose and ConvertOpenMarket at indices 1 to 4.
                    cms.Items.Insert(1, toolStripMenuItem_LiquidationAll);
                    cms.Items.Insert(2, toolStripMenuItem_MarketClose);
                    cms.Items.Insert(3, toolStripMenuItem_CounterClose);
                    cms.Items.Insert(4, toolStripMenuItem_ConvertOpenMarket);
                }
                else if (srcControl == dataGrid_HoldFuturesDetail)
                {
                    // The futures detail grid gets only LiquidationAll.
                    cms.Items.Insert(1, toolStripMenuItem_LiquidationAll);
                }
                // Runs for every source control, including one that matches no branch. For such a
                // source the menu is Refresh, then the fixed items, then AutoSizeColumnsWidth.
                cms.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
            }
            catch (Exception ex)
            {
                // An exception here is logged, and the menu still opens with whatever items it
                // holds at that point.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单设置列头显示
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Hold_Click(object sender, EventArgs e)
        {
            // Finds the holdings grid and its column-setting file from the captions of the
            // selected tabs, then opens FormSetColumnHead for that pair.
            try
            {
                //持有查询窗体右键菜单设置列头显示操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单设置列头显示操作");
                DoubleBufferDataGridView dataGridView = null;
                string columnDisplayFile = "";
                // The selected tabs of three tab controls are read before any branch runs. Tabs
                // are matched by their displayed Text, not by reference.
                string selectString = this.tabControl_GuaDanSearch.SelectedTab.Text;
                string selectDetailString = this.tabControl_GuaDanStockSearch.SelectedTab.Text;
                string selectFutString = this.tabControlEx_futures.SelectedTab.Text;
                string selectStockHKString = this.tabPageStockHK.Text;
                string selectFutruesString = this.tabPageFutures.Text;
                string selectStockCNString = this.tabPageStockCN.Text;
                string selectFutruesCNString = this.tabPageFuturesCN.Text;
                string selectStockAmString = this.tabPageStockAM.Text;
                string selectStockKRXString = this.tabPageStockKRX.Text;
                // Branches are tested in order and the first match wins. Stock-market grids
                // require both the outer tab to be the stock page and the inner stock tab to
                // match.
                if (selectString == this.tabPageStock.Text && selectDetailString == selectStockHKString)
                {
                    // When PackageTypeStockHK is "1", the Hong Kong grid uses a second column
                    // file. Any other value uses the default file.
                    if (GlobalValues.PackageTypeStockHK == "1")
                    {
                        columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_StockHK2;
                    }
                    else
                    {
                        columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_StockHK;
                    }
                    dataGridView = this.dataGrid_HoldStockHK;
                }
                else if (selectString == selectFutruesString)
                {
                    // On the futures page, the INE sub-tab gets its own file and grid. Every other
                    // futures sub-tab uses the general futures grid.
                    if (selectFutString == this.tabPage_INE.Text)
                    {
                        columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_INE;
                        dataGridView = this.dataGrid_HoldINE;
                    }
                    else
                    {
                        columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_Futures;
                        dataGridView = this.dataGrid_HoldFutures;
                    }
                }
                else if (selectString == selectStockCNString)
                {
                    columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_StockCN;
                    dataGridView = this.dataGrid_HoldStockCN;
                }
                else if (selectString == selectFutruesCNString)
                {
                    columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_FuturesCN;
                    dataGridView = this.dataGrid_HoldFuturesCN;
                }
                else if (selectString == this.tabPageStock.Text && selectDetailString == selectStockAmString)
                {
                    columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_StockAM;
                    dataGridView = this.dataGrid_HoldStockAM;
                }
                else if (selectString == this.tabPageStock.Text && selectDetailString == selectStockKRXString)
                {
                    columnDisplayFile = GlobalValues.ColumnDisplayFile_Hold_StockKRX;
                    dataGridView = this.dataGrid_HoldStockKRX;
                }
                // Both values stay at null and "" if no branch matched. In that case the click
                // does nothing beyond the log entry.
                if (dataGridView != null && columnDisplayFile != "")
                {
                    FormSetColumnHead setColumnHeadForm = new FormSetColumnHead(GetFromKey(), columnDisplayFile, dataGridView);
                    // The change is broadcast only when the dialog returns OK. Cancelling leaves
                    // listeners unaware of any change.
                    if (setColumnHeadForm.ShowDialog() == DialogResult.OK)
                    {
                        if (InfoHandler != null)
                        {
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.Column_Head_Changed;
                            // The event carries the file name, so receivers can tell which column
                            // layout changed.
                            infoData.Info = columnDisplayFile;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from reading tabs or showing the dialog are logged, and the click ends
                // quietly.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单设置止损止盈
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetYingSun_Hold_Click(object sender, EventArgs e)
        {
            // Only the first tab of tabControl_hold looks at a selected position. Every other case
            // sends an open request with a null Info.
            try
            {
                //持有查询窗体右键菜单设置止损止盈操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单设置止损止盈操作");
                if (this.tabControl_hold.SelectedIndex == 0)
                {
                    DoubleBufferDataGridView dataGridView = this.dataGrid_HoldFutures;
                    // Only the first selected row is used, even when several rows are selected.
                    if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                    {
                        ChiCangInfo item = dataGridView.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        // Positions whose jiaoyisuo_code is "LME" are rejected with a localized
                        // message, and no event is raised.
                        if (item.jiaoyisuo_code == "LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074"));
                            return;
                        }
                        //持仓止损止盈
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                        infoData.Info = item;
                        // Sends the selected ChiCangInfo with
                        // HoldFutures_Send_Message_OpenYingSunSet, so the receiver can start from
                        // that position.
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        //持仓止损止盈
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                        // With no selected row, the same request type is sent with Info null.
                        infoData.Info = null;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
                else
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                    infoData.Info = null;
                    // On tabs other than index 0, the futures grid's selection is ignored, and the
                    // request carries no position.
                    InfoHandler(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单设置止损止盈
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetYingSun_Click(object sender, EventArgs e)
        {
            // This is the handler wired to the Set item in initContentMenuYingSunSet_Hold. Its
            // steps match toolStripMenuItem_SetYingSun_Hold_Click: it rejects "LME", sends the
            // selected futures position, or sends null.
            try
            {
                //持有查询窗体右键菜单设置止损止盈操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单设置止损止盈操作");
                // The check is on tabControl_hold's selected index, not on the grid the menu
                // opened from. The stop-loss grid's selection does not affect the result.
                if (this.tabControl_hold.SelectedIndex == 0)
                {
                    DoubleBufferDataGridView dataGridView = this.dataGrid_HoldFutures;
                    if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                    {
                        // DataBoundItem is cast with as, so the row must be bound to a ChiCangInfo
                        // for the exchange check that follows.
                        ChiCangInfo item = dataGridView.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        if (item.jiaoyisuo_code == "LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074"));
                            return;
                        }
                        //持仓止损止盈
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                        infoData.Info = item;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        //持仓止损止盈
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                        infoData.Info = null;
                        // A null Info is the request used when no position is selected.
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
                else
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                    infoData.Info = null;
                    InfoHandler(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单修改止损止盈
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyYingSun_Click(object sender, EventArgs e)
        {
            // Only entries whose status equals GlobalConstants.TRADE_STATUS_WEICHUFA can be
            // modified. All others get a localized notice.
            try
            {
                //持有查询窗体右键菜单修改止损止盈操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单修改止损止盈操作");
                DoubleBufferDataGridView dataGridView = DataGridView_YingSunSet;
                if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    // Only the first selected row is used. It is cast to YingSunSetInfo before its
                    // status is checked.
                    YingSunSetInfo item = dataGridView.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    if (item.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        //修改止损止盈
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.HoldFutures_Send_Message_ModifyYingSunSet;
                        infoData.Info = item;
                        // The request carries the YingSunSetInfo itself as Info, for whoever
                        // handles HoldFutures_Send_Message_ModifyYingSunSet.
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        // MsgTitle and MsgContent are shared fields that other handlers also
                        // overwrite, so they hold only the most recent message.
                        MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100096");
                        MessageBox.Show(MsgContent, MsgTitle);
                    }
                }
                else
                {
                    // With no row selected, a different localized message is shown from the one
                    // for a wrong status.
                    MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100092");
                    MessageBox.Show(MsgContent, MsgTitle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单撤消止损止盈
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DelYingSun_Click(object sender, EventArgs e)
        {
            // Uses the same selection and status rules as modify. Before sending, it also asks the
            // user to confirm with OK/Cancel.
            try
            {
                //持有查询窗体右键菜单撤销止损止盈操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单撤销止损止盈操作");
                DoubleBufferDataGridView dataGridView = DataGridView_YingSunSet;
                if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    YingSunSetInfo item = dataGridView.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    // Only entries with status TRADE_STATUS_WEICHUFA reach the confirmation
                    // prompt.
                    if (item.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        //止损止盈删除
                        MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                        MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100077");
                        // The delete request is raised only on OK. Cancel closes the prompt and
                        // nothing else happens.
                        if (MessageBox.Show(MsgContent, MsgTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;
                            infoData.Info = item;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                    }
                    else
                    {
                        // A selected entry with any other status gets its own localized notice,
                        // separate from the one for having no selection.
                        MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100095");
                        MessageBox.Show(MsgContent, MsgTitle);
                    }
                }
                else
                {
                    // With no selection, no prompt is shown and no event is raised.
                    MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100091");
                    MessageBox.Show(MsgContent, MsgTitle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置止损止盈条件单
        /// </summary>
        public void setYinSunConditionRight()
        {
            // Callable from outside the form. It shows the stop-loss features only when
            // canUseYingSunFlag is true and CurrentUserFutures is neither null nor empty.
            try
            {
                if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    // The Contains checks let this method run many times without adding the tab or
                    // menu item twice, or removing them when they are absent.
                    if (!this.tabControl_hold.TabPages.Contains(this.tabPage_yingsun))
                    {
                        this.tabControl_hold.TabPages.Add(this.tabPage_yingsun);
                    }
                    if (!this.MarketPopMenuFutures_Hold.Items.Contains(this.toolStripMenuItem_SetYingSun_Hold))
                    {
                        this.MarketPopMenuFutures_Hold.Items.Add(this.toolStripMenuItem_SetYingSun_Hold);
                    }
                    // The tab's text color is applied only when it is shown.
                    this.tabPage_yingsun.ForeColor = GlobalValues.MainFontColor;
                }
                else
                {
                    // If either condition fails, both the stop-loss tab and the Set item on the
                    // futures holdings menu are taken away.
                    if (this.tabControl_hold.TabPages.Contains(this.tabPage_yingsun))
                    {
                        this.tabControl_hold.TabPages.Remove(this.tabPage_yingsun);
                    }
                    if (this.MarketPopMenuFutures_Hold.Items.Contains(this.toolStripMenuItem_SetYingSun_Hold))
                    {
                        this.MarketPopMenuFutures_Hold.Items.Remove(this.toolStripMenuItem_SetYingSun_Hold);
                    }
                }
                //刷新右键菜单布局
                this.initContentMenuFutures_Hold();
                this.initContentMenuYingSunSet_Hold();
            }
            catch (Exception ex)
            {
                // An exception is logged, and the tab and menu stay as far as the toggle got.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击挂单单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ShowRestingOrder_Click(Object sender, EventArgs e)
        {
            // Switches to the pending-orders-only layout. curClickControl records this button as
            // the active view.
            try
            {
                curClickControl = btn_ShowRestingOrder;
                // The clicked button gets the selected colors and the other two get the normal
                // colors, so only one button looks active.
                btn_ShowRestingOrder.BackColor = GlobalValues.MainSelectBackColor;
                btn_ShowRestingFill.BackColor = GlobalValues.MainBackColor;
                btn_ShowRestingHold.BackColor = GlobalValues.MainBackColor;
                btn_ShowRestingOrder.ForeColor = GlobalValues.MainSelectForeColor;
                btn_ShowRestingFill.ForeColor = GlobalValues.MainFontColor;
                btn_ShowRestingHold.ForeColor = GlobalValues.MainFontColor;
                // All splitters and all fill grids are hidden, since the fill grids are not shown
                // in this view.
                this.splitter1.Visible = false;
                this.splitter2.Visible = false;
                this.splitter3.Visible = false;
                this.splitter4.Visible = false;
                this.splitter5.Visible = false;
                this.splitter6.Visible = false;
                this.splitterKRX.Visible = false;
                this.splitter7.Visible = false;
                this.dataGrid_FillStockHK.Visible = false;
                this.dataGrid_FillStockAM.Visible = false;
                this.dataGrid_FillStockCN.Visible = false;
                this.dataGrid_FillFutures.Visible = false;
                this.dataGrid_FillFuturesCN_Total.Visible = false;
                this.dataGrid_FillSpotGold.Visible = false;
                this.dataGrid_FillStockKRX.Visible = false;
                this.dataGrid_FillINE.Visible = false;
                // The holdings grids are hidden here, and also in the fill view below.
                this.dataGrid_HoldStockHK.Visible = false;
                this.dataGrid_HoldStockAM.Visible = false;
                this.dataGrid_HoldStockCN.Visible = false;
                this.dataGrid_HoldFutures.Visible = false;
                this.dataGrid_HoldFuturesCN.Visible = false;
                this.dataGrid_HoldSpotGold.Visible = false;
                this.dataGrid_HoldStockKRX.Visible = false;
                this.dataGrid_HoldINE.Visible = false;
                // Fill docking makes each pending-order grid take the whole area left by its
                // hidden neighbours.
                this.dataGrid_GuaDanStockHK.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanStockAM.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanStockCN.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanFutures.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanFuturesCN.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanSpotGold.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanStockKRX.Dock = DockStyle.Fill;
                this.dataGrid_GuaDanINE.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                // Errors are logged and the layout may remain partly switched.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击成交单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ShowRestingFill_Click(Object sender, EventArgs e)
        {
            // Switches to the layout with pending orders and fills. Splitters and fill grids are
            // shown, and pending-order grids are docked left.
            try
            {
                curClickControl = btn_ShowRestingFill;
                btn_ShowRestingFill.BackColor = GlobalValues.MainSelectBackColor;
                btn_ShowRestingOrder.BackColor = GlobalValues.MainBackColor;
                btn_ShowRestingHold.BackColor = GlobalValues.MainBackColor;
                btn_ShowRestingFill.ForeColor = GlobalValues.MainSelectForeColor;
                btn_ShowRestingOrder.ForeColor = GlobalValues.MainFontColor;
                btn_ShowRestingHold.ForeColor = GlobalValues.MainFontColor;

                // The splitters are made visible before their z-order is set and before the grids
                // are re-docked.
                this.splitter1.Visible = true;
                this.splitter2.Visible = true;
                this.splitter3.Visible = true;
                this.splitter4.Visible = true;
                this.splitter5.Visible = true;
                this.splitter6.Visible = true;
                this.splitterKRX.Visible = true;
                this.splitter7.Visible = true;

                // WinForms docks controls by their position in the parent's Controls collection.
                // Moving each splitter to index 1 on every click puts it at the same point in
                // docking order, whatever the earlier visibility changes left.
                this.splitter1.Parent.Controls.SetChildIndex(this.splitter1, 1);
                this.splitter2.Parent.Controls.SetChildIndex(this.splitter2, 1);
                this.splitter3.Parent.Controls.SetChildIndex(this.splitter3, 1);
                // splitter4 and splitter7 are reordered through tabPage_futures and tabPage_INE
                // directly, while the others go through their own Parent.
                this.tabPage_futures.Controls.SetChildIndex(this.splitter4, 1);
                this.splitter5.Parent.Controls.SetChildIndex(this.splitter5, 1);
                this.splitter6.Parent.Controls.SetChildIndex(this.splitter6, 1);
                this.splitterKRX.Parent.Controls.SetChildIndex(this.splitterKRX, 1);
                this.tabPage_INE.Controls.SetChildIndex(this.splitter7, 1);

                // Fill grids are shown next to the pending-order grids, while all holdings grids
                // stay hidden.
                this.dataGrid_FillStockHK.Visible = true;
                this.dataGrid_FillStockAM.Visible = true;
                this.dataGrid_FillStockCN.Visible = true;
                this.dataGrid_FillFutures.Visible = true;
                this.dataGrid_FillFuturesCN_Total.Visible = true;
                this.dataGrid_FillSpotGold.Visible = true;
                this.dataGrid_FillStockKRX.Visible = true;
                this.dataGrid_FillINE.Visible = true;
                this.dataGrid_HoldStockHK.Visible = false;
                this.dataGrid_HoldStockAM.Visible = false;
                this.dataGrid_HoldStockCN.Visible = false;
                this.dataGrid_HoldFutures.Visible = false;
                this.dataGrid_HoldFuturesCN.Visible = false;
                this.dataGrid_HoldSpotGold.Visible = false;
                this.dataGrid_HoldStockKRX.Visible = false;
                this.dataGrid_HoldINE.Visible = false;
                // Left docking replaces Fill, so each pending-order grid takes one side and leaves
                // room for its splitter and fill grid.
                this.dataGrid_GuaDanStockHK.Dock = DockStyle.Left;
                this.dataGrid_GuaDanStockAM.Dock = DockStyle.Left;
                this.dataGrid_GuaDanStockCN.Dock = DockStyle.Left;
                this.dataGrid_GuaDanFutures.Dock = DockStyle.Left;
                this.dataGrid_GuaDanFuturesCN.Dock = DockStyle.Left;
                this.dataGrid_GuaDanSpotGold.Dock = DockStyle.Left;
                this.dataGrid_GuaDanStockKRX.Dock = DockStyle.Left;
                this.dataGrid_GuaDanINE.Dock = DockStyle.Left;
                // SetWidth runs last, once visibility and docking are in their final state for
                // this view.
                this.SetWidth();
            }
            catch (Exception ex)
            {
                // Errors are logged, and the view may be left between the two layouts.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
