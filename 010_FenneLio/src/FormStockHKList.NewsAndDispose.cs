/*
 * Manages the Hong Kong stock list form's pop-up sub-menu, its market tab strip and its news and
 * IPO panes. Mouse-enter and timer handlers highlight sub-menu rows, size the sub-menu and, when a
 * show request is pending, display it. A click on the last market tab raises InfoHandler with that
 * tab's screen position. Incoming stock news and IPO batches become NewsInfo and IPOInfo items in
 * shared GlobalValues lists, with duplicates skipped and adds run on the UI thread. bindNewsData
 * binds those lists to the grids that initDataGrid configures, and double-clicking a news row
 * opens a detail window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;

namespace FenneLio
{
    public partial class FormStockHKList : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Hover highlight for one sub-menu row: every control in the hovered label's parent panel
        /// gets the mouse-enter colour. Senders that are not a Label inside a Panel are ignored.
        /// </summary>
        private void subLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel tmpPanel = ((sender as Label).Parent as Panel);
                    // The selected row is skipped so its selection colour is not painted over
                    // while the mouse passes across it.
                    if (tmpPanel != this.selectedSubPanel)
                    {
                        foreach (Control control in tmpPanel.Controls)
                        {
                            control.BackColor = GlobalValues.MainMouseEnterBackColor;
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
        /// Runs once per timer: the timer that raised the tick is stopped and disposed here, so
        /// each timer sizes the sub-menu a single time.
        /// </summary>
        private void timer_Tick_subTimer(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // Sizing runs before any pending show request is handled below.
                    adjustSubMenuSize();
                    (sender as Timer).Stop();
                    (sender as Timer).Dispose();
                    if (needShowSubMenuFlag)
                    {
                        // The flag is cleared before showSubMarketMenu is called, so one request
                        // produces at most one show from this handler.
                        needShowSubMenuFlag = false;
                        showSubMarketMenu(this.panelUpper, false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        #region 自己特有的方法


        /// <summary>
        /// 子菜单尺寸调整
        /// </summary>
        private void adjustSubMenuSize()
        {
            // Assumes panel_plate_sub holds column panels, each holding row panels that contain
            // only Labels. All columns get one shared width: the widest label text plus 36 pixels
            // of padding, but never less than 60.
            try
            {
                // Floor width for a column, used when every label measures narrow. For example,
                // labels measuring 40 and 70 pixels give 76 and 106, so the width becomes 106.
                int width = 60;
                foreach (Control control in panel_plate_sub.Controls)
                {

                    foreach (Control control1 in (control as Panel).Controls)
                    {
                        foreach (Label item in (control1 as Panel).Controls)
                        {
                            // The text width comes from each label's own font and graphics, so
                            // labels with different fonts are measured correctly.
                            int tmpWidth = GlobalFunctions.GetFontWidth(item.CreateGraphics(), item.Font, item.Text) + 36;
                            if (tmpWidth > width)
                            {
                                width = tmpWidth;
                            }
                        }
                    }
                }
                //计算子菜单的宽度 精确值
                panel_plate_sub.Width = width * this.colNumSub;
                //调整子菜单每个菜单宽度
                foreach (Control control in panel_plate_sub.Controls)
                {
                    // Every column gets the same width, so the columns line up and together fill
                    // the panel width set above. With width 106 and colNumSub 3, the panel is 318
                    // wide.
                    control.Width = width;
                }
                // Working area of the screen that shows this form, which excludes the taskbar.
                Rectangle rectangle = Screen.GetWorkingArea(this);
                // If the sub-menu would run past the working-area width on the right, it is moved
                // to the left of the main menu. For example, main X 400, main width 150 and sub
                // width 318 give 868; if that exceeds 800, the sub-menu X becomes 400 - 318 = 82.
                // The Y position is kept.
                if (panel_plate_main.Location.X + panel_plate_main.Width + panel_plate_sub.Width > rectangle.Width)
                {
                    //往左边显示子菜单
                    panel_plate_sub.Location = new System.Drawing.Point((panel_plate_main.Location.X - panel_plate_sub.Width), panel_plate_sub.Location.Y);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reacts only to clicks inside the header of the last tab page, and only when plate data
        /// has been loaded. It then publishes an info event with the tab's rectangle and a screen
        /// point for placing the plate menu.
        /// </summary>
        private void tabControl_HangQing_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                Rectangle rect = tabControl_HangQing.GetTabRect(tabControl_HangQing.TabPages.Count - 1);
                // The comparisons are strict, so a click on the rectangle's edge pixels is not
                // counted as a hit.
                if (x > rect.X && x < rect.Right && y > rect.Y && y < rect.Bottom)
                {
                    if (GlobalValues.plateDataDicStockHK.Count > 0)
                    {
                        InfoData infoData = new InfoData();
                        string content = "";
                        // The loop keeps overwriting content, so the name of the last tab page
                        // that is neither tabPage_NXZ nor tabPage_T is the one sent. If only those
                        // two pages exist, content stays empty.
                        foreach (TabPage tabPage in this.tabControl_HangQing.TabPages)
                        {
                            if (tabPage != this.tabPage_NXZ && tabPage != this.tabPage_T)
                            {
                                content = tabPage.Name;
                            }
                        }
                        infoData.Info = content;
                        // The info type is the fixed number 1176 rather than an InfoType member.
                        infoData.InfoType = 1176;
                        GlobalValues.palteTabRect = rect;
                        // Screen point just below the clicked tab. It adds the form and dock panel
                        // offsets, the tab's X and the switch menu width, then the tab's bottom.
                        // For example, form (100,50), dock panel (0,30), tab rect (300,2,80,24)
                        // and switch menu width 40 give (440,106).
                        GlobalValues.plateMainLocation = new Point(this.Location.X + base.DockPanel.Location.X + rect.X + this.switchMenu1.Width, this.Location.Y + base.DockPanel.Location.Y + rect.Y + rect.Height);
                        // With no subscribers, the computed rectangle and point are still stored
                        // in GlobalValues, but no event is raised.
                        if (InfoHandler != null)
                        {
                            InfoHandler(this, new InfoEvent(infoData));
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
        /// Forwards a switch-menu click as a Common_SwitchSynchroForm info event, passing the
        /// clicked menu item (the sender) as the payload. The click is dropped when InfoHandler has
        /// no subscribers.
        /// </summary>
        void switchMarketMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler != null)
            {
                InfoData infoData = new InfoData();
                infoData.Info = sender;
                infoData.InfoType = InfoType.Common_SwitchSynchroForm;
                InfoHandler(this, new InfoEvent(infoData));
            }
        }
        #endregion
        /// <summary>
        /// 初始化Tab控件
        /// </summary>
        private void initTabControl()
        {
            // Removes from the news tab control any page whose caption equals the REC page's
            // caption, so that page is not shown. Its grid is still configured, bound and fed by
            // the methods below.
            try
            {
                foreach (TabPage tp in this.tabControlEx_news.TabPages)
                {
                    if (tp.Text == this.tabPage_REC.Text)
                    {
                        this.tabControlEx_news.Controls.Remove(tp);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化DataGrid控件
        /// </summary>
        private void initDataGrid()
        {
            // Gives the IPO grid and the five news grids the same read-only, borderless,
            // zero-margin setup, with columns built from a column display file. The IPO grid uses
            // the IPO column file; all five news grids share the news column file. This must run
            // only once per form, because each call attaches the double-click handlers again.
            try
            {
                #region IPO信息列表dataGrid_IPOInfoList
                this.dataGrid_IPOInfoList.BorderStyle = BorderStyle.None;

                this.dataGrid_IPOInfoList.ReadOnly = true;

                this.dataGrid_IPOInfoList.AllowDrop = false;

                this.dataGrid_IPOInfoList.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                // Existing columns are cleared first so InitColumns builds the full set from the
                // configured file without duplicates.
                this.dataGrid_IPOInfoList.Columns.Clear();
                this.dataGrid_IPOInfoList.InitColumns(GlobalValues.ColumnDisplayFile_IpoInfo_ViewList, false);
                // With auto-generation off, binding a DataSource in bindNewsData adds no extra
                // columns for the item properties; only the configured columns are shown.
                this.dataGrid_IPOInfoList.AutoGenerateColumns = false;

                this.dataGrid_IPOInfoList.setSearchListStyle(GlobalValues.DrabetorGe);

                // The IPO grid gets no double-click handler, so its rows cannot open a detail
                // window.
                this.dataGrid_IPOInfoList.VirtualMode = true;
                #endregion


                #region 新闻信息列表DataGrid
                this.dataGrid_NewsNOWInfo.BorderStyle = BorderStyle.None;

                this.dataGrid_NewsNOWInfo.ReadOnly = true;

                this.dataGrid_NewsNOWInfo.AllowDrop = false;

                this.dataGrid_NewsNOWInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                this.dataGrid_NewsNOWInfo.Columns.Clear();
                this.dataGrid_NewsNOWInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                this.dataGrid_NewsNOWInfo.AutoGenerateColumns = false;

                this.dataGrid_NewsNOWInfo.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_NewsNOWInfo.VirtualMode = true;

                // Double-clicking a row opens that item's detail window.
                this.dataGrid_NewsNOWInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_NewsNOWInfo_CellDoubleClick);

                


                this.dataGrid_NewsRUMInfo.BorderStyle = BorderStyle.None;

                this.dataGrid_NewsRUMInfo.ReadOnly = true;

                this.dataGrid_NewsRUMInfo.AllowDrop = false;

                this.dataGrid_NewsRUMInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                this.dataGrid_NewsRUMInfo.Columns.Clear();
                this.dataGrid_NewsRUMInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                this.dataGrid_NewsRUMInfo.AutoGenerateColumns = false;

                this.dataGrid_NewsRUMInfo.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_NewsRUMInfo.VirtualMode = true;

                this.dataGrid_NewsRUMInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_NewsRUMInfo_CellDoubleClick);

                

                this.dataGrid_NewsTAInfo.BorderStyle = BorderStyle.None;

                this.dataGrid_NewsTAInfo.ReadOnly = true;

                this.dataGrid_NewsTAInfo.AllowDrop = false;

                this.dataGrid_NewsTAInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                this.dataGrid_NewsTAInfo.Columns.Clear();
                this.dataGrid_NewsTAInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                this.dataGrid_NewsTAInfo.AutoGenerateColumns = false;

                this.dataGrid_NewsTAInfo.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_NewsTAInfo.VirtualMode = true;

                this.dataGrid_NewsTAInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_NewsTAInfo_CellDoubleClick);



                this.dataGrid_NewsHKInfo.BorderStyle = BorderStyle.None;

                this.dataGrid_NewsHKInfo.ReadOnly = true;

                this.dataGrid_NewsHKInfo.AllowDrop = false;

                this.dataGrid_NewsHKInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                this.dataGrid_NewsHKInfo.Columns.Clear();
                this.dataGrid_NewsHKInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                this.dataGrid_NewsHKInfo.AutoGenerateColumns = false;

                this.dataGrid_NewsHKInfo.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_NewsHKInfo.VirtualMode = true;

                this.dataGrid_NewsHKInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_NewsHKInfo_CellDoubleClick);



                this.dataGrid_NewsRECInfo.BorderStyle = BorderStyle.None;

                this.dataGrid_NewsRECInfo.ReadOnly = true;

                this.dataGrid_NewsRECInfo.AllowDrop = false;

                this.dataGrid_NewsRECInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                this.dataGrid_NewsRECInfo.Columns.Clear();
                this.dataGrid_NewsRECInfo.InitColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList, false);
                this.dataGrid_NewsRECInfo.AutoGenerateColumns = false;

                this.dataGrid_NewsRECInfo.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_NewsRECInfo.VirtualMode = true;

                this.dataGrid_NewsRECInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_NewsRECInfo_CellDoubleClick);
                #endregion

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens a modeless, centred detail window for the double-clicked NOW news row. The other
        /// four news handlers below do the same for their own grids.
        /// </summary>
        private void dataGrid_NewsNOWInfo_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                // Header clicks give RowIndex -1 and are rejected here, as are indexes past the
                // last row.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsNOWInfo.Rows.Count)
                {
                    NewsInfo newsInfoLB = this.dataGrid_NewsNOWInfo.Rows[e.RowIndex].DataBoundItem as NewsInfo;
                    // Rows whose bound item is not a NewsInfo, or that have no content, open
                    // nothing.
                    if (newsInfoLB != null && !string.IsNullOrEmpty(newsInfoLB.content))
                    {
                        FormNewsDatil fk = new FormNewsDatil();
                        // Owned by this form, so the window stays above it and closes when the
                        // form closes. Every double-click creates a new window, even for a row
                        // that is already open.
                        fk.Owner = this;
                        fk.Init(newsInfoLB,false,true);
                        fk.StartPosition = FormStartPosition.CenterScreen;
                        fk.ShowInTaskbar = false;
                        fk.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same behaviour as the NOW handler, for the RUM news grid.
        /// </summary>
        private void dataGrid_NewsRUMInfo_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsRUMInfo.Rows.Count)
                {
                    NewsInfo newsInfoLB = this.dataGrid_NewsRUMInfo.Rows[e.RowIndex].DataBoundItem as NewsInfo;
                    if (newsInfoLB != null && !string.IsNullOrEmpty(newsInfoLB.content))
                    {
                        FormNewsDatil fk = new FormNewsDatil();
                        fk.Owner = this;
                        fk.Init(newsInfoLB, false, true);
                        fk.StartPosition = FormStartPosition.CenterScreen;
                        fk.ShowInTaskbar = false;
                        fk.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same behaviour as the NOW handler, for the TA news grid.
        /// </summary>
        private void dataGrid_NewsTAInfo_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsTAInfo.Rows.Count)
                {
                    NewsInfo newsInfoLB = this.dataGrid_NewsTAInfo.Rows[e.RowIndex].DataBoundItem as NewsInfo;
                    if (newsInfoLB != null && !string.IsNullOrEmpty(newsInfoLB.content))
                    {
                        FormNewsDatil fk = new FormNewsDatil();
                        fk.Owner = this;
                        fk.Init(newsInfoLB, false, true);
                        fk.StartPosition = FormStartPosition.CenterScreen;
                        fk.ShowInTaskbar = false;
                        fk.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same behaviour as the NOW handler, for the .HK news grid.
        /// </summary>
        private void dataGrid_NewsHKInfo_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsHKInfo.Rows.Count)
                {
                    NewsInfo newsInfoLB = this.dataGrid_NewsHKInfo.Rows[e.RowIndex].DataBoundItem as NewsInfo;
                    if (newsInfoLB != null && !string.IsNullOrEmpty(newsInfoLB.content))
                    {
                        FormNewsDatil fk = new FormNewsDatil();
                        fk.Owner = this;
                        fk.Init(newsInfoLB, false, true);
                        fk.StartPosition = FormStartPosition.CenterScreen;
                        fk.ShowInTaskbar = false;
                        fk.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Same behaviour as the NOW handler, for the REC news grid, whose tab may have been
        /// removed by initTabControl.
        /// </summary>
        private void dataGrid_NewsRECInfo_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsRECInfo.Rows.Count)
                {
                    NewsInfo newsInfoLB = this.dataGrid_NewsRECInfo.Rows[e.RowIndex].DataBoundItem as NewsInfo;
                    if (newsInfoLB != null && !string.IsNullOrEmpty(newsInfoLB.content))
                    {
                        FormNewsDatil fk = new FormNewsDatil();
                        fk.Owner = this;
                        fk.Init(newsInfoLB, false, true);
                        fk.StartPosition = FormStartPosition.CenterScreen;
                        fk.ShowInTaskbar = false;
                        fk.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Binds each grid directly to its shared GlobalValues list. These are the same list
        /// objects the arrival handlers below append to, so the grids show whatever those handlers
        /// have added.
        /// </summary>
        public void bindNewsData()
        {
            try
            {
                this.dataGrid_IPOInfoList.DataSource = GlobalValues.IPOInfoList;
                this.dataGrid_NewsNOWInfo.DataSource = GlobalValues.NewsNOWInfoList;
                this.dataGrid_NewsRUMInfo.DataSource = GlobalValues.NewsRUMInfoList;
                this.dataGrid_NewsTAInfo.DataSource = GlobalValues.NewsTAInfoList;
                this.dataGrid_NewsHKInfo.DataSource = GlobalValues.NewsHKInfoList;
                this.dataGrid_NewsRECInfo.DataSource = GlobalValues.NewsRECInfoList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Converts a batch of HKStockNews into NewsInfo items and sorts them by category into five
        /// global lists. An empty or blank category counts as NOW. Any other category, including
        /// null, is dropped.
        /// </summary>
        private void client_OnStockNewsArrived(List<HKStockNews> newsList)
        {
            try
            {
                // An empty batch does nothing. A null batch throws, and the exception is caught
                // and logged below.
                if (newsList.Count > 0)
                {
                    for (int i = 0; i < newsList.Count; i++)
                    {
                        BaseLib.Bean.NewsInfo tmpInfo = new BaseLib.Bean.NewsInfo();
                        tmpInfo.newsID = newsList[i].ID;
                        // Only the date is kept, as yyyy-MM-dd; the time of day is discarded.
                        tmpInfo.newsDate = newsList[i].Time.ToString("yyyy-MM-dd");
                        tmpInfo.category=newsList[i].Category;
                        tmpInfo.author=newsList[i].Author;
                        tmpInfo.headline=newsList[i].Title;
                        tmpInfo.content=newsList[i].Content;
                        // Related stocks are flattened into one comma-separated string, so
                        // ["A","B"] becomes "A,B". A null RelatedStocks throws, which ends the
                        // rest of the batch, though items already added stay.
                        tmpInfo.related_Stocks = string.Join(",", newsList[i].RelatedStocks);
                        if (tmpInfo.category == "" || tmpInfo.category == "NOW")
                        {
                            // Duplicates are detected by newsID within the target list only. The
                            // same ID under two categories is stored in both lists.
                            if (GlobalValues.NewsNOWInfoList.FirstOrDefault(p => { return p.newsID == tmpInfo.newsID; }) == null)
                            {
                                // Adds are marshalled onto the form's UI thread when called from
                                // another thread. Invoke blocks until the add is done, so a
                                // repeated ID later in the same batch is caught by the check on
                                // the next item.
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        GlobalValues.NewsNOWInfoList.Add(tmpInfo);
                                    }));
                                }
                                else
                                {
                                    GlobalValues.NewsNOWInfoList.Add(tmpInfo);
                                }
                            }
                        }
                        else if (tmpInfo.category == "RUM")
                        {
                            if (GlobalValues.NewsRUMInfoList.FirstOrDefault(p => { return p.newsID == tmpInfo.newsID; }) == null)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        GlobalValues.NewsRUMInfoList.Add(tmpInfo);
                                    }));
                                }
                                else
                                {
                                    GlobalValues.NewsRUMInfoList.Add(tmpInfo);
                                }
                            }
                        }
                        else if (tmpInfo.category == "TA")
                        {
                            if (GlobalValues.NewsTAInfoList.FirstOrDefault(p => { return p.newsID == tmpInfo.newsID; }) == null)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        GlobalValues.NewsTAInfoList.Add(tmpInfo);
                                    }));
                                }
                                else
                                {
                                    GlobalValues.NewsTAInfoList.Add(tmpInfo);
                                }
                            }
                        }
                        else if (tmpInfo.category == ".HK")
                        {
                            if (GlobalValues.NewsHKInfoList.FirstOrDefault(p => { return p.newsID == tmpInfo.newsID; }) == null)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        GlobalValues.NewsHKInfoList.Add(tmpInfo);
                                    }));
                                }
                                else
                                {
                                    GlobalValues.NewsHKInfoList.Add(tmpInfo);
                                }
                            }
                        }
                        else if (tmpInfo.category == "REC")
                        {
                            if (GlobalValues.NewsRECInfoList.FirstOrDefault(p => { return p.newsID == tmpInfo.newsID; }) == null)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        GlobalValues.NewsRECInfoList.Add(tmpInfo);
                                    }));
                                }
                                else
                                {
                                    GlobalValues.NewsRECInfoList.Add(tmpInfo);
                                }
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
        /// Converts a batch of IPONews into IPOInfo items and appends new ones to
        /// GlobalValues.IPOInfoList, using the same UI-thread marshalling as the news handler.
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
                        // The listing date is stored as yyyy-MM-dd text, and the lot size as its
                        // string form.
                        tmpInfo.listingDate = ipoNewsList[i].ListingDate.ToString("yyyy-MM-dd");
                        tmpInfo.lotSize = ipoNewsList[i].LotSize.ToString();
                        tmpInfo.issuePrice = ipoNewsList[i].IssuePriceStr;
                        // An IPO counts as a duplicate only when both stockID and symbol match an
                        // existing entry. A new symbol under an existing stockID is added as a
                        // separate row.
                        if (GlobalValues.IPOInfoList.FirstOrDefault(p => { return (p.stockID == tmpInfo.stockID) && (p.symbol == tmpInfo.symbol); }) == null)
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    GlobalValues.IPOInfoList.Add(tmpInfo);
                                }));
                            }
                            else
                            {
                                GlobalValues.IPOInfoList.Add(tmpInfo);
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
        /// True collapses the splitter's second panel, hiding the news area; false shows it again.
        /// </summary>
        public void showOrhideNews(bool isFlag)
        {
            try
            {
                this.splitContainer_stockHK.Panel2Collapsed = isFlag;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization. The base class cleanup always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
