/*
 * Manages the news and IPO panels of the Hong Kong stock list form. It binds six grids to shared
 * global BindingLists and merges pushed HK news and IPO batches into those lists. When a news row
 * is double-clicked, it opens either a related-stock view or an info event. Incoming news is
 * routed by category into one list per tab, skipped when its ID is already present, added on the
 * UI thread, and then re-sorted newest first. IPO items are matched on stock ID plus symbol and
 * sorted by listing date. The file also switches market tabs by a numeric type, sizes the news
 * columns, re-applies row heights on the quote grid, and reports the market type of the selected
 * quote row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace FenneLio
{
    /// <summary>
    /// 港股展示列表容器.
    /// </summary>
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        #region UI控件事件

        #region 新闻列表控件双击事件

        /// <summary>
        /// Handles a double-click on the HK news grid. The clicked row's bound NewsInfo and the
        /// name of the column at the clicked index, read from the NOW grid's column collection, are
        /// passed to openForm, which decides between showing related stocks and opening the
        /// article.
        /// </summary>
        private void dataGrid_NewsHKInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null)
                {
                    // A click on the column header arrives with RowIndex -1, so this range test
                    // keeps header clicks and stale indices away from the Rows indexer.
                    if (e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsHKInfo.Rows.Count)
                    {
                        DataGridViewRow row = dataGrid_NewsHKInfo.Rows[e.RowIndex];
                        DataGridViewColumn col = dataGrid_NewsNOWInfo.Columns[e.ColumnIndex];
                        // Because bindNewsData bound this grid to GlobalValues.NewsHKInfoList,
                        // DataBoundItem is the NewsInfo object stored in that list. The as-cast
                        // yields null for anything else, and that case is ignored.
                        NewsInfo info = row.DataBoundItem as NewsInfo;
                        if (null != info)
                        {
                            openForm(info, col.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so a bad row never escapes into the
                // WinForms event loop.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a double-click on the REC news grid in the same way as the HK handler above. The
        /// column name is again taken from the NOW grid's columns at the clicked index.
        /// </summary>
        private void dataGrid_NewsRECInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null)
                {
                    // Filters out header clicks (RowIndex -1) and indices beyond the current row
                    // count.
                    if (e.RowIndex >= 0 && e.RowIndex < dataGrid_NewsRECInfo.Rows.Count)
                    {
                        DataGridViewRow row = dataGrid_NewsRECInfo.Rows[e.RowIndex];
                        DataGridViewColumn col = dataGrid_NewsNOWInfo.Columns[e.ColumnIndex];
                        NewsInfo info = row.DataBoundItem as NewsInfo;
                        if (null != info)
                        {
                            openForm(info, col.Name);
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
        /// Decides what a double-click opens. A stock action is taken only when the click was on
        /// the related_Stocks column and that field is not empty. For example, "700.HK,5.HK" splits
        /// into two codes and shows FormRelatedStock modally. A single "700.HK" is looked up and,
        /// if found, selected in the market view. If no stock action runs (another column, an empty
        /// field, or a failed lookup), control falls through and the article is raised through
        /// InfoHandler when it has content.
        /// </summary>
        private void openForm(NewsInfo info, string colName)
        {
            try
            {
                if (colName == "related_Stocks" && !string.IsNullOrEmpty(info.related_Stocks))
                {
                    // The codes are comma-separated with no trimming. They already carry the ".HK"
                    // suffix that client_OnStockNewsArrived appended before joining them.
                    string[] stockCodes = info.related_Stocks.Split(',');
                    if (stockCodes.Length > 1)
                    {
                        FormRelatedStock dlg = new FormRelatedStock();
                        dlg.Init(stockCodes);
                        dlg.StartPosition = FormStartPosition.CenterScreen;
                        // ShowDialog blocks until the dialog closes. The return that follows keeps
                        // the article from also being opened for the same click.
                        dlg.ShowDialog();
                        return;
                    }
                    else
                    {
                        // A single code goes to the HK stock lookup. A null result skips the
                        // market switch, and the article branch below runs instead.
                        StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(info.related_Stocks);
                        if (null != stockInfoStockHK)
                        {
                            // The false argument is passed straight through to
                            // SelectMarketByStockInfo. The return ends the handler so the article
                            // is not opened as well.
                            SelectMarketByStockInfo(stockInfoStockHK, false);
                            return;
                        }
                    }
                }
                // An item with empty content raises no event, so clicking such a row outside the
                // stock column does nothing.
                if (null != info && !string.IsNullOrEmpty(info.content))
                {
                    InfoData eData = new InfoData();
                    eData.Info = info;
                    // The InfoType value 1200 is handed to subscribers unchanged. They decide how
                    // to present the NewsInfo carried in Info.
                    eData.InfoType = 1200;
                    // With no subscriber attached, the built InfoData is simply discarded.
                    if (InfoHandler != null)
                    {
                        InfoHandler.Invoke(this, new InfoEvent(eData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定新闻列表数据.
        /// </summary>
        public void bindNewsData()
        {
            try
            {
                // Each grid is bound directly to a shared global BindingList. Later Add calls and
                // indexer swaps on those lists raise ListChanged, so the grids refresh without
                // being rebound.
                dataGrid_IPOInfoList.DataSource = GlobalValues.IPOInfoList;
                dataGrid_NewsNOWInfo.DataSource = GlobalValues.NewsNOWInfoList;
                dataGrid_NewsRUMInfo.DataSource = GlobalValues.NewsRUMInfoList;
                dataGrid_NewsTAInfo.DataSource = GlobalValues.NewsTAInfoList;
                dataGrid_NewsHKInfo.DataSource = GlobalValues.NewsHKInfoList;
                dataGrid_NewsRECInfo.DataSource = GlobalValues.NewsRECInfoList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股收到NEWS行情回调.
        /// </summary>.
        /// <param name="newsList">港股新闻数据集</param>
        private void client_OnStockNewsArrived(List<HKStockNews> newsList)
        {
            // Converts a pushed batch of HK news into NewsInfo items and files each one under its
            // category list. isAddDataFlag is false while the batch is processed and is set back
            // to true only after a full pass. If an exception stops the batch, the flag stays
            // false, and the items added before the failure remain in their lists.
            try
            {
                // When CurrentUserStockHK is null or empty, the whole batch is dropped and
                // isAddDataFlag is not touched.
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    //如果增加数据则将标志位设置为true，否则将标志位设置为False
                    isAddDataFlag = false;
                    int relatedStockNewsCount = newsList.Count((HKStockNews n) => n.RelatedStocks != null && n.RelatedStocks.Length > 0);
                    if (newsList.Count > 0)
                    {
                        for (int i = 0; i < newsList.Count; i++)
                        {
                            // The same timestamp is stored twice. The date-only form is for
                            // display, and the full "yyyy-MM-dd HH:mm:ss" form is what sortByTime
                            // parses to order items.
                            NewsInfo tmpInfo = new NewsInfo();
                            tmpInfo.newsID = newsList[i].ID;
                            tmpInfo.newsDate = newsList[i].Time.ToString("yyyy-MM-dd");
                            tmpInfo.newsDateTime = newsList[i].Time.ToString("yyyy-MM-dd HH:mm:ss");
                            tmpInfo.category = newsList[i].Category;
                            tmpInfo.author = newsList[i].Author;
                            tmpInfo.headline = newsList[i].Title;
                            tmpInfo.content = newsList[i].Content;
                            if (newsList[i].RelatedStocks != null && newsList[i].RelatedStocks.Length > 0)
                            {
                                for (int l = 0; l < newsList[i].RelatedStocks.Length; l++)
                                {
                                    // The suffix is appended to the caller's array in place, so
                                    // the HKStockNews objects themselves change. For example, code
                                    // "700" becomes "700.HK".
                                    newsList[i].RelatedStocks[l] += ".HK";
                                }
                            }
                            // Joins the suffixed codes with commas: ["700.HK","5.HK"] becomes
                            // "700.HK,5.HK", which openForm later splits. A null array becomes an
                            // empty string, so later Split calls always have a non-null string.
                            tmpInfo.related_Stocks = newsList[i].RelatedStocks != null ? string.Join(",", newsList[i].RelatedStocks) : string.Empty;
                            // An empty category and "NOW" both go to the NOW list. The comparisons
                            // are exact and case-sensitive, and a category matching no branch is
                            // dropped without being stored.
                            if (tmpInfo.category == "" || tmpInfo.category == "NOW")
                            {
                                // Items are matched by newsID alone through a linear scan of the
                                // list. The news item is added only when no existing item has the
                                // same ID, so a repeated push of the same news leaves the list
                                // unchanged.
                                NewsInfo newsInfo = GlobalValues.NewsNOWInfoList.FirstOrDefault((NewsInfo p) => p.newsID == tmpInfo.newsID);
                                if (null == newsInfo)
                                {
                                    // 启动子线程模块
                                    if (InvokeRequired)
                                    {
                                        // The Add runs through Invoke because the list is bound to
                                        // a grid, and ListChanged must reach the grid on its own
                                        // thread. Invoke is synchronous, so the item is already in
                                        // the list when sortByTime runs.
                                        Invoke(new Action(delegate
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

                                    // The whole NOW list is re-sorted after every single insert. A
                                    // batch of k new items therefore triggers k full sorts.
                                    sortByTime(GlobalValues.NewsNOWInfoList);
                                    // This applies only in view type 3 with an HK stock selected.
                                    // The news is also copied to the per-stock list when one of
                                    // the related codes equals the selected code, with or
                                    // without the ".HK" suffix.
                                    if (GlobalValues.currType == 3 && GlobalValues.currSelectedStockInfo != null && tmpInfo.related_Stocks.Split(',').Any(c => c == GlobalValues.currSelectedStockInfo.code || c == GlobalValues.currSelectedStockInfo.code + ".HK") && GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                                    {
                                        // Copies the item into the list for the selected stock.
                                        // The code comparison accepts both "700" and "700.HK". The
                                        // only ID check guarding this add is the one made against
                                        // the NOW list above.
                                        runOnUi(() =>
                                        {
                                            lock (GlobalValues.NewsStockInfoList)
                                            {
                                                GlobalValues.NewsStockInfoList.Add(tmpInfo);
                                            }
                                        });
                                    }
                                }
                            }
                            else if (tmpInfo.category == "RUM")
                            {
                                // RUM items follow the same steps as NOW: an ID check against the
                                // RUM list, a UI-thread add, a re-sort, and a copy to the
                                // per-stock list under the same selection test.
                                NewsInfo newsInfo = GlobalValues.NewsRUMInfoList.FirstOrDefault((NewsInfo p) => p.newsID == tmpInfo.newsID);
                                if (null == newsInfo)
                                {
                                    if (InvokeRequired)
                                    {
                                        Invoke(new Action(delegate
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
                                    sortByTime(GlobalValues.NewsRUMInfoList);
                                    if (GlobalValues.currType == 3 && GlobalValues.currSelectedStockInfo != null && tmpInfo.related_Stocks.Split(',').Any(c => c == GlobalValues.currSelectedStockInfo.code || c == GlobalValues.currSelectedStockInfo.code + ".HK") && GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                                    {
                                        // Uses the same marshalling helper as the NOW branch to
                                        // add the item to the per-stock list on the UI thread.
                                        runOnUi(() =>
                                        {
                                            lock (GlobalValues.NewsStockInfoList)
                                            {
                                                GlobalValues.NewsStockInfoList.Add(tmpInfo);
                                            }
                                        });
                                    }
                                }
                            }
                            else if (tmpInfo.category == "TA")
                            {
                                // TA items get the ID check, the UI-thread add and the re-sort,
                                // but are never copied into the per-stock list.
                                NewsInfo newsInfo = GlobalValues.NewsTAInfoList.FirstOrDefault((NewsInfo p) => p.newsID == tmpInfo.newsID);
                                if (null == newsInfo)
                                {
                                    if (InvokeRequired)
                                    {
                                        Invoke(new Action(delegate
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

                                    sortByTime(GlobalValues.NewsTAInfoList);
                                }
                            }
                            else if (tmpInfo.category == ".HK")
                            {
                                // This branch matches the literal category ".HK", including the
                                // leading dot. Like TA, it does not feed the per-stock list.
                                NewsInfo newsInfo = GlobalValues.NewsHKInfoList.FirstOrDefault((NewsInfo p) => p.newsID == tmpInfo.newsID);
                                if (null == newsInfo)
                                {
                                    // 启动子线程模块
                                    if (InvokeRequired)
                                    {
                                        Invoke(new Action(delegate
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
                                    sortByTime(GlobalValues.NewsHKInfoList);
                                }
                            }
                            else if (tmpInfo.category == "REC")
                            {
                                // REC items are stored in the list bound to dataGrid_NewsRECInfo.
                                // That grid's double-click handler reads the same objects back.
                                NewsInfo newsInfo = GlobalValues.NewsRECInfoList.FirstOrDefault((NewsInfo p) => p.newsID == tmpInfo.newsID);
                                if (null == newsInfo)
                                {
                                    // 启动子线程模块
                                    if (InvokeRequired)
                                    {
                                        Invoke(new Action(delegate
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
                                    sortByTime(GlobalValues.NewsRECInfoList);
                                }
                            }
                        }
                    }
                    //如果增加数据则将标志位设置为true，否则将标志位设置为False
                    isAddDataFlag = true;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early. isAddDataFlag then stays false because the
                // final assignment is skipped.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 排序.
        /// </summary>
        /// <param name="NewsInfoList">新闻绑定列表</param>
        private void sortByTime(BindingList<NewsInfo> NewsInfoList)
        {
            try
            {
                // When called from a worker thread, the method re-enters itself on the UI thread
                // through Invoke and waits for that call to finish before returning.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => sortByTime(NewsInfoList)));
                    return;
                }
                // Bubble sort into newest-first order. A pair is swapped only when the earlier
                // item is older: 09:00 followed by 10:00 compares below zero and becomes 10:00,
                // 09:00. Equal times are never swapped, so arrival order holds among ties. After
                // pass i, the oldest remaining item sits at index Count-1-i. A list with fewer
                // than two items skips the loop.
                for (int i = 0; i < NewsInfoList.Count - 1; i++)
                {
                    NewsInfo tmpInfo = null;
                    for (int j = 0; j < NewsInfoList.Count - 1 - i; j++)
                    {
                        // DateTime.Parse uses the current culture on the stored date-time text. A
                        // parse failure throws into the catch below, leaving the list partly
                        // sorted.
                        DateTime timeTmp = DateTime.Parse(NewsInfoList[j].newsDateTime);
                        DateTime timeTmp2 = DateTime.Parse(NewsInfoList[j + 1].newsDateTime);
                        if (DateTime.Compare(timeTmp, timeTmp2) < 0)
                        {
                            tmpInfo = NewsInfoList[j];
                            // Each indexer assignment on the BindingList raises an item-changed
                            // notification, so the bound grid is told about every swap.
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
        /// Runs an action on the control's UI thread. Invoke blocks the caller until the action
        /// finishes; on the UI thread itself, the action runs inline.
        /// </summary>
        private void runOnUi(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 港股收到IPONEWS行情回调.
        /// </summary>.
        /// <param name="ipoNewsList">港股新闻数据集</param>
        private void client_OnIPONewsArrived(List<IPONews> ipoNewsList)
        {
            // Merges a pushed batch of IPO items into GlobalValues.IPOInfoList. It uses the same
            // user guard and the same UI-thread add as the news handler, then re-sorts by listing
            // date. Unlike the news handler, it does not touch isAddDataFlag.
            try
            {
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {                  
                    if (ipoNewsList.Count > 0)
                    {
                        for (int i = 0; i < ipoNewsList.Count; i++)
                        {
                            IPOInfo tmpInfo = new IPOInfo();
                            tmpInfo.stockID = ipoNewsList[i].StockID;
                            tmpInfo.symbol = ipoNewsList[i].Symbol;
                            tmpInfo.stockName = ipoNewsList[i].StockName;
                            // The listing date is stored as "yyyy-MM-dd", and sortIPOByTime parses
                            // that text back when ordering.
                            tmpInfo.listingDate = ipoNewsList[i].ListingDate.ToString("yyyy-MM-dd");
                            tmpInfo.lotSize = ipoNewsList[i].LotSize.ToString();
                            tmpInfo.issuePrice = ipoNewsList[i].IssuePriceStr;                            
                            // An IPO is identified by stockID and symbol together. An entry that
                            // differs in either value is added as a new row.
                            IPOInfo newsInfo = GlobalValues.IPOInfoList.FirstOrDefault((IPOInfo p) => p.stockID == tmpInfo.stockID && p.symbol == tmpInfo.symbol);
                            if (null == newsInfo)
                            {
                                // 启动子线程模块
                                if (InvokeRequired)
                                {
                                    Invoke(new Action(delegate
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
                                sortIPOByTime(GlobalValues.IPOInfoList);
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

        /// <summary>
        /// 排序.
        /// </summary>
        /// <param name="IPOInfoList">新股绑定列表</param>
        private void sortIPOByTime(BindingList<IPOInfo> IPOInfoList)
        {
            try
            {
                // Bubble sort with the latest listing date first, using the same swap rule as
                // sortByTime. For example, 2-Mar ahead of 5-Mar gets swapped. Items with equal
                // dates keep their order. A listingDate string that does not parse throws into the
                // catch, and the partial ordering is kept.
                for (int i = 0; i < IPOInfoList.Count - 1; i++)
                {
                    IPOInfo tmpInfo = null;
                    for (int j = 0; j < IPOInfoList.Count - 1 - i; j++)
                    {
                        DateTime timeTmp = DateTime.Parse(IPOInfoList[j].listingDate);
                        DateTime timeTmp2 = DateTime.Parse(IPOInfoList[j + 1].listingDate);
                        if (DateTime.Compare(timeTmp, timeTmp2) < 0)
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

        #endregion

        /// <summary>
        /// 收缩/展开新闻面板.
        /// </summary>
        /// <param name="isFlag"></param>
        public void showOrhideNews(bool isFlag)
        {
            try
            {
                // Passing true collapses the news panel (Panel2) and passing false shows it, so
                // the parameter means "hide".
                splitContainer_stockHK.Panel2Collapsed = isFlag;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region 接口

        /// <summary>
        /// 根据类型切换Tab显示.
        /// </summary>
        /// <param name="type">类型，取值类型对应的为大盘1，大盘5.</param>
        public void changeTabDisplayByType(int type)
        {
            // Switches the market tab for a type code. Type 1 is HK, type 5 is StockAM and type 8
            // is the KR page; any other value changes nothing. tabPageStockHK and tabPageStockAM
            // hold remembered pages. When a remembered page is null, a fixed or name-keyed page is
            // used instead.
            try
            {
                if (type == 1)
                {
                    // With no remembered HK page, the fixed HK page is shown, and the selection
                    // checks below are skipped.
                    if(tabPageStockHK == null)
                    {
                        tabControl_Market.SelectTab(tabPage_stockHK);
                        return;
                    }

                    // Selecting the tab that is already current keeps the user on the index or
                    // sell page rather than jumping to the HK page.
                    if (tabControl_Market.SelectedTab == tabPage_Index)
                    {
                        tabControl_Market.SelectTab(tabPage_Index);
                    }
                    else if (tabControl_Market.SelectedTab == tabPage_StockSell)
                    {
                        tabControl_Market.SelectTab(tabPage_StockSell);
                        // On the sell page, the quote grid selection is also moved to the first HK
                        // row so the news area follows an HK stock.
                        Datagrid_SelectedIndexChanged(GlobalConstants.MarketType_StockHK);
                    }
                    else if (tabControl_Market.SelectedTab == tabPage_StockGroup || tabPageStockHK == tabPage_StockSell || tabPageStockHK == tabPage_StockGroup)
                    {
                        // When the last market was StockAM or StockKR, the fixed HK page is chosen
                        // instead of the remembered one.
                        if (SelectedMarketType == "StockAM" || SelectedMarketType == "StockKR")
                        {
                            tabControl_Market.SelectTab(tabPage_stockHK);
                        }
                        else
                        {
                            tabControl_Market.SelectTab(tabPageStockHK);
                        }
                    }
                    else
                    {
                        // This fallback checks only for StockAM. A last market of StockKR
                        // therefore returns to the remembered HK page here.
                        if(SelectedMarketType == "StockAM")
                        {
                            tabControl_Market.SelectTab(tabPage_stockHK);
                        }
                        else
                        {
                            tabControl_Market.SelectTab(tabPageStockHK);
                        }
                    }
                }
                else if (type == 5)
                {
                    if (tabPageStockAM == null)
                    {
                        // TabPages[string] looks pages up by Name and returns null when no page is
                        // named "StockAM". In that case nothing is selected.
                        TabPage tabPage = tabControl_Market.TabPages["StockAM"];
                        if(null != tabPage)
                        {
                            tabControl_Market.SelectTab(tabPage);
                        }
                    }
                    else if (tabControl_Market.SelectedTab == tabPage_StockSell)
                    {
                        tabControl_Market.SelectTab(tabPage_StockSell);
                        // Keeps the sell page open and moves the quote grid selection to the first
                        // StockAM row.
                        Datagrid_SelectedIndexChanged(GlobalConstants.MarketType_StockAM);
                    }
                    else if (tabControl_Market.SelectedTab == tabPage_StockGroup)
                    {
                        if (SelectedMarketType == "StockAM")
                        {
                            tabControl_Market.SelectTab(tabPageStockAM);
                        }
                        else
                        {
                            TabPage tabPage = tabControl_Market.TabPages["StockAM"];
                            if (null != tabPage)
                            {
                                tabControl_Market.SelectTab(tabPage);
                            }
                        }
                    }
                    else if (tabPageStockAM == tabPage_StockGroup || tabPageStockAM == tabPage_StockSell)
                    {
                        TabPage tabPage = tabControl_Market.TabPages["StockAM"];
                        if (null != tabPage)
                        {
                            tabControl_Market.SelectTab(tabPage);
                        }
                    }
                    else
                    {
                        // After the remembered AM page is selected, the selection is tested again.
                        // If that page turned out to be the sell page, the grid row is re-pointed
                        // to StockAM.
                        tabControl_Market.SelectTab(tabPageStockAM);
                        if (tabControl_Market.SelectedTab == tabPage_StockSell)
                        {
                            tabControl_Market.SelectTab(tabPage_StockSell);
                            Datagrid_SelectedIndexChanged(GlobalConstants.MarketType_StockAM);
                        }
                    }
                }
                else if (type == 8)
                {
                    if(tabPage_stockKR == null)
                    {
                        // With no KR page field set, the page named "StockKRX" is used when it
                        // exists.
                        TabPage tabPage = tabControl_Market.TabPages["StockKRX"];
                        if(null != tabPage)
                        {
                            tabControl_Market.SelectTab(tabPage);
                        }
                    }
                    else
                    {
                        tabControl_Market.SelectTab(tabPage_stockKR);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 重置高度

        /// <summary>
        /// 联动重置列表的滚动区域.
        /// </summary>
        /// <param name="isChange">是否发生了数据量改变.</param>
        public void reSetRowsHeight(bool isChange = true)
        {
            // Re-applies row heights on the quote grid in two modes. With isChange true, it sizes
            // rows from 0 up to the visible window plus 100 rows and records that index in
            // rowCount. With isChange false, it sizes only the rows from rowCount to the end and
            // then records the full RowCount.
            try
            {
                // When the row count matches what was last recorded and nothing changed, no row
                // needs new sizing.
                if (rowCount == dataGrid_HangQing.RowCount && !isChange)
                {
                    // 如果行数没有变化，不需要重置
                    return;
                }

                if (isChange)
                {
                    if (dataGrid_HangQing.RowCount > 0)
                    {
                        // Passing true counts partly visible rows too. The result is 0 when the
                        // grid has no laid-out display area, and that case exits early.
                        int displayedCount = dataGrid_HangQing.DisplayedRowCount(true); // 显示出来的不完全行是否算有数据
                        if (displayedCount == 0)
                        {
                            // Exiting here also skips the header height update below.
                            return;
                        }

                        int firstBoundRowHieght = dataGrid_HangQing.DisplayRectangle.Y / displayedCount;
                        // Worked example: a scroll offset of 600, rowHeight 20 and 25 displayed
                        // rows give 600/20+25 = 55. The end index is then 155, capped at
                        // RowCount-1 (so 89 if the grid has 90 rows). Rows 0 to 155 get
                        // MarketListRowHeight.
                        int firstDisplayIndex = dataGrid_HangQing.VerticalScrollingOffset / dataGrid_HangQing.rowHeight + displayedCount;
                        int rowNumber = dataGrid_HangQing.RowCount - 1;
                        int scollEndIndex = firstDisplayIndex + 100; // 为了滚动条能够滚到底，最后留出的滚动区域
                        if (scollEndIndex > rowNumber)
                        {
                            scollEndIndex = rowNumber;
                        }
                        rowCount = scollEndIndex;
                        for (int i = 0; i <= scollEndIndex; i++)
                        {
                            dataGrid_HangQing.Rows[i].Height = GlobalValues.MarketListRowHeight;
                        }
                    }

                    // The header height can be assigned only while the size mode allows resizing.
                    // After the header is matched to the template row height, the mode is set to
                    // DisableResizing so the height stays fixed.
                    dataGrid_HangQing.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                    dataGrid_HangQing.RowTemplate.Height = GlobalValues.MarketListRowHeight;
                    dataGrid_HangQing.ColumnHeadersHeight = dataGrid_HangQing.RowTemplate.Height;

                    // 重载列表后固定高度
                    dataGrid_HangQing.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                }
                else
                {
                    // Gives rows appended since the last call the template height. If rowCount is
                    // not below RowCount, the loop does not run.
                    for (int i = rowCount; i < dataGrid_HangQing.RowCount; i++)
                    {
                        dataGrid_HangQing.Rows[i].Height = dataGrid_HangQing.RowTemplate.Height;
                    }
                    rowCount = dataGrid_HangQing.RowCount;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #endregion

        #region 绑定资讯数据显示

        /// <summary>
        /// 重新设置新闻资讯面板宽度.
        /// </summary>
        private void reSizeNewsWith()
        {
            try
            {
                // All news grids take the width of the IPO grid, so the tabs line up.
                dataGrid_NewsNOWInfo.Width = dataGrid_IPOInfoList.Width;
                dataGrid_NewsRUMInfo.Width = dataGrid_IPOInfoList.Width;
                dataGrid_NewsTAInfo.Width = dataGrid_IPOInfoList.Width;
                dataGrid_NewsHKInfo.Width = dataGrid_IPOInfoList.Width;
                dataGrid_NewsRECInfo.Width = dataGrid_IPOInfoList.Width;
                if (dataGrid_NewsNOWInfo.Columns.Count >= 7)
                {
                    // The headline column (index 4) takes the space left over: for example, a form
                    // Width of 1200 minus 260 minus a column-6 width of 140 gives 800. The
                    // column-count check skips grids whose columns are not generated yet.
                    dataGrid_NewsNOWInfo.Columns[4].Width = Width - 260 - dataGrid_NewsNOWInfo.Columns[6].Width;
                }
                if (dataGrid_NewsRUMInfo.Columns.Count >= 7)
                {
                    dataGrid_NewsRUMInfo.Columns[4].Width = Width - 260 - dataGrid_NewsRUMInfo.Columns[6].Width;
                }
                if (dataGrid_NewsTAInfo.Columns.Count >= 7)
                {
                    dataGrid_NewsTAInfo.Columns[4].Width = Width - 260 - dataGrid_NewsTAInfo.Columns[6].Width;
                }
                if (dataGrid_NewsHKInfo.Columns.Count >= 7)
                {
                    dataGrid_NewsHKInfo.Columns[4].Width = Width - 260 - dataGrid_NewsHKInfo.Columns[6].Width;
                }
                if (dataGrid_NewsRECInfo.Columns.Count >= 7)
                {
                    dataGrid_NewsRECInfo.Columns[4].Width = Width - 260 - dataGrid_NewsRECInfo.Columns[6].Width;
                }

                if (dataGrid_IPOInfoList.Columns.Count >= 6)
                {
                    // In the IPO grid, column 2 absorbs the form width left after 98 and the
                    // widths of columns 0, 3, 4 and 5.
                    dataGrid_IPOInfoList.Columns[2].Width = Width - 98 - dataGrid_IPOInfoList.Columns[0].Width - dataGrid_IPOInfoList.Columns[3].Width - dataGrid_IPOInfoList.Columns[4].Width - dataGrid_IPOInfoList.Columns[5].Width;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 解决行情界面重新加载的Bug，重置Datagrid滚动条，刷新Grid滚动条位置.
        /// </summary>
        /// <returns>null.</returns>
        private void reSetDatagridScroll()
        {
            try
            {
                // Turns on both the horizontal and vertical scroll bars of the quote grid.
                dataGrid_HangQing.ScrollBars = ScrollBars.Both;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 标签页切换后,新闻行情下显示当前选中港股品种.
        /// </summary>
        /// <param name="markettype">市场类型.</param>
        private void Datagrid_SelectedIndexChanged(string markettype)
        {
            try
            {
                // Nothing is done unless the HK quote info list has an entry for the current
                // exchangeNo.
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault((DataGridInfo p) => p.exchangeNo == exchangeNo);
                if (null == dataGridInfo)
                {
                    return;
                }
                // When the selected row already has the wanted market type, the selection is left
                // as it is. With no selected row, SelectedRows[0] throws and the catch logs it.
                if ((dataGrid_HangQing.Rows[dataGrid_HangQing.SelectedRows[0].Index].DataBoundItem as StockInfo).MarketType == markettype)
                {
                    return;
                }
                foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                {
                    // The first row whose bound StockInfo has the wanted market type is selected
                    // and scrolled into view, and the loop stops there. A row bound to a
                    // non-StockInfo object makes the cast null and throws.
                    if ((row.DataBoundItem as StockInfo).MarketType == markettype)
                    {
                        row.Selected = true;
                        GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 获取当前行情选中项的stockType.
        /// </summary>
        /// <returns>参数.</returns>
        public string getstockType()
        {
            // Returns the market type of the selected quote row as either StockAM or StockHK. Any
            // other type maps to StockHK. An unbound grid, a missing selection or any exception
            // also yields StockHK.
            try
            {
                if (dataGrid_HangQing.DataSource == null)
                {
                    return GlobalConstants.MarketType_StockHK;
                }
                StockInfo stockInfoResult = dataGrid_HangQing.Rows[dataGrid_HangQing.SelectedRows[0].Index].DataBoundItem as StockInfo;

                if (stockInfoResult.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    return GlobalConstants.MarketType_StockAM;
                }
                else
                {
                    return GlobalConstants.MarketType_StockHK;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return GlobalConstants.MarketType_StockHK;
            }
        }

        #endregion

        #endregion
    }
}
