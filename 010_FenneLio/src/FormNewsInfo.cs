/*
 * Shows IPO listings and several categories of news in read-only grids, each bound to a shared
 * list held in GlobalValues. On load the form drops one page from its inner tab set, sets up the
 * grids' columns and style, and attaches the shared lists. New items reach those lists by three
 * routes: getGridData copies fetched batches from the GlobalValues list* buffers, and two arrival
 * handlers turn NewsLib records into bean objects. Every route skips an item whose key is already
 * present, so a list holds one entry per newsID, or per stockID and symbol pair for IPO rows.
 * Double-clicking a news row that has content opens a detail window, and language and skin changes
 * are routed onto the UI thread before the shared GlobalFunctions helpers run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using System.Threading;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using NewsLib;

namespace FenneLio
{
    public partial class FormNewsInfo : DummyDoc, FormInterface
    {
        /// <summary>
        /// One-shot flag for newsTimer_Tick: it stays true until the first tick has fetched and
        /// bound, and every later tick then takes the teardown branch instead.
        /// </summary>
        private bool isLoad = true;
        /// <summary>
        /// Starts at -1 and changes only through setAddKey or direct assignment, since the field is
        /// public; GetFromKey does not read it.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// btn_search_Click calls this without a null check, so it has to hold an instance before
        /// that button is clicked.
        /// </summary>
        NewsClient client;
        /// <summary>
        /// A System.Windows.Forms.Timer, so Tick runs on the UI thread and can touch the grids
        /// directly; newsTimer_Tick sets the field to null after disposing it, so the teardown runs
        /// at most once.
        /// </summary>
        private System.Windows.Forms.Timer newsTimer;
        /// <summary>
        /// The designer controls must exist before anything else touches them, so
        /// InitializeComponent comes first; the global current language is then copied into
        /// winlanguage. An exception is logged, not rethrown, which can leave a partly built form.
        /// </summary>
        public FormNewsInfo()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Order matters here: initTabControl removes a page first, initDataGrid then builds the
        /// columns with AutoGenerateColumns off, and bindData comes last so the lists attach to
        /// grids that already have their columns.
        /// </summary>
        private void FormNewsInfo_Load(object sender, EventArgs e)
        {
            try
            {
                initTabControl();
                initDataGrid();
                bindData();                                
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Takes one page off the inner tab control by matching captions. Its grid is still set up
        /// by initDataGrid and bound by bindData, so REC data keeps being collected even though no
        /// page shows it.
        /// </summary>
        private void initTabControl()
        {
            try
            {
                // The match is on Text rather than on the page reference, so any page whose
                // caption equals tabPage_REC's caption is removed.
                foreach (TabPage t in tabControlEx_news.TabPages)
                {
                    if (t.Text == tabPage_REC.Text)
                    {
                        tabControlEx_news.Controls.Remove(t);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only the first tick does real work. It runs every fetch, merges and rebinds, and each
        /// later tick just stops and disposes the timer.
        /// </summary>
        private void newsTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                {
                    isLoad = false;
                    // The IPO fetch comes before the category fetches. getGridData merges the
                    // fetched batches into the shared lists before bindData rebinds them.
                    GlobalFunctions.getIPOList("chn", "b", "100");
                    // The second argument is a category tag; client_OnStockNewsArrived sorts
                    // incoming records by the same tags (NOW, RUM, TA, .HK, REC).
                    GlobalFunctions.getNewsList("2", "NOW", "", "", "", "1");
                    GlobalFunctions.getNewsList("2", "RUM", "", "", "", "1");
                    GlobalFunctions.getNewsList("2", "TA", "", "", "", "1");
                    GlobalFunctions.getNewsList("2", ".HK", "", "", "", "1");
                    GlobalFunctions.getNewsList("2", "REC", "", "", "", "1");
                    getGridData();
                    bindData();
                }
                else
                {
                    // The null check lets a tick that arrives after teardown pass without touching
                    // a disposed timer.
                    if (newsTimer != null)
                    {
                        newsTimer.Stop();
                        newsTimer.Dispose();
                        newsTimer = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取IPO和即市
        /// </summary>
        private void getIPOandNewsInfo()
        {
            // Runs the same fetch sequence as the first timer tick but is shaped for a worker
            // thread: it waits one second, performs the fetches on the calling thread, and only
            // then hands the merge and rebind to the UI thread.
            try
            {
                System.Threading.Thread.Sleep(1000);
                GlobalFunctions.getIPOList("chn", "b", "100");
                GlobalFunctions.getNewsList("2", "NOW", "", "", "", "1");
                GlobalFunctions.getNewsList("2", "RUM", "", "", "", "1");
                GlobalFunctions.getNewsList("2", "TA", "", "", "", "1");
                GlobalFunctions.getNewsList("2", ".HK", "", "", "", "1");
                GlobalFunctions.getNewsList("2", "REC", "", "", "", "1");
                // getGridData and bindData write to lists the grids are bound to and set
                // DataSource, so they go through Invoke; Invoke also blocks this thread until that
                // UI work has finished.
                this.Invoke(new Action(() =>
                {
                    getGridData();
                    bindData();
                }));
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps out every page of the outer tab control for a single new, empty page, so both the
        /// news page and the IPO page, with their grids, leave the view. The height is forced to
        /// 22, which leaves room for little more than the tab strip.
        /// </summary>
        public void initTabControl_NewsType()
        {
            try
            {
                tabControlEx_NewsType.Height = 22;
                tabControlEx_NewsType.Margin = new Padding(1, 1, 1, 0);
                tabControlEx_NewsType.Padding = new Point(0, 0);
                // Clear runs before the new page is added, so afterwards the control holds exactly
                // one page.
                tabControlEx_NewsType.TabPages.Clear();

                TabPage stockTabPage = new TabPage();
                stockTabPage.Name = "股票";
                stockTabPage.Text = "股票";
                stockTabPage.Tag = "股票";
                tabControlEx_NewsType.Controls.Add(stockTabPage);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Gives all six grids the same read-only, borderless, no-drop setup. The five news grids
        /// load their columns from one shared column file and the IPO grid from its own file. Load
        /// calls this method once; a further call would rebuild the columns cleanly because of
        /// Columns.Clear, but it would attach each double-click handler a second time.
        /// </summary>
        private void initDataGrid()
        {
            try
            {
                dataGrid_IPOInfoList.BorderStyle = BorderStyle.None;
                dataGrid_IPOInfoList.ReadOnly = true;
                dataGrid_IPOInfoList.AllowDrop = false;
                dataGrid_IPOInfoList.Margin = new Padding(0, 0, 0, 0);
                dataGrid_IPOInfoList.Columns.Clear();
                // Columns come from the display-file definition, not from the bean's properties,
                // and the old columns are cleared first so the file's columns are not stacked on
                // the designer ones.
                dataGrid_IPOInfoList.InitColumns(GlobalValues.ColumnDisplayFile_IpoInfo_ViewList, false);
                // With AutoGenerateColumns off, a later DataSource assignment does not add one
                // extra column for each property of the bound bean.
                dataGrid_IPOInfoList.AutoGenerateColumns = false;
                dataGrid_IPOInfoList.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_IPOInfoList.VirtualMode = true;

                // From here the five news grids repeat the same setup; the only difference from
                // the IPO grid is the news column file and a CellDoubleClick handler.
                dataGrid_NewsNOWInfo.BorderStyle = BorderStyle.None;
                dataGrid_NewsNOWInfo.ReadOnly = true;
                dataGrid_NewsNOWInfo.AllowDrop = false;
                dataGrid_NewsNOWInfo.Margin = new Padding(0, 0, 0, 0);
                dataGrid_NewsNOWInfo.Columns.Clear();
                dataGrid_NewsNOWInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                dataGrid_NewsNOWInfo.AutoGenerateColumns = false;
                dataGrid_NewsNOWInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsNOWInfo.VirtualMode = true;
                // The IPO grid above gets no double-click handler, so only news rows can open a
                // detail window.
                dataGrid_NewsNOWInfo.CellDoubleClick += dataGrid_NewsNOWInfo_CellDoubleClick;
                
                dataGrid_NewsRUMInfo.BorderStyle = BorderStyle.None;
                dataGrid_NewsRUMInfo.ReadOnly = true;
                dataGrid_NewsRUMInfo.AllowDrop = false;
                dataGrid_NewsRUMInfo.Margin = new Padding(0, 0, 0, 0);
                dataGrid_NewsRUMInfo.Columns.Clear();
                dataGrid_NewsRUMInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                dataGrid_NewsRUMInfo.AutoGenerateColumns = false;
                dataGrid_NewsRUMInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsRUMInfo.VirtualMode = true;
                dataGrid_NewsRUMInfo.CellDoubleClick += dataGrid_NewsRUMInfo_CellDoubleClick;

                dataGrid_NewsTAInfo.BorderStyle = BorderStyle.None;
                dataGrid_NewsTAInfo.ReadOnly = true;
                dataGrid_NewsTAInfo.AllowDrop = false;
                dataGrid_NewsTAInfo.Margin = new Padding(0, 0, 0, 0);
                dataGrid_NewsTAInfo.Columns.Clear();
                dataGrid_NewsTAInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                dataGrid_NewsTAInfo.AutoGenerateColumns = false;
                dataGrid_NewsTAInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsTAInfo.VirtualMode = true;
                dataGrid_NewsTAInfo.CellDoubleClick += dataGrid_NewsTAInfo_CellDoubleClick;
                
                dataGrid_NewsHKInfo.BorderStyle = BorderStyle.None;
                dataGrid_NewsHKInfo.ReadOnly = true;
                dataGrid_NewsHKInfo.AllowDrop = false;
                dataGrid_NewsHKInfo.Margin = new Padding(0, 0, 0, 0);
                dataGrid_NewsHKInfo.Columns.Clear();
                dataGrid_NewsHKInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                dataGrid_NewsHKInfo.AutoGenerateColumns = false;
                dataGrid_NewsHKInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsHKInfo.VirtualMode = true;
                dataGrid_NewsHKInfo.CellDoubleClick += dataGrid_NewsHKInfo_CellDoubleClick;

                dataGrid_NewsRECInfo.BorderStyle = BorderStyle.None;
                dataGrid_NewsRECInfo.ReadOnly = true;
                dataGrid_NewsRECInfo.AllowDrop = false;
                dataGrid_NewsRECInfo.Margin = new Padding(0, 0, 0, 0);
                dataGrid_NewsRECInfo.Columns.Clear();
                dataGrid_NewsRECInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                dataGrid_NewsRECInfo.AutoGenerateColumns = false;
                dataGrid_NewsRECInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsRECInfo.VirtualMode = true;
                dataGrid_NewsRECInfo.CellDoubleClick += dataGrid_NewsRECInfo_CellDoubleClick;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Merges each fetch buffer (the GlobalValues list* lists) into its matching displayed
        /// list. Only items whose key is not yet present are appended, so repeated fetches never
        /// duplicate rows and existing rows keep their places. Example: if NewsNOWInfoList holds
        /// IDs 5 and 7 and listNewsNOWInfo holds 7 and 9, only 9 is appended, giving 5, 7, 9. The
        /// buffers are read here and not cleared.
        /// </summary>
        public void getGridData()
        {
            try
            {                
                // An empty buffer skips its block; the Count > 0 test has the same effect as the
                // loop bound and only avoids entering it.
                if (GlobalValues.listIPOInfo.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.listIPOInfo.Count; i++)
                    {
                        // An IPO row counts as a duplicate only when both stockID and symbol
                        // match; the same stockID with a different symbol adds a new row.
                        if (GlobalValues.IPOInfoList.FirstOrDefault(p => p.stockID == GlobalValues.listIPOInfo[i].stockID
                            && p.symbol == GlobalValues.listIPOInfo[i].symbol) == null)
                        {
                            // Each lock is taken on the list object itself, the same object the
                            // arrival handlers lock when they append.
                            lock (GlobalValues.IPOInfoList)
                            {
                                GlobalValues.IPOInfoList.Add(GlobalValues.listIPOInfo[i]);
                            }
                        }
                    }
                }

                if (GlobalValues.listNewsNOWInfo.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.listNewsNOWInfo.Count; i++)
                    {
                        // News items are keyed by newsID alone, and each category list is checked
                        // only against itself, so one newsID could appear in two categories.
                        if (GlobalValues.NewsNOWInfoList.FirstOrDefault(p => p.newsID == GlobalValues.listNewsNOWInfo[i].newsID) == null)
                        {
                            lock (GlobalValues.NewsNOWInfoList)
                            {
                                GlobalValues.NewsNOWInfoList.Add(GlobalValues.listNewsNOWInfo[i]);
                            }
                        }
                    }
                }

                if (GlobalValues.listNewsRUMInfo.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.listNewsRUMInfo.Count; i++)
                    {
                        if (GlobalValues.NewsRUMInfoList.FirstOrDefault(p => p.newsID == GlobalValues.listNewsRUMInfo[i].newsID) == null)
                        {
                            lock (GlobalValues.NewsRUMInfoList)
                            {
                                GlobalValues.NewsRUMInfoList.Add(GlobalValues.listNewsRUMInfo[i]);
                            }
                        }
                    }
                }

                if (GlobalValues.listNewsTAInfo.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.listNewsTAInfo.Count; i++)
                    {
                        if (GlobalValues.NewsTAInfoList.FirstOrDefault(p => p.newsID == GlobalValues.listNewsTAInfo[i].newsID) == null)
                        {
                            lock (GlobalValues.NewsTAInfoList)
                            {
                                GlobalValues.NewsTAInfoList.Add(GlobalValues.listNewsTAInfo[i]);
                            }
                        }
                    }
                }
                // The HK buffer and list are fed by the ".HK" category tag used in the fetch
                // calls.
                if (GlobalValues.listNewsHKInfo.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.listNewsHKInfo.Count; i++)
                    {
                        if (GlobalValues.NewsHKInfoList.FirstOrDefault(p => p.newsID == GlobalValues.listNewsHKInfo[i].newsID) == null)
                        {
                            lock (GlobalValues.NewsHKInfoList)
                            {
                                GlobalValues.NewsHKInfoList.Add(GlobalValues.listNewsHKInfo[i]);
                            }
                        }
                    }
                }

                // REC items are merged like the others even though initTabControl may already have
                // taken the REC page off the screen.
                if (GlobalValues.listNewsRECInfo.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.listNewsRECInfo.Count; i++)
                    {
                        if (GlobalValues.NewsRECInfoList.FirstOrDefault(p => p.newsID == GlobalValues.listNewsRECInfo[i].newsID) == null)
                        {
                            lock (GlobalValues.NewsRECInfoList)
                            {
                                GlobalValues.NewsRECInfoList.Add(GlobalValues.listNewsRECInfo[i]);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }

        /// <summary>
        /// Points each grid at its shared GlobalValues list, so a grid shows the very objects that
        /// getGridData and the arrival handlers append. It is called again after every merge in
        /// this form.
        /// </summary>
        public void bindData()
        {
            try
            {
                dataGrid_IPOInfoList.DataSource = GlobalValues.IPOInfoList;
                dataGrid_NewsNOWInfo.DataSource = GlobalValues.NewsNOWInfoList;
                dataGrid_NewsRUMInfo.DataSource = GlobalValues.NewsRUMInfoList;
                dataGrid_NewsTAInfo.DataSource = GlobalValues.NewsTAInfoList;
                dataGrid_NewsHKInfo.DataSource = GlobalValues.NewsHKInfoList;
                dataGrid_NewsRECInfo.DataSource = GlobalValues.NewsRECInfoList;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens a non-modal detail window for the double-clicked NOW row. The range check skips
        /// header clicks, where RowIndex is -1; a row whose bound item is not a NewsInfo, or whose
        /// content is null or empty, opens nothing.
        /// </summary>
        private void dataGrid_NewsNOWInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsNOWInfo.Rows.Count)
                {
                    // DataBoundItem is the list element behind the row, and the as-cast yields
                    // null for any other type instead of throwing.
                    BaseLib.Bean.NewsInfo rowData = dataGrid_NewsNOWInfo.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.NewsInfo;
                    if (rowData != null)
                    {
                        if (!string.IsNullOrEmpty(rowData.content))
                        {
                            FormNewsDatil _NewsDatil = new FormNewsDatil();
                            // Setting Owner keeps the detail window above this form and lets it be
                            // minimised and closed together with it.
                            _NewsDatil.Owner = this;
                            _NewsDatil.Init(rowData, false, true);
                            _NewsDatil.StartPosition = FormStartPosition.CenterScreen;
                            _NewsDatil.ShowInTaskbar = false;
                            _NewsDatil.Show();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as the NOW handler, run against the RUM grid.
        /// </summary>
        private void dataGrid_NewsRUMInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsRUMInfo.Rows.Count)
                {
                    BaseLib.Bean.NewsInfo rowData = dataGrid_NewsRUMInfo.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.NewsInfo;
                    if (rowData != null)
                    {
                        if (!string.IsNullOrEmpty(rowData.content))
                        {
                            FormNewsDatil _NewsDatil = new FormNewsDatil();
                            _NewsDatil.Owner = this;
                            _NewsDatil.Init(rowData, false, true);
                            _NewsDatil.StartPosition = FormStartPosition.CenterScreen;
                            _NewsDatil.ShowInTaskbar = false;
                            _NewsDatil.Show();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as the NOW handler, run against the TA grid.
        /// </summary>
        private void dataGrid_NewsTAInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsTAInfo.Rows.Count)
                {
                    BaseLib.Bean.NewsInfo rowData = dataGrid_NewsTAInfo.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.NewsInfo;
                    if (rowData != null)
                    {
                        if (!string.IsNullOrEmpty(rowData.content))
                        {
                            FormNewsDatil _NewsDatil = new FormNewsDatil();
                            _NewsDatil.Owner = this;
                            _NewsDatil.Init(rowData, false, true);
                            _NewsDatil.StartPosition = FormStartPosition.CenterScreen;
                            _NewsDatil.ShowInTaskbar = false;
                            _NewsDatil.Show();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as the NOW handler, run against the HK grid.
        /// </summary>
        private void dataGrid_NewsHKInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsHKInfo.Rows.Count)
                {
                    BaseLib.Bean.NewsInfo rowData = dataGrid_NewsHKInfo.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.NewsInfo;
                    if (rowData != null)
                    {
                        if (!string.IsNullOrEmpty(rowData.content))
                        {
                            FormNewsDatil _NewsDatil = new FormNewsDatil();
                            _NewsDatil.Owner = this;
                            _NewsDatil.Init(rowData, false, true);
                            _NewsDatil.StartPosition = FormStartPosition.CenterScreen;
                            _NewsDatil.ShowInTaskbar = false;
                            _NewsDatil.Show();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as the NOW handler, run against the REC grid, whose page may have been
        /// removed by initTabControl.
        /// </summary>
        private void dataGrid_NewsRECInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsRECInfo.Rows.Count)
                {
                    BaseLib.Bean.NewsInfo rowData = dataGrid_NewsRECInfo.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.NewsInfo;
                    if (rowData != null)
                    {
                        if (!string.IsNullOrEmpty(rowData.content))
                        {
                            FormNewsDatil _NewsDatil = new FormNewsDatil();
                            _NewsDatil.Owner = this;
                            _NewsDatil.Init(rowData, false, true);
                            _NewsDatil.StartPosition = FormStartPosition.CenterScreen;
                            _NewsDatil.ShowInTaskbar = false;
                            _NewsDatil.Show();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Queries four categories through client, each with an empty string array; RUM is passed
        /// 20 where the others get 100, and REC is not queried. This handler has no try/catch,
        /// unlike the others, so an exception here is not logged by this form.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            client.QueryHKStock("NOW", 100, new string[0]);
            client.QueryHKStock("RUM", 20, new string[0]);
            client.QueryHKStock("TA", 100, new string[0]);
            client.QueryHKStock(".HK", 100, new string[0]);
        }

        /// <summary>
        /// The designer hides this button. Its handler fetches the IPO list but neither merges it
        /// nor rebinds.
        /// </summary>
        private void zdButton2_Click(object sender, EventArgs e)
        {
            GlobalFunctions.getIPOList("chn", "b", "100");
        }

        /// <summary>
        /// The designer also hides this button. It fetches with an empty category and then rebinds
        /// without calling getGridData, and finally re-applies Fill docking to the NOW grid.
        /// </summary>
        private void zdButton1_Click(object sender, EventArgs e)
        {
            GlobalFunctions.getNewsList("2", "", "", "", "", "1");
            bindData();
            dataGrid_NewsNOWInfo.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Only the NOW grid is resized here, to the form's outer Width; the other grids depend on
        /// their Fill docking alone.
        /// </summary>
        private void FormNewsInfo_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataGrid_NewsNOWInfo.Width = this.Width;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// Converts each HKStockNews into a NewsInfo and appends it to the list for its category,
        /// skipping any whose newsID is already there. An empty category or NOW goes to the NOW
        /// list; RUM, TA, .HK and REC go to their own lists, and any other category is dropped.
        /// Example: a record with Category "" and ID 42 lands in NewsNOWInfoList unless ID 42 is
        /// already there. A null newsList throws on Count and is logged.
        /// </summary>
        private void client_OnStockNewsArrived(List<HKStockNews> newsList)
        {
            try
            {
                if (newsList.Count > 0)
                {
                    for (int i = 0; i < newsList.Count; i++)
                    {
                        // A new object is made on each pass, so every lambda below captures its
                        // own item and not one variable shared by the loop.
                        BaseLib.Bean.NewsInfo tmpInfo = new BaseLib.Bean.NewsInfo();
                        tmpInfo.newsID = newsList[i].ID;
                        // Only the date is kept, as yyyy-MM-dd; the time of day is lost, so rows
                        // from one day cannot be told apart by time.
                        tmpInfo.newsDate = newsList[i].Time.ToString("yyyy-MM-dd");
                        tmpInfo.category = newsList[i].Category;
                        tmpInfo.author = newsList[i].Author;
                        tmpInfo.headline = newsList[i].Title;
                        tmpInfo.content = newsList[i].Content;
                        // Related stocks are joined with commas, so three codes become "a,b,c" and
                        // an empty array gives "". A null array throws, which ends the rest of the
                        // batch in the catch while items already added stay.
                        tmpInfo.related_Stocks = string.Join(",", newsList[i].RelatedStocks);
                            if (tmpInfo.category == "" || tmpInfo.category == "NOW")
                            {
                                if (GlobalValues.NewsNOWInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID) == null)
                                {
                                    // When called off the UI thread, the Add goes through Invoke,
                                    // so the bound list only changes on the thread that paints the
                                    // grid.
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            lock (GlobalValues.NewsNOWInfoList)
                                            {
                                                GlobalValues.NewsNOWInfoList.Add(tmpInfo);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        lock (GlobalValues.NewsNOWInfoList)
                                        {
                                            GlobalValues.NewsNOWInfoList.Add(tmpInfo);
                                        }
                                    }
                                }
                            }
                            else if (tmpInfo.category == "RUM")
                            {
                                // The RUM, TA, .HK and REC branches repeat the NOW steps, each
                                // against its own list.
                                if (GlobalValues.NewsRUMInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID) == null)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            lock (GlobalValues.NewsRUMInfoList)
                                            {
                                                GlobalValues.NewsRUMInfoList.Add(tmpInfo);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        lock (GlobalValues.NewsRUMInfoList)
                                        {
                                            GlobalValues.NewsRUMInfoList.Add(tmpInfo);
                                        }
                                    }
                                }
                            }
                            else if (tmpInfo.category == "TA")
                            {
                                if (GlobalValues.NewsTAInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID) == null)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            lock (GlobalValues.NewsTAInfoList)
                                            {
                                                GlobalValues.NewsTAInfoList.Add(tmpInfo);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        lock (GlobalValues.NewsTAInfoList)
                                        {
                                            GlobalValues.NewsTAInfoList.Add(tmpInfo);
                                        }
                                    }
                                }
                            }
                            else if (tmpInfo.category == ".HK")
                            {
                                if (GlobalValues.NewsHKInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID) == null)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            lock (GlobalValues.NewsHKInfoList)
                                            {
                                                GlobalValues.NewsHKInfoList.Add(tmpInfo);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        lock (GlobalValues.NewsHKInfoList)
                                        {
                                            GlobalValues.NewsHKInfoList.Add(tmpInfo);
                                        }
                                    }
                                }
                            }
                            else if (tmpInfo.category == "REC")
                            {
                                if (GlobalValues.NewsRECInfoList.FirstOrDefault(p => p.newsID == tmpInfo.newsID) == null)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            lock (GlobalValues.NewsRECInfoList)
                                            {
                                                GlobalValues.NewsRECInfoList.Add(tmpInfo);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        lock (GlobalValues.NewsRECInfoList)
                                        {
                                            GlobalValues.NewsRECInfoList.Add(tmpInfo);
                                        }
                                    }
                                }
                            }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies the same pattern to IPO records, using the stockID and symbol pair as the key,
        /// just as getGridData does, so both routes agree on what counts as a duplicate. A null
        /// list throws on Count and is logged.
        /// </summary>
        private void client_OnIPONewsArrived(List<IPONews> ipoNewsList)
        {
            try
            {
                if (ipoNewsList.Count > 0)
                {                    
                    for (int i = 0; i < ipoNewsList.Count; i++)
                    {
                        BaseLib.Bean.IPOInfo tmpInfo = new BaseLib.Bean.IPOInfo();
                        tmpInfo.stockID = ipoNewsList[i].StockID;
                        tmpInfo.symbol = ipoNewsList[i].Symbol;
                        tmpInfo.stockName = ipoNewsList[i].StockName;
                        // Keeps only the date part of ListingDate, in the same yyyy-MM-dd form the
                        // news dates use.
                        tmpInfo.listingDate = ipoNewsList[i].ListingDate.ToString("yyyy-MM-dd");
                        tmpInfo.lotSize = ipoNewsList[i].LotSize.ToString();
                        // The issue price is taken as the source's ready-made string and is not
                        // reformatted here.
                        tmpInfo.issuePrice = ipoNewsList[i].IssuePriceStr;
                        if (GlobalValues.IPOInfoList.FirstOrDefault(p => p.stockID == tmpInfo.stockID
                            && p.symbol == tmpInfo.symbol) == null)
                        {
                            // Appends go through Invoke when off the UI thread, so the list bound
                            // to dataGrid_IPOInfoList changes only on the UI thread.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    lock (GlobalValues.IPOInfoList)
                                    {
                                        GlobalValues.IPOInfoList.Add(tmpInfo);
                                    }
                                }));
                            }
                            else
                            {
                                lock (GlobalValues.IPOInfoList)
                                {
                                    GlobalValues.IPOInfoList.Add(tmpInfo);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变窗体字体语言
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // Off the UI thread the call is queued with BeginInvoke and returns at once, so
                // the caller regains control before the language has changed.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 改变窗体皮肤
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Unlike changeFormDisplay, this uses Invoke, so a caller on a worker thread waits
            // until the skin change is done.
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

        public event InfoEvent.InfoEventHander InfoHandler;

        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
            try
            {

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns the same fixed key for every instance, whatever AddKey holds.
        /// </summary>
        public int GetFromKey()
        {
            return 3010;
        }
        /// <summary>
        /// 写入窗体添加关键字
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            // Overwrites any earlier value, including the initial -1.
            this.AddKey = addKey;
        }

        /// <summary>
        /// The setter reapplies the skin only when a different object is assigned; assigning the
        /// same reference again does nothing. The test compares references, so an equal but
        /// separate Image still triggers changeFormBackGround.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Backing field for winBackImage; it stays null until an image is assigned.
        /// </summary>
        private Image WinBackImage = null;
    }
}
