/*
 * Drives the stock quote list form: context-menu items, grid scroll, resize, selection, click and
 * formatting events, and a polling timer. Menu items build an InfoData with a message type and
 * raise it through InfoHandler for the form's subscribers. Scroll and resize work out the grid's
 * visible row window, set needFreshFlag on rows of the shared DataGridInfo entry that matches this
 * form's exchangeNo, and store that window in oldBeginRow/oldEndRow for the next comparison.
 * Scrolling only sets needRequestMarket, which the timer from TaskRequestMarket later turns into
 * one MARKET01 request, while resizing and the refresh item send at once. Selection and clicks
 * store the chosen StockInfo in GlobalValues.currSelectedStockInfo and pass it to linked forms,
 * with global flags guarding against re-entry.
 */
using BaseLib;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    //港股行情列表
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        /// <summary>
        /// Each style item runs the same steps: it stores a style key in
        /// GlobalValues.selectedStyle, writes the user's own style file, reads that same file back
        /// into GlobalValues.DrabetorGe, and raises TYP_SET_STYLE so subscribers reapply their
        /// colors. The file is written before it is read, so the loaded DrabetorGe reflects what
        /// was just written.
        /// </summary>
        private void toolStripMenuItem_StyleHei_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开经典黑风格操作");
                GlobalValues.selectedStyle = "hei";
                //写自己的配置文件
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TYP_SET_STYLE;
                // The message carries only its InfoType and no Info payload; subscribers read the
                // new style from the global values set above.
                InfoHandler(this, new InfoEvent(infoData));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same write, reload and TYP_SET_STYLE sequence as the other style items, with style key
        /// "bai".
        /// </summary>
        private void toolStripMenuItem_StyleBai_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开象牙白风格操作");
                GlobalValues.selectedStyle = "bai";
                //写自己的配置文件
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TYP_SET_STYLE;
                InfoHandler(this, new InfoEvent(infoData));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same sequence as the other style items, with style key "lv".
        /// </summary>
        private void toolStripMenuItem_StyleLv_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开清新绿风格操作");
                GlobalValues.selectedStyle = "lv";
                //写自己的配置文件
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TYP_SET_STYLE;
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same sequence as the other style items, with style key "hui".
        /// </summary>
        private void toolStripMenuItem_StyleHui_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开天空灰风格操作");
                GlobalValues.selectedStyle = "hui";
                //写自己的配置文件
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TYP_SET_STYLE;
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the settings dialog modally. Its InfoHandler is wired to a delegate built from
        /// this form's InfoHandler, so the dialog's messages go to the handlers that are subscribed
        /// to this form when the dialog opens. ShowDialog blocks until the dialog closes.
        /// </summary>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开选项设置操作");
                FormSetting frm = new FormSetting();
                frm.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raises a request to open the K-line chart. The message carries no stock; receivers work
        /// from the selection already held globally.
        /// </summary>
        private void toolStripMenuItem_PicKLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开K线图操作");
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Market_Send_Message_OpenPicKLine;
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raises the tick-chart open message, with no payload, in the same way as the K-line item.
        /// </summary>
        private void toolStripMenuItem_PicTicks_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开闪电图操作");
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Market_Send_Message_OpenPicTicks;
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raises the minute-chart open message. The grid's double-click handler also calls this
        /// method with null arguments, which is fine because the arguments are never read.
        /// </summary>
        private void toolStripMenuItem_PicMinute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开分时图操作");
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Manual refresh sends the quote request right away and does not wait for the timer.
        /// </summary>
        private void toolStripMenuItem_FrushStockMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单刷新实时行情操作");
                // sendMarketDataRequestMessageReal returns without sending while IsLoadingDataFlag
                // is true, so the flag is cleared first to force the request through.
                GlobalValues.IsLoadingDataFlag = false;
                this.sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自己的右键菜单打开时
        /// </summary>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
                // The as-cast gives null when the event source isn't a ContextMenuStrip, and then
                // the opening is left to proceed unchanged.
                ContextMenuStrip menuStrip = sender as ContextMenuStrip;
                if (menuStrip == null)
                {
                    return;
                }
                GlobalFunctions.ContextMenuStripOpening(menuStrip);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On a real height change of the active grid, this recomputes the visible row window,
        /// moves needFreshFlag from the old window to the new one, and asks for fresh quotes.
        /// </summary>
        private void DataGridView_Market_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.PanelPane == null)
                    return;
                // Resizes are ignored while another document is active in the pane, so only the
                // visible form recomputes its window.
                if (sender == null || dataGrid_HangQing == null || this.PanelPane.ActiveContent != this)
                    return;
                // Height changes of two pixels or less are ignored. oldHeight is updated only
                // after this check passes, so small drifts add up until they exceed the threshold.
                if (Math.Abs(oldHeight - dataGrid_HangQing.Height) <= 2)
                    return;
                GlobalFunctions.logOperation("港股行情窗体行情列表大小改变操作:width=" + dataGrid_HangQing.Width + ";height=" + dataGrid_HangQing.Height + ";oldheight=" + oldHeight);
                oldHeight = dataGrid_HangQing.Height;
                // There is one DataGridInfo per exchange in the shared list. With no entry for
                // this exchangeNo, nothing is recomputed or requested.
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                // Window example with a row height of 25: VerticalScrollingOffset 250 gives first
                // 10, and 20 displayed rows give last 30. With RowCount 100, currMaxLineCount is
                // 99, so the one-row padding makes the window 9..31. If last went past 99 it would
                // be clamped to 99.
                if (info != null)
                {
                    // Incoming quote handling is paused while the row flags change. The finally
                    // block sets it back to true on every exit path, including the early return
                    // and exceptions.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    //列表一屏显示的第一行所在行数
                    int first = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    //一页能显示的最大行数
                    int last = first + dataGrid_HangQing.DisplayedRowCount(true);
                    //当前实际显示数据的最大行数
                    int currMaxLineCount = dataGrid_HangQing.RowCount - 1;
                    //请求的开始行多往前走一格
                    if (first > 0) first--;
                    //请求的最大行数向后走一格
                    if (last < currMaxLineCount) last++;
                    else if (last > currMaxLineCount) last = currMaxLineCount;
                    //如果没有发生变化则直接退出
                    if (info.oldBeginRow == first && info.oldEndRow == last)
                    {
                        // The window is unchanged, so no flags move and no request is sent.
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    //不再刷新的行情,要刷新的行情
                    for (int i = info.oldBeginRow; i < info.oldEndRow; i++)
                    {
                        // Rows of the old window, from oldBeginRow up to but not including
                        // oldEndRow, stop refreshing. The row remembered as oldSelectedRow is
                        // skipped so the selected stock keeps updating even when it scrolls out of
                        // view. Indices outside the collection are skipped.
                        if (i >= 0 && info.StockDataCollection.Count > i)
                        {
                            if (info.oldSelectedRow < 0 || info.oldSelectedRow != i)
                                info.StockDataCollection[i].needFreshFlag = false;
                        }
                    }
                    for (int i = first; i <= last; i++)
                    {
                        // The new window is inclusive at both ends, and indices outside the
                        // collection are skipped, so a short list or a negative start can't throw
                        // here.
                        if (i >= 0 && info.StockDataCollection.Count > i)
                        {
                            //将最近的行情数据拷贝到实时行情中，避免最近行情数据出现错误
                            if (info.StockDataCollection[i].MarketData != null)
                                info.StockDataCollection[i].updateMarketData();
                            info.StockDataCollection[i].needFreshFlag = true;
                        }
                    }
                    // The stored window is the baseline that both this handler and the scroll
                    // handler compare against next time.
                    info.oldBeginRow = first;
                    info.oldEndRow = last;
                    GlobalFunctions.logOperation("行情列表大小改变后请求行情，开始行：" + info.oldBeginRow + ";结束行"
                            + info.oldEndRow + ";总行数：" + info.StockDataCollection.Count + ";交易所：" + info.exchangeNo);
                    // Only the form whose key matches GlobalValues.activedMarketFormKey sends a
                    // request. Other forms keep their updated flags and request later.
                    if (GlobalValues.activedMarketFormKey == this.GetFromKey())
                    {
                        this.sendMarketDataRequestMessageReal();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// This only makes sure incoming quote handling is switched back on after a resize of the
        /// second grid.
        /// </summary>
        private void DataGridViewNXZ_Market_SizeChanged(object sender, EventArgs e)
        {
            try
            {

            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 外来要求界面进行刷新
        /// </summary>
        public void selectCurrStockInfo()
        {
            try
            {
                // Re-runs the selection logic of whichever tab is showing, so the current
                // selection is broadcast again. The main grid's handler never reads its sender or
                // event arguments, so passing null is fine there.
                if (tabControl_Market.SelectedTab == tabPage_NXZ)
                {
                    this.DataGridViewNXZ_Market_SelectionChanged(null, null);
                }
                else
                {
                    this.DataGridView_Market_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当行情列表选中行发生变化时（鼠标滚动行）
        /// </summary>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            // scrollChangeFlag makes this handler non-reentrant: a selection change raised while
            // it runs returns at once. The flag is reset both at the end and in the catch, so an
            // exception doesn't block later selections.
            try
            {
                GlobalFunctions.logOperation("港股行情窗体行情列表选中行改变操作");
                if (scrollChangeFlag)
                    return;
                scrollChangeFlag = true;
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                // An oldEndRow of zero or less means no visible window has been stored yet for
                // this exchange. The window is set up first so the selected rows get quotes.
                if (info != null && info.StockDataCollection.Count > 0 && info.oldEndRow <= 0)
                {
                    //窗体刚打开时还未点击列表
                    this.initMarketTabDisplayRows();
                }
                if (info != null && dataGrid_HangQing.SelectedRows != null && dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    //记住当前选中行
                    info.oldSelectedRow = dataGrid_HangQing.SelectedRows[0].Index;
                    //保存一次性选择一笔合约的时候的位置
                    currSelectedContract = dataGrid_HangQing.SelectedRows[0].Index;
                    //统一修改选中时的背景颜色及前景文字颜色
                    dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                    dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                    // Rows not bound to a StockInfo, or whose code GlobalFunctions.isNull rejects,
                    // update the selection colors and remembered row but broadcast nothing.
                    StockInfo stockInfo = dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    if (stockInfo != null && !GlobalFunctions.isNull(stockInfo.code))
                    {
                        currContractCode = stockInfo.code;
                        currSelectedIndex = dataGrid_HangQing.SelectedRows[0].Index;
                        // The comparison is by reference. Reselecting the same StockInfo object,
                        // or any selection made while data is loading, doesn't broadcast again.
                        if (GlobalValues.currSelectedStockInfo != stockInfo
                            && !GlobalValues.IsLoadingDataFlag)
                        {

                            if (GlobalValues.currSelectedStockInfo == null)
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=null,新的=" + stockInfo.code);
                            else
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=" + GlobalValues.currSelectedStockInfo.code + ",新的=" + stockInfo.code);
                            // The same flag is also set by a single cell click before the stock is
                            // sent on.
                            GlobalValues.currMouseDoubleClickFlag = true;

                            this.sendStockInfo(stockInfo);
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
        /// 该事件绑定在dataGridView_Market上，返回行情列表滚动条滚动后行数
        /// </summary>
        private void DataGridView_Market_Scroll(object sender, ScrollEventArgs e)
        {
            // Quote handling is paused during the update, and the finally block always restores
            // it. A horizontal scroll doesn't change which rows are visible, so it only repaints
            // and returns.
            try
            {
                GlobalFunctions.logOperation("港股行情窗体行情列表滚动条滚动操作");
                GlobalValues.startReceiveMarketDataFlag = false;
                //水平滚动时只重绘
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    dataGrid_HangQing.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }
                //列表一屏能容纳的第一行所在行数
                int first = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                //一屏能容纳的最大行数
                int last = first + dataGrid_HangQing.DisplayedRowCount(true);
                //当前交易所的oldBeginRow、oldEndRow
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                // The window is padded and clamped the same way as in the resize handler. Only
                // rows that enter or leave the window are changed, and each range reaches one or
                // two rows into the old window so the edge rows are flagged again.
                if (info != null)
                {
                    int oldFirst = info.oldBeginRow;
                    int oldLast = info.oldEndRow;
                    int currMaxLineCount = dataGrid_HangQing.RowCount - 1;
                    if (first > 0) first--;
                    if (last < currMaxLineCount) last++;
                    else if (last > currMaxLineCount) last = currMaxLineCount;
                    if (info.oldBeginRow == first && info.oldEndRow == last)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    //只考虑实际发生变化的行
                    if (first > oldFirst)
                    {
                        // Scrolling down, for example from old window 9..31 to new window 12..34,
                        // clears rows 8 to 11 and flags rows 29 to 34.
                        for (int i = oldFirst - 1; i < first; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                        for (int i = oldLast - 2; i <= last; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                if (info.StockDataCollection[i].MarketData != null)
                                    info.StockDataCollection[i].updateMarketData();
                                info.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    else if (first < oldFirst)
                    {
                        // Scrolling up, for example from old window 12..34 to new window 9..31,
                        // flags rows 8 to 12 and clears rows 32 to 34.
                        for (int i = first - 1; i <= oldFirst; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                if (info.StockDataCollection[i].MarketData != null)
                                    info.StockDataCollection[i].updateMarketData();
                                info.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                        for (int i = last + 1; i <= oldLast; i++)
                        {
                            if (i >= 0 && info.StockDataCollection.Count > i)
                            {
                                info.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    // When first is unchanged but last changed, neither branch above runs. The new
                    // window is still stored and a request is still marked.
                    info.oldBeginRow = first;
                    info.oldEndRow = last;
                    GlobalFunctions.logOperation("行情列表滚动后请求行情，开始行：" + info.oldBeginRow + ";结束行"
                            + info.oldEndRow + ";总行数：" + info.StockDataCollection.Count + ";交易所：" + info.exchangeNo);
                    //请求港股行情
                    this.sendMarketDataRequestMessage();
                }
                // Row heights are reset after every vertical scroll that changed the window, even
                // when no DataGridInfo matched.
                this.reSetRowsHeight(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 定时请求行情更新事件
        /// </summary>
        private void timer_TaskRequestMarket(object sender, EventArgs e)
        {
            // The flag is cleared before sending, so however many times it was marked since the
            // last tick, one request goes out.
            try
            {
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
        /// 打开后定时请求港股行情
        /// </summary>
        public void TaskRequestMarket()
        {
            try
            {
                // The timer is created only once, so repeated calls don't add more Tick
                // subscriptions. The Interval of a Windows Forms timer is in milliseconds, and its
                // Tick runs on the UI thread, so it never overlaps the grid handlers.
                if (timer_RequestMarket == null)
                {
                    //初始化请求行情的任务
                    timer_RequestMarket = new Timer();
                    timer_RequestMarket.Interval = RequestMarketStep;
                    timer_RequestMarket.Enabled = true;
                    timer_RequestMarket.Tick += new EventHandler(this.timer_TaskRequestMarket);
                    timer_RequestMarket.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送行情请求消息 
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            try
            {
                // If the grid isn't bound yet, the tab selection handler runs first, with null
                // arguments, before the request is marked for the timer.
                if (dataGrid_HangQing.DataSource == null)
                {
                    this.tabControl_HangQing_SelectedIndexChanged(null, null);
                }
                needRequestMarket = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 立即请求行情更新
        /// </summary>
        private void sendMarketDataRequestMessageReal()
        {
            try
            {
                // Nothing is sent while global data loading is in progress; the manual refresh
                // item clears this flag before calling.
                if (GlobalValues.IsLoadingDataFlag)
                    return;

                NetInfo netValueStock = new NetInfo();   //发送给comm的查询实体
                // The NetInfo carries only the command code and the "+T" marker. The request
                // string is built by the generate call below, and the log line reads it from
                // GlobalValues.currMarketStockRequestStr.
                netValueStock.code = CommandCode.MARKET01;

                //当鼠标滚动报价表时，一页的数据都需要发送摸个一次性的包，因此只生成一次就可以
                generateMarketRequestStringByExchangeNo(exchangeNo, -1, null);
                netValueStock.todayCanUse = "+T";
                // With no subscribers, nothing is sent and nothing is logged.
                if (InfoHandler != null)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket; //发送给comm数据的事件
                    infoData.Info = netValueStock;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalFunctions.logSended("请求港股行情：" + GlobalValues.currMarketStockRequestStr);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据交易所名称生成行情请求字符串及期权品种的请求字符串
        /// </summary>
        private void generateMarketRequestStringByExchangeNo(string exchangeNo, int selectedRowIndex, StockInfo selectedDataInfo)
        {
            try
            {
                // If no entry matches the exchange, null is passed to
                // GlobalFunctions.generateMarketRequestStringByDataGridInfo. Exceptions are logged
                // and not passed back to sendMarketDataRequestMessageReal.
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(info, selectedDataInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 增加行情请求查询条件。
        /// </summary>
        /// <param name="productType">产品类型</param>
        /// <param name="tmp">要增加的请求条件</param>
        /// <param name="str">行情请求字符串</param>
        /// <param name="str_option">期权请求字符串</param>
        public void addMarketString(string productType, string tmp, ref string str,
            ref string str_option)
        {
            try
            {
                // Adds tmp to a semicolon-separated str only when IndexOf finds no occurrence of
                // tmp in str. For example, "" plus "C" gives "C", "A;B" plus "C" gives "A;B;C",
                // and "A;B" plus "B" leaves "A;B". A null str or tmp throws inside IndexOf; that
                // exception is logged and str is left as it was.
                if (str.IndexOf(tmp) < 0)
                    if (str == "")
                    {
                        str += tmp;
                    }
                    else
                    {
                        str += (";" + tmp);
                    }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在DataGridView中格式化单元格信息
        /// </summary>
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have a negative row or column index and are skipped. For each price
            // column, the foreground color comes from the matching color property of the row's
            // StockInfo, and SelectionForeColor is set to the same value so a selected row keeps
            // the price colors.
            try
            {
                //得到这个格子
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e == null || e.RowIndex >= dataGrid_HangQing.Rows.Count)
                {
                    return;
                }
                string colNmame = dataGrid_HangQing.Columns[e.ColumnIndex].Name;
                DataGridViewRow drow = dataGrid_HangQing.Rows[e.RowIndex];
                StockInfo info = drow.DataBoundItem as StockInfo;
                if (colNmame == "currPrice")
                {
                    e.CellStyle.ForeColor = info.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "buyPrice")
                {
                    e.CellStyle.ForeColor = info.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "salePrice")
                {
                    e.CellStyle.ForeColor = info.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "high")
                {
                    e.CellStyle.ForeColor = info.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "low")
                {
                    e.CellStyle.ForeColor = info.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "open")
                {
                    e.CellStyle.ForeColor = info.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "close")
                {
                    e.CellStyle.ForeColor = info.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "upDown")
                {
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "upDownPercent")
                {
                    //涨跌/涨跌幅用相同的颜色进行显示
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colNmame == "nominalPrice")
                {
                    e.CellStyle.ForeColor = info.Color_nominalPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                // This check runs for every column, not just currPrice. When the current price is
                // the dash string and its color isn't the buy, sale or normal row color, the cell
                // falls back to the grid's normal row color.
                if (info.currPrice == "—")
                {
                    if (info.Color_currPrice != GlobalValues.buyForeColor &&
                        info.Color_currPrice != GlobalValues.saleForeColor &&
                        info.Color_currPrice != GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor)
                    {
                        e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                    }
                }
                // The name cell is recolored only when nameIndex isn't -1. Stopped stocks get
                // StopStockNameColor; others copy the code cell's color, which relies on codeIndex
                // having been found as well.
                if (nameIndex != -1)
                {
                    if (info.stopFlag)
                        drow.Cells[nameIndex].Style.ForeColor = GlobalValues.StopStockNameColor;
                    else
                        drow.Cells[nameIndex].Style.ForeColor = drow.Cells[codeIndex].Style.ForeColor;    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 查找代码列和名称列的索引
        /// </summary>
        private void setCodeNameColumnIndex()
        {
            try
            {
                // Each loop stops at the first column whose Name matches. If no column matches,
                // codeIndex or nameIndex keeps its previous value.
                for (int i = 0; i < dataGrid_HangQing.Columns.Count; i++)
                {
                    if (dataGrid_HangQing.Columns[i].Name == "code")
                    {
                        codeIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < dataGrid_HangQing.Columns.Count; i++)
                {
                    if (dataGrid_HangQing.Columns[i].Name == "name")
                    {
                        nameIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void setCodeNameColumnIndexNXZ()
        {
        }

        /// <summary>
        /// 将当前选中的股票数据发送到启动新的dll界面中，使其显示当前选中股票的信息
        /// </summary>
        public void sendStockInfo(StockInfo info)
        {
            // While data is loading, neither the selection nor the linked forms are updated.
            // Otherwise the global selection is replaced only when it is a different object, but
            // SynchroStockInfo runs in both cases.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                    return;
                if (GlobalValues.currSelectedStockInfo != info)
                {
                    //当前选中的合约
                    GlobalValues.currSelectedStockInfo = info;
                }
                this.SynchroStockInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 鼠标双击表格
        /// </summary>
        private void DataGridView_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-click opens the minute chart only when the "common_OpenPicMinute" setting
                // is exactly "1". Any other value, including a missing one, makes the double-click
                // do nothing.
                if (GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) != "1")
                {
                    return;
                }
                GlobalFunctions.logOperation("港股行情窗体双击一条行情数据操作");
                // Out-of-range rows, rows not bound to a StockInfo, and stocks with an empty code
                // are ignored.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null)
                    {
                        if (!string.IsNullOrEmpty(info.code))
                        {
                            this.toolStripMenuItem_PicMinute_Click(null, null);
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
        /// 在单元格被单击时调用 是用来获取产品类型和产品名称
        /// </summary>
        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click records which side was clicked before sending the stock on: 1 for the buy
            // price or buy quantity columns, 2 for the sale columns, 0 for any other column.
            try
            {
                GlobalFunctions.logOperation("港股行情窗体单击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null)
                    {
                        if (!string.IsNullOrEmpty(info.code))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            //买
                            if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                            {
                                GlobalValues.currMouseClickBuySale = 1;
                            }
                            //卖
                            else if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                            {
                                GlobalValues.currMouseClickBuySale = 2;
                            }
                            else
                            {
                                GlobalValues.currMouseClickBuySale = 0;
                            }
                            // Unlike a selection change, a click always calls sendStockInfo, even
                            // when the clicked stock is already the global selection.
                            this.sendStockInfo(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HangQing_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        private List<string> GetCurrentBoardName()
        {
            return new List<string>();
        }

        private void DeleteCancelButton(List<string> tempL)
        {
        }

        private void AddSelectedButton(List<string> tempL)
        {
        }

        private void ReadFormSetInfo()
        {
        }

        private void SaveFormSetInfo()
        {
        }

        private void button_InfoHandler(object sender, InfoEvent e)
        {
        }
        public void SynchroForm()
        {
            // This does nothing unless linkage is on and someone is subscribed. needSynForm is
            // cleared during the raise, so a handler that calls back into this method does
            // nothing; it is set back afterwards, and in the catch, so an exception can't leave it
            // stuck at false.
            try
            {
                if (!GlobalValues.linkageFlag)
                    return;
                if (InfoHandler != null)
                {
                    if (GlobalValues.needSynForm)
                    {
                        GlobalValues.needSynForm = false;
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.Common_SynchroForm;
                        // The payload is this form's key from GetFromKey, not a stock.
                        info.Info = this.GetFromKey();
                        InfoHandler(this, new InfoEvent(info));
                        GlobalValues.needSynForm = true;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }
        public void SynchroStockInfo()
        {
            // Uses the same linkage check and re-entry guard as SynchroForm, with
            // needSynMarketInfo, and sends GlobalValues.currSelectedStockInfo as the payload.
            try
            {
                if (!GlobalValues.linkageFlag)
                    return;
                // On the second tab, only stocks whose productType is "1" are sent to linked
                // forms; on the main tab, every selection is sent.
                if (this.tabControl_Market.SelectedTab == this.tabPage_NXZ
                    && GlobalValues.currSelectedStockInfo.productType != "1")
                {
                    //该页面中产品类型不为1的合约不进行同步
                    return;
                }
                if (InfoHandler != null)
                {
                    if (GlobalValues.needSynMarketInfo)
                    {
                        GlobalValues.needSynMarketInfo = false;
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.Common_SynchroStockInfo;
                        info.Info = GlobalValues.currSelectedStockInfo;
                        InfoHandler(this, new InfoEvent(info));
                        GlobalValues.needSynMarketInfo = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
    }
}
