/*
 * Drives a combined news and recommended-products window: a tab strip chooses between three news
 * lists, an IPO list and a product grid, and the NewsType property switches which panel and data
 * source is shown. News and IPO items arrive from a websocket client on another thread; they are
 * marshalled to the UI thread, de-duplicated, sorted newest first into shared global lists and
 * then re-filtered for the grid. The product grid is bound to the global product list and filtered
 * in place by hiding rows, while sort, scroll and selection are saved before and restored after
 * refreshes. Messages go to the host through InfoHandler and come back through SendInfoToFrom, so
 * most requests do nothing until the host has subscribed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using BaseLib.Bean;
using BaseLib.ZDMenuTrip;
using BaseLib.Menu;

using CommonClassLib;
using BaseLib.DraraVio;
using NewsLib;
namespace FenneLio
{
    /// <summary>  
    /// 商品基本情报
    /// </summary>  
    public partial class FormRecommendedProductLst : DummyDoc,FormInterface
    {
        /// <summary>
        /// 画面菜单项：调整列宽
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;

        /// <summary>
        /// 画面菜单项：十档行情切换界面
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;

        /// <summary>
        /// 画面菜单项：设置列头
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;

        /// <summary>
        /// 画面菜单项：设置皮肤
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetSkin;

        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenuStrip MarketPopMenu;

        /// <summary>
        /// Outbound channel to the host; every request, sync and menu notification in this class
        /// goes through it, and most senders skip the send when it is null.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 界面背景图片
        /// </summary>
        private Image WinBackImage;

        /// <summary>
        /// 画面背景图片
        /// </summary>
        public Image winBackImage
        {
            // Applies the image only when it differs from the current one, so assigning the same
            // image again does not repaint the form.
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
            get
            {
                return WinBackImage;
            }
        }

        /// <summary>
        /// 添加索引
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 当前画面分类 0-今闻集锦 1-财经新闻集锦 2-技术点评集锦 3-IPO 4-推荐商品
        /// </summary>
        private ZDEnumCls.NewsType winType = ZDEnumCls.NewsType.Rcmd;

        /// <summary>
        /// Current view; each news, IPO and recommended tab maps to one value, and changing it
        /// rebuilds the visible grid.
        /// </summary>
        public ZDEnumCls.NewsType NewsType
        {
            get { return winType; }
            set
            {
                // Comparing before assigning stops recursion: setting SelectedIndex raises
                // tabHeader_SelectedIndexChanged, which sets this property to the same value, and
                // that call does nothing because winType was already updated.
                if (winType != value)
                {
                    winType = value;
                    // The tab index is the enum's integer value, so the page order built in
                    // InitTabCtrl must match the enum order.
                    tabHeader.SelectedIndex = (int)value;
                    RstDgvByCurType();
                }
            }
        }

        /// <summary>
        /// 互动窗口调用新闻集锦标志（0-互动窗口调用 1- 行情互动窗口调用）
        /// </summary>
        private int infoFrmMode;

        /// <summary>
        /// Mode 0 forces the rumour list and hides the tab strip, mode 1 keeps the chosen tab with
        /// the strip visible, and mode 2 replaces everything with the embedded browser; any other
        /// value is stored but changes nothing on screen.
        /// </summary>
        public int InfoFrmMode
        {
            get { return infoFrmMode; }
            set
            {
                infoFrmMode = value;
                if (infoFrmMode == 0)
                {
                    pnlNewStock.Visible = false;
                    // Assigning NewsType first rebinds dgvNews to the rumour list, so the stock
                    // filter on the following lines runs on the right rows.
                    this.NewsType = ZDEnumCls.NewsType.Rum;
                    pnlHeader.Visible = false;
                    filterDataByCurStockCd();
                }
                else if (infoFrmMode == 1)
                {
                    pnlNewStock.Visible = false;
                    pnlHeader.Visible = true;
                    filterDataByCurStockCd();
                }
                else if (infoFrmMode == 2)
                {
                    // Fill docking lets the browser panel cover the grids, which stay in place
                    // underneath.
                    pnlNewStock.Dock = DockStyle.Fill;
                    pnlNewStock.Visible = true;
                    pnlHeader.Visible = false;
                    ShowWebInBrowser();
                }
            }
        }

        /// <summary>
        /// 货币下拉框数据
        /// </summary>
        private List<ComboboxInfo> cmbInfoLst = new List<ComboboxInfo>();

        /// <summary>
        ///  websocket连接信息
        /// </summary>
        private NewsInfoClientObj clientObj;
        /// <summary>
        ///  新闻链接信息
        /// </summary>
        string webUrl = "";
        /// <summary>
        /// The sort and scroll state below is written by SaveSortedAndSelection and read back by
        /// LoadSortedAndSelection, so that a refresh of the product grid does not lose the user's
        /// place.
        /// </summary>
        public DataGridViewColumn sortedCol;
        public int selRowIdx, selColIdx, displayRowIdx, displyaColIdx;
        public SortOrder dgvSortOrder;
        /// <summary>
        /// Set only after InitialForm has run; the tab handler ignores selection changes until
        /// then, because rebuilding the tabs fires that event.
        /// </summary>
        private bool isLoaded = false;
        public const int FORM_KEY = 2027;

        #region Form窗体函数处理

        /// <summary>
        /// The websocket client is created here and its news callbacks are wired before the form
        /// loads, so news can arrive before the grids are bound; the callbacks add to the global
        /// lists and re-filter the grid.
        /// </summary>
        public FormRecommendedProductLst()
        {
            InitializeComponent();
            winlanguage = GlobalValues.currentLanguage;
            winBackImage = GlobalValues.background;
            // Static subscription to login changes for every account type; the handler reacts only
            // to futures accounts.
            BaseLib.AccountManager.OnLoginStateChanged += new EventHandler(AccountManager_OnLoginStateChanged);
            clientObj = new NewsInfoClientObj(this);
            clientObj.client.OnIPONewsArrived += client_OnIPONewsArrived;
            clientObj.client.OnStockNewsArrived += client_OnStockNewsArrived;
           
        }

      
        #region 事件处理

        /// <summary>
        /// 画面加载
        /// </summary>
        private void FormRecommendedProductLst_Load(object sender, EventArgs e)
        {
            InitialForm();
            isLoaded = true;
        }
        /// <summary>
        /// Runs after Load, once the controls have real sizes, so ResizeForm can measure fonts and
        /// lay out the condition bar; the market combo is fixed to a preset value and locked, and
        /// the other two get preset values.
        /// </summary>
        private void FormRecommendedProductLst_Shown(object sender, EventArgs e)
        {
            ResizeForm();
            cmbMarket.SelectedValue = "3";
            cmbMarket.ReadOnly = true;
            cmbMarket.Enabled = false;
            cmbType.SelectedValue = "0";
            cmbCurrency.SelectedValue = "0";
            // Does nothing while dgvCommondityInfo has no data source, which is the case until the
            // recommended tab has been opened at least once.
            ShowDataByCondition();
        }
        /// <summary>
        ///画面exit
        /// </summary>
        private void FormRecommendedProductLst_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exceptions are only logged, so a failure to save the column layout never stops the
            // form from closing.
            try
            {
                GlobalFunctions.logOperation("推荐商品窗体关闭操作");      
                string strPath = GlobalValues.ColumnDisplayFile_ProductInfo_ViewList;
                string configFullName = "";
                configFullName = GlobalFunctions.GetConfigFileOrDefaultFile(strPath);
                // Saves the product grid's column widths and order so that the next InitColumns
                // call restores them.
                GlobalFunctions.SavehangqingheadInfo(dgvCommondityInfo, configFullName, strPath);
                // Unregisters this window with the key the host supplied through setAddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }

        }
        /// <summary>
        /// 窗体皮肤设置
        /// </summary>
        public override void changeFormSkinNo()
        {
            // Re-applies theme colours from global values; it is also called from InitialForm, so
            // the first display uses the current skin.
            base.changeFormSkinNo();
            dgvCommondityInfo.setStyle(GlobalValues.DrabetorGe, true);
            dgvNews.setStyle(GlobalValues.DrabetorGe, true);
            pnlConditionTitle.BorderColor = GlobalValues.DataGridGridColor;
            pnlCondition.BorderColor = GlobalValues.DataGridGridColor;
            lblTitle.ForeColor = GlobalValues.MarketDataForeColor;
            lblTitle.BackColor = GlobalValues.MarketBackColor;
            lblDate.ForeColor = GlobalValues.MarketDataForeColor;
            lblDate.BackColor = GlobalValues.MarketBackColor;
            rtxNews.ForeColor = GlobalValues.MarketDataForeColor;
            rtxNews.BackColor = GlobalValues.MarketBackColor;
            pnlNewsContent.BackColor = GlobalValues.MarketBackColor;
            lblSearchHint.ForeColor = GlobalValues.DisableColor;
        }

        private void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            var info = sender as AccountDataInfo;
            if (info == null) return;
            // Any state other than logged in or logging in counts as logged out; for a futures
            // account the per-user fees are then reset to each product's defaults.
            if (info.LoginState != AccountState.Login && info.LoginState != AccountState.Logining)
            {
                if (info.TradeType == TradeType.Futures)
                {
                    // Works on a snapshot from ToList, but changes the shared product objects
                    // themselves, so every grid bound to them shows the defaults after it is
                    // refreshed.
                    GlobalValues.ProductInfoLst.ToList().ForEach(x => { x.DotProfit = x.DotProfitDefault; x.DipositMoney = x.DipositMoneyDefault; x.DipositMoneyKeep = x.DipositMoneyKeepDefault; x.Leverage = x.LeverageDefault; });
                    // Login events can come from a worker thread, and grids may only be touched on
                    // the thread that created them.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            dgvCommondityInfo.Refresh();
                        }));
                    }
                    else
                    {
                        dgvCommondityInfo.Refresh();
                    }
                }
            }
            else if (info.LoginState == AccountState.Login && info.TradeType == TradeType.Futures && !string.IsNullOrEmpty(info.UserId))
            {
                // On a futures login with a user id, asks the host for that user's fee list; the
                // reply later reaches SendInfoToFrom.
                SendGetCommondityInfoRequest(CommandCode.GetUserCommondityFeeList, info.UserId);
            }
        }
        /// <summary>
        /// Only the news and IPO panels are resized here; the recommended and browser views use
        /// docking alone.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (NewsType != ZDEnumCls.NewsType.Rcmd && NewsType != ZDEnumCls.NewsType.NewStock)
            {
                pnlNews.Width = pnlNews.Parent.Width;
                if (NewsType != ZDEnumCls.NewsType.IPO)
                {
                    // Articles use a split view, grid on the left half and text on the right,
                    // while the IPO list has no article text and takes the full width.
                    dgvNews.Width = pnlNews.Width / 2;
                }
                else
                {
                    dgvNews.Width = pnlNews.Width;
                }
            }
        }
        /// <summary>
        /// Forwards the clicked menu item itself as the payload, so the host decides which
        /// synchronised form to show.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler == null)
                return;
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(infoData));
        }
        /// <summary>
        /// 搜索框获得焦点
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            // lblSearchHint is a placeholder drawn over the text box; it is hidden while the box
            // has focus.
            if (lblSearchHint.Visible)
            {
                lblSearchHint.Visible = false;
            }
        }
        /// <summary>
        /// 搜索框提示文本单击
        /// </summary>
        private void lblSearchHint_Click(object sender, EventArgs e)
        {
            lblSearchHint.Visible = false;
            txtSearch.Focus();
        }
        /// <summary>
        /// 搜索框失去焦点
        /// </summary>
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            // The placeholder comes back only when the box is left empty, so typed text is never
            // covered.
            if (!lblSearchHint.Visible && string.IsNullOrEmpty(txtSearch.Text))
            {
                lblSearchHint.Visible = true;
            }
        }
        /// <summary>
        /// 新闻正文链接打开
        /// </summary>
        private void rtxNews_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The clicked text only triggers the action; the address opened is webUrl, taken from
            // the article's address line in OpenNewsForm, and it is passed to the shell only if it
            // parses as an absolute http or https URI.
            if (!string.IsNullOrEmpty(e.LinkText))
            {
                Uri uri;
                if (Uri.TryCreate(webUrl, UriKind.Absolute, out uri) &&
                    (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(uri.AbsoluteUri);
                }
            }
        }
        /// <summary>
        /// 搜索栏检索
        /// </summary>
        private void txtSearch_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            // Every change to a search condition re-runs the whole filter over all product rows.
            ShowDataByCondition();
        }

        private void cmbMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDataByCondition();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDataByCondition();
        }

        private void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDataByCondition();
        }
        /// <summary>
        /// Clicks, header sorts and up or down keys all record the grid state, so a later
        /// LoadSortedAndSelection returns the user to that row and sort.
        /// </summary>
        private void dgvCommondityInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SaveSortedAndSelection();
        }
        private void dgvCommondityInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row, which has no product behind it.
            if (e.RowIndex == -1) return;
            InfoData infodata = new InfoData();
            string abbreviation = dgvCommondityInfo.Rows[e.RowIndex].Cells[0].Value.ToString();
            // Column 2 holds the product code that is matched against contract numbers by prefix.
            string code = dgvCommondityInfo.Rows[e.RowIndex].Cells[2].Value.ToString();
            // Tries three lookups, each wider than the one before: the main contract of product
            // type "F", then any type "F" contract, then any contract whose number starts with the
            // code; if none match, the double click does nothing.
            StockInfo stockinfo = GlobalValues.AllMarketInfoListFutures.Where(x => x.commodityNo.StartsWith(code) && x.productType == "F" && x.IsMain).FirstOrDefault();
            if (stockinfo == null) stockinfo = GlobalValues.AllMarketInfoListFutures.Where(x => x.commodityNo.StartsWith(code) && x.productType == "F").FirstOrDefault();
            if (stockinfo == null) stockinfo = GlobalValues.AllMarketInfoListFutures.Where(x => x.commodityNo.StartsWith(code)).FirstOrDefault();
            if (stockinfo == null) return;
            // When the contract points to a main reference contract, that reference becomes the
            // global selection instead of the contract itself.
            if (stockinfo.MainReferenceStockInfo != null) GlobalValues.currSelectedStockInfo = stockinfo.MainReferenceStockInfo;
            else GlobalValues.currSelectedStockInfo = stockinfo;
            InfoData info = new InfoData();
            info.InfoType = 1225;
            info.Info = 2000;
            InfoHandler(this, new InfoEvent(info));
        }
        private void dgvCommondityInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SaveSortedAndSelection();
        }

        private void dgvCommondityInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                SaveSortedAndSelection();
            }
        }

        private void dgvCommondityInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }

        private void dgvCommondityInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with index -1 and are left as they are.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            if (e.ColumnIndex == 4)
            {
                int starCnt = 0;
                int.TryParse(GetValue(e.Value), out starCnt);
                // Column 4 shows a count as stars: a value of 3 becomes "★★★", and text that does
                // not parse gives 0 and so an empty cell.
                e.Value = "".PadLeft(starCnt,'★');
            }
            else if (e.ColumnIndex >= 5 && e.ColumnIndex <= 9)
            {
                string val = GetValue(e.Value);
                if (val.IndexOf(".") != -1)
                {
                    // Removes trailing zeros and then a dangling dot: "1.2500" becomes "1.25" and
                    // "10.00" becomes "10"; values without a dot are left alone, so "100" keeps
                    // its zeros.
                    val = val.Trim().TrimEnd('0').TrimEnd('.');
                }
                e.Value = val;
            }else if (e.ColumnIndex == 10)
            {
                // Column 10 holds a product type code that is turned into a display text through a
                // key such as "Common_cmbType_" followed by the value.
                string productType=$"Common_cmbType_{e.Value}";
                e.Value = GlobalFunctions.getTxtByKey(productType);
            }
            else if (e.ColumnIndex == 11 || e.ColumnIndex == 12)
            {
                decimal val=0;
                decimal.TryParse(GetValue(e.Value), out val);
                // Columns 11 and 12 are rounded to two decimals, so 3.456 shows as "3.46" and text
                // that does not parse shows as "0.00".
                e.Value = string.Format("{0:0.00}", val);
            }
            else if (e.ColumnIndex == 13)
            {
                int val = 0;
                int.TryParse(GetValue(e.Value), out val);
                // Groups thousands: 1234567 shows as "1,234,567", and 0 shows as "0" because of
                // the final 0 placeholder.
                e.Value = string.Format("{0:#,#0}", val);
            }
        }

        /// <summary>
        /// 列宽改变事件，保存列头宽度和顺序设定
        /// </summary>
        private void dgvCommondityInfo_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Skipped while columns are being built, so the widths set during InitColumns are
                // not written back as user changes.
                if (GlobalValues.isInitColumns) return;
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // The grid carries its own layout file path; the saved file is either the user's
                // file or the default for that path.
                string configFullName = GlobalFunctions.GetConfigFileOrDefaultFile(dgv.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv, configFullName, dgv.strFilePath);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /*-----------------------------3个表格的公共事件开始---------------------------------------------------*/
        #region 表格，列中单元格鼠标双击
        private void dataGrid_NewsInfo_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体选择一条数据操作");
                // CurrentRow is null while the grid is empty or being rebound, for example when
                // InitNewsDataGrid calls this directly.
                if (dgvNews.CurrentRow != null)
                {
                    DataGridViewRow row = dgvNews.CurrentRow;
                    if (row.DataBoundItem is NewsInfo)
                    {
                        NewsInfo item = row.DataBoundItem as NewsInfo;
                        // A news row fills the title, date and text pane on the right.
                        OpenNewsForm(item);
                    }
                    else if (row.DataBoundItem is IPOInfo)
                    {

                        // IPO rows have no article, so the detail pane is cleared.
                        lblDate.Text = "";
                        lblTitle.Text = "";
                        rtxNews.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 滚动条事件
        /// <summary>
        /// 滚动条滚动时调用
        /// </summary>
        private void dataGrid_NewsInfo_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Past 400 rows no more pages are requested, which caps how far scrolling can grow
                // the list.
                if (dgvNews.RowCount > 400) return;
                // Loads more only for a downward vertical scroll that reaches the last page while
                // no merge is running; with 50 rows and 20 fully shown, it fires when the new
                // scroll value is 30.
                if (ScrollOrientation.VerticalScroll == e.ScrollOrientation
                    && e.NewValue == (dgvNews.RowCount - dgvNews.DisplayedRowCount(true))
                    && e.NewValue > e.OldValue && clientObj.isAddDataFlag)
                {
                    // The handler is taken off while the request is made and put back afterwards,
                    // so scroll events raised in the meantime do not send a second request.
                    dgvNews.Scroll -= new ScrollEventHandler(dataGrid_NewsInfo_Scroll);

                    var item = dgvNews.Rows[dgvNews.RowCount - 1].DataBoundItem as NewsInfo;
                    // Asks for 10 more items older than the last row, using that row's id and date
                    // as the position to continue from.
                    clientObj.client.QueryHKStock("NOW", 10, new string[] { item.newsID, item.newsDate });

                    dgvNews.Scroll += new ScrollEventHandler(dataGrid_NewsInfo_Scroll);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 行编辑时触发
        /// <summary>
        /// Rows added from the bound list, such as pushed news, are re-filtered at once so the
        /// stock filter also covers them.
        /// </summary>
        private void dataGrid_NewsInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            filterDataByCurStockCd();
        }
        #endregion
        #region 表格，单元格单击事件
        /// <summary>
        /// 点击单元格时触发
        /// </summary>
        /// <param name="sender">表格控件</param>
        /// <param name="e">事件对象</param>
        private void dataGrid_NewsInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column name decides the action; only the related-stocks column reacts to a
            // single click.
            var columnName = dgvNews.Columns[e.ColumnIndex].Name;
            var row = dgvNews.CurrentRow;

            if (row.DataBoundItem is NewsInfo)
            {
                var item = row.DataBoundItem as NewsInfo;
                if (columnName == "related_Stocks" && !string.IsNullOrEmpty(item.related_Stocks))
                {
                    // related_Stocks is a comma-separated list; several codes open a chooser
                    // dialog, a single code is looked up directly.
                    var stockCodes = item.related_Stocks.Split(',');
                    if (stockCodes.Length > 1)
                    {
                        var stockForm = new FormRelatedStock();
                        stockForm.Init(stockCodes);
                        stockForm.StartPosition = FormStartPosition.CenterScreen;
                        stockForm.ShowDialog();
                        // Called after the modal dialog closes, so it sends whatever selection the
                        // dialog left in the global selection.
                        SynchroStockInfo();
                    }
                    else
                    {
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(item.related_Stocks);
                        if (stockInfo != null)
                        {
                            GlobalValues.currSelectedStockInfo = stockInfo;
                            // The global selection is set first, because SynchroStockInfo sends
                            // GlobalValues.currSelectedStockInfo and not a parameter.
                            SynchroStockInfo();
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 列宽改变事件，保存列头宽度和顺序设定
        /// </summary>
        private void dataGrid_NewsInfo_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (GlobalValues.isInitColumns) return;
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                string configFullName = GlobalFunctions.GetConfigFileOrDefaultFile(dgv.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv, configFullName, dgv.strFilePath);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 3个表格的公共事件
        /*-----------------------------3个表格的公共事件结束----------------------------------------------------*/

        #region 右键菜单处理
        /// <summary>
        /// 右键菜单：调整列宽度
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("推荐商品窗体右键菜单调整列宽操作");
                // The menu is shared by both grids, so the current view decides which grid gets
                // the action.
                if (NewsType == ZDEnumCls.NewsType.Rcmd)
                {
                    GlobalFunctions.ChangeGridViewColumnWidth(dgvCommondityInfo, false);
                }
                else
                {
                    GlobalFunctions.ChangeGridViewColumnWidth(dgvNews, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单：设定列表表头显示
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("推荐商品窗体右键菜单打开设置列头显示操作");
                if (NewsType == ZDEnumCls.NewsType.Rcmd)
                {
                    // The product grid uses the fixed product layout file, while the news grid
                    // uses the path it was set up with, which changes with the tab.
                    string configFileName = GlobalValues.ColumnDisplayFile_ProductInfo_ViewList;
                    FormSetColumnHead s = new FormSetColumnHead(GetFromKey(), configFileName, dgvCommondityInfo);
                    s.ShowDialog();
                }
                else
                {
                    string configFileName = dgvNews.strFilePath;
                    FormSetColumnHead s = new FormSetColumnHead(GetFromKey(), configFileName, dgvNews);
                    s.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单：十档行情开关
        /// </summary>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("推荐商品窗体右键菜单是否显示十档行情操作");
                // CheckOnClick has already flipped Checked before Click runs, so the new state is
                // copied into the global flag.
                if (toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                ShowFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion
        /// <summary>
        /// 选项卡切换
        /// </summary>
        private void tabHeader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The early return covers start-up, when InitTabCtrl clears and rebuilds pages, and
            // pages without a tag.
            if (!isLoaded || tabHeader.SelectedTab == null || tabHeader.SelectedTab.Tag == null) return;
            if (tabHeader.SelectedTab.Tag.ToString() == "NOW")
            {
                NewsType = ZDEnumCls.NewsType.Now;
            }
            else if (tabHeader.SelectedTab.Tag.ToString() == "RUM")
            {
                NewsType = ZDEnumCls.NewsType.Rum;
            }
            else if (tabHeader.SelectedTab.Tag.ToString() == "TA")
            {
                NewsType = ZDEnumCls.NewsType.TA;
            }
            else if (tabHeader.SelectedTab.Tag.ToString() == "IPO")
            {
                NewsType = ZDEnumCls.NewsType.IPO;
            }
            else
            {
                // Any other tag, in practice "RCMD", falls back to the recommended products view.
                NewsType = ZDEnumCls.NewsType.Rcmd;
            }
        }

        #endregion

        #region Form函数

        /// <summary>
        /// 取得窗体Key值
        /// </summary>
        /// <returns>窗体key</returns>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        #endregion

        #region 画面显示处理
        /// <summary>
        /// 窗体被激活
        /// </summary>
        public void WindowActived()
        {
            try
            {
                ResizeForm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        /// <summary>
        /// 设定背景图片
        /// </summary>
        public void changeFormBackGround()
        {
            // Marshals to the UI thread, because the image can be set from a non-UI thread through
            // the winBackImage property.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
               {
                   GlobalFunctions.changeFormBackGround(this);
               }));
                return;

            }
            GlobalFunctions.changeFormBackGround(this);
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        /// <summary>
        /// FORM获取消息
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // The message type is a numeric code; for this one Info is cast to bool, and a
                // true value with a logged-in futures account asks for the user's fee list, while
                // anything else redraws the grid and restores its state.
                if (obj.InfoType == 2026)
                {
                    if ((bool)obj.Info && AccountManager.Futures.LoginState == AccountState.Login)
                    {
                        SendGetCommondityInfoRequest(CommandCode.GetUserCommondityFeeList, AccountManager.Futures.UserId);
                    }
                    else
                    {
                        dgvCommondityInfo.Refresh();
                        LoadSortedAndSelection();
                    }
                    // The currency list is rebuilt in both cases, because the product list may now
                    // contain other currencies.
                    RstCurrency();
                }
                else if (obj.InfoType == 1145)
                {
                    // The same code refreshes the product grid in the recommended view, or
                    // re-filters rumours for the selected stock when running as the interactive
                    // rumour window.
                    if (NewsType == ZDEnumCls.NewsType.Rcmd)
                    {
                        dgvCommondityInfo.Refresh();
                        LoadSortedAndSelection();
                    }
                    else if (NewsType == ZDEnumCls.NewsType.Rum && InfoFrmMode == 0)
                    {
                        filterDataByCurStockCd();
                    }
                }
                else if (obj.InfoType == 1246) //通信连接
                {
                    // This branch returns straight away and only asks the news client to connect.
                    if (clientObj != null) clientObj.ConnectNewsSever();
                    return;
                }
                else if (obj.InfoType == 1253) //刷新新闻视图
                {
                    // Re-applies the global mode through the InfoFrmMode setter, which shows or
                    // hides panels and re-filters.
                    InfoFrmMode = GlobalValues.infoFrmMode;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 界面显示处理

        /// <summary>
        /// 设定上下左的边框颜色和标题文本
        /// </summary>
        private void InitialForm()
        {
            // Tabs must exist before NewsType is set further down, because its setter selects a
            // tab by index.
            InitTabCtrl();
            switchMenu1.SelectedName = "X";
            // The combo is unbound before the shared list is cleared, so the control never shows
            // an emptied list.
            cmbCurrency.DataSource = null;
            cmbInfoLst.Clear();
            ComboboxInfo info = new ComboboxInfo();
            info.key = GlobalFunctions.getTxtByKey("Common_All");
            info.txt_zh_CN = GlobalFunctions.getTxtByKey("Common_All");
            info.txt_en_US = GlobalFunctions.getTxtByKey("Common_All");
            info.txt_zh_TW = GlobalFunctions.getTxtByKey("Common_All");
            // The first entry stands for all currencies; ShowDataByCondition treats index 0 as no
            // filter whatever its text is.
            cmbInfoLst.Add(info);
            cmbCurrency.DataSource = cmbInfoLst;
            cmbCurrency.DisplayMember = "key";
            cmbCurrency.ValueMember = "key";
            cmbCurrency.SelectedIndex = 0;

            // Asks the host for the product list; the reply lands in GlobalValues.ProductInfoLst,
            // which the product grid is bound to.
            SendGetCommondityInfoRequest(CommandCode.GetCommondityInfoList);
            // Opens on the first news tab; because isLoaded is still false, the tab event raised
            // by this does not switch the view again.
            NewsType = ZDEnumCls.NewsType.Now;

            changeFormSkinNo();
            switchMenu1.Visible = GlobalValues.isUseSwitchMenu;
        }
        /// <summary>
        /// 初始化表格控件
        /// </summary>
        private void InitTabCtrl()
        {
            tabHeader.TabPages.Clear();
            List<pageInfo> tabLst = new List<pageInfo>();
            pageInfo page = null;
            // Each tag must match the strings checked in tabHeader_SelectedIndexChanged and
            // RstDgvByCurType; the order of the pages sets the tab index used by the NewsType
            // setter.
            page = new pageInfo(GlobalFunctions.getTxtByKey("tabControlEx_news_tabPage_NOW"), "NOW");
            tabLst.Add(page);
            page = new pageInfo(GlobalFunctions.getTxtByKey("tabControlEx_news_tabPage_RUM"), "RUM");
            tabLst.Add(page);
            page = new pageInfo(GlobalFunctions.getTxtByKey("tabControlEx_news_tabPage_TA"), "TA");
            tabLst.Add(page);
            page = new pageInfo(GlobalFunctions.getTxtByKey("tabControlEx_tabPage_IPO"), "IPO");
            tabLst.Add(page);
            page = new pageInfo(GlobalFunctions.getTxtByKey("panel_infocommend_label_infocommend"), "RCMD");
            tabLst.Add(page);
            SetTabCtrlPage(tabLst, tabHeader);
            // Makes the strip just tall enough for the tab headers, because the pages themselves
            // hold no content.
            tabHeader.Height = tabHeader.ItemSize.Height + 2;
        }
        /// <summary>
        /// 界面切换
        /// </summary>
        private void RstDgvByCurType()
        {
            if (tabHeader.SelectedTab != null&& tabHeader.SelectedTab != null)
            {
                string configFile = "";
                string tag = "";
                object ds = null;
                // Each news type selects a layout file, a tag and a global list to bind; the
                // recommended view leaves configFile empty and so takes the product branch below.
                if (NewsType == ZDEnumCls.NewsType.Now)
                {
                    configFile = GlobalValues.ColumnDisplayFile_NewsInfo_ViewList;
                    tag = "NOW";
                    ds = GlobalValues.NewsNOWInfoList;
                }
                else if (NewsType == ZDEnumCls.NewsType.Rum)
                {
                    configFile = GlobalValues.ColumnDisplayFile_NewsInfo_ViewList;
                    tag = "RUM";
                    ds = GlobalValues.NewsRUMInfoList;
                }
                else if (NewsType == ZDEnumCls.NewsType.TA)
                {
                    configFile = GlobalValues.ColumnDisplayFile_NewsInfo_ViewList;
                    tag = "TA";
                    ds = GlobalValues.NewsTAInfoList;
                }
                else if (NewsType == ZDEnumCls.NewsType.IPO)
                {
                    configFile = GlobalValues.ColumnDisplayFile_IpoInfo_ViewList;
                    tag = "IPO";
                    ds = GlobalValues.IPOInfoList;
                }

                if (configFile != "")
                {
                    InitNewsDataGrid(dgvNews, configFile, tag, ds);
                    pnlRcmdLst.Visible = false;
                    pnlNews.Visible = true;
                    // Both panels get the form width minus the switch menu's width when that menu
                    // is in use.
                    pnlNews.Width = this.Width - (GlobalValues.isUseSwitchMenu ? switchMenu1.Width : 0);
                    if (NewsType != ZDEnumCls.NewsType.IPO)
                    {
                        dgvNews.Width = pnlNews.Width / 2;//设定宽度值
                    }
                    else
                    {
                        dgvNews.Width = pnlNews.Width;
                    }
                }
                else
                {
                    InitialDatagridview();
                    pnlRcmdLst.Visible = true;
                    pnlRcmdLst.Width = this.Width - (GlobalValues.isUseSwitchMenu ? switchMenu1.Width : 0);
                    pnlNews.Visible = false;
                }
            }
        }

        /// <summary>
        /// 切换tabctrol的选项卡
        /// </summary>
        /// <param name="tabLst"></param>
        /// <param name="tabCtrl"></param>
        private void SetTabCtrlPage(List<pageInfo> tabLst, TabControlEx tabCtrl)
        {

            // Reuses existing pages and adds or removes pages until there is one per entry; after
            // InitTabCtrl clears the strip, 5 entries and 0 pages mean the first loop is skipped
            // and 5 pages are added.
            int i = 0;
            if (tabLst.Count > tabCtrl.TabPages.Count)           //标签页数大于原有空间 5>0
            {
                for (i = 0; i < tabCtrl.TabPages.Count; i++)
                {
                    var page = tabLst[i];
                    tabCtrl.TabPages[i].Text = page.pageName;
                    tabCtrl.TabPages[i].Tag = page.pageExchange;
                }
                for (; i < tabLst.Count; i++)
                {
                    var page = tabLst[i];
                    TabPage new_Page = new TabPage();
                    new_Page.Name = page.pageName;
                    new_Page.Text = page.pageName;
                    new_Page.Tag = page.pageExchange;
                    new_Page.ForeColor = GlobalValues.MainFontColor;
                    tabCtrl.Controls.Add(new_Page);
                }
            }
            else
            {
                for (i = 0; i < tabLst.Count; i++)
                {
                    var page = tabLst[i];
                    tabCtrl.TabPages[i].Text = page.pageName;
                    tabCtrl.TabPages[i].Tag = page.pageExchange;
                }
                // With more pages than entries the extra ones are removed from the end; for 3
                // entries and 5 pages, i is 3 and pages 4 and then 3 are removed.
                for (int j = tabCtrl.TabPages.Count - 1; j >= i; j--)
                {
                    tabCtrl.TabPages.RemoveAt(j);
                }

            }
        }

        /// <summary>
        /// 货币标的列初始
        /// </summary>
        private void RstCurrency()
        {
            // Can be reached from host messages on other threads, so it calls itself again on the
            // UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    RstCurrency();
                }));
                return;
            }
            cmbInfoLst.Clear();
            ComboboxInfo info = new ComboboxInfo();
            info.key = GlobalFunctions.getTxtByKey("Common_All");
            info.txt_zh_CN = GlobalFunctions.getTxtByKey("Common_All");
            info.txt_en_US = GlobalFunctions.getTxtByKey("Common_All");
            info.txt_zh_TW = GlobalFunctions.getTxtByKey("Common_All");
            cmbInfoLst.Add(info);
            List<string> currencyList = new List<string>();
            // Collects distinct currencies in the order first seen: USD, HKD, USD gives the list
            // All, USD, HKD.
            foreach (ProductInfo item in GlobalValues.ProductInfoLst)
            {
                if (!currencyList.Contains(item.Currency))
                {
                    info = new ComboboxInfo();
                    info.key = item.Currency;
                    info.txt_zh_CN = item.Currency;
                    info.txt_en_US = item.Currency;
                    info.txt_zh_TW = item.Currency;
                    cmbInfoLst.Add(info);
                    currencyList.Add(item.Currency);
                }
            }
            // Clearing DataSource first makes the combo rebind, because assigning the same list
            // object again would not show the new items.
            cmbCurrency.DataSource = null;
            cmbCurrency.DataSource = cmbInfoLst;
            cmbCurrency.DisplayMember = "key";
            cmbCurrency.ValueMember = "key";
            cmbCurrency.SelectedIndex = 0;
        }
        /// <summary>
        /// 保存排序和选中行信息
        /// </summary>
        private void SaveSortedAndSelection()
        {
            // SortOrder is None when the grid has not been sorted, and then LoadSortedAndSelection
            // does not re-sort.
            sortedCol = dgvCommondityInfo.SortedColumn;
            dgvSortOrder = dgvCommondityInfo.SortOrder;

            if (dgvCommondityInfo.CurrentCell != null)
            {
                selRowIdx = dgvCommondityInfo.CurrentCell.RowIndex;
                selColIdx = dgvCommondityInfo.CurrentCell.ColumnIndex;
            }
            else
            {
                selRowIdx = 0;
                selColIdx = 0;
            }
            displayRowIdx = dgvCommondityInfo.FirstDisplayedScrollingRowIndex;
            displyaColIdx = dgvCommondityInfo.FirstDisplayedScrollingColumnIndex;
        }
        /// <summary>
        /// 加载排序和选中行信息
        /// </summary>
        private void LoadSortedAndSelection()
        {
            // Re-applies the filter first, so the visibility check on the saved first row below
            // sees the current filter.
            ShowDataByCondition();
            // Scroll and selection are restored only when the saved first row is after row 0,
            // exists and is still visible; a value of 0 leaves the grid at the top.
            if (displayRowIdx > 0 && displayRowIdx < dgvCommondityInfo.RowCount && dgvCommondityInfo.Rows[displayRowIdx].Visible)
            {
                dgvCommondityInfo.FirstDisplayedScrollingRowIndex = displayRowIdx;
                dgvCommondityInfo.FirstDisplayedScrollingColumnIndex = displyaColIdx;
                dgvCommondityInfo.CurrentCell = dgvCommondityInfo.Rows[selRowIdx].Cells[selColIdx];
            }
            // Re-sorts by the saved column and direction, because a refreshed bound list comes
            // back in its source order.
            if (dgvSortOrder == SortOrder.Ascending)
            {
                dgvCommondityInfo.Sort(sortedCol, ListSortDirection.Ascending);
            }
            else if (dgvSortOrder == SortOrder.Descending)
            {
                dgvCommondityInfo.Sort(sortedCol, ListSortDirection.Descending);
            }
        }
        /// <summary>
        /// 自动调整窗体宽度
        /// </summary>
        private void ResizeForm()
        {
            // The width of four CJK characters in the main font is the unit for the label widths,
            // so layout follows the font and DPI.
            SizeF sizeToBe = this.CreateGraphics().MeasureString("国国国国", GlobalValues.MainFontYaHeiNomal);
            int widthMin = (int)sizeToBe.Width + 1;
            // The title bar is the text height plus 8 pixels scaled by the system DPI factor.
            pnlTitle.Height = (int)sizeToBe.Height + (int)(GlobalValues.SystemDpi * 8);
            //title
            pnlConditionTitle.Width = (int)(widthMin * 1.5);
            SetCtrlCenter(lblConditionTitle);
            SetCtrlCenter(lblSearchHint);
            // Centres the placeholder horizontally over txtSearch, which sits just to the right of
            // lblStock.
            lblSearchHint.Left = lblStock.Width + (txtSearch.Width - lblSearchHint.Width) / 2;
            lblMarket.Width = widthMin;
            lblType.Width = widthMin;
            lblCurrency.Width = widthMin;
            lblSearchHint.ForeColor = GlobalValues.DisableColor;
            // The menu item exists only after InitContentMenu has run, so it can be null on the
            // first resize.
            if (toolStripMenuItem_ViewTenMarket != null)
                toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;
        }
        /// <summary>
        /// 初始化自选表格控件
        /// </summary>
        private void InitialDatagridview()
        {
            dgvCommondityInfo.AutoGenerateColumns = false;
            dgvCommondityInfo.ReadOnly = true;
            // Non-virtual mode with a bound list lets ShowDataByCondition hide rows one by one.
            dgvCommondityInfo.VirtualMode = false;
            dgvCommondityInfo.InitColumns(GlobalValues.ColumnDisplayFile_ProductInfo_ViewList, false);
            dgvCommondityInfo.setStyle(GlobalValues.DrabetorGe,true);
            // Binds the shared product list directly, so product changes made elsewhere show up
            // after a Refresh.
            dgvCommondityInfo.DataSource = GlobalValues.ProductInfoLst;
            // Each call builds a new context menu and puts it on this grid.
            InitContentMenu(dgvCommondityInfo);
        }


        /* ---------------表格绑定事件开始--------------- */
        /// <summary>
        /// 初始化新闻表格控件
        /// </summary>
        private void InitNewsDataGrid(DoubleBufferDataGridView dgv, string configFile, string tag, object ds)
        {
            try
            {
                // Handlers are removed before they are added back, so switching tabs many times
                // does not attach them more than once; removing a handler that was never added is
                // allowed.
                dgv.SelectionChanged -= new EventHandler(dataGrid_NewsInfo_SelectionChanged);
                dgv.Scroll -= new ScrollEventHandler(dataGrid_NewsInfo_Scroll);
                dgv.RowsAdded -= new DataGridViewRowsAddedEventHandler(dataGrid_NewsInfo_RowsAdded);
                dgv.ColumnWidthChanged -= new DataGridViewColumnEventHandler(dataGrid_NewsInfo_ColumnWidthChanged);
            }
            catch
            { }
            // Old columns and binding are cleared before the new layout is applied, because news
            // and IPO layouts use different columns.
            dgv.Columns.Clear();
            dgv.DataSource = null;
            dgv.BorderStyle = BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.AllowDrop = false;
            dgv.InitSetNewsColumns(configFile);
            dgv.AutoGenerateColumns = false;
            dgv.setStyle(GlobalValues.DrabetorGe, true);
            dgv.VirtualMode = true;
            dgv.Tag = tag;
            // The handlers are still off while the data source is set, so binding the rows does
            // not run the filter once per row.
            dgv.DataSource = ds;

            dgv.SelectionChanged += new EventHandler(dataGrid_NewsInfo_SelectionChanged);
            dgv.Scroll += new ScrollEventHandler(dataGrid_NewsInfo_Scroll);
            dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_NewsInfo_RowsAdded);
            dgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(dataGrid_NewsInfo_ColumnWidthChanged);

            InitContentMenu(dgv);
            // Fills the detail pane from the current row straight away, because assigning the data
            // source did not run the handler.
            dataGrid_NewsInfo_SelectionChanged(dgv, new EventArgs());//加载数据时选中首行 还有可能此时表格没有控件
        }
        /// <summary>
        /// 绑定表格右键菜单
        /// </summary>
        /// <param name="dgv"></param>
        private void InitContentMenu(DoubleBufferDataGridView dgv)
        {
            try
            {
                // toolStripMenuItem_ViewTenMarket
                this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
                this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
                toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
                toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;
                // CheckOnClick toggles the check mark before this handler runs.
                toolStripMenuItem_ViewTenMarket.Click += new System.EventHandler(toolStripMenuItem_ViewTenMarket_Click);
                // toolStripMenuItem_SetColumnHead
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(toolStripMenuItem_SetColumnHead_Click);
                // toolStripMenuItem_SetSkin
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
                // toolStripMenuItem_AutoSizeColumnsWidth
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(toolStripMenuItem_AutoSizeColumnsWidth_Click);
                // MarketPopMenu
                this.MarketPopMenu = new ZDContextMenuStrip();
                dgv.ContextMenuStrip = this.MarketPopMenu;
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem_ViewTenMarket, this.toolStripMenuItem_SetColumnHead,
                this.toolStripMenuItem_AutoSizeColumnsWidth });
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 154);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /*---------------表格绑定事件结束---------------*/
        /// <summary>
        /// 切换五档-十档行情和十档-五档行情
        /// </summary>
        public void ShowFiveMarket()
        {
            try
            {
                // Broadcasts "0" when the ten-level view is on and "1" when it is off; the host
                // reads the string.
                if (GlobalValues.showTenMarket)//通知驻车页面五档-十档行情
                {
                    if (InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.Info = "0";
                        infoData.InfoType = InfoType.Common_Send_ViewTenMarket;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
                else//通知驻车页面十档-五档行情
                {
                    if (InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.Info = "1";
                        infoData.InfoType = InfoType.Common_Send_ViewTenMarket;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #region 自选表格公共方法
        /// <summary>
        /// 发送商品信息请求
        /// </summary>
        private void SendGetCommondityInfoRequest(string actionCode, string userId = "")
        {
            NetInfo md_data = new NetInfo();
            md_data.code = actionCode;
            // An empty user id, the default, asks for the general product list; a futures user id
            // asks for that user's fees.
            md_data.clientNo = userId;
            if (InfoHandler != null)
            {
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                infoData.Info = md_data;
                InfoHandler(this, new InfoEvent(infoData));
                // The request is logged only when it was actually passed to the host.
                GlobalFunctions.logSended("请求商品情报一览");
            }
        }
        #endregion
        /// <summary>
        /// 将控件在父控件中垂直居中
        /// </summary>
        /// <param name="ctrl">控件对象</param>
        private void SetCtrlCenter(Control ctrl)
        {
            // Rounds up the half of the free space: a 17-pixel control in a 22-pixel parent gets
            // Top = ceil(2.5) = 3.
            ctrl.Top = (int)Math.Ceiling((ctrl.Parent.Height - ctrl.Height) / 2.0f);
        }
        /// <summary>
        /// 按条件检索数据
        /// </summary>
        private void ShowDataByCondition()
        {
            // Nothing to filter until the product grid has been bound by InitialDatagridview.
            if (dgvCommondityInfo.DataSource == null)return;

            string filterText = txtSearch.Text;
            string marketCode = (cmbMarket.SelectedValue == null ? string.Empty : cmbMarket.SelectedValue.ToString());
            string productType = (cmbType.SelectedValue == null ? string.Empty : cmbType.SelectedValue.ToString());
            string currency = (cmbCurrency.SelectedValue == null ? string.Empty : cmbCurrency.SelectedValue.ToString());
            // Index 0 in each combo is the "all" entry and is turned into an empty filter value
            // whatever its text.
            marketCode = cmbMarket.SelectedIndex == 0 ? string.Empty : marketCode;
            productType = cmbType.SelectedIndex == 0 ? string.Empty : productType;
            currency = cmbCurrency.SelectedIndex == 0 ? string.Empty : currency;
            // Binding is suspended while rows are hidden, because a bound grid refuses to hide the
            // row at the currency manager's current position.
            CurrencyManager currencyManager1 = (CurrencyManager)BindingContext[dgvCommondityInfo.DataSource];
            currencyManager1.SuspendBinding();
            int rowCnt = dgvCommondityInfo.RowCount;
            for (int i = 0; i < rowCnt; i++)
            {
                // Fixed column positions: 2 is the code, 3 the name, 10 the product type and 1 the
                // currency; reordering the layout's columns breaks this.
                string code = GetValue(dgvCommondityInfo.Rows[i].Cells[2].Value);
                string name = GetValue(dgvCommondityInfo.Rows[i].Cells[3].Value);
                string productTypeValue = GetValue(dgvCommondityInfo.Rows[i].Cells[10].Value);
                string currencyName = GetValue(dgvCommondityInfo.Rows[i].Cells[1].Value);
                // Search text matches case-insensitively anywhere in the code, the name, or the
                // strings ChinesePY.GetPYString makes from them; a row that fails the search is
                // hidden before the other conditions are checked.
                if (!string.IsNullOrEmpty(filterText) &&
                    (
                    !code.ToUpper().Contains(filterText.ToUpper()) &&
                    !name.ToUpper().Contains(filterText.ToUpper()) &&
                    !ChinesePY.GetPYString(code).ToUpper().Contains(filterText.ToUpper()) && 
                    !ChinesePY.GetPYString(name).ToUpper().Contains(filterText.ToUpper()))
                    )
                {
                    dgvCommondityInfo.Rows[i].Visible = false;
                }
                else if (!string.IsNullOrEmpty(productType) && productType != "0" && productType != productTypeValue)
                {
                    dgvCommondityInfo.Rows[i].Visible = false;
                }
                else if (!string.IsNullOrEmpty(currency) && currency != "0" && currency != currencyName)
                {
                    dgvCommondityInfo.Rows[i].Visible = false;
                }
                else
                {
                    dgvCommondityInfo.Rows[i].Visible = true;
                }
            }
            currencyManager1.ResumeBinding();

        }
        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetValue(object val)
        {
            // Gives an empty string for null, so the filters and formatters above can call string
            // methods without null checks.
            if (val == null) return string.Empty;
            return val.ToString();
        }
        /// <summary>
        /// 通过交易所代码查找已绑定交易所的Tab序号
        /// </summary>
        /// <param name="tab">Tab界面</param>
        /// <param name="exchangeNo">交易所代码</param>
        /// <returns>已绑定交易所的Tab序号 -1 表示没有找到</returns>
        private int GetTabIdxByExchange(TabControlEx tab, string exchangeNo)
        {
            // Looks for a page named exchangeNo first, then for a page whose tag equals it; -1
            // means neither was found.
            int ret = tab.TabPages.IndexOfKey(exchangeNo);
            if (ret == -1)
            {
                foreach (TabPage page in tab.TabPages)
                {

                    if (page.Tag != null && page.Tag.ToString() == exchangeNo)
                    {
                        return tab.TabPages.IndexOf(page);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 联动现在选中的商品信息
        /// </summary>
        private void SynchroStockInfo()
        {
            try
            {
                // Only sends while the global linkage setting is on.
                if (!GlobalValues.linkageFlag) return;//联动功能

                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // The flag is cleared during the send so that forms reacting to the sync do
                    // not send a sync back; it is set again afterwards and also in the catch
                    // block.
                    GlobalValues.needSynMarketInfo = false;
                    //设定传递信息
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroStockInfo;
                    info.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(info));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        /* -------------------新闻表格方法实现开始------------------- */
        /// <summary>
        /// 打开资讯表单
        /// </summary>
        /// <param name="info">资讯对象</param>
        private void OpenNewsForm(NewsInfo info)
        {
            try
            {
                this.lblTitle.Text = info.headline;
                this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                this.lblDate.Text = info.newsDate;
                // Line breaks become "@" before the split, so any "@" already in the text also
                // starts a new paragraph; the shared item keeps this changed content.
                info.content = info.content.Replace("\r\n", "@");
                string[] str = info.content.Split('@');
                string content = "";
                for (int i = 0; i < str.Length; i++)
                {
                    // Each paragraph is put on its own line and indented by four spaces: "A\r\nB"
                    // becomes "\r\n    A\r\n    B".
                    content = content + "\r\n" + "    " + str[i];
                    if (str[i].IndexOf("网址: ") == 0)
                    {
                        // A paragraph starting with the address label gives the URL later opened
                        // by rtxNews_LinkClicked; with several such lines the last one wins.
                        webUrl = str[i].Replace("网址: ", "").Trim();
                    }
                }
                this.rtxNews.Text = content;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
 
        /// <summary>
        /// websocket 接收港股新闻数据后,数据填充
        /// </summary>
        /// <param name="obj">新闻集合</param>
        public void client_OnStockNewsArrived(List<HKStockNews> obj)
        {
            try
            {
                // The websocket raises this on its own thread; it calls itself again on the UI
                // thread because the global lists are bound to the grid.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { client_OnStockNewsArrived(obj); }));
                    return;
                }

                // Nothing is stored while GlobalValues.CurrentUserStockHK is empty.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK)) return;
                // Cleared during the merge so the scroll handler does not ask for another page
                // while the lists are changing.
                clientObj.isAddDataFlag = false;
                int len = obj.Count(n => n.RelatedStocks != null && n.RelatedStocks.Length > 0);//含有相关股票代码的数量;
                if (obj.Count > 0)
                {
                    for (int i = 0; i < obj.Count; i++)
                    {
                        var tmpInfo = new NewsInfo();
                        tmpInfo.newsID = obj[i].ID;
                        // Stores the date alone for display and the full timestamp for SortByTime,
                        // which parses newsDateTime.
                        tmpInfo.newsDate = obj[i].Time.ToString("yyyy-MM-dd");
                        tmpInfo.newsDateTime = obj[i].Time.ToString("yyyy-MM-dd HH:mm:ss");
                        tmpInfo.category = obj[i].Category;
                        tmpInfo.author = obj[i].Author;
                        tmpInfo.headline = obj[i].Title;
                        tmpInfo.content = obj[i].Content;
                        if (obj[i].RelatedStocks != null && obj[i].RelatedStocks.Length > 0)//关注股票代码,加后缀
                        {
                            for (int j = 0; j < obj[i].RelatedStocks.Length; j++)
                            {
                                // Adds ".HK" to every related code in the incoming array itself,
                                // so "00700" becomes "00700.HK" in both that array and the joined
                                // string.
                                obj[i].RelatedStocks[j] = obj[i].RelatedStocks[j] + ".HK";
                            }
                        }
                        tmpInfo.related_Stocks = string.Join(",", obj[i].RelatedStocks ?? new string[0]);
                        NewsInfo tmp;
                        // An empty category counts as NOW; categories other than NOW, RUM and TA
                        // are dropped.
                        if (tmpInfo.category == "" || tmpInfo.category == "NOW")
                        {
                            // Items are de-duplicated by newsID, so a page that is delivered twice
                            // does not double the rows.
                            tmp = GlobalValues.NewsNOWInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID);
                            if (tmp == null)
                            {
                                lock (GlobalValues.NewsNOWInfoList)
                                {
                                    GlobalValues.NewsNOWInfoList.Add(tmpInfo);
                                }
                                SortByTime(GlobalValues.NewsNOWInfoList);
                                // The item is also copied to the per-stock list when the current
                                // type is 3 and the selected Hong Kong stock is one of its related
                                // codes, with or without the suffix.
                                if (GlobalValues.currType == 3 && GlobalValues.currSelectedStockInfo != null &&
                                    tmpInfo.related_Stocks.Split(',').Any(c => c == GlobalValues.currSelectedStockInfo.code || c == GlobalValues.currSelectedStockInfo.code + ".HK") && GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                                {
                                    lock (GlobalValues.NewsStockInfoList)
                                    {
                                        GlobalValues.NewsStockInfoList.Add(tmpInfo);
                                    }
                                }
                            }
                        }
                        else if (tmpInfo.category == "RUM")
                        {
                            tmp = GlobalValues.NewsRUMInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID);
                            if (tmp == null)
                            {
                                lock (GlobalValues.NewsRUMInfoList)
                                {
                                    GlobalValues.NewsRUMInfoList.Add(tmpInfo);
                                }
                                SortByTime(GlobalValues.NewsRUMInfoList);
                                if (GlobalValues.currType == 3 && GlobalValues.currSelectedStockInfo != null &&
                                    tmpInfo.related_Stocks.Split(',').Any(c => c == GlobalValues.currSelectedStockInfo.code || c == GlobalValues.currSelectedStockInfo.code + ".HK") &&
                                    GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                                {
                                    lock (GlobalValues.NewsStockInfoList)
                                    {
                                        GlobalValues.NewsStockInfoList.Add(tmpInfo);
                                    }
                                }
                            }
                        }
                        else if (tmpInfo.category == "TA")
                        {
                            tmp = GlobalValues.NewsTAInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID);
                            if (tmp == null)
                            {
                                lock (GlobalValues.NewsTAInfoList)
                                {
                                    GlobalValues.NewsTAInfoList.Add(tmpInfo);
                                }
                                SortByTime(GlobalValues.NewsTAInfoList);
                            }
                        }
                    }
                }
                // The flag is set again only when no exception is thrown; after an exception it
                // stays false and paging stops.
                clientObj.isAddDataFlag = true;
                // Re-filters once after the whole batch instead of once per item.
                filterDataByCurStockCd();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void client_OnIPONewsArrived(List<IPONews> obj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { client_OnIPONewsArrived(obj); }));
                    return;
                }

                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK)) return;
                if (obj.Count > 0)
                {
                    for (int i = 0; i < obj.Count; i++)
                    {
                        var tmpInfo = new IPOInfo();
                        tmpInfo.stockID = obj[i].StockID;
                        tmpInfo.symbol = obj[i].Symbol;
                        tmpInfo.stockName = obj[i].StockName;
                        tmpInfo.listingDate = obj[i].ListingDate.ToString("yyyy-MM-dd");
                        tmpInfo.lotSize = obj[i].LotSize.ToString();
                        tmpInfo.issuePrice = obj[i].IssuePriceStr;
                        // IPO rows are de-duplicated by stock id and symbol together.
                        var tmp = (IPOInfo)GlobalValues.IPOInfoList.FirstOrDefault(p => p.stockID == tmpInfo.stockID && p.symbol == tmpInfo.symbol);
                        if (tmp == null)
                        {
                            lock (GlobalValues.IPOInfoList)
                            {
                                GlobalValues.IPOInfoList.Add(tmpInfo);
                            }
                            // Re-sorted after every new item so the list is newest first after
                            // each insert.
                            SortIPOByTime(GlobalValues.IPOInfoList);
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
        /// 数据按时间顺序排序
        /// </summary>
        /// <param name="NewsInfoList"></param>
        private void SortByTime(BindingList<NewsInfo> NewsInfoList)
        {
            try
            {
                // Bubble sort on the bound list, newest first: adjacent items are swapped when the
                // earlier one is older, so 09:00 followed by 10:00 becomes 10:00 followed by
                // 09:00; a date that fails to parse throws and is logged, leaving the list partly
                // sorted.
                for (int i = 0; i < NewsInfoList.Count - 1; i++)
                {
                    NewsInfo tmpInfo = null;
                    for (int j = 0; j < NewsInfoList.Count - 1 - i; j++)
                    {
                        DateTime d_j0 = DateTime.Parse(NewsInfoList[j].newsDateTime);
                        DateTime d_j1 = DateTime.Parse(NewsInfoList[j + 1].newsDateTime);
                        if (DateTime.Compare(d_j0, d_j1) < 0)
                        {
                            tmpInfo = NewsInfoList[j];
                            NewsInfoList[j] = NewsInfoList[j + 1];
                            NewsInfoList[j + 1] = tmpInfo;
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
        /// 数据按时间顺序倒序
        /// </summary>
        /// <param name="IPOInfoList"></param>
        private void SortIPOByTime(BindingList<IPOInfo> IPOInfoList)
        {
            try
            {
                // Same newest-first bubble sort, keyed on the listing date string of each IPO.
                for (int i = 0; i < IPOInfoList.Count - 1; i++)
                {
                    IPOInfo tmpInfo = null;
                    for (int j = 0; j < IPOInfoList.Count - 1 - i; j++)
                    {
                        DateTime d_j0 = DateTime.Parse(IPOInfoList[j].listingDate);
                        DateTime d_j1 = DateTime.Parse(IPOInfoList[j + 1].listingDate);
                        if (DateTime.Compare(d_j0, d_j1) < 0)
                        {
                            tmpInfo = IPOInfoList[j];
                            IPOInfoList[j] = IPOInfoList[j + 1];
                            IPOInfoList[j + 1] = tmpInfo;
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
        /// 本地检索数据，显示对应股票相关的新闻
        /// </summary>
        private void filterDataByCurStockCd()
        {
            // With no rows the detail pane is cleared so it does not keep showing the text of an
            // item from another list.
            if (dgvNews.DataSource == null || dgvNews.RowCount == 0)
            {
                lblTitle.Text = "";
                lblDate.Text = "";
                rtxNews.Text = "";
                return;
            }
            string curStockCd = "";
            if (GlobalValues.currSelectedStockInfo != null)
            {
                curStockCd = GlobalValues.currSelectedStockInfo.code;
            }
            // Binding is suspended for the same reason as in ShowDataByCondition: the row at the
            // current position cannot be hidden otherwise.
            CurrencyManager currencyManager1 = (CurrencyManager)BindingContext[dgvNews.DataSource];
            currencyManager1.SuspendBinding();
            foreach (DataGridViewRow row in dgvNews.Rows)
            {
                var item = row.DataBoundItem as NewsInfo;
                // Only the rumour list in mode 0 is limited to the selected stock; every other
                // list and mode shows all rows.
                if (item != null && infoFrmMode == 0 && NewsType == ZDEnumCls.NewsType.Rum)
                {
                    // A substring test, so a related list containing the selected code as part of
                    // a longer code also matches; with no selected stock every rumour row is
                    // hidden.
                    if (!string.IsNullOrEmpty(curStockCd) && !string.IsNullOrEmpty(item.related_Stocks) && item.related_Stocks.Contains(curStockCd))
                    {
                        row.Visible = true;
                    }
                    else
                    {
                        row.Visible = false;
                    }
                }
                else
                {
                    row.Visible = true;
                }
            }
            currencyManager1.ResumeBinding();
            // Runs on the UI thread after the rows have been re-filtered.
            this.Invoke(new Action(() =>
            {
                if (dgvNews.DisplayedRowCount(true) == 0)
                {
                    lblTitle.Text = "";
                    lblDate.Text = "";
                    rtxNews.Text = "";
                    return;
                }
                // Moves the current cell to the first displayed cell only when both the first
                // displayed row and column are past 0.
                if (dgvNews.FirstDisplayedScrollingRowIndex > 0 && dgvNews.FirstDisplayedScrollingColumnIndex > 0)
                {
                    dgvNews.CurrentCell = dgvNews.Rows[dgvNews.FirstDisplayedScrollingRowIndex].Cells[dgvNews.FirstDisplayedScrollingColumnIndex];
                }
                // Refreshes the detail pane from the current row after the visible rows have
                // changed.
                dataGrid_NewsInfo_SelectionChanged(dgvNews, new EventArgs());
            }));
        }
        /// <summary>
        /// Fills the browser for mode 2; the link comes from the TradeFlag section of the system
        /// settings, and string.Format fills its placeholders with the two values read below.
        /// </summary>
        private void ShowWebInBrowser()
        {
            //资讯收集的链接
            var link = GlobalFunctions.getIniValueFromDic("TradeFlag", "NewStockLink", GlobalValues.SystemSetConfig);
            string userID = "", pwd = "";
            if (BaseLib.AccountManager.StockHK.IsLoggedIn)
            {
                userID = BaseLib.AccountManager.StockHK.LatestLoginInfo.userId;
                pwd = BaseLib.AccountManager.StockHK.LatestLoginInfo.userPwd;
            }
            wbExplorer.Navigate(string.Format(link, userID, pwd));
        }
        #endregion
      
    }
}
