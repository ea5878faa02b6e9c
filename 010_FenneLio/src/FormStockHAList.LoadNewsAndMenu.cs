/*
 * Implements the Hong Kong stock quote form's search across market tabs, its window events, the
 * news-server login, limiting quote refresh to the visible rows, grid setup, and its right-click
 * menu. All quote lookups go through GlobalValues.hangqingInfoListStockHK, a list of DataGridInfo
 * matched by exchangeNo, and each tab of tabControl_Market is mapped to one of those keys through
 * its Tag. News follows a fixed chain: connectNewsSever attaches the handlers and connects,
 * client_OnConnected logs in, and a successful login sets isConnectFlag and queries four news
 * categories. After that, later connectNewsSever calls only re-query. Grid setup builds the
 * columns and style first and then the context menu, whose items and click handlers share the
 * form's global display flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonFunction;
using BaseLib.Menu;
using NewsLib;

namespace FenneLio
{
	public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
	{
        #region 按股票信息选择行情单

        /// <summary>
        /// 选择所有行情中的某一合约
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public bool SelectMarketByStockInfo(StockInfo stock, bool isCurrTab = false)
        {
            // Any exception in the search is logged and reported as false, so callers only ever
            // see true or false.
            try
            {
                // A null stock is rejected before any tab or grid is touched.
                if (stock == null)
                {
                    return false;
                }
                #region 在当前tab页面从上到下按顺序寻找

                // The first check is the exchange this form currently shows (this.exchangeNo). If
                // its collection already holds the code, the stock is displayed without changing
                // tabs.
                DataGridInfo gridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.exchangeNo);
                if (gridInfo != null)
                {
                    // Stocks are matched by code alone; the first entry with an equal code is
                    // enough.
                    if (gridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                    {
                        displayStockInfo(stock);
                        return true;
                    }
                    else
                    {
                        // The code is not on the current exchange, so the tabs are scanned from
                        // first to last and the first tab whose collection holds the code is
                        // selected.
                        for (int i = 0; i < tabControl_Market.TabPages.Count; i++)
                        {
                            // A tab whose Tag matches none of the cases below keeps an empty key,
                            // and it is matched only if some DataGridInfo has an empty exchangeNo.
                            string tmpExchangeNo = "";
                            // Every tab's Tag must be non-null; otherwise ToString throws, and the
                            // outer catch logs the exception and returns false.
                            if (tabControl_Market.TabPages[i].Tag.ToString() == "HKEX")
                            {
                                tmpExchangeNo = "HKEX";
                            }
                            else if (tabControl_Market.TabPages[i].Tag.ToString() == "WLNXZ")
                            {
                                // The WLNXZ tab is looked up under the code held in
                                // GlobalValues.StockHKWLNXZCode rather than under its Tag text.
                                tmpExchangeNo = GlobalValues.StockHKWLNXZCode;
                            }
                            else if (tabControl_Market.TabPages[i].Tag.ToString() == GlobalValues.plateTabPageTagValue)
                            {
                                // Plate tabs share one Tag value, so each one is looked up by its
                                // own Name.
                                tmpExchangeNo = tabControl_Market.TabPages[i].Name;
                            }
                            else if (tabControl_Market.TabPages[i].Tag.ToString() == "StockAM")
                            {
                                tmpExchangeNo = "StockAM";
                            }
                            else if (tabControl_Market.TabPages[i].Tag.ToString() == "Index")
                            {
                                tmpExchangeNo = "Index";
                            }
                            else if(tabControl_Market.TabPages[i].Tag.ToString() == "KRX")
                            {
                                tmpExchangeNo = "KRX";
                            }
                            // The key built above picks the collection that belongs to this tab.
                            DataGridInfo tmpGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == tmpExchangeNo);

                            if (tmpGridInfo != null)
                            {
                                if (tmpGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                                {
                                    // With isCurrTab set, a match is accepted only on the tab
                                    // already selected. The first match on any other tab ends the
                                    // search with false. For example, if tab 0 is selected and the
                                    // code is first found on tab 2, the method returns false and
                                    // tab 3 is never checked.
                                    if (isCurrTab && tabControl_Market.SelectedTab != tabControl_Market.TabPages[i])
                                    {
                                        return false;
                                    }
                                    // The matching tab is selected first, and then the stock is
                                    // shown.
                                    tabControl_Market.SelectedTab = tabControl_Market.TabPages[i];
                                    displayStockInfo(stock);
                                    return true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // There is no grid info for the current exchange, so the same ordered tab scan
                    // runs. Its Tag mapping covers HKEX, WLNXZ, plate, StockAM and Index tabs, and
                    // any other Tag leaves the key empty.
                    for (int i = 0; i < tabControl_Market.TabPages.Count; i++)
                    {
                        string tmpExchangeNo = "";
                        if (tabControl_Market.TabPages[i].Tag.ToString() == "HKEX")
                        {
                            tmpExchangeNo = "HKEX";
                        }
                        else if (tabControl_Market.TabPages[i].Tag.ToString() == "WLNXZ")
                        {
                            tmpExchangeNo = GlobalValues.StockHKWLNXZCode;
                        }
                        else if (tabControl_Market.TabPages[i].Tag.ToString() == GlobalValues.plateTabPageTagValue)
                        {
                            tmpExchangeNo = tabControl_Market.TabPages[i].Name;
                        }
                        else if (tabControl_Market.TabPages[i].Tag.ToString() == "StockAM")
                        {
                            tmpExchangeNo = "StockAM";
                        }
                        else if (tabControl_Market.TabPages[i].Tag.ToString() == "Index")
                        {
                            tmpExchangeNo = "Index";
                        }
                        DataGridInfo tmpGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == tmpExchangeNo);

                        if (tmpGridInfo != null)
                        {
                            if (tmpGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                            {
                                // The isCurrTab rule is the same as in the scan above: a first
                                // match on a tab that is not selected returns false.
                                if (isCurrTab && tabControl_Market.SelectedTab != tabControl_Market.TabPages[i])
                                {
                                    return false;
                                }
                                tabControl_Market.SelectedTab = tabControl_Market.TabPages[i];
                                displayStockInfo(stock);
                                return true;
                            }
                        }
                    }
                }

                #endregion
                // Reached when no tab's collection contains the code.
                return false;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion
        #region Window事件处理
        /// <summary>
        /// Exceptions thrown by initData are logged rather than rethrown, so the form still opens.
        /// </summary>
        private void FormStockHKList_Load(object sender, EventArgs e)
		{
			try
			{
                initData();
			}
			catch (System.Exception exp)
			{
				GlobalFunctions.logException(exp);
			}
		}

		/// <summary>
		/// Closing clears the global references to the HK and AM list forms and resets the active
		/// market form key to -1. It then saves the form settings and removes this form from the
		/// global registry under AddKey.
		/// </summary>
		private void FormStockHKList_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("港股行情窗体关闭操作");
                GlobalValues.FormStockHKMarketList = null;
                GlobalValues.FormStockAMMarketList = null;
                GlobalValues.activedMarketFormKey = -1;
				SaveFormSetInfo();
				GlobalFunctions.RemoveForm(AddKey);
			}
			catch (System.Exception exp)
			{
				GlobalFunctions.logException(exp);
			}
		}

		/// <summary>
		/// On resize, the grid layout, the news panel width and the grid scroll settings are
		/// recalculated, in that order.
		/// </summary>
		private void FormStockHKList_SizeChanged(object sender, EventArgs e)
		{
			try
			{
                // The grid's size handler is called directly with null sender and args, so that
                // handler must not depend on either.
                DataGridView_Market_SizeChanged(null, null);
                reSizeNewsWith();
                reSetDatagridScroll();
			}
			catch (System.Exception exp)
			{
				GlobalFunctions.logException(exp);
			}
        }

        /// <summary>
        /// The code search panel is set up only once the form is first shown, not at load.
        /// </summary>
        private void FormStockHAList_Shown(object sender, EventArgs e)
        {
            //初始化代码选择搜索面板
            InitialSearchPnl();
        }
        /// <summary>
        /// 异步连接新闻服务器方法
        /// </summary>
        public void connectNewsSever()
        {
            // If the client is already logged in, this only re-sends the news queries. Otherwise
            // it connects only when a Hong Kong stock user is set and the UI language is not
            // en-US; in any other case it does nothing.
            try
            {
                if (isConnectFlag)
                {
                    searchNews();
                }
                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK)
                    && GlobalValues.currentLanguage != "en-US")
                {
                    // The connect and login handlers are attached before Connect is called. The
                    // rest of the chain is driven by these events: connected, then login, then the
                    // login result.
                    client.OnConnected += new EventHandler(client_OnConnected);
                    client.OnLoginResultArrived += new Action<bool, string>(client_OnLoginResultArrived);
                    // Connect returns before login completes, and the result arrives later through
                    // client_OnLoginResultArrived.
                    client.Connect();
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 新闻客户端登陆请求返回
        /// </summary>
        /// <param name="loginResult">登陆是否成功</param>
        /// <param name="loginMsg">登陆失败原因</param>
        private void client_OnLoginResultArrived(bool loginResult, string loginMsg)
        {
            // Exceptions raised while the queries are sent are logged and do not reach the
            // client's event source.
            try
            {
                // isConnectFlag is set only on success. After a failed login the message is logged
                // and the flag stays unchanged, so the next connectNewsSever call tries to connect
                // again.
                if (loginResult)
                {
                    isConnectFlag = loginResult;
                    // Right after login, the same four category queries as searchNews are sent,
                    // each with 100 and an empty string array.
                    client.QueryHKStock("NOW", 100, new string[] { });
                    client.QueryHKStock("RUM", 100, new string[] { });
                    client.QueryHKStock("TA", 100, new string[] { });
                    client.QueryHKStock("IPO", 100, new string[] { });
                }
                else
                {
                    GlobalFunctions.logOperation(loginMsg);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 发送查询新闻请求
        /// </summary>
        private void searchNews()
        {
            try
            {
                //搜索所有新闻
                client.QueryHKStock("NOW", 100, new string[] { });
                // The four queries cover the NOW, RUM, TA and IPO categories. They are sent one
                // after another, and a failure in any one is logged and skips the rest.
                client.QueryHKStock("RUM", 100, new string[] { });
                client.QueryHKStock("TA", 100, new string[] { });
                client.QueryHKStock("IPO", 100, new string[] { });
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 新闻客户端连接返回时，向新闻服务器发送登陆请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void client_OnConnected(object sender, EventArgs e)
        {
            try
            {
                // Called once the news client has connected. It sends the login built from
                // GlobalValues.CurrentUserStockHK, and the outcome comes back through
                // client_OnLoginResultArrived.
                client.Login(GlobalValues.CurrentUserStockHK, GlobalValues.CurrentUserStockHK);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// 绑定行情数据
        /// </summary>
        public void bindData()
        {
            try
            {
                // This always binds the HKEX collection, whichever tab is selected.
                DataGridInfo gridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "HKEX");
                if (gridInfo != null)
                {
                    this.dataGrid_HangQing.bindData(gridInfo.StockDataCollection);
                    GlobalFunctions.logOperation("港股行情行数：" + gridInfo.StockDataCollection.Count);
                }
                // The selection handler runs with null arguments even when no HKEX grid info
                // exists, so the displays tied to the selected row are refreshed either way.
                DataGridView_Market_SelectionChanged(null, null);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 切换行情界面的交易所代码，初始化相应交易所代码的DataGridInfo界面行数和表头相关信息
        /// </summary>
        /// <param name="ExchangeCode"></param>
        private void initFormData(string ExchangeCode)
        {
            try
            {
                // The ExchangeCode argument is not read here; the work is handed straight to
                // TaskRequestMarket.
                TaskRequestMarket();
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 切换行情界面时，只请求当前显示的行情
        /// </summary>
        private void initMarketTabDisplayRows()
        {
            try
            {
                // The early return still runs the finally block, which sets
                // startReceiveMarketDataFlag back to true.
                if (dataGrid_HangQing == null)
                {
                    return;
                }
                string exchange = exchangeNo;
                DataGridInfo gridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (gridInfo != null)
                {
                    // Receiving market data is switched off while the refresh flags are rewritten,
                    // and the finally block always switches it back on.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // The first visible row comes from the scroll offset divided by the fixed row
                    // height. For example, an offset of 450 with a row height of 25 gives row 18.
                    int startRow = this.dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    // DisplayedRowCount(true) also counts a partly visible last row.
                    int displayCount = this.dataGrid_HangQing.DisplayedRowCount(true);
                    int endRow = startRow + displayCount;
                    // allLevel is the last valid row index. With 100 rows it is 99, and with an
                    // empty grid it is -1.
                    int allLevel = dataGrid_HangQing.RowCount - 1;
                    // One extra row is included above the visible area, unless the first row is
                    // already row 0.
                    if (startRow > 0)
                    {
                        startRow--;
                    }
                    // One extra row is included below, and the end is clamped to the last row.
                    // Tracing the numbers: start 18 with 20 rows shown gives end 38, and with 100
                    // rows the padded range becomes 17 to 39, both ends inclusive.
                    if (endRow < allLevel)
                    {
                        endRow++;
                    }
                    else if (endRow > allLevel)
                    {
                        endRow = allLevel;
                    }
                    //先设置非此次需要请求的行情不需要刷新
                    for (int i = gridInfo.oldBeginRow; i < gridInfo.oldEndRow; i++)
                    {
                        // The index is checked against the collection, so a stored range that is
                        // negative or beyond Count is skipped rather than throwing.
                        if (i >= 0 && gridInfo.StockDataCollection.Count > i)
                        {
                            if (gridInfo.oldSelectedRow < 0 || gridInfo.oldSelectedRow != i)
                            {
                                gridInfo.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    //发送行情请求消息，需请求范围内的行情
                    for (int i = startRow; i <= endRow; i++)
                    {
                        if (i >= 0 && gridInfo.StockDataCollection.Count > i)
                        {
                            // Rows that already hold market data are brought up to date at once,
                            // before they are marked for refresh. Rows without data are only
                            // marked.
                            if (gridInfo.StockDataCollection[i].MarketData != null)
                            {
                                gridInfo.StockDataCollection[i].updateMarketData();
                            }
                            // Every row in the new padded range is marked for refresh. This
                            // includes rows that the loop above has just cleared.
                            gridInfo.StockDataCollection[i].needFreshFlag = true;
                        }
                    }
                    // The new range is stored so that the next tab switch can clear exactly these
                    // rows.
                    gridInfo.oldBeginRow = startRow;
                    gridInfo.oldEndRow = endRow;
                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行："
                        + gridInfo.oldBeginRow + ";结束行"
                        + gridInfo.oldEndRow + ";总行数："
                        + gridInfo.StockDataCollection.Count + ";交易所："
                        + gridInfo.exchangeNo);
                    // The request is sent only after all refresh flags are set for the new range.
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 初始化行情列表
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                //DataGridView属性设置
                this.dataGrid_HangQing.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // The grid is read-only but allows drops.
                this.dataGrid_HangQing.ReadOnly = true;
                this.dataGrid_HangQing.AllowDrop = true;
                // AutoGenerateColumns is turned off before InitColumns, so only the columns from
                // the configuration file are shown when data is bound.
                this.dataGrid_HangQing.AutoGenerateColumns = false;
                this.dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StockHK, false);
                GlobalFunctions.logOperation("港股行情列数：" + this.dataGrid_HangQing.ColumnCount);
                this.dataGrid_HangQing.Margin = new Padding(0, 0, 0, 0);
                // Styling is applied after the columns exist, so it reaches all of them.
                this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                // VirtualMode is set here, so cell values are supplied on demand rather than
                // stored in the grid.
                this.dataGrid_HangQing.VirtualMode = true;
                // The code and name column indexes are worked out only after the configured
                // columns have been created.
                setCodeNameColumnIndex();
                // The context menu is built last because it needs the grid to attach to.
                initContentMenu();
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void DataGrid_HangQing_FontChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 监测行情列表每列的宽度变化方法
        /// </summary>
        private void DataGrid_HangQing_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

            try
            {
                // Width changes raised while columns are being set up are ignored, so column setup
                // does not overwrite the saved layout.
                if (GlobalValues.isInitColumns)
                {
                    return;
                }
                string columnFilePath = this.columnConfigFile;
                // The file to save to is resolved from the form's column config file, which may
                // fall back to a default. The current header widths are then written through
                // SavehangqingheadInfo.
                string gridViewColumnInfoFilePath = GlobalFunctions.GetConfigFileOrDefaultFile(columnFilePath);
                GlobalFunctions.SavehangqingheadInfo(dataGrid_HangQing, gridViewColumnInfoFilePath, columnFilePath);
                // After a width change the scroll settings are recalculated, because the total
                // column width has changed.
                reSetDatagridScroll();
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }




        /// <summary>
        /// 动态生成右键菜单中的自定义标签子菜单
        /// </summary>
        public void generateSelfDefineSubMenu()
        {
            try
            {
                // The generated sub-items all use toolStripMenuItem_AddSelfDefine_Click. That
                // handler takes the clicked item's Text as the custom list to add the stock to.
                System.EventHandler myToolStrip_Click = new EventHandler(toolStripMenuItem_AddSelfDefine_Click);
                // Both the menu item and the handler are passed by ref into the shared builder.
                GlobalFunctions.generateSelfDefineSubMenu(ref toolStripMenuItem_AddSelfDefine, ref myToolStrip_Click);
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 行情列表上的右键菜单事件
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                // Every call creates new item objects and replaces these fields, so a second call
                // builds a new menu rather than reusing the old items.
                this.toolStripMenuItem_ViewFiveMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AddSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetStyle = new System.Windows.Forms.ToolStripMenuItem();
                // The skin item is a SetSkinMenu built from this form's InfoHandler and the form
                // itself, not a plain menu item.
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(this.InfoHandler, this);
                this.toolStripMenuItem_PicKLine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicTicks = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicMinute = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_FrushStockMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewHoldInfo = new System.Windows.Forms.ToolStripMenuItem();

                this.toolStripMenuItem_StyleHei = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleBai = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleLv = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleHui = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                // The new context menu is attached to the grid at once, replacing any earlier one.
                MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                dataGrid_HangQing.ContextMenuStrip = MarketPopMenu;

                // The order of this array is the order in which the items appear in the
                // right-click menu.
                this.MarketPopMenu.Items.AddRange(
                    new System.Windows.Forms.ToolStripItem[]
                    {
                        this.toolStripMenuItem_ViewHoldInfo,
                        this.toolStripMenuItem_ViewFiveMarket,
                        this.toolStripMenuItem_ViewTenMarket, 
                        this.toolStripMenuItem_AddSelfDefine,
                        this.toolStripMenuItem_SetColumnHead,
                        this.toolStripMenuItem_SetSkin,
                        this.toolStripMenuItem_FrushStockMarket,
                        this.toolStripMenuItem_AutoSizeColumnsWidth
                    });
                
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 154);
                // The Opening handler runs before every display of the menu.
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
                // The custom-list sub-menu is generated only after the AddSelfDefine item exists,
                // because the builder fills that item.
                generateSelfDefineSubMenu();

                // Exactly one of the five-level and ten-level items is shown. When
                // CanUseStockHKAMFlag is true, the five-level item is hidden; otherwise the
                // ten-level item is hidden.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    //美股使用10档 港股A股显示五档十档
                    this.toolStripMenuItem_ViewFiveMarket.Visible = false;
                }
                else
                {
                    this.toolStripMenuItem_ViewTenMarket.Visible = false;
                }
                // 
                // toolStripMenuItem_ViewFiveMarket
                // 
                this.toolStripMenuItem_ViewFiveMarket.Name = "toolStripMenuItem_ViewFiveMarket";
                this.toolStripMenuItem_ViewFiveMarket.Size = new System.Drawing.Size(120, 22);
                // With CheckOnClick, the item's Checked state flips before its Click handler runs.
                this.toolStripMenuItem_ViewFiveMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewFiveMarket.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewFiveMarket_1", null);
                this.toolStripMenuItem_ViewFiveMarket.Click
                    += new System.EventHandler(this.toolStripMenuItem_ViewFiveMarket_Click);
                // 
                // toolStripMenuItem_ViewHoldInfo
                // 
                this.toolStripMenuItem_ViewHoldInfo.Name = "toolStripMenuItem_ViewHoldInfo";
                this.toolStripMenuItem_ViewHoldInfo.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ViewHoldInfo.CheckOnClick = true;
                this.toolStripMenuItem_ViewHoldInfo.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowHoldCtrl", null);
                this.toolStripMenuItem_ViewHoldInfo.Click
                    += new System.EventHandler(this.toolStripMenuItem_ShowHoldInfo_Click);
                // 
                // toolStripMenuItem_ViewTenMarket
                // 
                this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
                this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
                // Because the check flips first, the ten-level Click handler reads the new state.
                this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewTenMarket.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1", null);
                this.toolStripMenuItem_ViewTenMarket.Click
                    += new System.EventHandler(this.toolStripMenuItem_ViewTenMarket_Click);

                // 
                // toolStripMenuItem_AddSelfDefine
                // 
                this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
                this.toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
                // This item gets no Click handler of its own; clicks are handled by the sub-items
                // added by generateSelfDefineSubMenu.
                this.toolStripMenuItem_AddSelfDefine.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1", null);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null);
                this.toolStripMenuItem_SetColumnHead.Click
                    += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_SetStyle
                // 
                this.toolStripMenuItem_SetStyle.Name = "toolStripMenuItem_SetStyle";
                this.toolStripMenuItem_SetStyle.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetStyle.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_SetStyle_1", null);
                // 
                // toolStripMenuItem_StyleHei
                // 
                this.toolStripMenuItem_StyleHei.Name = "toolStripMenuItem_StyleHei";
                this.toolStripMenuItem_StyleHei.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleHei.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHei_1", null);
                this.toolStripMenuItem_StyleHei.Click
                    += new System.EventHandler(this.toolStripMenuItem_StyleHei_Click);
                // 
                // toolStripMenuItem_StyleBai
                // 
                this.toolStripMenuItem_StyleBai.Name = "toolStripMenuItem_StyleBai";
                this.toolStripMenuItem_StyleBai.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleBai.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleBai_1", null);
                this.toolStripMenuItem_StyleBai.Click
                    += new System.EventHandler(this.toolStripMenuItem_StyleBai_Click);
                // 
                // toolStripMenuItem_StyleLv
                // 
                this.toolStripMenuItem_StyleLv.Name = "toolStripMenuItem_StyleLv";
                this.toolStripMenuItem_StyleLv.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleLv.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleLv_1", null);
                this.toolStripMenuItem_StyleLv.Click
                    += new System.EventHandler(this.toolStripMenuItem_StyleLv_Click);
                // 
                // toolStripMenuItem_StyleHui
                // 
                this.toolStripMenuItem_StyleHui.Name = "toolStripMenuItem_StyleHui";
                this.toolStripMenuItem_StyleHui.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleHui.Text
                    = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHui_1", null);
                this.toolStripMenuItem_StyleHui.Click
                    += new System.EventHandler(this.toolStripMenuItem_StyleHui_Click);
                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1", null);
                this.toolStripMenuItem_StyleSelf.Click
                    += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                // The five style choices are placed under the SetStyle item as its drop-down
                // entries.
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHei);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleBai);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleLv);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHui);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleSelf);

                // 
                // toolStripMenuItem_SetSkin
                // 
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1", null);
                // 
                // toolStripMenuItem_PicKLine
                // 
                
                this.toolStripMenuItem_PicKLine.Name = "toolStripMenuItem_PicKLine";
                this.toolStripMenuItem_PicKLine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_PicKLine.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_PicKLine_1", null);
                this.toolStripMenuItem_PicKLine.Click
                    += new System.EventHandler(this.toolStripMenuItem_PicKLine_Click);
                // 
                // toolStripMenuItem_PicTicks
                // 
                this.toolStripMenuItem_PicTicks.Name = "toolStripMenuItem_PicTicks";
                this.toolStripMenuItem_PicTicks.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_PicTicks.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1", null);
                this.toolStripMenuItem_PicTicks.Click
                    += new System.EventHandler(this.toolStripMenuItem_PicTicks_Click);
                // 
                // toolStripMenuItem_PicMinute
                // 
                this.toolStripMenuItem_PicMinute.Name = "toolStripMenuItem_PicMinute";
                this.toolStripMenuItem_PicMinute.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_PicMinute.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_PicMinute_1", null);
                this.toolStripMenuItem_PicMinute.Click
                    += new System.EventHandler(this.toolStripMenuItem_PicMinute_Click);
                // 
                // toolStripMenuItem_FrushStockMarket
                // 
                this.toolStripMenuItem_FrushStockMarket.Name = "toolStripMenuItem_FrushStockMarket";
                this.toolStripMenuItem_FrushStockMarket.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_FrushStockMarket.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_FrushStockMarket_1", null);
                this.toolStripMenuItem_FrushStockMarket.Click
                    += new System.EventHandler(this.toolStripMenuItem_FrushStockMarket_Click);
                // 
                // toolStripMenuItem_AutoSizeColumnsWidth
                // 
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text
                     = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1", null);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click
                    += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 右键菜单的自动调整列宽事件
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单调整列宽操作");
                // Column widths are recalculated through the shared helper, which is passed false.
                GlobalFunctions.ChangeGridViewColumnWidth(this.dataGrid_HangQing, false);
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 右键菜单的是否显示五档行情事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewFiveMarket_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// 右键菜单的是否显示十档行情事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单是否显示十档行情操作");
                // Checked already holds the new state because of CheckOnClick. It is copied into
                // the global showTenMarket flag, which is shared across the whole program.
                if (toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                // The depth panel is laid out again, so the new ten-level setting takes effect.
                showFiveMarket();
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 右键菜单的加入自选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开加入自选操作");
                // Only the first selected row is used, even when several rows are selected.
                if (dataGrid_HangQing.SelectedRows != null
                    && dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    // The row's bound item is cast with as, so a row not bound to a StockInfo
                    // gives null, which is passed on to addSelftDefine.
                    StockInfo info
                        = dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    // The clicked sub-item's Text names the custom list, and true is passed as the
                    // last argument.
                    GlobalFunctions.addSelftDefine(
                        (sender as ToolStripMenuItem).Text,
                        info,
                        true);
                }
                else
                {
                    // With no row selected, a localized message box is shown and nothing is added.
                    MessageBox.Show(
                        GlobalFunctions.getTxtByKey("Msg_Content_100000", null),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                }
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 右键菜单的设置列头事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开设置列头显示操作");
                string configFile;
                //交叉行情tab页选择时，打开交叉行情列设置界面
                if (tabControl_Market.SelectedTab == tabPage_NXZ)
                {
                    configFile = GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ;
                    FormSetColumnHead frm = new FormSetColumnHead(GetFromKey(), configFile, dataGrid_HangQing);
                    // The dialog is modal, so the handler waits until the column settings window
                    // is closed.
                    frm.ShowDialog();
                }
                else
                {
                    configFile = this.columnConfigFile;
                    FormSetColumnHead frm = new FormSetColumnHead(GetFromKey(), configFile, dataGrid_HangQing);
                    frm.ShowDialog();
                }
            }
            catch (System.Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        #endregion




    }
}
