/*
 * Switches the quote grid between plates (sectors) picked from a two-level label menu, and sets up
 * the news grids beside it. A click on a main or sub menu label recolours its panel, records it in
 * selectedMainPanel or selectedSubPanel, and then either opens a submenu or retitles the market
 * tab. Retitling looks up a DataGridInfo by exchangeNo and refreshes through
 * tabControl_HangQing_SelectedIndexChanged. A click on the stock-group tab sends an InfoHandler
 * request carrying screen coordinates for a plate menu. The news grids page in ten more rows from
 * client.QueryHKStock when scrolled to the bottom, and a cell click passes the row's NewsInfo to
 * openForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using NewsLib;

namespace FenneLio
{
    /// <summary>
    /// A股香港上市公司页面
    /// </summary>
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        #region 页面初始化
        /// <summary>
        /// 变更板块（外部调用）
        /// </summary>
        /// <param name="key"></param>
        public void changePlate(string type, string key, string main)
        {
            // Entry point for other forms. A non-empty main means key is a sub plate under main,
            // so the grid key is main + DataGridInfo.secondDeli + key. An empty main means key is
            // a top-level plate keyed by itself. type picks between the StockHK and StockAM plate
            // sources and grid generators.
            try
            {
                // Stored first, so the selected group changes even if a later step throws and is
                // only logged.
                selectedStockGroup = type;
                if (!string.IsNullOrEmpty(main))
                {
                    //如果是二级页面, 主, 子
                    string sub = key;
                    //修改标题菜单栏显示内容
                    this.tabControl_Market.SelectedTab.Text = key;
                    // The tab Name carries the same composite key used as exchangeNo. For example,
                    // main "A" and key "B" give "A" + secondDeli + "B".
                    this.tabControl_Market.SelectedTab.Name = main + DataGridInfo.secondDeli + sub;
                    //dataGrid显示内容修改
                    DataGridInfo dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == main + DataGridInfo.secondDeli + sub);
                    // No grid layout exists yet for this plate, so one is generated and then
                    // looked up again.
                    if (dataGrid == null)
                    {
                        // Any type other than exactly "StockHK" takes the StockAM generator.
                        if (type == "StockHK")
                        {
                            GlobalFunctions.generaterPlateDataGridInfoStockHKByKey(key, main);//生成板块 表格头
                        }
                        else
                        {
                            GlobalFunctions.generaterPlateDataGridInfoStockAMByKey(key, main);//生成板块 表格头
                        }
                        // Both generators are followed by a lookup in hangqingInfoListStockHK. If
                        // nothing was added there under this key, dataGrid stays null and the tab
                        // keeps its new title without a refresh.
                        dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == main + DataGridInfo.secondDeli + sub);
                    }
                    if (dataGrid != null)
                    {
                        //清空上次存储的索引
                        dataGrid.oldEndRow = 0;
                        // Zeroing the stored begin and end rows stops the refresh from reusing the
                        // visible-row range left from the previous plate shown under this grid
                        // info.
                        dataGrid.oldBeginRow = 0;
                        //显示刷新表格内容;
                        tabControl_HangQing_SelectedIndexChanged(null, null);
                    }
                }
                else
                {
                    //如果是一级页面
                    Dictionary<string, List<PlateCommodityInfo>> plateData;
                    // A top-level plate is accepted only when its plate dictionary entry is
                    // non-null. Otherwise the tab and grid are left untouched.
                    if (type == "StockHK")
                    {
                        plateData = GlobalValues.plateDataDicStockHK[key];
                    }
                    else
                    {
                        plateData = GlobalValues.plateDataDicStockAM[key];
                    }
                    if (plateData != null)
                    {
                        //修改标题菜单栏显示内容
                        this.tabControl_Market.SelectedTab.Text =key ;
                        this.tabControl_Market.SelectedTab.Name = key;
                        //dataGrid显示内容修改
                        DataGridInfo dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        if (dataGrid == null)
                        {
                            if (type == "StockHK")
                            {
                                GlobalFunctions.generaterPlateDataGridInfoStockHKByKey(key, main);//生成板块 表格头
                            }
                            else
                            {
                                GlobalFunctions.generaterPlateDataGridInfoStockAMByKey(key, main);//生成板块 表格头
                            }
                            dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        }
                        if (dataGrid != null)
                        {
                            //清空上次存储的索引
                            dataGrid.oldEndRow = 0;
                            dataGrid.oldBeginRow = 0;
                            //显示刷新表格内容;
                            tabControl_HangQing_SelectedIndexChanged(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in either branch is logged and swallowed. A throw after the tab
                // was retitled leaves the new title without a refreshed grid.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 修改菜单选项显示（界面菜单触发）
        /// </summary>
        /// <param name="panel"></param>
        private void changePlate(Panel panel)
        {
            // Menu-driven overload. Unlike the public one, it never generates a missing grid
            // layout and never clears oldBeginRow or oldEndRow. When no DataGridInfo exists, the
            // tab is relabelled and nothing is refreshed.
            try
            {
                // Only panels with exactly one child control switch plates. mainLabel_Click sends
                // two-control panels to showSubMarketMenu instead, so they never reach this point.
                if (panel == null || panel.Controls.Count != 1)
                {
                    return;
                }

                // The panel's Tag holds the plate name. A null Tag throws here and ends in the
                // catch.
                string key = panel.Tag.ToString();
                //增加判断如果selectedMainPanel 当前主菜单
                if (selectedMainPanel == panel)
                {
                    // Taken when called from mainLabel_Click, which sets selectedMainPanel to this
                    // panel first. The check reads plateDataDicStockHK only, whichever stock group
                    // is selected.
                    if (GlobalValues.plateDataDicStockHK[key] != null)
                    {
                        //修改标题菜单栏显示内容
                        this.tabControl_Market.TabPages[this.tabControl_Market.TabPages.Count - 1].Text = key;
                        // This branch renames the last tab page, not the selected tab as the other
                        // branch does.
                        this.tabControl_Market.TabPages[this.tabControl_Market.TabPages.Count - 1].Name = key;
                        //dataGrid显示内容修改
                        DataGridInfo dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        if (dataGrid != null)
                        {
                            tabControl_HangQing_SelectedIndexChanged(null, null);
                        }
                    }
                }
                else
                {
                    //如果是二级页面, 主, 子
                    string sub = key;
                    // Reached for sub panels from subLabel_Click, since they are never the
                    // selected main panel. The main plate comes from the current main panel's Tag,
                    // and a null selectedMainPanel throws into the catch.
                    string main = selectedMainPanel.Tag.ToString();
                    //修改标题菜单栏显示内容
                    this.tabControl_Market.SelectedTab.Text = key;
                    this.tabControl_Market.SelectedTab.Name = main + DataGridInfo.secondDeli + sub;
                    //dataGrid显示内容修改
                    DataGridInfo dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == main + DataGridInfo.secondDeli + sub);
                    // The refresh runs only when a grid layout already exists for the composite
                    // key.
                    if (dataGrid != null)
                    {
                        tabControl_HangQing_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 主菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Handlers are shared by every main label, and the panel that holds the label
                // identifies the menu item.
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel panel = (sender as Label).Parent as Panel;
                    //调整菜单背景色
                    bool sameFlag = true;
                    // sameFlag stays true when the already selected panel is clicked again. It is
                    // passed to showSubMarketMenu.
                    if (panel != selectedMainPanel)
                    {
                        sameFlag = false;
                        if (selectedMainPanel != null)
                        {
                            // The previous selection is reset to normal colours. A control whose
                            // Text is "4" keeps its fore colour, and only its background changes.
                            foreach (Control ctr in selectedMainPanel.Controls)
                            {
                                //sign no use
                                if (ctr.Text != "4")
                                {
                                    ctr.ForeColor = GlobalValues.MainFontColor;
                                }
                                ctr.BackColor = GlobalValues.MainBackColor;
                            }
                        }
                        // Assigned before changePlate runs, so changePlate sees this panel as the
                        // main panel and takes its first-level branch.
                        this.selectedMainPanel = panel;
                        foreach (Control ctr in panel.Controls)
                        {
                            //sign no use
                            if (ctr.Text != "4")
                            {
                                ctr.ForeColor = GlobalValues.MainSelectForeColor;
                            }
                            ctr.BackColor = GlobalValues.MainSelectBackColor;
                        }
                    }
                    // A panel with two controls is a main item that owns a submenu. Any other
                    // count goes to changePlate, which acts only on a count of one.
                    if (panel.Controls.Count == 2)
                    {
                        showSubMarketMenu(panel, sameFlag);
                    }
                    else
                    {
                        changePlate(panel);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Hover colouring applies only to panels that are not selected, so the selected panel
        /// keeps its selection background when the pointer leaves.
        /// </summary>
        private void mainLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel panel = (sender as Label).Parent as Panel;
                    //调整菜单背景色
                    if (panel != selectedMainPanel)
                    {
                        foreach (Control ctr in panel.Controls)
                        {
                            ctr.BackColor = GlobalValues.MainBackColor;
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
        /// Shows the hover background on unselected main panels only. The selected one keeps
        /// MainSelectBackColor.
        /// </summary>
        private void mainLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel panel = (sender as Label).Parent as Panel;
                    //调整菜单背景色
                    if (panel != selectedMainPanel)
                    {
                        foreach (Control ctr in panel.Controls)
                        {
                            ctr.BackColor = GlobalValues.MainMouseEnterBackColor;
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
        /// 调整菜单大小定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_AdjustMenuWidth_Tick(object sender, EventArgs e)
        {
            // One-shot timer. It adjusts the main menu size at most once per form, guarded by
            // mainMenuSizeAdjust, and then stops and disposes itself.
            try
            {
                // If sender is not a Timer, the as-cast yields null, the Stop call throws, and the
                // catch logs it.
                if (sender != null)
                {
                    //初始化主菜单
                    if (!mainMenuSizeAdjust)
                    {
                        //调整菜单大小
                        adjustMainMenuSize();
                        mainMenuSizeAdjust = true;
                    }
                    //断开定时器
                    (sender as Timer).Stop();
                    (sender as Timer).Dispose();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 调整菜单大小
        /// </summary>
        private void adjustMainMenuSize()
        {
        }
        #endregion

        #region 子菜单
        /// <summary>
        /// 显示市场菜单 无调整尺寸功能
        /// </summary>
        /// <param name="panelUpper"></param>
        /// <param name="sameFlag"></param>
        public void showSubMarketMenu(Panel panelUpper, bool sameFlag)
        {
        }
        /// <summary>
        /// 子菜单标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subLabel_Click(object sender, EventArgs e)
        {
            // Same selection pattern as mainLabel_Click but tracked in selectedSubPanel. Both fore
            // and back colours are set on every control, with no "4" exception.
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel panel = (sender as Label).Parent as Panel;
                    //调整菜单背景色
                    if (panel != selectedSubPanel)
                    {
                        if (selectedSubPanel != null)
                        {
                            foreach (Control ctr in selectedSubPanel.Controls)
                            {
                                ctr.BackColor = GlobalValues.MainBackColor;
                                ctr.ForeColor = GlobalValues.MainFontColor;
                            }
                        }
                        // The new sub panel is recorded before changePlate, which then takes its
                        // second-level branch because the panel is not selectedMainPanel.
                        this.selectedSubPanel = panel;
                        foreach (Control ctr in panel.Controls)
                        {
                            ctr.BackColor = GlobalValues.MainSelectBackColor;
                            ctr.ForeColor = GlobalValues.MainSelectForeColor;
                        }
                    }
                    // A sub panel with two controls does not switch plates. Other counts reach
                    // changePlate, which still requires exactly one control.
                    if (panel.Controls.Count != 2)
                    {
                        changePlate(panel);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Restores the normal background on unselected sub panels when the pointer leaves.
        /// </summary>
        private void subLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel panel = (sender as Label).Parent as Panel;
                    //调整菜单背景色
                    if (panel != selectedSubPanel)
                    {
                        foreach (Control ctr in panel.Controls)
                        {
                            ctr.BackColor = GlobalValues.MainBackColor;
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
        /// Hover background for unselected sub panels only.
        /// </summary>
        private void subLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel panel = (sender as Label).Parent as Panel;
                    //调整菜单背景色
                    if (panel != selectedSubPanel)
                    {
                        foreach (Control ctr in panel.Controls)
                        {
                            ctr.BackColor = GlobalValues.MainMouseEnterBackColor;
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
        /// 调整菜单大小定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick_subTimer(object sender, EventArgs e)
        {
            // One-shot timer for the submenu. It adjusts the size, then stops and disposes itself,
            // and then shows a submenu that was deferred.
            try
            {
                if (sender != null)
                {
                    //调整菜单大小
                    adjustSubMenuSize();
                    //断开定时器
                    (sender as Timer).Stop();
                    (sender as Timer).Dispose();
                    if (needShowSubMenuFlag)
                    {
                        // The flag is cleared before showSubMarketMenu runs, so the deferred
                        // submenu is shown once even if that call sets the flag again. It is shown
                        // for the panel held in panelUpper with sameFlag false.
                        needShowSubMenuFlag = false;
                        showSubMarketMenu(panelUpper, false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 调整子菜单大小
        /// </summary>
        private void adjustSubMenuSize()
        {
        }
        #endregion
        /// <summary>
        /// 标题菜单 dataGrid排序事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_HangQing_MouseClick(object sender, MouseEventArgs e)
        {
            // Raises a request for the plate menu, with coordinates, when the stock-group tab is
            // clicked.
            try
            {
                // Clicks on any other selected tab are ignored.
                if (this.tabControl_Market.SelectedTab != this.tabPage_StockGroup)
                {
                    return;
                }
                // GetTabRect gives the header rectangle in tab-control client coordinates, which
                // is the space that e.X and e.Y also use.
                Rectangle tabRect = this.tabControl_Market.GetTabRect(this.tabControl_Market.SelectedIndex);
                int xx = e.X;
                int yy = e.Y;
                //红叉按钮范围
                bool pointFlag = xx > tabRect.X + tabRect.Width - 15 && xx < tabRect.Right && yy > tabRect.Y && yy < tabRect.Bottom;
                //板块名
                string key = this.tabControl_Market.SelectedTab.Name;
                // pointFlag is true only in the rightmost 15 pixels of the tab header, strictly
                // inside its top and bottom. For a tab at X 100 with Width 80, x must be between
                // 165 and 180, exclusive. The request is sent on such a click, or on any click
                // while the tab still has its designer Name, meaning no plate has been chosen yet.
                if (!pointFlag && key != "tabPage_StockGroup")
                {
                    return;
                }
                InfoData data = new InfoData();
                // The receiver of InfoHandler tells this request apart by the InfoType value set
                // here.
                data.InfoType = 1225;

                // Width of the left holding panel plus its splitter, counted only while that panel
                // is visible.
                int leftbanClientWidth = this.pnlHold.Visible ? this.pnlHold.Width + this.splitter1.Width : 0;
                //菜单相应信息
                GlobalValues.palteTabRect = this.dataGrid_HangQing.RectangleToScreen(tabRect);
                // Screen position just below the tab header. It sums the form location, the
                // DockPanel offset, the tab's X, the switch menu width and the left panel width,
                // and adds the tab height to the tab's Y.
                GlobalValues.plateMainLocation = new Point(this.Location.X + this.DockPanel.Location.X + tabRect.X + this.switchMenu1.Width + leftbanClientWidth, this.Location.Y + this.DockPanel.Location.Y + tabRect.Y + tabRect.Height);
                // Without a subscriber, the two GlobalValues positions are still updated but
                // nothing is raised.
                if (InfoHandler != null)
                {
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 市场信息菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void switchMarketMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            #region 主菜单 新闻
            // Forwards the menu that raised the event (sender) as the Info payload of a
            // Common_SwitchSynchroForm request to the InfoHandler subscriber.
            if (InfoHandler != null)
            {
                InfoData data = new InfoData();
                data.Info = sender;
                data.InfoType = InfoType.Common_SwitchSynchroForm;
                InfoHandler(this, new InfoEvent(data));
            }
            #endregion
        }
        /// <summary>
        /// 初始化TabControl
        /// </summary>
        private void initTabControl()
        {
            try
            {
                // Drops the broker-review and HK news tabs by matching each page's Text against
                // the designer pages. Their grids are still configured in initDataGrid.
                foreach (TabPage tabPage in this.tabControlEx_news.TabPages)
                {
                    if (tabPage.Text == this.tabPage_REC.Text || tabPage.Text == this.tabPage_HK.Text)
                    {
                        this.tabControlEx_news.Controls.Remove(tabPage);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化DataGrid
        /// </summary>
        private void initDataGrid()
        {
            try
            {
                //ipo
                this.dataGrid_IPOInfoList.BorderStyle = BorderStyle.None;
                this.dataGrid_IPOInfoList.ReadOnly = true;
                this.dataGrid_IPOInfoList.AllowDrop = false;
                this.dataGrid_IPOInfoList.Margin = new Padding(0, 0, 0, 0);
                // Columns are cleared before they are rebuilt from the column display file, so
                // rerunning this does not duplicate columns.
                this.dataGrid_IPOInfoList.Columns.Clear();
                this.dataGrid_IPOInfoList.InitColumns(GlobalValues.ColumnDisplayFile_IpoInfo_ViewList, false);
                this.dataGrid_IPOInfoList.AutoGenerateColumns = false;
                this.dataGrid_IPOInfoList.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_IPOInfoList.VirtualMode = true;
                //最新
                this.dataGrid_NewsNOWInfo.BorderStyle = BorderStyle.None;
                this.dataGrid_NewsNOWInfo.ReadOnly = true;
                this.dataGrid_NewsNOWInfo.AllowDrop = false;
                this.dataGrid_NewsNOWInfo.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_NewsNOWInfo.Columns.Clear();
                this.dataGrid_NewsNOWInfo.InitSetNewsColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList);
                this.dataGrid_NewsNOWInfo.AutoGenerateColumns = false;
                this.dataGrid_NewsNOWInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsNOWInfo.VirtualMode = true;
                
                // The handler is attached to CellClick, so a single click on a cell opens the
                // item. Each call of initDataGrid adds one more subscription to each of these
                // events.
                this.dataGrid_NewsNOWInfo.CellClick += new DataGridViewCellEventHandler(dataGrid_NewsNOWInfo_CellDoubleClick);
                this.dataGrid_NewsNOWInfo.Scroll += new ScrollEventHandler(dataGrid_NewsNOWInfo_Scroll);

                //午间
                this.dataGrid_NewsRUMInfo.BorderStyle = BorderStyle.None;
                this.dataGrid_NewsRUMInfo.ReadOnly = true;
                this.dataGrid_NewsRUMInfo.AllowDrop = false;
                this.dataGrid_NewsRUMInfo.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_NewsRUMInfo.Columns.Clear();
                this.dataGrid_NewsRUMInfo.InitSetNewsColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList);
                this.dataGrid_NewsRUMInfo.AutoGenerateColumns = false;
                this.dataGrid_NewsRUMInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsRUMInfo.VirtualMode = true;
                
                this.dataGrid_NewsRUMInfo.CellClick += new DataGridViewCellEventHandler(dataGrid_NewsRUMInfo_CellDoubleClick);
                this.dataGrid_NewsRUMInfo.Scroll += new ScrollEventHandler(dataGrid_NewsRUMInfo_Scroll);

                //公告
                this.dataGrid_NewsTAInfo.BorderStyle = BorderStyle.None;
                this.dataGrid_NewsTAInfo.ReadOnly = true;
                this.dataGrid_NewsTAInfo.AllowDrop = false;
                this.dataGrid_NewsTAInfo.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_NewsTAInfo.Columns.Clear();
                this.dataGrid_NewsTAInfo.InitSetNewsColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList);
                this.dataGrid_NewsTAInfo.AutoGenerateColumns = false;
                this.dataGrid_NewsTAInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsTAInfo.VirtualMode = true;
                
                this.dataGrid_NewsTAInfo.CellClick += new DataGridViewCellEventHandler(dataGrid_NewsTAInfo_CellDoubleClick);
                // Only the latest, midday and announcement grids get a Scroll handler. The HK and
                // broker-review grids load no further pages on scroll.
                this.dataGrid_NewsTAInfo.Scroll += new ScrollEventHandler(dataGrid_NewsTAInfo_Scroll);
                

                //港股
                this.dataGrid_NewsHKInfo.BorderStyle = BorderStyle.None;
                this.dataGrid_NewsHKInfo.ReadOnly = true;
                this.dataGrid_NewsHKInfo.AllowDrop = false;
                this.dataGrid_NewsHKInfo.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_NewsHKInfo.Columns.Clear();
                this.dataGrid_NewsHKInfo.InitSetNewsColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList);
                this.dataGrid_NewsHKInfo.AutoGenerateColumns = false;
                this.dataGrid_NewsHKInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsHKInfo.VirtualMode = true;
                
                this.dataGrid_NewsHKInfo.CellClick += new DataGridViewCellEventHandler(dataGrid_NewsHKInfo_CellDoubleClick);
                
                //券商点评
                this.dataGrid_NewsRECInfo.BorderStyle = BorderStyle.None;
                this.dataGrid_NewsRECInfo.ReadOnly = true;
                this.dataGrid_NewsRECInfo.AllowDrop = false;
                this.dataGrid_NewsRECInfo.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_NewsRECInfo.Columns.Clear();
                this.dataGrid_NewsRECInfo.InitSetNewsColumns(GlobalValues.ColumnDisplayFile_NewsInfo_ViewList);
                this.dataGrid_NewsRECInfo.AutoGenerateColumns = false;
                this.dataGrid_NewsRECInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsRECInfo.VirtualMode = true;
                
                this.dataGrid_NewsRECInfo.CellClick += new DataGridViewCellEventHandler(dataGrid_NewsRECInfo_CellDoubleClick);
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 最新 滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_NewsNOWInfo_Scroll(object sender, ScrollEventArgs e)
        {
            // Loads the next page of latest news when the grid is scrolled down to its last full
            // screen of rows.
            try
            {
                //如果数据数量大于400条，视为足够，停止自动加载
                if (this.dataGrid_NewsNOWInfo.RowCount > 400) return;
                // isAddDataFlag is false when no further page is available. Here it is tested
                // early, and again in the condition below.
                if (!isAddDataFlag) { return; }//如果没下一页 不继续查询
                // Fires only on a downward vertical scroll that lands exactly on the last possible
                // first row. With 50 rows and 12 fully displayed rows, that first row is 50 − 12 =
                // 38.
                if ((ScrollOrientation.VerticalScroll == e.ScrollOrientation &&
                    e.NewValue == this.dataGrid_NewsNOWInfo.RowCount - this.dataGrid_NewsNOWInfo.DisplayedRowCount(true)) &&
                    e.NewValue > e.OldValue && isAddDataFlag)
                {
                    // Detaching the handler stops the Scroll event from re-entering this method
                    // while the query call runs. Removing a new delegate works because delegates
                    // for the same target and method compare equal.
                    this.dataGrid_NewsNOWInfo.Scroll -= new ScrollEventHandler(dataGrid_NewsNOWInfo_Scroll);
                    // The last row's NewsInfo is the paging cursor. If that row has no bound
                    // NewsInfo, reading info.newsID throws and the catch logs it.
                    NewsInfo info = this.dataGrid_NewsNOWInfo.Rows[this.dataGrid_NewsNOWInfo.RowCount - 1].DataBoundItem as NewsInfo;
                    // Requests ten rows of the NOW category after the cursor, passing the last
                    // item's newsID and newsDate.
                    client.QueryHKStock("NOW", 10, new string[] { info.newsID, info.newsDate });
                    this.dataGrid_NewsNOWInfo.Scroll += new ScrollEventHandler(dataGrid_NewsNOWInfo_Scroll);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 午间最热 滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_NewsRUMInfo_Scroll(object sender, ScrollEventArgs e)
        {
            // Midday-news paging, the same as for the latest grid. isAddDataFlag is checked only
            // inside the scroll condition, and the request uses the RUM category.
            try
            {
                //如果数据数量大于400条，视为足够，停止自动加载
                if (this.dataGrid_NewsRUMInfo.RowCount > 400) return;
                if ((ScrollOrientation.VerticalScroll == e.ScrollOrientation &&
                    e.NewValue == this.dataGrid_NewsRUMInfo.RowCount - this.dataGrid_NewsRUMInfo.DisplayedRowCount(true)) &&
                    e.NewValue > e.OldValue && isAddDataFlag)
                {
                    this.dataGrid_NewsRUMInfo.Scroll -= new ScrollEventHandler(dataGrid_NewsRUMInfo_Scroll);
                    NewsInfo info = this.dataGrid_NewsRUMInfo.Rows[this.dataGrid_NewsRUMInfo.RowCount - 1].DataBoundItem as NewsInfo;
                    client.QueryHKStock("RUM", 10, new string[] { info.newsID, info.newsDate });
                    this.dataGrid_NewsRUMInfo.Scroll += new ScrollEventHandler(dataGrid_NewsRUMInfo_Scroll);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 公告 滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_NewsTAInfo_Scroll(object sender, ScrollEventArgs e)
        {
            // Announcement paging, the same scheme with the TA category, the same 400-row cap and
            // the same ten-row request size.
            try
            {
                //如果数据数量大于400条，视为足够，停止自动加载
                if (this.dataGrid_NewsTAInfo.RowCount > 400) return;
                if ((ScrollOrientation.VerticalScroll == e.ScrollOrientation &&
                    e.NewValue == this.dataGrid_NewsTAInfo.RowCount - this.dataGrid_NewsTAInfo.DisplayedRowCount(true)) &&
                    e.NewValue > e.OldValue && isAddDataFlag)
                {
                    this.dataGrid_NewsTAInfo.Scroll -= new ScrollEventHandler(dataGrid_NewsTAInfo_Scroll);
                    NewsInfo info = this.dataGrid_NewsTAInfo.Rows[this.dataGrid_NewsTAInfo.RowCount - 1].DataBoundItem as NewsInfo;
                    client.QueryHKStock("TA", 10, new string[] { info.newsID, info.newsDate });
                    this.dataGrid_NewsTAInfo.Scroll += new ScrollEventHandler(dataGrid_NewsTAInfo_Scroll);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }
        /// <summary>
        /// 最新 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_NewsNOWInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the news item under a clicked cell. The clicked column's Name goes to openForm
            // together with the row's NewsInfo.
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                // A negative RowIndex, as from a header click, and any index past the last row are
                // ignored.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsNOWInfo.Rows.Count)
                {
                    DataGridViewRow dataGridViewRow = this.dataGrid_NewsNOWInfo.Rows[e.RowIndex];
                    DataGridViewColumn dataGridViewColumn = this.dataGrid_NewsNOWInfo.Columns[e.ColumnIndex];
                    NewsInfo newsInfo = dataGridViewRow.DataBoundItem as NewsInfo;
                    // Rows without a bound NewsInfo open nothing.
                    if (newsInfo != null)
                    {
                        openForm(newsInfo, dataGridViewColumn.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 午间 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_NewsRUMInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Midday grid click handler. Same flow as the latest-news handler, with the row taken
            // from dataGrid_NewsRUMInfo.
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsRUMInfo.Rows.Count)
                {
                    DataGridViewRow dataGridViewRow = this.dataGrid_NewsRUMInfo.Rows[e.RowIndex];
                    DataGridViewColumn dataGridViewColumn = this.dataGrid_NewsNOWInfo.Columns[e.ColumnIndex];
                    NewsInfo newsInfo = dataGridViewRow.DataBoundItem as NewsInfo;
                    if (newsInfo != null)
                    {
                        openForm(newsInfo, dataGridViewColumn.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 公告 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_NewsTAInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Announcement grid click handler. Same flow, with the row taken from
            // dataGrid_NewsTAInfo.
            try
            {
                GlobalFunctions.logOperation("信息列表窗体双击一条数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NewsTAInfo.Rows.Count)
                {
                    DataGridViewRow dataGridViewRow = this.dataGrid_NewsTAInfo.Rows[e.RowIndex];
                    DataGridViewColumn dataGridViewColumn = this.dataGrid_NewsNOWInfo.Columns[e.ColumnIndex];
                    NewsInfo newsInfo = dataGridViewRow.DataBoundItem as NewsInfo;
                    if (newsInfo != null)
                    {
                        openForm(newsInfo, dataGridViewColumn.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
