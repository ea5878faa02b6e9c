/*
 * Shows one exchange's quote list in a grid and asks for quotes only for the rows in view. Shown
 * sets up the grid and menu, lets a derived form fill the tab header, and queues a pool thread
 * that waits on autoEventStart. Exchange changes, scrolling, list-change events and the refresh
 * menu item recompute the visible range on the shared DataGridInfo obj and then only signal that
 * event, so the request itself is sent off the UI thread. Row selection and clicks push the chosen
 * contract into GlobalValues and BaseForm.handler, and handler changes come back to select the
 * same contract here. FormClosed unhooks the global events and ends the worker loop.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using CommonClassLib;
using TelnoRio.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace FenneLio.FormMarket
{
    public partial class FormMarketListBase : FormMarketBaseForm
    {
        /// <summary>
        /// Built in InitMenu; protected so derived forms can put them back into MarketPopMenu from
        /// ResetContextMenuItem, because the Opening handler clears the menu's items each time it
        /// opens.
        /// </summary>
        protected ToolStripMenuItem toolStripMenuItem_PicKLine;
        protected ToolStripMenuItem toolStripMenuItem_PicTicks;
        protected ToolStripMenuItem toolStripMenuItem_PicMinute;
        protected ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        protected ToolStripMenuItem toolStripMenuItem_AddSelfDefine;
        protected ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        protected ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        protected ToolStripMenuItem toolStripMenuItem_ViewContract;
        protected ToolStripMenuItem toolStripMenuItem_FrushStockMarket;
        protected ContextMenuStrip MarketPopMenu;
        /// <summary>
        /// Owned by this form. Each Set wakes this form's worker, and several
        /// Sets made before the worker waits count as a single request, so quick scrolls collapse
        /// into one send.
        /// </summary>
        AutoResetEvent autoEventStart = new AutoResetEvent(false);
        /// <summary>
        /// Written on the UI thread in FormClosed and read by the pool thread right after WaitOne
        /// returns; volatile makes the worker see the new value when it wakes.
        /// </summary>
        volatile bool isMonitorStopped = false;
        /// <summary>
        /// Compared with the marketType argument of GlobalEvents_OnMarketListChanged, together with
        /// Exchange, to pick out the notifications that concern this form.
        /// </summary>
        public ZDEnumCls.MarketType MarketType;
        #region 属性
        /// <summary>
        /// Passed to GlobalFunctions.GetConfigFileOrDefaultFile before the grid saves its column
        /// layout after a width change.
        /// </summary>
        protected string DgvConfig;
        /// <summary>
        /// RestoreContentInfoFromXml stores the saved exchange here instead of assigning Exchange,
        /// so restoring a layout does not itself reset the grid or send a request.
        /// </summary>
        protected string defaultExchange;
        /// <summary>
        /// Backing field for Exchange; holds the converted key, so the self-defined tabs appear as
        /// "BrowsingHistory" or "HoldStock" and not as their display text.
        /// </summary>
        string exchange;
        protected List<DataGridInfo> hangqingInfoList;
        /// <summary>
        /// 当前行情窗体数据
        /// </summary>
        protected DataGridInfo obj;
        /// <summary>
        /// Set to true only while SetTabFooter changes the selected footer page, then set back to
        /// false.
        /// </summary>
        bool isBusy = false;
        /// <summary>
        /// While true, selection changes and clicks skip SynchroStockInfo.
        /// </summary>
        bool isAskedToSyn = false; // 同行情窗体-询问是否已查询合约信息

        public override bool SupportSearch { get; set; }
        /// <summary>
        /// Switching exchange runs in a fixed order: store the value, let the derived form reset
        /// its data, select the matching tab, recompute the visible rows, then signal a request.
        /// </summary>
        public string Exchange
        {
            get
            {
                return exchange;
            }
            set
            {
                // A tab without a Tag converts to null, which is ignored so the current exchange
                // stays. If selecting the tab raises the page-changed handler and assigns the same
                // value again, the equality check returns at once and the work does not repeat.
                if (exchange == value || value == null)
                {
                    return;
                }
                exchange = value;
                // ResetExchange runs before the row refresh, so any data the derived form swaps
                // into obj is already there when the visible range is measured.
                ResetExchange();
                this.tab_header.SelectByNameOrTag(exchange);

                // This call already signals a request when obj is not null. The extra Set below
                // adds at most one more send, because an AutoResetEvent does not count signals
                // made before the worker wakes.
                RefreshMarketTabDisplayRows();

                sendMarketDataRequestMessage();
            }
        }
        #endregion
        #region 右键菜单
        /// <summary>
        /// 初始化右键菜单项
        /// </summary>
        void InitMenu()
        {
            // 是否显示十档行情
            toolStripMenuItem_ViewTenMarket = new ToolStripMenuItem();
            toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
            toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
            // Item texts come from resource keys, so they follow the current UI language.
            toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
            toolStripMenuItem_ViewTenMarket.Click += new EventHandler(toolStripMenuItem_ViewTenMarket_Click);
            // CheckOnClick flips Checked before Click fires, so the click handler reads the new
            // state and copies it to the handler.
            toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
            // The starting check mark mirrors the shared handler setting, so the menu shows the
            // current ten-level display state.
            toolStripMenuItem_ViewTenMarket.Checked = this.BaseForm.handler.MultiLevelVisible;

            // 加入自定义
            toolStripMenuItem_AddSelfDefine = new ToolStripMenuItem();
            toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
            toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");

            // The submenu holds one item per self-defined list, and all of them share one handler;
            // that handler takes the list name from the clicked item's Text.
            GlobalFunctions.GenerateSelfDefineSubMenu(toolStripMenuItem_AddSelfDefine, new EventHandler(toolStripMenuItem_AddSelfDefine_Click));

            // 设置列头
            toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
            toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
            toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
            toolStripMenuItem_SetColumnHead.Click += new EventHandler(toolStripMenuItem_SetColumnHead_Click);

            // 合约定义
            toolStripMenuItem_ViewContract = new ToolStripMenuItem();
            toolStripMenuItem_ViewContract.Name = "toolStripMenuItem_ViewContract";
            toolStripMenuItem_ViewContract.Size = new System.Drawing.Size(120, 22);
            // The contract-definition item stays hidden when the UI language is TW.
            toolStripMenuItem_ViewContract.Visible = GlobalValues.Language != CultureLanguage.TW;
            toolStripMenuItem_ViewContract.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewContract_1");
            toolStripMenuItem_ViewContract.Click += new EventHandler(toolStripMenuItem_ViewContract_Click);

            // K线图
            toolStripMenuItem_PicKLine = new ToolStripMenuItem();
            toolStripMenuItem_PicKLine.Name = "toolStripMenuItem_PicKLine";
            toolStripMenuItem_PicKLine.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_PicKLine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicKLine_1");
            toolStripMenuItem_PicKLine.Click += new EventHandler(toolStripMenuItem_PicKLine_Click);

            // 闪电图
            toolStripMenuItem_PicTicks = new ToolStripMenuItem();
            toolStripMenuItem_PicTicks.Name = "toolStripMenuItem_PicTicks";
            toolStripMenuItem_PicTicks.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_PicTicks.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1");
            toolStripMenuItem_PicTicks.Click += new EventHandler(toolStripMenuItem_PicTicks_Click);

            // 分时图
            toolStripMenuItem_PicMinute = new ToolStripMenuItem();
            toolStripMenuItem_PicMinute.Name = "toolStripMenuItem_PicMinute";
            toolStripMenuItem_PicMinute.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_PicMinute.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicMinute_1");
            toolStripMenuItem_PicMinute.Click += new EventHandler(toolStripMenuItem_PicMinute_Click);

            // 刷新
            toolStripMenuItem_FrushStockMarket = new ToolStripMenuItem();
            toolStripMenuItem_FrushStockMarket.Name = "toolStripMenuItem_FrushStockMarket";
            toolStripMenuItem_FrushStockMarket.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_FrushStockMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_FrushStockMarket_1");
            toolStripMenuItem_FrushStockMarket.Click += new EventHandler(toolStripMenuItem_FrushStockMarket_Click);

            // 自动调整列宽
            toolStripMenuItem_AutoSizeColumnsWidth = new ToolStripMenuItem();
            toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            toolStripMenuItem_AutoSizeColumnsWidth.Click += new EventHandler(toolStripMenuItem_AutoSizeColumnsWidth_Click);

            MarketPopMenu = new ContextMenuStrip();
            // The menu belongs to the grid, so it opens only on a right-click over the quote list.
            this.gc_main.ContextMenuStrip = MarketPopMenu;
            MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
            MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(MarketPopMenu_Opening);

            // Only the column-width item is added here. MarketPopMenu_Opening clears the items and
            // rebuilds them each time the menu opens.
            MarketPopMenu.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
        }

        void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示十档行情操作");

                this.BaseForm.handler.MultiLevelVisible = this.toolStripMenuItem_ViewTenMarket.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开设置列头操作");

                // The dialog edits the column file at gc_main.strFilePath. The grid reloads its
                // columns from that file only when the dialog returns OK; on cancel the current
                // columns stay.
                FormSetPropertyDisplay frmSetDisplay = new FormSetPropertyDisplay(this.gc_main.strFilePath);
                if (frmSetDisplay.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                this.gc_main.InitColumns(this.gc_main.strFilePath);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_ViewContract_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开合约定义操作");

                // currentStockInfo is set by dataGrid_HangQing_SelectionChanged from the last
                // selected row, and is null when nothing is selected.
                if (currentStockInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                StockInfo my = currentStockInfo;

                // The PDF is looked up by commodity number next to the program, e.g. commodityNo
                // "ABC" gives <current directory>\CommodityInfo\ABC.PDF.
                string strFilePathName = GlobalFunctions.getCurrentDirectory() + "\\CommodityInfo\\" + my.commodityNo + ".PDF";

                //判断是否有该文件
                if (!File.Exists(strFilePathName))
                {
                    "FormViewContract_NotExists".ShowMessageBoxKey();

                    return;
                }

                // Process.Start opens the file with the program registered for PDF files. If that
                // fails, the inner catch shows a message instead of logging the exception.
                try
                {
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(strFilePathName);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormViewContract_NotPDFRead"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_PicKLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开K线图操作");

                // The message carries only its InfoType and no contract; whoever handles it
                // through DummyDoc decides which chart to open.
                InfoData myData = new InfoData();
                myData.InfoType = InfoType.Market_Send_Message_OpenPicKLine;
                DummyDoc.TriggerEvent(this, new InfoEvent(myData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_PicTicks_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开闪电图操作");

                InfoData myData = new InfoData();
                myData.InfoType = InfoType.Market_Send_Message_OpenPicTicks;
                DummyDoc.TriggerEvent(this, new InfoEvent(myData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_PicMinute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单打开分时图操作");

                InfoData myData = new InfoData();
                myData.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                DummyDoc.TriggerEvent(this, new InfoEvent(myData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_FrushStockMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单刷新实时行情操作");

                // SendMarketDataRequestMessageReal returns early while IsLoadingDataFlag is true,
                // so the flag is cleared first to let this manual refresh actually reach the
                // worker's send.
                GlobalValues.IsLoadingDataFlag = false;
                sendMarketDataRequestMessage();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单调整列宽操作");

                GlobalFunctions.ChangeGridViewColumnWidth(this.gc_main, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("右键菜单打开加入自选操作");

                if (currentStockInfo == null)
                {
                    "Msg_Content_100000".ShowMessageBoxKey();
                }

                // The clicked submenu item's Text names the self-defined list that receives the
                // current contract.
                GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, currentStockInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The menu is rebuilt on each opening: clear the items, let the derived form add its own,
        /// let GlobalFunctions adjust the menu, append the shared extra items, then record this
        /// form's dock panel as the active container.
        /// </summary>
        void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");

                // The pattern match both checks the sender type and binds it to menu for the
                // GlobalFunctions call below.
                if (!(sender is ContextMenuStrip menu))
                {
                    return;
                }

                this.MarketPopMenu.Items.Clear();

                ResetContextMenuItem();

                GlobalFunctions.ContextMenuStripOpening(menu);

                if (AppendToolStripItemList != null)
                {
                    this.MarketPopMenu.Items.AddRange(AppendToolStripItemList);
                }

                this.BaseForm.ActiveContainer = this.ContainerDockPanel;

                // The alarm item's Tag carries the contract selected at the moment the menu opens,
                // so its click works on that contract.
                GlobalValues.ToolStripMenuItem_SetAlarm.Tag = GlobalValues.currSelectedStockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Called each time the menu opens, after the items are cleared; override it to add this
        /// form's items. The default adds nothing.
        /// </summary>
        protected virtual void ResetContextMenuItem() { }
        #endregion
        private List<InfoData> StockInfoDataLst = new List<InfoData>();

        /// <summary>
        /// Only the designer layout is built here. Grid events, the menu, the tab header and the
        /// worker thread are set up in FormMarketListBase_Shown.
        /// </summary>
        public FormMarketListBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Called once from FormMarketListBase_Shown, after the grid and menu exist and before the
        /// worker starts. The default does nothing.
        /// </summary>
        protected virtual void InitTabCtrlHeader(bool isChgSelTab = true) { }
        /// <summary>
        /// Called from the Exchange setter after the new value is stored and before the tab
        /// selection and row refresh.
        /// </summary>
        protected virtual void ResetExchange() { }

        /// <summary>
        /// Started once from FormMarketListBase_Shown. The loop holds the pool thread until
        /// FormClosed sets isMonitorStopped and signals the event.
        /// </summary>
        private void StartMonitorMarketRequest()
        {
            try
            {
                // Every time a form is shown, one pool thread is queued, and its loop runs until the form closes.
                // The thread blocks on this form's event and sends one market request each time the
                // event is signalled.
                ThreadPool.QueueUserWorkItem((x) =>
                {
                    while (true)
                    {
                        // WaitOne resets the event as it returns. Sets that arrive while a send is
                        // running leave the event signalled, which gives exactly one more send
                        // afterwards.
                        this.autoEventStart.WaitOne();
                        // The stop flag is checked after waking, so the Set from FormClosed ends
                        // the loop without sending a request.
                        if (this.isMonitorStopped)
                        {
                            break;
                        }

                        // Runs on the pool thread, so the request is built from obj and raised
                        // through DummyDoc on this thread, not on the UI thread.
                        this.SendMarketDataRequestMessageReal();
                    }
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void SendMarketDataRequestMessageReal()
        {
            try
            {
                // While data is loading, requests are dropped, not delayed; they are not retried
                // once loading ends.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }

                // The request is a MARKET01 NetInfo wrapped in an InfoData of type
                // TYPE_SEND_MESSAGE_AskMarket and raised through DummyDoc; logSended then records
                // what was sent.
                NetInfo cs = new NetInfo();
                cs.code = CommandCode.MARKET01;

                GlobalFunctions.generateMarketRequestStringByDataGridInfo(obj);
                cs.todayCanUse = "+T";

                InfoData info = new InfoData();
                info.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                info.Info = cs;

                DummyDoc.TriggerEvent(this, new InfoEvent(info));

                GlobalFunctions.logSended(cs.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 表示打开了行情窗体，改变了行情显示的区域
        /// </summary>
        void RefreshMarketTabDisplayRows()
        {
            try
            {
                var jyList = this.gc_main;
                if (jyList == null)
                {
                    return;
                }

                DataGridInfo my = obj;
                if (my != null)
                {
                    // Cleared for the duration of the range change. The finally block sets it back
                    // to true on every exit, including the early return when gc_main is null and
                    // any exception.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // The first visible row comes from the pixel scroll offset divided by the
                    // fixed row height. E.g. offset 230 and height 23 give row 10; with 20 rows
                    // displayed the end is 30, and after the padding below the range becomes 9..31
                    // if the grid has at least 33 rows.
                    int startDLlRow = jyList.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int endDllRow = startDLlRow + jyList.DisplayedRowCount(true);
                    int lastRowIndex = jyList.RowCount - 1;

                    // One extra row above and below the view is included, so a partly visible row
                    // or a small scroll still has fresh data.
                    if (startDLlRow > 0)
                    {
                        startDLlRow--;
                    }

                    // Also clamps the end to the last row. E.g. with 25 rows (last index 24) an
                    // end of 30 becomes 24, and an end of exactly 24 stays as it is.
                    if (endDllRow < lastRowIndex)
                    {
                        endDllRow++;
                    }
                    else if (endDllRow > lastRowIndex)
                    {
                        endDllRow = lastRowIndex;
                    }

                    //将元上一个区域的行情数据改为不需要刷新
                    for (int i = my.oldBeginRow; i < my.oldEndRow; i++)
                    {
                        if (i >= 0 && my.StockDataCollection.Count > i)
                        {
                            if (my.oldSelectedRow < 0 || my.oldSelectedRow != i)
                            {
                                my.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }

                    // The new range is inclusive at both ends. Rows that already hold MarketData
                    // call updateMarketData before they are flagged for refresh.
                    for (int i = startDLlRow; i <= endDllRow; i++)
                    {
                        if (i >= 0 && my.StockDataCollection.Count > i)
                        {
                            if (my.StockDataCollection[i].MarketData != null)
                            {
                                my.StockDataCollection[i].updateMarketData();
                            }

                            my.StockDataCollection[i].needFreshFlag = true;
                        }
                    }

                    // The saved range is used as the old range on the next call and by
                    // SetRequestMarketList.
                    my.oldBeginRow = startDLlRow;
                    my.oldEndRow = endDllRow;

                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + my.oldBeginRow + ";结束行" + my.oldEndRow + ";总行数：" + my.StockDataCollection.Count + ";交易所：" + my.exchangeNo);

                    // Reached only when obj is not null, so a form without data never signals a
                    // request from here.
                    sendMarketDataRequestMessage();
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
        /// 请求行情
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            try
            {
                // Only signals the worker and returns at once. Calls made close together may be
                // merged into one send.
                autoEventStart.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormMarketListBase_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Order matters here. InitDataGrid hooks the grid events, InitMenu attaches the menu to
        /// the grid, and InitTabCtrlHeader may already set Exchange before the worker exists; the
        /// event then stays signalled and the worker sends once it starts waiting. The global
        /// events are hooked last and unhooked in FormClosed, so a closed form stops receiving
        /// them.
        /// </summary>
        private void FormMarketListBase_Shown(object sender, EventArgs e)
        {
            try
            {
                InitDataGrid();
                InitMenu();
                InitTabCtrlHeader();
                StartMonitorMarketRequest();

                GlobalEvents.OnGridLineVisibleChanged += GlobalEvents_OnGridLineVisibleChanged;
                GlobalEvents.OnMarketListItemChanged += GlobalEvents_OnMarketListChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormMarketListBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                GlobalEvents.OnGridLineVisibleChanged -= GlobalEvents_OnGridLineVisibleChanged;
                GlobalEvents.OnMarketListItemChanged -= GlobalEvents_OnMarketListChanged;

                // The flag is set before the Set, so the woken worker sees it and leaves the loop
                // instead of sending.
                isMonitorStopped = true;
                autoEventStart.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 事件
        /// <summary>
        /// The tab's Tag is converted to an exchange key; assigning Exchange then runs the reset,
        /// the row refresh and the request.
        /// </summary>
        void tab_header_OnSelectedPageChanged(object sender, EventArgs e)
        {
            var tabMenuControl = sender as ZDTabMenuControl;

            this.Exchange = ConvertToExchange(tabMenuControl.SelectedTabPage.Tag);
        }
        /// <summary>
        /// Header clicks (row -1) are ignored, and nothing happens unless the grid has a selected
        /// row.
        /// </summary>
        void dataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体单击一条委托数据操作");

                var dgv = sender as DataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    if (e.RowIndex == -1 || e.RowIndex > dgv.RowCount)
                    {
                        return;
                    }

                    var dgvRow = dgv.Rows[e.RowIndex];

                    DoDgvClick(sender as DataGridView, dgvRow, e.ColumnIndex, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike the single-click handler, this checks the row index against Rows.Count before
        /// indexing, and passes isDbl true so DoDgvClick also runs the double-click actions.
        /// </summary>
        void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("综合市场行情列表窗体双击一条委托数据操作");

                var dgv = sender as DataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
                {
                    var dgvRow = dgv.Rows[e.RowIndex];

                    DoDgvClick(sender as DataGridView, dgvRow, e.ColumnIndex, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        void dataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Width changes made while columns are being set up are not saved; only changes
                // made afterwards write the layout back.
                if (GlobalValues.isInitColumns)
                {
                    return;
                }

                GlobalFunctions.GetConfigFileOrDefaultFile(DgvConfig);

                this.gc_main.SaveColumnsHeadInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Does nothing while GlobalValues.NeedSynMarketInfo is false. When several rows are
        /// selected, the last one in SelectedRows becomes the current contract.
        /// </summary>
        void dataGrid_HangQing_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!GlobalValues.NeedSynMarketInfo)
                {
                    return;
                }

                StockInfo stkInfo = null;
                var jyList = this.gc_main;
                if (jyList != null && jyList.SelectedRows != null && jyList.SelectedRows.Count > 0)
                {
                    stkInfo = jyList.SelectedRows[jyList.SelectedRows.Count - 1].DataBoundItem as StockInfo;
                }

                // Set even when no contract was found, so the menu actions see null when nothing
                // is selected.
                currentStockInfo = stkInfo;
                if (stkInfo != null)
                {
                    GlobalValues.currSelectedStockInfo = stkInfo;

                    SetTabFooter(stkInfo);

                    bool hasCtrl = false;
                    // Holding Ctrl or Shift marks a multi-select gesture, and then the handler is
                    // updated but no sync event is raised.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control || (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        hasCtrl = true;
                    }

                    // Only the default layout form, or a form whose handler has no contract yet,
                    // pushes its selection to the handler.
                    if (this.BaseForm.IsDefaultLayoutForm || this.BaseForm.handler.CurrSelectedStockInfo == null)
                    {
                        // The handler is unhooked while its contract is set, so this form is not
                        // called back to select the row it just selected, and hooked again right
                        // after.
                        this.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                        this.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                        this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                        if (!isAskedToSyn && !hasCtrl)
                        {
                            SynchroStockInfo();
                        }
                    }
                }
                else
                {
                    GlobalValues.currSelectedStockInfo = null;
                    // An empty selection clears the shared contract only for the default layout
                    // form; other forms keep the handler's contract.
                    if (this.BaseForm.IsDefaultLayoutForm)
                    {
                        this.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                        this.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                        this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                        if (!isAskedToSyn)
                        {
                            SynchroStockInfo();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void dataGrid_HangQing_Scroll(object sender, ScrollEventArgs e)
        {
            //当行情列表滚动的时候需要设置数据区域的标志，更新对应标志的数据行
            RefreshMarketTabDisplayRows();
        }
        

        void GlobalEvents_OnGridLineVisibleChanged(bool visible)
        {
            try
            {
                Color c;
                DataGridViewCellBorderStyle s;
                if (visible)
                {
                    c = GlobalValues.DataGridGridColor;
                    s = DataGridViewCellBorderStyle.Single;
                }
                else
                {
                    c = GlobalValues.MainBackColor;
                    s = DataGridViewCellBorderStyle.None;
                }

                this.gc_main.GridColor = c;
                this.gc_main.CellBorderStyle = s;
                this.gc_main.IsShowGridLine = !this.gc_main.IsShowGridLine;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void GlobalEvents_OnMarketListChanged(BaseLib.DraraVio.ZDEnumCls.MarketType marketType, string exchange)
        {
            try
            {
                // Notifications for another market type or exchange are dropped before any thread
                // hop. After Invoke, the same check runs again on the UI thread and passes.
                if (this.MarketType != marketType || this.Exchange != exchange)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        GlobalEvents_OnMarketListChanged(marketType, exchange);
                    }));

                    return;
                }

                // Setting DataSource to null first forces the grid to rebind. An empty collection
                // leaves the grid unbound.
                this.gc_main.DataSource = null;
                if (obj.StockDataCollection.Count > 0)
                {
                    this.gc_main.DataSource = obj.GetDataCollection(this);
                }

                // An inactive layout still gets the new rows bound, but no visible-range refresh
                // or request is made for it.
                if (this.BaseForm != null && !this.BaseForm.IsActivated)
                {
                    return;
                }

                GlobalFunctions.logOperation("FormMarketListBase行情窗体-刷新行情操作");

                RefreshMarketTabDisplayRows();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 订阅窗体中当前合约改变
        /// </summary>
        void Handler_SelectedStockInfoChanged()
        {
            try
            {
                // A locked form keeps its selection when another form changes the shared contract.
                if (!IsLocked)
                {
                    SelectStockInForm();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void SelectStockInForm()
        {
            try
            {
                StockInfo stkInfo = this.BaseForm.handler.CurrSelectedStockInfo;
                if (stkInfo == null)
                {
                    return;
                }

                bool isFind = false;

                if (obj != null)
                {
                    // A row matches when its own code equals the contract's code, when it is a
                    // main contract whose reference has that code, or when its MainStockInfo has
                    // that code.
                    var myStockInfo = obj.StockDataCollection.FirstOrDefault(p =>
                        (p.code == stkInfo.code) ||
                        (p.IsMain ? (p.MainReferenceStockInfo.code == stkInfo.code) : false) ||
                        (p.MainStockInfo == null ? false : (p.MainStockInfo.code == stkInfo.code)));
                    if (myStockInfo != null)
                    {
                        isFind = SelectStockInDgv(myStockInfo);
                    }
                }

                if (isFind)
                {
                    return;
                }

                //查询之前选择的tab中是否有该合约
                foreach (string strBread in GlobalFunctions.getSelfDefineTabNameList())
                {
                    string strBar = "";
                    // The display names of the history and held tabs map to the same keys as in
                    // ConvertToExchange, so hangqingSelfInfoList can be searched by exchangeNo.
                    if (strBread == GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory"))
                    {
                        strBar = "BrowsingHistory";
                    }
                    else if (strBread == GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold"))
                    {
                        strBar = "HoldStock";
                    }
                    else
                    {
                        strBar = strBread;
                    }

                    var hangqingInfo = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == strBar);
                    if (hangqingInfo != null)
                    {

                        var hqInfo = hangqingInfo.StockDataCollection.FirstOrDefault(p =>
                            (p.code == stkInfo.code) ||
                            (p.IsMain ? (p.MainReferenceStockInfo.code == stkInfo.code) : false) ||
                            (p.MainStockInfo == null ? false : (p.MainStockInfo.code == stkInfo.code)));
                        if (hqInfo != null)
                        {
                            int tabIndex = GetTabIdxByExchange(this.tab_header, strBar);
                            if (tabIndex != -1)
                            {
                                // Switching the tab may change Exchange through the page-changed
                                // handler. SelectStockInDgv then searches obj, so it finds the row
                                // only if obj now holds that tab's list.
                                this.tab_header.SelectedTabPageIndex = tabIndex;
                            }

                            isFind = SelectStockInDgv(hqInfo);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        bool SelectStockInDgv(StockInfo stkInfo)
        {
            try
            {
                if (obj == null)
                {
                    return false;
                }

                // The contract must be in obj's collection and its index must also be a row that
                // exists in the grid, otherwise false is returned and nothing is selected.
                int i = obj.StockDataCollection.IndexOf(stkInfo);
                if (i < 0 || i >= this.gc_main.Rows.Count)
                {
                    return false;
                }

                this.gc_main.Rows[i].Selected = true;

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return false;
        }
        /// <summary>
        /// 处理行情数据表格的单击事件--->>合约信息
        /// </summary>
        /// <param name="isDbl">true:双击，false：单击</param>
        void DoDgvClick(DataGridView dgv, DataGridViewRow row, int colIdx, bool isDbl = false)
        {
            try
            {
                StockInfo stkInfo = row.DataBoundItem as StockInfo;
                if (stkInfo != null)
                {
                    // A single click makes the clicked row's contract the shared current contract,
                    // whatever the current selection is.
                    GlobalValues.currSelectedStockInfo = stkInfo;

                    if (stkInfo != null && !string.IsNullOrEmpty(stkInfo.code))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;

                        string l1 = dgv.Columns[colIdx].Name;

                        // Records which side of the book was clicked: 1 for the buy columns, 2 for
                        // the sell columns, 0 for any other column. E.g. a click in "salePrice"
                        // stores 2.
                        if (l1 == "buyPrice" || l1 == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (l1 == "salePrice" || l1 == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                    }

                    bool hasCtrl = false;
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control || (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        hasCtrl = true;
                    }

                    if (this.BaseForm.IsDefaultLayoutForm)
                    {
                        if (!hasCtrl)
                        {
                            SynchroStockInfo();
                        }
                    }
                }

                // On double-click, a non-default layout form pushes the contract to its handler
                // (unhooked to avoid the callback) and syncs. The default layout form raises
                // DummyDoc event 1107 only when the common_OpenPicMinute setting is "1".
                if (isDbl)
                {
                    if (!this.BaseForm.IsDefaultLayoutForm)
                    {
                        this.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                        this.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                        this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                        SynchroStockInfo();
                    }
                    else if (GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        DummyDoc.TriggerEvent(this, 1107, null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        int GetTabIdxByExchange(ZDTabMenuControl tab, string exchangeNo)
        {
            // Looks the tab up by key first, then by comparing each item's Tag as a string;
            // returns -1 if neither matches.
            int r = tab.IndexOfKey(exchangeNo);
            if (r == -1)
            {
                foreach (Label ctl in tab.Items)
                {
                    if (ctl.Tag != null && ctl.Tag.ToString() == exchangeNo)
                    {
                        return tab.Items.IndexOf(ctl);
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// 初始化数据显示行情表格
        /// </summary>
        void InitDataGrid()
        {
            try
            {
                this.gc_main.BorderStyle = BorderStyle.None;
                this.gc_main.ReadOnly = true;
                this.gc_main.AllowDrop = false;
                this.gc_main.AutoGenerateColumns = false;
                this.gc_main.RefreshStyle();
                // Hooks the grid events once, when the form is first shown; FormClosed does not
                // unhook them.
                this.gc_main.VirtualMode = true;

                this.gc_main.CellClick += new DataGridViewCellEventHandler(dataGrid_CellClick);
                this.gc_main.CellDoubleClick += new DataGridViewCellEventHandler(dataGrid_CellDoubleClick);
                this.gc_main.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGrid_CellFormatting);
                this.gc_main.ColumnWidthChanged += new DataGridViewColumnEventHandler(dataGrid_ColumnWidthChanged);
                this.gc_main.SelectionChanged += dataGrid_HangQing_SelectionChanged;
                this.gc_main.Scroll += dataGrid_HangQing_Scroll;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void SynchroStockInfo()
        {
            // With the sync setting off, no sync event is raised at all; otherwise DummyDoc event
            // 1169 is raised with no payload.
            if (!GlobalValues.needSynMarketInfo)
            {
                return;
            }
            DummyDoc.TriggerEvent(this, 1169, null);
        }
        void SetTabFooter(StockInfo info)
        {
            // With the default GetUseContract returning null, the condition below is false and
            // nothing changes; only a derived override can reach the page switch.
            var useContract = GetUseContract(info);

            ZDMenuItemControl tabMenu = null;
            if (useContract != null && tabMenu.ContainsKey(useContract.FCommodityNo))
            {
                var ctrl = this.ActiveControl;

                isBusy = true;
                tabMenu.SelectedTabPage = tabMenu[useContract.FCommodityNo];

                if (ctrl != null)
                {
                    ctrl.Focus();
                }
                isBusy = false;
            }
        }
        /// <summary>
        /// Maps a contract to the UseContract used by SetTabFooter. The default returns null, which
        /// makes SetTabFooter do nothing.
        /// </summary>
        protected virtual UseContract GetUseContract(StockInfo info)
        {
            return null;
        }

        protected string ConvertToExchange(object obj)
        {
            try
            {
                // A null tag gives null, which the Exchange setter ignores.
                if (obj == null)
                {
                    return null;
                }

                string strBar = obj.ToString();
                // Only the INE constant and the two localized tab names are renamed; any other tag
                // text is used unchanged as the exchange key.
                if (GlobalConstants.TRADE_HEYUE_TYPE_INE == strBar)
                {
                    strBar = "NY-INE";
                }
                else if (GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory") == strBar)
                {
                    strBar = "BrowsingHistory";
                }
                else if (GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold") == strBar)
                {
                    strBar = "HoldStock";
                }

                return strBar;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }

        #endregion

        #region 保存/还原布局
        public override void GetContentInfoToXmlList(System.Xml.Linq.XElement contentNode)
        {
            try
            {
                // Saves the current exchange key under an Exchange element, so a restored layout
                // can reopen the same tab.
                contentNode.SetElementValue("Exchange", this.Exchange);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public override void RestoreContentInfoFromXml(System.Xml.Linq.XElement node)
        {
            try
            {
                var exchange = node.GetValue("Exchange");
                // A layout without an Exchange value leaves defaultExchange as it is.
                if (exchange.IsNull())
                {
                    return;
                }

                defaultExchange = exchange;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求数据
        /// <summary>
        /// Adds the rows of the last visible range, oldBeginRow through oldEndRow inclusive, to the
        /// handler's RequestMarketList, skipping indexes past the end of the collection. E.g. a
        /// range of 9..31 adds 23 entries. Entries are added and the list is never cleared here.
        /// </summary>
        public override void SetRequestMarketList()
        {
            try
            {
                var dataGridInfo = obj;
                if (dataGridInfo != null && dataGridInfo.StockDataCollection != null && dataGridInfo.StockDataCollection.Count > 0)
                {
                    for (int i = dataGridInfo.oldBeginRow; i <= dataGridInfo.oldEndRow; i++)
                    {
                        if (dataGridInfo.StockDataCollection.Count > i)
                        {
                            var info = dataGridInfo.StockDataCollection[i];
                            if (info != null)
                            {
                                this.BaseForm.handler.RequestMarketList.Add(info);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
