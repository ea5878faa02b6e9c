/*
 * Handles the grid, menu and tab events of the order query window for several markets, each with
 * its own grid, plus the setup of the Shanghai energy grid. Most click handlers follow one path:
 * take the object bound to the first selected row, look up local quote data with a lookup chosen
 * for that market, and pass the result to sendStockInfo for linkage. Double-click handlers first
 * read two settings that can route the click to the cancel-selected or modify button handlers,
 * then link the quote. Formatting handlers colour cells by side, status, filled quantity and
 * open/close flag. Tab changes reset the buttons and re-run
 * tabControl_OrderSearch_SelectedIndexChanged with null arguments. Each event handler logs
 * exceptions through logException instead of letting them reach the WinForms message loop.
 */
using BaseLib;
using BaseLib.bean;
using TelnoRio.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;
using BaseLib.Bean;
using FenneLio;
using ZalveVia.Trading.CTP;

namespace VelnoVik.search
{
    /// <summary>
    /// 委托查询窗体 如果修改此类名称或者所在空间的话，参数配置文件也要随之修改
    /// </summary>
    public partial class FormSearchOrder : DummyDoc, FormInterface
    {
        #region 个股查询窗体相关方法
        /// <summary>
        /// 美股委托查询窗体的单击事件（触发联动信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in this handler is logged and dropped, including the
            // NullReferenceException raised when sender is not a DoubleBufferDataGridView and grid
            // is null.
            try
            {
                // The operation is logged before the row checks, so a click on an empty grid is
                // still recorded.
                GlobalFunctions.logOperation("委托查询窗体单击一条美股委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                // Only the row at index 0 of SelectedRows is used, so with several rows selected
                // just one drives linkage.
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    // The as cast gives null when the row is bound to anything other than a
                    // WeiTuoInfo, and then nothing is sent.
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(jsonObject.code);
                        // The lookup result goes straight to sendStockInfo here. The double-click
                        // handlers test both the result and InfoHandler first.
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 期货查询窗体相关方法
        /// <summary>
        /// 国内期货委托查询窗体的单击事件（触发联动信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoFuturesCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Domestic futures use the same click path as the stock grids. The lookup takes the
            // exchange code along with the contract code.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国内期货委托数据操作");
                // The same null-grid case as the other click handlers ends in the catch block
                // below.
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(jsonObject.code, jsonObject.jiaoyisuo_code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 国际期货委托查询窗体的单击事件（触发联动信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The body matches the domestic futures handler, including the code-plus-exchange
            // lookup, so both futures grids resolve quotes the same way.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国际期货委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(jsonObject.code, jsonObject.jiaoyisuo_code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The conditional-order grid binds ConditionOrderInfo, not WeiTuoInfo. Its contract and
        /// exchange come from contractNo and exchangeNo. A row bound to another type casts to null
        /// and sends nothing.
        /// </summary>
        private void dataGrid_ConditionFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国际期货条件单数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as ConditionOrderInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(jsonObject.contractNo, jsonObject.exchangeNo);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 策略查询窗体相关方法
        /// <summary>
        /// 当前选中行变化，完成联动功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoStrategy_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The strategy grid looks up quotes by code alone through GetStockInfoStrategy.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条策略委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.GetStockInfoStrategy(jsonObject.code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当前选中行变化，完成联动功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoStrategyDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Strategy detail rows are WeiTuoInfo objects resolved with the futures
            // code-plus-exchange lookup, not the strategy lookup used by the parent grid.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条策略明细委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(jsonObject.code, jsonObject.jiaoyisuo_code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Forwards a menu item click to whoever is subscribed to InfoHandler.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体菜单项点击操作");
                // With no subscriber the method returns after logging, and no InfoData is built.
                if (this.InfoHandler == null) return;
                var infoData = new InfoData();
                // The clicked menu item itself, not the event args, is handed to the receiver as
                // Info, together with InfoType 1181.
                infoData.Info = sender;
                infoData.InfoType = 1181;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 期货子tab切换时【客户价更新】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_futures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order matters: ResetTabControlFutures runs first so the buttons and grid width
            // match the new sub-tab. Only then is the outer tab handler re-run.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体期货子tab选中tab改变操作");
                ResetTabControlFutures();
                // Passing null for both sender and e means
                // tabControl_OrderSearch_SelectedIndexChanged must not depend on its arguments.
                this.tabControl_OrderSearch_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        ///  期货子TAB页切换时，操作按钮显示隐藏
        /// </summary>
        private void ResetTabControlFutures()
        {
            //条件单 操作按钮都不能显示
            if (this.tabControl_futures.SelectedTab == this.tabPage_condition)
            {
                //第二行 隐藏
                this.button_Cancel_All.Visible = false;
                // On the condition sub-tab all three order buttons are hidden, so none of them can
                // act on conditional orders.
                this.button_Cancel_Selected.Visible = false;
                this.button_Modify.Visible = false;
                // Only the condition grid is resized on this branch. The other branches resize
                // dataGrid_WeituoFutures.
                this.dataGrid_ConditionFutures.Width = this.tabControl_futures.Width;
            }
            else if (this.tabControl_futures.SelectedTab == this.tabPage_INE) //上海能源 只有 选中全撤 按钮可做
            {
                // On the INE sub-tab both cancel buttons stay visible and only modify is hidden.
                this.button_Cancel_All.Visible = true;
                this.button_Cancel_Selected.Visible = true;
                this.button_Modify.Visible = false;
                this.dataGrid_WeituoFutures.Width = this.tabControl_futures.Width;
            }
            else
            {
                //第二行都显示
                this.button_Cancel_All.Visible = true;
                // Any sub-tab other than condition and INE shows all three buttons. For example,
                // switching from the condition tab back to any such tab restores cancel-all,
                // cancel-selected and modify.
                this.button_Cancel_Selected.Visible = true;
                this.button_Modify.Visible = true;
                this.dataGrid_WeituoFutures.Width = this.tabControl_futures.Width;
            }
        }
        #region 贵金属查询窗体相关方法
        /// <summary>
        /// 贵金属委托查询窗体的单击事件（触发联动信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoSpotGold_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The precious metal grid uses getStockInfoSpotGold for linkage, keyed by the row's
            // code.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条现货委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoSpotGold(jsonObject.code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 贵金属委托查询窗体的双击事件（触发双击相关操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoSpotGold_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The double-click path checks the row, may run a cancel through the button handler,
            // and then links the quote.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条现货委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                //双击了现有行数据
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    //当前选中的数据
                    var info = grid.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    // Rows without a code are skipped entirely: no cancel, no linkage.
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        #region 如果双击需要撤单
                        // Both flags come from the "common" section of
                        // GlobalValues.SelfParamSetConfig. Only the exact string "1" counts as on.
                        var dblCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        var dblModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        // In this grid only the cancel flag leads to an action. The modify flag is
                        // read but has no branch of its own.
                        if (dblCancel == "1")
                        {
                            // The cancel-selected button handler is reused with the grid as sender
                            // and a null EventArgs, so that handler must not read its e argument.
                            button_Cancel_Selected_Click(sender, null);
                        }
                        #endregion
                        //双击行发送行情联动
                        var stockInfo = GlobalFunctions.getStockInfoSpotGold(info.code);
                        // Linkage runs only when a quote was found and someone listens on
                        // InfoHandler. By this point any cancel has already been issued.
                        if (stockInfo != null && this.InfoHandler != null)
                        {
                            this.sendStockInfo(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 贵金属委托查询窗体的数据渲染事件（主要是颜色处理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoSpotGold_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The format runs for every painted cell, so the work is kept to a few column name
                // checks.
                var grid = sender as DoubleBufferDataGridView;
                // Returns early when there are no event args or the row index is past the last
                // row.
                if (e == null || e.RowIndex >= grid.Rows.Count) return;
                var cellColumnIndex = e.ColumnIndex;
                //当前行委托
                var info = grid.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                //买卖列
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Buy rows get buyForeColor and sell rows get saleForeColor. Any other side
                    // value leaves the default colour.
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (grid.Columns[e.ColumnIndex].Name == "status")
                {
                    // The status colour is taken whole from getStatusColor, based on the row's
                    // status.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (grid.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // The filled quantity string is parsed with PaseInt. A row with okNumber "5"
                    // parses to 5, which is above 0, so the cell turns red; "0" keeps the default
                    // colour.
                    if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                        e.CellStyle.ForeColor = Color.Red;
                }
                else if (grid.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // An open flag gets the buy colour. Every other value, including an empty one,
                    // falls to the sale colour.
                    if (info.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing bound item makes info null, and the resulting exception is logged here
                // rather than breaking the paint.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 新增加行时，滚动显示行【最新】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoSpotGold_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // Scrolls to row index 0 each time rows are added, not to the index of the added
                // rows. The handler takes EventArgs, which C# accepts for the RowsAdded delegate
                // through parameter contravariance.
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 韩股查询窗体相关方法
        /// <summary>
        /// 韩股委托查询窗体的单击事件（触发联动信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Korean stock rows use the same getStockInfoStockHK lookup as the US stock grid.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条韩股委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(jsonObject.code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 韩股委托查询窗体的双击事件（触发双击相关操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Like the precious metal double-click, but with a modify branch as well.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条韩股委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                //双击了现有行数据
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    //当前选中的数据
                    var info = grid.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        #region 如果双击需要撤单
                        var dblCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        var dblModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        // Cancel takes precedence over modify. With both flags at "1" only the
                        // cancel runs, and modify runs only when the cancel flag is anything but
                        // "1".
                        if (dblCancel == "1")
                        {
                            button_Cancel_Selected_Click(sender, null);
                        }
                        else if (dblModify == "1")
                        {
                            // The modify button handler is reused with a null EventArgs, the same
                            // pattern as the cancel call.
                            button_Modify_Click(sender, null);
                        }
                        #endregion
                        //双击行发送行情联动
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        // Linkage after a cancel or modify still needs a found quote and an
                        // InfoHandler subscriber.
                        if (stockInfo != null && this.InfoHandler != null)
                        {
                            this.sendStockInfo(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 韩股委托查询窗体的数据渲染事件（主要是颜色处理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Korean stock formatting has no addReduce branch, so that column, if present, keeps
            // its default colour.
            try
            {
                var grid = sender as DoubleBufferDataGridView;
                // Returns early on missing args or a row index past the last row, as in the other
                // formatting handlers.
                if (e == null || e.RowIndex >= grid.Rows.Count) return;
                var cellColumnIndex = e.ColumnIndex;
                //当前行委托
                var info = grid.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                //买卖列
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (grid.Columns[e.ColumnIndex].Name == "status")
                {
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (grid.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A positive parsed filled quantity turns the cell red, and zero or unparsable
                    // text leaves it unchanged.
                    if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                        e.CellStyle.ForeColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 新增加行时，滚动显示行【最新】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoStockKRX_RowsAdded(object sender, EventArgs e)
        {
            // Row 0 is brought into view after additions, the same as the other grids.
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 上海能源查询窗体相关方法
        /// <summary>
        /// 上海能源委托表dataGridView初始化
        /// </summary>
        private void initDataGridINE()
        {

            // Setup of the INE grid. Style and columns are set first, and event handlers and the
            // context menu are wired after.
            try
            {
                // Borderless, read-only and with no drag and drop, so users can select rows but
                // not edit or drop onto the grid.
                this.dataGrid_WeituoINE.BorderStyle = BorderStyle.None;//表格表体样式
                this.dataGrid_WeituoINE.ReadOnly = true;//表格是否可编辑
                this.dataGrid_WeituoINE.AllowDrop = false;//是否允许拖拽
                this.dataGrid_WeituoINE.Margin = new Padding(0, 0, 0, 0);

                // Columns come from the INE column display file. Because AutoGenerateColumns is
                // turned off, binding does not add extra columns for every property of the bound
                // items.
                this.dataGrid_WeituoINE.InitColumns(GlobalValues.ColumnDisplayFile_Order_INE, false);//表格样式
                this.dataGrid_WeituoINE.AutoGenerateColumns = false;
                // Applies the shared search-list style, taken from GlobalValues.DrabetorGe.
                this.dataGrid_WeituoINE.setSearchListStyle(GlobalValues.DrabetorGe);

                //【双缓冲虚拟化绑定】
                this.dataGrid_WeituoINE.VirtualMode = true;
                // Handlers are added with +=, so calling this setup twice would subscribe them
                // twice, and each click or format would run twice.
                this.dataGrid_WeituoINE.CellClick += this.dataGrid_WeituoINE_CellClick;
                this.dataGrid_WeituoINE.CellDoubleClick += this.DataGridView_WeituoINE_CellDoubleClick;
                this.dataGrid_WeituoINE.CellFormatting += this.DataGridView_WeituoINE_CellFormatting;
                this.dataGrid_WeituoINE.RowsAdded += this.dataGrid_WeituoINE_RowsAdded;

                //右键菜单
                this.initContentMenuNoModify();
            }
            catch (Exception ex)
            {
                // A failure part way through is logged, and any steps after the failing line are
                // not applied.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 上海能源委托查询窗体的单击事件（触发联动信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoINE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // INE rows resolve quotes with getStockInfoFutures by code alone, without the exchange
            // code used by the other futures grids.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条港股委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    //当前选中行绑定的数据
                    var jsonObject = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (jsonObject != null)
                    {
                        //从本地查询对应的行情数据并联动
                        var stockInfo = GlobalFunctions.getStockInfoFutures(jsonObject.code);
                        this.sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 上海能源委托查询窗体的双击事件（触发双击相关操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoINE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as the Korean stock double-click: cancel first, otherwise modify, then
            // futures linkage.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条上海能源委托数据操作");
                var grid = sender as DoubleBufferDataGridView;
                //双击了现有行数据
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    //当前选中的数据
                    var info = grid.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        #region 如果双击需要撤单
                        var dblCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        var dblModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        // The flag settings are shared with the other grids, so one setting
                        // changes the double-click behaviour in every market.
                        if (dblCancel == "1")
                        {
                            button_Cancel_Selected_Click(sender, null);
                        }
                        else if (dblModify == "1")
                        {
                            button_Modify_Click(sender, null);
                        }
                        #endregion
                        //双击行发送行情联动
                        var stockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                        if (stockInfo != null && this.InfoHandler != null)
                        {
                            this.sendStockInfo(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 上海能源委托查询窗体的数据渲染事件（主要是颜色处理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoINE_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // INE formatting colours the same four columns as the precious metal grid: side,
            // status, filled quantity and open/close.
            try
            {
                var grid = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= grid.Rows.Count) return;
                var cellColumnIndex = e.ColumnIndex;
                //当前行委托
                var info = grid.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                //买卖列
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (grid.Columns[e.ColumnIndex].Name == "status")
                {
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (grid.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                        e.CellStyle.ForeColor = Color.Red;
                }
                else if (grid.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // An open flag uses the buy colour. Every other value, close or otherwise,
                    // uses the sale colour.
                    if (info.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 新增加行时，滚动显示行【最新】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_WeituoINE_RowsAdded(object sender, EventArgs e)
        {
            // Bound to RowsAdded in initDataGridINE, and scrolls to row 0 after rows are added.
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 汇总【全部】才涉及的操作
        /// <summary>
        /// 汇总标签页改变时【如果激活状态，则刷新数据防止一直不数据同步】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_OrderStockSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The summary tab change re-runs the outer tab handler with null arguments, so the
            // active page's data is refreshed when the tab is activated.
            try
            {
                this.tabControl_OrderSearch_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region Dispose()
        /// <summary>
        /// Standard WinForms dispose. Disposing the designer's components container releases the
        /// components it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, and nothing is disposed
            // when called from a finalizer (disposing false).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs in every case, after the components.
            base.Dispose(disposing);
        }
        #endregion
    }
}
