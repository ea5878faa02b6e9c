/*
 * Shows two grids of new Hong Kong listings: listed stocks taken from the global "HKEX" market
 * entry and unlisted ones from a global list. InitialCtrl configures both grids, resets their
 * header borders and binds them to lists held in GlobalValues. Scrolling the listed grid runs
 * AskMarketInfo, which uses oldBeginRow/oldEndRow to switch needFreshFlag on rows entering or
 * leaving view, then raises a SendRequest InfoEvent through InfoHandler. Selection changes and
 * double-clicks on the listed grid are forwarded to subscribers. A context menu built by InitMenu
 * covers the ten-level quote view, adding to a custom list, column setup and column widths, and it
 * shares flags and the selected stock with the rest of the program through GlobalValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.Menu;
using CommonClassLib;
using FenneLio.FormMarket;

namespace FenneLio
{
    public partial class ZDIPOCtrl : UserControl
    {
        /// <summary>
        /// The menu items and the popup menu are not created by InitializeComponent. They stay null
        /// until InitMenu runs, which is why RstMenuStatus checks for null.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_SetSkin;
        private ContextMenuStrip MarketPopMenu;
        private List<ColumnDisplayInfo> itemLst = new List<ColumnDisplayInfo>();
        private List<ZDOptionCtrl.Products> productLst = new List<ZDOptionCtrl.Products>();
        private List<JiaoYiSuoInfo> exchangeLst = new List<JiaoYiSuoInfo>();
        private List<UseContract> contractInExchangeLst = new List<UseContract>();
        private List<string> yearMonthList = new List<string>();
        private List<StockInfo> newIpoLst = new List<StockInfo>();

        public ZDIPOCtrl()
        {
            InitializeComponent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        public bool IsLoaded;

        /// <summary>
        /// CheckOnClick is set in InitMenu, so Checked has already flipped by the time Click fires.
        /// This handler copies the new state into the global flag, then ShowOrHideFiveMarket tells
        /// the host form.
        /// </summary>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation( "自选行情窗体右键菜单是否显示十档行情操作");
                if (toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                ShowOrHideFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses only the first selected row. The text of whichever menu item raised the click is
        /// passed on together with that row's stock, so the same handler can serve every generated
        /// submenu entry.
        /// </summary>
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("右键菜单打开加入自选操作");
                ZDMarketGridView dgv = dgvNewIpo;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    StockInfo info = dgv.SelectedRows[0].DataBoundItem as StockInfo;
                    // A row with an empty code is refused with a localized message instead of
                    // being added.
                    if (string.IsNullOrEmpty(info.code))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100863"),GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, info, true);
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The dialog edits the grid's own column config file. Columns are rebuilt from that file
        /// only when the dialog returns OK; a cancel leaves the current columns untouched.
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation( "行情窗体右键菜单打开设置列头操作");
                ZDMarketGridView dgv = dgvNewIpo;
                FormSetPropertyDisplay dlg = new FormSetPropertyDisplay(dgv.strFilePath);
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                dgv.InitColumns(dgv.strFilePath, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单调整列宽操作");
                GlobalFunctions.ChangeGridViewColumnWidth(dgvNewIpo, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// After the shared helper adjusts the menu, the currently selected stock is stored in the
        /// Tag of the global alarm item, which InitMenu puts on this menu.
        /// </summary>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
                ContextMenuStrip menu = sender as ContextMenuStrip;
                if (menu == null)
                {
                    return;
                }
                GlobalFunctions.ContextMenuStripOpening(menu);
                GlobalValues.ToolStripMenuItem_SetAlarm.Tag = GlobalValues.currSelectedStockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGridView_MarketList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                bool initColumnFlag = GlobalValues.isInitColumns;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The receive flag is cleared for the whole handler and set back at the end, even when an
        /// exception was caught. A horizontal scroll changes no visible rows, so it only repaints
        /// and returns early.
        /// </summary>
        private void dataGridView_MarketList_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                GlobalValues.startReceiveMarketDataFlag = false;
                if (e != null && e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    dgvNewIpo.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }
                // A vertical scroll recomputes which rows need live quotes and sends a request,
                // then marks needRequestMarket.
                AskMarketInfo();
                AskMarketInfoPre();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            GlobalValues.startReceiveMarketDataFlag = true;
        }

        public event InfoEvent.InfoEventHander InfoHandler;
        public event EventHandler DataGridView_SelectionChange;
        /// <summary>
        /// The event is forwarded only when it has subscribers and GlobalValues.NeedSynMarketInfo
        /// is true; otherwise it is dropped.
        /// </summary>
        private void dataGridView_MarketList_SelectionChanged(object sender, EventArgs e)
        {
            if (DataGridView_SelectionChange != null)
            {
                if (!GlobalValues.NeedSynMarketInfo)
                {
                    return;
                }


                if (DataGridView_SelectionChange != null)
                {
                    DataGridView_SelectionChange(sender, e);
                }
            }
        }

        public event DataGridViewCellEventHandler DataGridViewCell_Click;

        public event DataGridViewCellEventHandler DataGridViewCell_DblClick;

        #region 初始化 绑定数据 处理事件
        /// <summary>
        /// The grids are configured first because InitIPODgv and InitIpoUnlistedDgv clear
        /// DataSource; BindData must come after them or the binding is lost. Each call subscribes
        /// the grid handlers again, so a second call makes every handler run twice per event.
        /// </summary>
        public void InitialCtrl()
        {
            InitIPODgv(dgvNewIpo, GlobalValues.ColumnDisplayFile_HangQing_IPO);
            InitIpoUnlistedDgv(dgvUnlisted, GlobalValues.ColumnDisplayFile_HangQing_IPOUnlisted);
            resetHeadStyle();
            BindData();
            this.label_NewIPO.Text = GlobalFunctions.getTxtByKey("panel_NewIPO_label_NewIPO");
            this.label_UnlistedIpo.Text = GlobalFunctions.getTxtByKey("panel_IPOUnlisted_label_IpoUnlisted");
        }

        /// <summary>
        /// Assignment inside the class replaces every existing subscriber with this single handler.
        /// AskMarketInfo and ShowOrHideFiveMarket send through it, and InitMenu passes its current
        /// value to SetSkinMenu, so it should be set before InitMenu runs.
        /// </summary>
        public void SetHoldInfoHander(InfoEvent.InfoEventHander handler)
        {
            this.InfoHandler = handler;
        }

        /// <summary>
        /// The same add-to-custom-list click handler is handed by reference to the global builder,
        /// which fills the submenu of toolStripMenuItem_AddSelfDefine.
        /// </summary>
        public void GenerateSelfDefineSubMenu()
        {
            try
            {
                EventHandler selfDefineMenuItemClick = new EventHandler(toolStripMenuItem_AddSelfDefine_Click);
                GlobalFunctions.generateSelfDefineSubMenu(ref this.toolStripMenuItem_AddSelfDefine, ref selfDefineMenuItemClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Brings the check mark back in line with the global ten-level flag, which other code may
        /// have changed.
        /// </summary>
        public void RstMenuStatus()
        {
            if (toolStripMenuItem_ViewTenMarket != null)
            {
                this.toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;
            }
        }

        public bool needRequestMarket;

        /// <summary>
        /// Only raises needRequestMarket; no request is sent here.
        /// </summary>
        public void AskMarketInfoPre()
        {
            this.needRequestMarket = true;
        }

        /// <summary>
        /// Re-raises selection forwarding as if the listed grid's selection had changed, subject to
        /// the same NeedSynMarketInfo gate.
        /// </summary>
        public void ReSelDgvSelection()
        {
            this.dataGridView_MarketList_SelectionChanged(this.dgvNewIpo, new EventArgs());
        }

        public ZDGridBase GetDgv()
        {
            return this.dgvNewIpo;
        }

        /// <summary>
        /// The global IPODataList is cleared and refilled rather than replaced, so the grid stays
        /// bound to the same list instance that other code holds.
        /// </summary>
        public void BindData()
        {
            GlobalValues.IPODataList.Clear();
            // Keeps stocks listed within the last six months and no later than today, newest
            // first. A stock listed three months ago is kept, one listed seven months ago is
            // dropped, and one listing tomorrow is dropped by the second test.
            List<StockInfo> list = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "HKEX").StockDataCollection.Where(p => p.FListDate.AddMonths(6).Date > DateTime.Now.Date && p.FListDate < DateTime.Now.AddDays(1).Date).OrderByDescending(x => x.FListDate).ToList();
            foreach (var item in list)
            {
                GlobalValues.IPODataList.Add(item);
            }
            // AskMarketInfo and GetViewMarketList read this DataSource as a BindingList<StockInfo>
            // and do nothing when it is any other type.
            dgvNewIpo.DataSource = GlobalValues.IPODataList;
            // The unlisted list is not filled here; only its binding is set.
            dgvUnlisted.DataSource = GlobalValues.IPOUnlistedDataList;
        }

        /// <summary>
        /// Reapplies grid, header and container styles after a skin change. The header panels get
        /// one fixed pair of colors under NightVision and a different fixed color otherwise.
        /// </summary>
        public void RstCtrlColor()
        {
            this.dgvNewIpo.RefreshStyle();
            this.dgvUnlisted.RefreshStyle();
            resetHeadStyle();
            this.zdMarketGridViewContainer1.RefreshStyle(false);
            this.zdMarketGridViewContainer2.RefreshStyle(false);
            panel1.BorderColor = GlobalValues.DataGridGridColor;
            panel_NewIPO.BorderColor = GlobalValues.DataGridGridColor;
            if (ZDSkinManager.Skin == Skin.NightVision)
            {
                panel_NewIPO.BackColor = GlobalFunctions.getHtmlColor("#383b3f", Color.LightGray);
                panel1.BackColor = GlobalFunctions.getHtmlColor("#2a2d31", Color.LightGray);
            }
            else
            {
                panel_NewIPO.BackColor = GlobalFunctions.getHtmlColor("#ffe3ecfc", Color.LightGray);
                panel1.BackColor = GlobalFunctions.getHtmlColor("#ffe3ecfc", Color.LightGray);
            }
            this.splitContainer_IPO.BackColor = GlobalValues.MarketBackColor;
            this.splitContainer_IPO.Panel1.BackColor = GlobalValues.MarketBackColor;
        }

        /// <summary>
        /// The last visible row window, including a one-row margin, as saved by AskMarketInfo. Both
        /// start at 0 and are used to find rows that entered or left view since the previous call.
        /// </summary>
        int oldBeginRow;
        int oldEndRow;
        /// <summary>
        /// The first visible row is estimated by dividing the vertical scroll offset by the column
        /// header height, which is exact only while that height equals the row height. For example,
        /// an offset of 230 with a height of 23 gives row 10, and with 9 displayed rows endRow is
        /// 19.
        /// </summary>
        public void AskMarketInfo()
        {
            int beginRow = dgvNewIpo.VerticalScrollingOffset / dgvNewIpo.ColumnHeadersHeight;
            int endRow = beginRow + dgvNewIpo.DisplayedRowCount(true);
            BindingList<StockInfo> stockList = dgvNewIpo.DataSource as BindingList<StockInfo>;
            if (null != stockList)
            {
                int preBeginRow = oldBeginRow;
                int preEndRow = oldEndRow;
                int maxRow = dgvNewIpo.RowCount - 1;
                // Widens the window by one row on each side and clamps it to the last row. With 30
                // rows the example 10..19 becomes 9..20; if endRow were 35 it would be cut to 29.
                if (beginRow > 0)
                {
                    beginRow--;
                }
                if (endRow < maxRow)
                {
                    endRow++;
                }
                else if (endRow > maxRow)
                {
                    endRow = maxRow;
                }
                
                // When the Hong Kong stock account is not logged in, the method returns before any
                // flag changes or any window update, so the saved window stays as it was.
                if (AccountManager.StockHK.IsLoggedIn)
                {
                    GlobalValues.startReceiveMarketDataFlag = true;
                }
                else
                {
                    GlobalValues.startReceiveMarketDataFlag = false;
                    return;
                }
                // Scrolling down: rows from preBeginRow-1 up to beginRow-1 stop refreshing, and
                // rows from preEndRow-2 to endRow get any cached quote applied and start
                // refreshing. Going from 9..20 to 14..25 turns off rows 8..13 and turns on rows
                // 18..25. The index checks skip negative and past-the-end rows.
                if (beginRow > preBeginRow)
                {
                    for (int i = preBeginRow - 1; i < beginRow; i++)
                    {
                        if (i >= 0 && stockList.Count > i)
                        {
                            stockList[i].needFreshFlag = false;
                        }
                    }
                    for (int i = preEndRow - 2; i <= endRow; i++)
                    {
                        if (i >= 0 && stockList.Count > i)
                        {
                            if (stockList[i].MarketData != null)
                            {
                                stockList[i].updateMarketData();
                            }
                            stockList[i].needFreshFlag = true;
                        }
                    }
                }
                else if (beginRow < preBeginRow)
                {
                    // Scrolling up: rows beginRow-1 to preBeginRow are refreshed and turned on,
                    // and rows past the new endRow up to preEndRow are turned off. Going from
                    // 14..25 to 9..20 turns on rows 8..14 and turns off rows 21..25. An unchanged
                    // beginRow changes no flags.
                    for (int i = beginRow - 1; i <= preBeginRow; i++)
                    {
                        if (i >= 0 && stockList.Count > i)
                        {
                            if (stockList[i].MarketData != null)
                            {
                                stockList[i].updateMarketData();
                            }
                            stockList[i].needFreshFlag = true;
                        }
                    }
                    for (int i = endRow + 1; i <= preEndRow; i++)
                    {
                        if (i >= 0 && stockList.Count > i)
                        {
                            stockList[i].needFreshFlag = false;
                        }
                    }
                }
                // The window is saved even when neither branch ran and even if the loading check
                // below stops the request.
                oldBeginRow = beginRow;
                oldEndRow = endRow;

                GlobalFunctions.logOperation("发行的新股选择行情列表滚动后请求行情，开始行：" + oldBeginRow + ";结束行" + oldEndRow + ";总行数：" + stockList.Count);
                #region 发送请求
                // While global data is loading, no request is sent, but the row flags above have
                // already been updated.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                // Builds a MARKET01 request. The request string is generated from the HKEX grid
                // info and the currently selected stock before the request is handed to the host
                // form.
                NetInfo stockInfo = new NetInfo();
                stockInfo.code = CommandCode.MARKET01;
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "HKEX");
                StockInfo currInfo = GlobalValues.currSelectedStockInfo;
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(dataGridInfo, currInfo);
                stockInfo.todayCanUse = "+T";
                // Nothing is sent or logged when no InfoHandler is set. The request is logged only
                // after it has been passed to the handler.
                if (this.InfoHandler != null)
                {
                    InfoData infodata = new InfoData();
                    infodata.InfoType = (int)InfoEvent.TypeDefine.SendRequest;
                    infodata.Info = stockInfo;
                    InfoHandler(this.FindForm(), new InfoEvent(infodata));
                    GlobalFunctions.logSended(stockInfo.MyToString());
                }
                #endregion
            }
        }

        public void SelStockInfo(StockInfo stkInfo)
        {
            SelCodeInDgv(dgvNewIpo, stkInfo.code);
        }

        /// <summary>
        /// Uses the same row estimate as AskMarketInfo but without the margin, and its bound is
        /// inclusive, so up to DisplayedRowCount + 1 stocks are returned. With offset 0 and 9
        /// displayed rows that is rows 0..9. The result is empty when the source is not a
        /// BindingList&lt;StockInfo&gt; or has no rows.
        /// </summary>
        public List<StockInfo> GetViewMarketList()
        {
            List<StockInfo> retLst = new List<StockInfo>();
            int beginRow = dgvNewIpo.VerticalScrollingOffset / dgvNewIpo.ColumnHeadersHeight;
            int endRow = beginRow + dgvNewIpo.DisplayedRowCount(true);
            BindingList<StockInfo> stockLst = dgvNewIpo.DataSource as BindingList<StockInfo>;
            if (null != stockLst)
            {
                if (stockLst.Count > 0)
                {
                    for (int i = beginRow; i <= endRow; i++)
                    {
                        if (stockLst.Count > i)
                        {
                            StockInfo info = stockLst[i];
                            retLst.Add(info);
                        }
                    }
                }
            }
            return retLst;
        }

        #endregion

        /// <summary>
        /// Columns are cleared and rebuilt from the config file. AutoGenerateColumns is turned off
        /// before BindData binds the list, so binding does not add a column for every StockInfo
        /// property. The global grid list always receives the dgvNewIpo field, whichever grid is
        /// passed in.
        /// </summary>
        private void InitIPODgv(ZDGridBase dgv, string configFile)
        {
            //清除之前的设置
            dgv.Columns.Clear();
            dgv.DataSource = null;
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.AllowDrop = false;
            dgv.InitColumns(configFile, false);
            dgv.AutoGenerateColumns = false;
            dgv.RefreshStyle();
            dgv.VirtualMode = true;
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(Dgv_CellDoubleClick);
            dgv.Scroll += dataGridView_MarketList_Scroll;
            dgv.SelectionChanged += dataGridView_MarketList_SelectionChanged;
            GlobalValues.MarketGridViewList.Add(this.dgvNewIpo);
            dgv.Paint += Dgv_Paint;
        }

        /// <summary>
        /// Same setup as InitIPODgv but without the double-click, scroll and selection handlers and
        /// without global registration, so the unlisted grid neither triggers quote requests nor
        /// forwards selection.
        /// </summary>
        private void InitIpoUnlistedDgv(ZDGridBase dgv, string configFile)
        {
            //清除之前的设置
            dgv.Columns.Clear();
            dgv.DataSource = null;
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.AllowDrop = false;
            dgv.InitColumns(configFile, false);
            dgv.AutoGenerateColumns = false;
            dgv.RefreshStyle();
            dgv.VirtualMode = true;
            dgv.Paint += Dgv_Paint;
        }

        /// <summary>
        /// After each paint, draws a short vertical line in the configured grid color along the
        /// left edge of the grid's top.
        /// </summary>
        private void Dgv_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new System.Drawing.Pen(GlobalValues.SystemColorConfig.MarketGridConfig.GridColor), 0, 0, 0, 26);
        }

        /// <summary>
        /// Creates the menu items with localized text. The ten-level item is check-on-click, shows
        /// the global flag, and is visible only when FormMarketMultiLevel.CanHide is true. The
        /// add-to-custom-list item gets no handler here; its submenu receives one from
        /// GenerateSelfDefineSubMenu at the end.
        /// </summary>
        private void InitMenu(ZDGridBase dgv)
        {
            this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SetSkin = new SetSkinMenu(this.InfoHandler, this);
            // 
            // toolStripMenuItem_ViewTenMarket
            // 
            this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
            this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
            this.toolStripMenuItem_ViewTenMarket.Click += new EventHandler(toolStripMenuItem_ViewTenMarket_Click);
            this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
            this.toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;
            this.toolStripMenuItem_ViewTenMarket.Visible = FormMarketMultiLevel.CanHide;
            // 
            // toolStripMenuItem_AddSelfDefine
            // 
            this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
            this.toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
            // 
            // toolStripMenuItem_SetColumnHead
            // 
            this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
            this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
            this.toolStripMenuItem_SetColumnHead.Click += new EventHandler(toolStripMenuItem_SetColumnHead_Click);
            // 
            // toolStripMenuItem_SetSkin
            // 
            this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
            this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            // 
            // toolStripMenuItem_AutoSizeColumnsWidth
            // 
            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new EventHandler(toolStripMenuItem_AutoSizeColumnsWidth_Click);
            // 
            // MarketPopMenu
            // 
            
            this.MarketPopMenu = new ZDMenuTrip.ZDContextMenuStrip();
            // Only dgvNewIpo gets this menu. The global alarm item is shared, and because a
            // ToolStripItem belongs to one strip at a time, adding it here takes it away from any
            // menu that held it before.
            MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
            this.dgvNewIpo.ContextMenuStrip = this.MarketPopMenu;
            this.MarketPopMenu.Items.AddRange(
                        new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ViewTenMarket,
            this.toolStripMenuItem_AddSelfDefine,
            this.toolStripMenuItem_SetColumnHead,
            GlobalValues.ToolStripMenuItem_SetAlarm,
            this.toolStripMenuItem_AutoSizeColumnsWidth});
            this.MarketPopMenu.Opening += MarketPopMenu_Opening;
            GenerateSelfDefineSubMenu();
        }

        /// <summary>
        /// Tells the host form the ten-level state through InfoHandler: "0" when the global flag is
        /// on and "1" when it is off. Nothing is sent without a handler.
        /// </summary>
        private void ShowOrHideFiveMarket()
        {
            try
            {
                if (GlobalValues.showTenMarket)
                {
                    if (this.InfoHandler != null)
                    {
                        InfoData infodata = new InfoData();
                        infodata.Info = "0";
                        infodata.InfoType = (int)InfoEvent.TypeDefine.TenMarketStatus;
                        this.InfoHandler(this.FindForm(), new InfoEvent(infodata));
                    }
                }
                else
                {
                    if (this.InfoHandler != null)
                    {
                        InfoData infodata = new InfoData();
                        infodata.Info = "1";
                        infodata.InfoType = (int)InfoEvent.TypeDefine.TenMarketStatus;
                        this.InfoHandler(this.FindForm(), new InfoEvent(infodata));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clicks on the header row (index -1) or on an unbound grid are ignored. Selection
        /// subscribers are notified first, without the NeedSynMarketInfo gate that SelectionChanged
        /// applies, and then the double-click subscribers are notified.
        /// </summary>
        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ZDMarketGridView dgv = dgvNewIpo;
            if (dgv.DataSource == null || e.RowIndex < 0)
            {
                return;
            }
            if (DataGridView_SelectionChange != null)
            {
                DataGridView_SelectionChange.Invoke(sender, e);
            }            
            
            if (DataGridViewCell_DblClick != null)
            {
                DataGridViewCell_DblClick(sender, e);
            }
        }

        /// <summary>
        /// Scans the rows in order and stops at the first bound StockInfo whose code matches. It
        /// selects that row and scrolls dgvNewIpo so the row is at the top. It returns false for an
        /// empty grid or when no code matches.
        /// </summary>
        private bool SelCodeInDgv(ZDGridBase dgv, string code)
        {
            if (dgv.RowCount > 0)
            {
                StockInfo info = null;
                foreach (DataGridViewRow item in dgv.Rows)
                {
                    info = item.DataBoundItem as StockInfo;
                    if (null != info)
                    {
                        if (info.code == code)
                        {
                            item.Selected = true;
                            dgvNewIpo.FirstDisplayedScrollingRowIndex = item.Index; 
                            dgvNewIpo.HorizontalScrollingOffset = dgvNewIpo.HorizontalScrollingOffset; 
                            return true;
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Leaves only bottom and right single borders on both grids' headers.
        /// ColumnHeadersBorderStyle is assigned first because setting it overwrites all four
        /// advanced sides.
        /// </summary>
        private void resetHeadStyle()
        {
            try
            {
                this.dgvNewIpo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.dgvNewIpo.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                this.dgvNewIpo.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                this.dgvNewIpo.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                this.dgvNewIpo.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;

                this.dgvUnlisted.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.dgvUnlisted.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                this.dgvUnlisted.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                this.dgvUnlisted.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                this.dgvUnlisted.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// runs, which disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 工具和服务建议-组件设计器生成的代码

        // 注意: 以下代码是供组件设计器所必需的
        // 可以使用组件设计器对其进行修改
        // 请不要用代码编辑器对其进行修改。

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_NewIPO;
        private System.Windows.Forms.SplitContainer splitContainer_IPO;
        private PanelWithCustomBorder panel_NewIPO;
        private PanelWithCustomBorder panel1;
        private System.Windows.Forms.Label label_UnlistedIpo;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvNewIpo;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvUnlisted;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer zdMarketGridViewContainer1;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer zdMarketGridViewContainer2;
        /// <summary>
        /// Lays out a horizontal split with listed stocks on top and unlisted stocks below. Each
        /// half has a bordered header panel docked at the top with a label whose text InitialCtrl
        /// replaces with localized text. Each grid has its own scroll bars turned off, sits in a
        /// ZDMarketGridViewContainer through that container's View property, and uses rows 23
        /// pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_NewIPO = new System.Windows.Forms.Label();
            this.splitContainer_IPO = new System.Windows.Forms.SplitContainer();
            this.zdMarketGridViewContainer1 = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvNewIpo = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.panel_NewIPO = new BaseLib.PanelWithCustomBorder();
            this.zdMarketGridViewContainer2 = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvUnlisted = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.panel1 = new BaseLib.PanelWithCustomBorder();
            this.label_UnlistedIpo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_IPO)).BeginInit();
            this.splitContainer_IPO.Panel1.SuspendLayout();
            this.splitContainer_IPO.Panel2.SuspendLayout();
            this.splitContainer_IPO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewIpo)).BeginInit();
            this.panel_NewIPO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnlisted)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_NewIPO
            // 
            this.label_NewIPO.AutoSize = true;
            this.label_NewIPO.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_NewIPO.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NewIPO.Location = new System.Drawing.Point(0, 4);
            this.label_NewIPO.Margin = new System.Windows.Forms.Padding(0);
            this.label_NewIPO.Name = "label_NewIPO";
            this.label_NewIPO.Size = new System.Drawing.Size(65, 12);
            this.label_NewIPO.TabIndex = 1;
            this.label_NewIPO.Text = "已上市新股";
            this.label_NewIPO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer_IPO
            // 
            this.splitContainer_IPO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_IPO.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_IPO.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer_IPO.Name = "splitContainer_IPO";
            this.splitContainer_IPO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_IPO.Panel1
            // 
            this.splitContainer_IPO.Panel1.Controls.Add(this.zdMarketGridViewContainer1);
            this.splitContainer_IPO.Panel1.Controls.Add(this.panel_NewIPO);
            this.splitContainer_IPO.Panel1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 3);
            // 
            // splitContainer_IPO.Panel2
            // 
            this.splitContainer_IPO.Panel2.Controls.Add(this.zdMarketGridViewContainer2);
            this.splitContainer_IPO.Panel2.Controls.Add(this.panel1);
            this.splitContainer_IPO.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.splitContainer_IPO.Size = new System.Drawing.Size(998, 503);
            this.splitContainer_IPO.SplitterDistance = 253;
            this.splitContainer_IPO.SplitterWidth = 2;
            this.splitContainer_IPO.TabIndex = 16;
            // 
            // zdMarketGridViewContainer1
            // 
            this.zdMarketGridViewContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdMarketGridViewContainer1.Location = new System.Drawing.Point(3, 24);
            this.zdMarketGridViewContainer1.Name = "zdMarketGridViewContainer1";
            this.zdMarketGridViewContainer1.Size = new System.Drawing.Size(995, 226);
            this.zdMarketGridViewContainer1.TabIndex = 14;
            this.zdMarketGridViewContainer1.UseCustomerStyle = true;
            this.zdMarketGridViewContainer1.View = this.dgvNewIpo;
            // 
            // dgvNewIpo
            // 
            this.dgvNewIpo.AddScrollRowCount = true;
            this.dgvNewIpo.BackgroundColor = System.Drawing.Color.Black;
            this.dgvNewIpo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNewIpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNewIpo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvNewIpo.Location = new System.Drawing.Point(0, 0);
            this.dgvNewIpo.Margin = new System.Windows.Forms.Padding(0);
            this.dgvNewIpo.Name = "dgvNewIpo";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNewIpo.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNewIpo.RowTemplate.Height = 23;
            this.dgvNewIpo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvNewIpo.ShowCellErrors = false;
            this.dgvNewIpo.ShowCellToolTips = false;
            this.dgvNewIpo.ShowEditingIcon = false;
            this.dgvNewIpo.ShowRowErrors = false;
            this.dgvNewIpo.Size = new System.Drawing.Size(990, 226);
            this.dgvNewIpo.TabIndex = 40;
            this.dgvNewIpo.UseCustomerStyle = true;
            // 
            // panel_NewIPO
            // 
            this.panel_NewIPO.BorderColor = System.Drawing.Color.Silver;
            this.panel_NewIPO.BorderWidth = 1;
            this.panel_NewIPO.Controls.Add(this.label_NewIPO);
            this.panel_NewIPO.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_NewIPO.DownBorderFlag = true;
            this.panel_NewIPO.LeftBorderFlag = false;
            this.panel_NewIPO.Location = new System.Drawing.Point(3, 0);
            this.panel_NewIPO.Margin = new System.Windows.Forms.Padding(0);
            this.panel_NewIPO.Name = "panel_NewIPO";
            this.panel_NewIPO.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_NewIPO.RightBorderFlag = false;
            this.panel_NewIPO.Size = new System.Drawing.Size(995, 24);
            this.panel_NewIPO.TabIndex = 13;
            this.panel_NewIPO.UpBorderFlag = true;
            // 
            // zdMarketGridViewContainer2
            // 
            this.zdMarketGridViewContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdMarketGridViewContainer2.Location = new System.Drawing.Point(3, 24);
            this.zdMarketGridViewContainer2.Name = "zdMarketGridViewContainer2";
            this.zdMarketGridViewContainer2.Size = new System.Drawing.Size(995, 224);
            this.zdMarketGridViewContainer2.TabIndex = 41;
            this.zdMarketGridViewContainer2.UseCustomerStyle = true;
            this.zdMarketGridViewContainer2.View = this.dgvUnlisted;
            // 
            // dgvUnlisted
            // 
            this.dgvUnlisted.AddScrollRowCount = true;
            this.dgvUnlisted.BackgroundColor = System.Drawing.Color.Black;
            this.dgvUnlisted.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnlisted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnlisted.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvUnlisted.Location = new System.Drawing.Point(0, 0);
            this.dgvUnlisted.Margin = new System.Windows.Forms.Padding(0);
            this.dgvUnlisted.Name = "dgvUnlisted";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUnlisted.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUnlisted.RowTemplate.Height = 23;
            this.dgvUnlisted.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvUnlisted.ShowCellErrors = false;
            this.dgvUnlisted.ShowCellToolTips = false;
            this.dgvUnlisted.ShowEditingIcon = false;
            this.dgvUnlisted.ShowRowErrors = false;
            this.dgvUnlisted.Size = new System.Drawing.Size(990, 224);
            this.dgvUnlisted.TabIndex = 40;
            this.dgvUnlisted.UseCustomerStyle = true;
            // 
            // panel1
            // 
            this.panel1.BorderColor = System.Drawing.Color.Silver;
            this.panel1.BorderWidth = 1;
            this.panel1.Controls.Add(this.label_UnlistedIpo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.DownBorderFlag = true;
            this.panel1.LeftBorderFlag = false;
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel1.RightBorderFlag = false;
            this.panel1.Size = new System.Drawing.Size(995, 24);
            this.panel1.TabIndex = 14;
            this.panel1.UpBorderFlag = true;
            // 
            // label_UnlistedIpo
            // 
            this.label_UnlistedIpo.AutoSize = true;
            this.label_UnlistedIpo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UnlistedIpo.Location = new System.Drawing.Point(0, 4);
            this.label_UnlistedIpo.Margin = new System.Windows.Forms.Padding(0);
            this.label_UnlistedIpo.Name = "label_UnlistedIpo";
            this.label_UnlistedIpo.Size = new System.Drawing.Size(65, 12);
            this.label_UnlistedIpo.TabIndex = 1;
            this.label_UnlistedIpo.Text = "未上市新股";
            this.label_UnlistedIpo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZDIPOCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_IPO);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDIPOCtrl";
            this.Size = new System.Drawing.Size(998, 503);
            this.splitContainer_IPO.Panel1.ResumeLayout(false);
            this.splitContainer_IPO.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_IPO)).EndInit();
            this.splitContainer_IPO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewIpo)).EndInit();
            this.panel_NewIPO.ResumeLayout(false);
            this.panel_NewIPO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnlisted)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
