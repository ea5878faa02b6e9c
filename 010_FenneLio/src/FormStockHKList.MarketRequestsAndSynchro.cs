/*
 * Drives the Hong Kong stock market list grid, covering row selection, scrolling, cell colouring,
 * clicks, window activation and closing, and layout of the side order-book panel. Scrolling
 * records the visible row window in the current exchange's DataGridInfo from
 * GlobalValues.hangqingInfoListStockHK and switches each row's needFreshFlag on or off. It then
 * only raises needRequestMarket. A WinForms timer started by TaskRequestMarket turns that flag
 * into at most one real request per tick through sendMarketDataRequestMessageReal and the
 * InfoHandler event. Selecting or clicking a row stores GlobalValues.currSelectedStockInfo and,
 * when linkageFlag is set, raises a synchronize event. needSynForm and needSynMarketInfo block
 * nested synchronize calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using BaseLib;
using CommonClassLib;
using Timer = System.Windows.Forms.Timer;
using System.Data.Common;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FenneLio
{
    public partial class FormStockHKList : DummyDoc, FormInterface
    {        
        #region 用户交互事件
        #region 行情

        #region 选择行情

        /// <summary>
        /// 行情列表选中行改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体行情列表选中行改变操作");
                // scrollChangeFlag blocks nested runs. It is set on entry and cleared on the way
                // out, in the catch block too, so any SelectionChanged raised while this handler
                // is still running returns at once. The WLNXZ exchange is never handled here.
                if (scrollChangeFlag == true || exchangeNo == "WLNXZ")
                {
                    return;
                }
                scrollChangeFlag = true;
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.exchangeNo);
                // When the exchange has rows but oldEndRow is still zero or less,
                // initMarketTabDisplayRows is called before the selection is processed. The scroll
                // handler normally sets oldEndRow.
                if (info != null && info.StockDataCollection.Count > 0 && info.oldEndRow <= 0)
                {
                    initMarketTabDisplayRows();
                }

                // info must exist for the selection to be recorded. Without a matching
                // DataGridInfo, the selection styling and sending below are skipped entirely.
                if (info != null && this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    // The same grid index is kept per exchange in info.oldSelectedRow and for this
                    // form in currSelectedContract.
                    info.oldSelectedRow = this.dataGrid_HangQing.SelectedRows[0].Index;
                    currSelectedContract = this.dataGrid_HangQing.SelectedRows[0].Index;
                    this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                    this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                    // The cast gives null for a row not bound to a StockInfo. In that case, or
                    // when the code is empty, the current contract and global selection are left
                    // unchanged.
                    StockInfo stockInfo = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    if (stockInfo != null && !GlobalFunctions.isNull(stockInfo.code))
                    {
                        this.currContractCode = stockInfo.code;
                        this.currSelectedIndex = this.dataGrid_HangQing.SelectedRows[0].Index;
                        // Compares by reference, not by code, so only a switch to a different
                        // StockInfo object is broadcast. Nothing is sent while configuration data
                        // is loading.
                        if (!ReferenceEquals(GlobalValues.currSelectedStockInfo, stockInfo) && !GlobalValues.IsLoadingDataFlag)
                        {
                            if (GlobalValues.currSelectedStockInfo == null)
                            {
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=null,新的=" + stockInfo.code);
                            }
                            else
                            {
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=" + GlobalValues.currSelectedStockInfo.code + ",新的=" + stockInfo.code);
                            }
                            // currMouseDoubleClickFlag is set before sendStockInfo, so it is
                            // already true by the time the synchronize event is raised.
                            GlobalValues.currMouseDoubleClickFlag = true;
                            sendStockInfo(stockInfo);
                        }
                    }
                }
                scrollChangeFlag = false;
            }
            catch (Exception ex)
            {
                scrollChangeFlag = false;
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 行情列表滚动条滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体行情列表滚动条滚动操作");
                // Market data receipt is paused while the visible window is recalculated. The
                // finally block sets the flag back to true on every path, including the early
                // returns.
                GlobalValues.startReceiveMarketDataFlag = false;

                // A horizontal scroll does not change which rows are visible, so the grid is only
                // repainted and no request is flagged.
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    this.dataGrid_HangQing.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }

                // Row indexes come from the pixel offset. For example, an offset of 250 with a row
                // height of 25 gives beginRow 10. If DisplayedRowCount(true), which counts partly
                // shown rows, returns 20, then endRow is 30.
                int beginRow = this.dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                int endRow = beginRow + this.dataGrid_HangQing.DisplayedRowCount(true);
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.exchangeNo);
                if (info != null)
                {
                    var oldBeginRow = info.oldBeginRow;
                    var oldEndRow = info.oldEndRow;
                    var count = this.dataGrid_HangQing.RowCount - 1;
                    // The window is widened by one row on each side and clamped to the last row
                    // index. Continuing the example with 100 rows (count 99), beginRow 10 becomes
                    // 9 and endRow 30 becomes 31. An endRow equal to count is left as it is.
                    if (beginRow > 0)
                    {
                        beginRow = beginRow - 1;
                    }
                    if (endRow < count)
                    {
                        endRow = endRow + 1;
                    }
                    else if (endRow > count)
                    {
                        endRow = count;
                    }
                    // When the widened window matches the stored one, there is nothing to switch
                    // and no request is flagged.
                    if (info.oldBeginRow == beginRow && info.oldEndRow == endRow)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }

                    // Scrolling down: rows from oldBeginRow-1 up to beginRow-1 stop refreshing,
                    // and rows from oldEndRow-2 through endRow are refreshed now and marked to
                    // refresh. For example, moving from 9..31 to 14..36 turns off rows 8..13 and
                    // turns on rows 29..36. Indexes outside the collection are skipped by the
                    // bounds check.
                    if (beginRow > oldBeginRow)//向下滚动
                    {
                        for (var i = oldBeginRow - 1; i < beginRow; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                        for (var i = oldEndRow - 2; i <= endRow; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                // updateMarketData is only called for rows that already hold
                                // MarketData. needFreshFlag is set either way.
                                if (info.StockDataCollection[i].MarketData != null)
                                {
                                    info.StockDataCollection[i].updateMarketData();
                                }
                                info.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    // Scrolling up: rows from beginRow-1 through oldBeginRow are refreshed and
                    // marked, and rows after endRow through oldEndRow stop refreshing. For
                    // example, moving from 14..36 back to 9..31 turns on rows 8..14 and turns off
                    // rows 32..36.
                    if (beginRow < oldBeginRow)//向上滚动
                    {
                        for (var i = beginRow - 1; i <= oldBeginRow; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                if (info.StockDataCollection[i].MarketData != null)
                                {
                                    info.StockDataCollection[i].updateMarketData();
                                }
                                info.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                        for (var i = endRow + 1; i <= oldEndRow; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }

                    // The window is stored even when beginRow is unchanged and only endRow moved.
                    // In that case neither loop above runs, but a request is still flagged.
                    info.oldBeginRow = beginRow;
                    info.oldEndRow = endRow;
                    GlobalFunctions.logOperation("行情列表滚动后请求行情，开始行：" + info.oldBeginRow + ";结束行" + info.oldEndRow + ";总行数：" + info.StockDataCollection.Count + ";交易所：" + info.exchangeNo);
                    sendMarketDataRequestMessage();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;//允许行情刷新
            }
        }

        #endregion

        #region 定时请求行情
        /// <summary>
        /// 定时请求行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_TaskRequestMarket(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The flag is cleared before sending. Any number of sendMarketDataRequestMessage
                // calls between two ticks therefore produce a single real request.
                if (needRequestMarket)
                {
                    needRequestMarket = false;
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定时请求行情
        /// </summary>
        public void TaskRequestMarket()
        {
            try
            {
                // The timer is created only once, and later calls do nothing. It ticks every
                // RequestMarketStep milliseconds on the UI thread because it is a
                // System.Windows.Forms.Timer.
                if (timer_RequestMarket == null)
                {
                    timer_RequestMarket = new Timer();
                    timer_RequestMarket.Interval = RequestMarketStep;
                    timer_RequestMarket.Enabled = true;
                    timer_RequestMarket.Tick += new EventHandler(timer_TaskRequestMarket);
                    timer_RequestMarket.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送行情请求
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            try
            {                
                // No request is sent here. The timer tick picks up the flag and sends it.
                needRequestMarket = true;//标识有行情需求
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送行情请求真正函数
        /// </summary>
        private void sendMarketDataRequestMessageReal()
        {
            try
            {
                // The timer tick has already cleared needRequestMarket before this check. A
                // request skipped during loading is therefore not sent until another one is
                // flagged.
                if (GlobalValues.IsLoadingDataFlag)//正在加载配置文件
                {
                    return;
                }
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.MARKET01;
                // The request string is built for this form's exchange with no selected row (-1,
                // null). The NetInfo itself carries only the command code and the "+T" value.
                generateMarketRequestStringByExchangeNo(this.exchangeNo, -1, null);                
                sendInfo.todayCanUse = "+T";
                // Without a subscriber to InfoHandler, nothing is sent and nothing is logged. The
                // log records GlobalValues.currMarketStockRequestStr as it stands after the string
                // was built.
                if (InfoHandler != null)
                {
                    var tmpData = new InfoData();
                    tmpData.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                    tmpData.Info = sendInfo;
                    InfoHandler.Invoke(this, new InfoEvent(tmpData));
                    GlobalFunctions.logSended("请求港股行情：" + GlobalValues.currMarketStockRequestStr);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据交易所编号生成港股行情请求字符串
        /// </summary>
        /// <param name="exchangeNo"></param>
        /// <param name="selectedRowIndex"></param>
        /// <param name="selectedDataInfo"></param>
        private void generateMarketRequestStringByExchangeNo(String exchangeNo, int selectedRowIndex, StockInfo selectedDataInfo)
        {
            try
            {
                DataGridInfo info;
                // Whichever tab is selected, info is looked up the same way by exchange number. It
                // is null when no entry matches and is passed on unchanged.
                if (tabControl_HangQing.SelectedIndex == 0)
                {
                    info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                }
                else if (tabControl_HangQing.SelectedIndex == 1)
                {
                    info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                }
                else
                {
                    info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                }
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(info, selectedDataInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 将指定的合约代码组合到请求字符串中
        /// </summary>
        /// <param name="productType"></param>
        /// <param name="tmp"></param>
        /// <param name="str"></param>
        /// <param name="str_option"></param>
        public void addMarketString(string productType, string tmp, ref string str, ref string str_option)
        {
            try
            {
                // tmp is appended with a ";" separator unless str already contains it. For
                // example, starting from "" and adding "A" then "B" gives "A;B", and adding "A"
                // again leaves it unchanged.
                if ((str.IndexOf(tmp) < 0))
                {
                    if (str == "")
                    {
                        str = str + tmp;
                    }
                    else
                    {
                        str = str + ";" + tmp;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 刷新行情

        /// <summary>
        /// 单元格刷新时触发，主要用于刷新涨跌颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_CellFormatting(System.Object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Returns when there are no event args or when the row index lies past the grid's
                // rows. The cell colours below are taken from the bound StockInfo by column name.
                if (e == null || e.RowIndex >= this.dataGrid_HangQing.Rows.Count)
                {
                    return;
                }
                string columnName = this.dataGrid_HangQing.Columns[e.ColumnIndex].Name;
                DataGridViewRow gridRow = this.dataGrid_HangQing.Rows[e.RowIndex];
                StockInfo stockInfo = gridRow.DataBoundItem as StockInfo;
                if (columnName == "currPrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "buyPrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "salePrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "high")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "low")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "open")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "close")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDown")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDownPercent")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "nominalPrice")
                {
                    e.CellStyle.ForeColor = stockInfo.Color_nominalPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                // Name colouring runs only when the name column index is known. Stopped stocks get
                // StopStockNameColor. Otherwise the name copies the ForeColor of the code cell's
                // own style.
                if (this.nameIndex != -1)
                {
                    if (stockInfo.stopFlag)
                    {
                        gridRow.Cells[this.nameIndex].Style.ForeColor = GlobalValues.StopStockNameColor;
                    }
                    else
                    {
                        gridRow.Cells[this.nameIndex].Style.ForeColor = gridRow.Cells[this.codeIndex].Style.ForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取代码、名称所在列
        /// </summary>
        private void setCodeNameColumnIndex()
        {
            try
            {
                // Column names are matched exactly. If "code" or "name" is missing, the matching
                // index keeps whatever value it had before this call.
                for (int i = 0; i < this.dataGrid_HangQing.Columns.Count; i++)
                {
                    DataGridViewColumn column = this.dataGrid_HangQing.Columns[i];
                    if (column.Name == "code")
                    {
                        this.codeIndex = i;
                    }
                    else if (column.Name == "name")
                    {
                        this.nameIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取代码、名称所在列
        /// </summary>
        private void setCodeNameColumnIndexNXZ()
        {
            try
            {
                // Same lookup as setCodeNameColumnIndex, but for the dataGrid_NXZ columns. It
                // fills codeIndexNXZ and nameIndexNXZ.
                for (int i = 0; i < this.dataGrid_NXZ.Columns.Count; i++)
                {
                    DataGridViewColumn column = this.dataGrid_NXZ.Columns[i];
                    if (column.Name == "code")
                    {
                        this.codeIndexNXZ = i;
                    }
                    else if (column.Name == "name")
                    {
                        this.nameIndexNXZ = i;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 请求某行情信息
        /// <summary>
        /// 发送当前选中行情
        /// </summary>
        /// <param name="info"></param>
        public void sendStockInfo(StockInfo info)
        {
            try
            {
                // While configuration data is loading, neither the global selection nor the
                // synchronize event is touched.
                if (GlobalValues.IsLoadingDataFlag)//正在加载配置文件
                {
                    return;
                }
                if (!ReferenceEquals(GlobalValues.currSelectedStockInfo, info))
                {
                    GlobalValues.currSelectedStockInfo = info;
                }
                // SynchroStockInfo is called even when the same StockInfo was already selected.
                // This resends the current selection to linked windows.
                SynchroStockInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 为打开togo功能
        /// rowfocus 代表当前选中的行,行情列表双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体双击一条行情数据操作");
                // The index checks exclude the header row (-1) and any index past the last row.
                // Only rows bound to a StockInfo with a non-empty code open the minute chart, and
                // the chart handler receives null arguments.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_HangQing.Rows.Count)
                {
                    StockInfo currSelectedInfo = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (currSelectedInfo != null && !string.IsNullOrEmpty(currSelectedInfo.code))
                    {
                        toolStripMenuItem_PicMinute_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles a single click on a bound row. It records which side of the book was clicked in
        /// GlobalValues.currMouseClickBuySale: 1 for the buy price or quantity columns, 2 for the
        /// sale price or quantity columns, 0 for any other column. It then broadcasts the row
        /// through sendStockInfo, so the side value is already set when the synchronize event is
        /// raised.
        /// </summary>
        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体单击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_HangQing.Rows.Count)
                {
                    StockInfo currSelectedInfo = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (currSelectedInfo != null && !string.IsNullOrEmpty(currSelectedInfo.code))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;
                        if (this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice"
                            || this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice"
                            || this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                        sendStockInfo(currSelectedInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region 窗体交互事件

        #region 窗体关闭相关

        #region 窗体关闭

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStockHKList_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体关闭操作");
                string StockListColFilePath = BaseLib.GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                string NXZcolPath = BaseLib.GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ;
                string StockListColFile = "";
                string NXZColFile = "";
                // The global form reference and the active market form key (-1) are cleared first,
                // so other code stops treating this window as the active market list.
                GlobalValues.FormStockHKMarketList = null;
                GlobalValues.activedMarketFormKey = -1;
                SaveFormSetInfo();
                // Each grid's column layout is saved using the file that
                // GetConfigFileOrDefaultFile resolves along with the configured path. The stock
                // list and the NXZ grid are each saved to their own file.
                StockListColFile = GlobalFunctions.GetConfigFileOrDefaultFile(StockListColFilePath);
                NXZColFile = GlobalFunctions.GetConfigFileOrDefaultFile(NXZcolPath);
                GlobalFunctions.SavehangqingheadInfo(dataGrid_HangQing, StockListColFile, StockListColFilePath);
                GlobalFunctions.SavehangqingheadInfo(dataGrid_NXZ, NXZColFile, NXZcolPath);
                // The form is removed from the global form registry under its AddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #endregion
        #endregion

        #region 行情盘口

        #region 窗体动态改变

        /// <summary>
        /// 鼠标移动到行情列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_HangQing_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// 窗体大小改变时，改变行情图表等位置，使行情界面填满
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStockHKList_SizeChanged(System.Object sender, System.EventArgs e)
        {
            // When the side panel is shown, 220 pixels are kept free for it. This is the same
            // width showFiveMarket uses.
            if (panel_FiveMarket.Visible)
            {
                dataGrid_HangQing.Width = this.Width - 220;
            }
            else
            {
                dataGrid_HangQing.Width = this.Width;
            }
           
            dataGrid_NXZ.Width = this.Width;
            
        }
        #endregion

        #region 辅助函数
        private void button1_Click(object sender, EventArgs e)
        {                           
               
        }

        /// <summary>
        /// 获取主界面点击的栏目
        /// </summary>
        /// <returns></returns>
        private List<String> GetCurrentBoardName() { return new List<String>(); }

        /// <summary>
        /// 删除需要取消的界面
        /// </summary>
        /// <param name="tempL"></param>
        private void DeleteCancelButton(List<String> tempL)
        {
            
            
        }

        /// <summary>
        /// 添加需要看的界面
        /// </summary>
        /// <param name="tempL"></param>
        private void AddSelectedButton(List<String> tempL)
        {
            
           
        }
        #endregion

        #region 自定义界面属性
        /// <summary>
        /// 读取需要加载的信息
        /// </summary>
        private void ReadFormSetInfo()
        {
            
        }

        /// <summary>
        /// 保存需要加载的信息
        /// </summary>
        private void SaveFormSetInfo()
        {
            
        }

        #endregion

        #region 数据交互

        /// <summary>
        /// 数据交互
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_InfoHandler(object sender, InfoEvent e)
        {          
                     
        }
             
        /// <summary>
        /// 同步界面显示的信息
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                // With linkage turned off, no synchronize event is raised.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynForm is cleared while the handlers run, so a SynchroForm call made from
                // inside them returns without raising again. It is set back afterwards, and also
                // in the catch block if a handler throws.
                if (this.InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData listData = new InfoData();
                    listData.InfoType = InfoType.Common_SynchroForm;
                    listData.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(listData));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// 同步股票信息
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynMarketInfo guards against nested calls in the same way needSynForm does
                // in SynchroForm. The event carries GetFromKey's counterpart here: the current
                // global selection itself.
                if (this.InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData listData = new InfoData();
                    listData.InfoType = InfoType.Common_SynchroStockInfo;
                    listData.Info = GlobalValues.currSelectedStockInfo;//记录对象，不影响效率
                    InfoHandler(this, new InfoEvent(listData));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        #endregion

        #region 显示切换
        #region 显示盘口
        /// <summary>
        /// 显示盘口
        /// </summary>
        public void showFiveMarket()
        {
            try
            {
                // With CanUseStockHKAMFlag set, the panel is not changed locally. Instead a
                // Common_Send_ViewTenMarket event is raised, carrying "0" when showTenMarket is
                // true and "1" otherwise.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    if (GlobalValues.showTenMarket)
                    {
                        if (InfoHandler != null)
                        {
                            InfoData tmpData = new InfoData();
                            tmpData.Info = "0";//不显示;
                            tmpData.InfoType = InfoType.Common_Send_ViewTenMarket;
                            InfoHandler(this, new InfoEvent(tmpData));
                        }
                        return;
                    }
                    else
                    {
                        if (InfoHandler != null)
                        {
                            InfoData tmpData = new InfoData();
                            tmpData.Info = "1";//显示;
                            tmpData.InfoType = InfoType.Common_Send_ViewTenMarket;
                            InfoHandler(this, new InfoEvent(tmpData));
                        }
                    }
                }
                else
                {
                    #region 港股通五档盘口
                    // With the ten-level display on, the five-level menu item and panel are
                    // hidden, the panel width is set to 0, and the grid takes the full form width.
                    if (GlobalValues.showTenMarket)
                    {
                        toolStripMenuItem_ViewFiveMarket.Visible = false;
                        toolStripMenuItem_ViewFiveMarket.Checked = false;
                        panel_FiveMarket.Visible = false;
                        panel_FiveMarket.Width = 0;
                        dataGrid_HangQing.Width = this.Width;
                        return;
                    }
                    // Only the value "0" shows the panel and narrows the grid by 220 pixels. Any
                    // other value hides it.
                    if (GlobalValues.ViewFiveMarketFlag == "0")//默认有五档盘口
                    {
                        toolStripMenuItem_ViewFiveMarket.Checked = true;
                        panel_FiveMarket.Visible = true;
                        dataGrid_HangQing.Width = this.Width - 220;
                    }
                    else
                    {
                        toolStripMenuItem_ViewFiveMarket.Checked = false;
                        panel_FiveMarket.Visible = false;
                        dataGrid_HangQing.Width = this.Width;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion


        #region 窗口激活
        /// <summary>
        /// 激活窗体
        /// </summary>
        /// <param name="isManualFlag"></param>
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                // A floating window is skipped unless it is its pane's active content or is itself
                // activated.
                if (this.IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated)
                {
                    return;
                }
                this.Focus();
                GlobalValues.activedMarketFormKey = GetFromKey();
                // The cast gives null when the grid is not bound to a
                // BindingCollection<StockInfo>. In that case the global selection is cleared and
                // linked windows receive Common_ClearStockInfo with this form's key.
                GlobalValues.activedMarketList = dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;
                if (GlobalValues.activedMarketList == null)
                {
                    GlobalValues.currSelectedStockInfo = null;
                    if (InfoHandler != null)
                    {
                        var tmpData = new InfoData();
                        tmpData.InfoType = InfoType.Common_ClearStockInfo;
                        tmpData.Info = this.GetFromKey();
                        InfoHandler(this, new InfoEvent(tmpData));
                    }
                }
                // The steps run in a fixed order: synchronize the form, rerun the tab selection
                // logic, then send a market request at once instead of waiting for the timer.
                SynchroForm();
                tabControl_HangQing_SelectedIndexChanged(null, null);
                GlobalFunctions.logOperation("港股行情列表窗体激活后请求行情。");
                sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Logs the activation and runs WindowActived with the manual flag set.
        /// </summary>
        private void FormStockHKList_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体激活操作");
                WindowActived(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region 窗体样式
        /// <summary>
        /// Enter is consumed at the form level by returning true, so it never reaches the focused
        /// control. All other keys follow the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                return true;
            }
            // All other keys go to the base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 功能显示切换

        private void initFiveMarket()
        {
            
           
        }
        #endregion
        #endregion



    }
}
