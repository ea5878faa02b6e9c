/*
 * Tracks which rows of the dataGrid_NXZ quote grid are on screen and marks only those StockInfo
 * rows for refresh via needFreshFlag, with one row of padding each way where there is room, then
 * asks for market data for that range. It also builds a two-level plate menu from
 * GlobalValues.plateDataDicStockHK out of panels and labels. Scrolling and tab initialisation
 * share the per-exchange DataGridInfo entry, whose oldBeginRow and oldEndRow hold the last
 * requested range so the next pass can clear flags on rows that left view and set them on rows
 * that entered it. Selection changes send the chosen StockInfo out through sendStockInfo, and they
 * first run the display-row initialisation when a tab has no stored range yet. A click on a menu
 * row with an arrow opens panel_plate_sub, while a click on a leaf row renames the last tab and
 * re-runs tabControl_HangQing_SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Xml.Serialization;
using BaseLib;
using WeifenLuo.WinFormsUI.Docking;

namespace FenneLio
{
    public partial class FormStockHKList : DummyDoc, FormInterface
    {
        #region 港股滚动操作

        /// <summary>
        /// Handles scrolling of the quote grid. A horizontal scroll only repaints. A vertical
        /// scroll recomputes the padded visible row window, moves needFreshFlag from rows that left
        /// it to rows that entered it, and sends a new market data request.
        /// </summary>
        private void DataGridViewNXZ_Market_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股涡轮及牛熊证行情窗体行情列表滚动条滚动操作");
                // Incoming market data is held off while the flags are rewritten. Each return sets
                // the flag back to true, and the finally block does the same after an exception.
                GlobalValues.startReceiveMarketDataFlag = false;
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    // A horizontal scroll doesn't change which rows are shown, so only a repaint
                    // is done and no request is sent.
                    dataGrid_NXZ.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }

                // The first visible row is the pixel offset divided by the fixed row height, and
                // DisplayedRowCount(true) also counts partly shown rows. For example, offset 200
                // with height 20 and 15 rows shown gives rows 10 to 25.
                int beginRow = dataGrid_NXZ.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                int endRow = beginRow + dataGrid_NXZ.DisplayedRowCount(true);
                //根据显示范围发送行情请求
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (dataGridInfo != null)
                {
                    //记录原来的显示长度
                    int oldBeginRow = dataGridInfo.oldBeginRow;
                    int oldEndRow = dataGridInfo.oldEndRow;

                    // allCount is the last row index and is the upper clamp for endRow.
                    int allCount = dataGrid_NXZ.RowCount - 1;
                    // One extra row is taken above and below the visible area where there is room,
                    // so 10..25 becomes 9..26 in a 101-row grid. An end already past the last
                    // index is pulled back to it.
                    if (beginRow > 0)
                    {
                        beginRow -= 1;
                    }
                    if (endRow < allCount)
                    {
                        endRow += 1;
                    }
                    else
                    {
                        if (endRow > allCount)
                        {
                            endRow = allCount;
                        }
                    }
                    // When the padded window equals the one last requested, nothing changes and no
                    // request is sent.
                    if (dataGridInfo.oldBeginRow == beginRow && dataGridInfo.oldEndRow == endRow)
                    {

                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    //调整请求行情范围
                    if (beginRow > oldBeginRow)
                    {
                        for (int i = oldBeginRow - 1; i < beginRow; i++)
                        {
                            // Each index is checked against the collection, so a -1 start at the
                            // top or a window past the data is skipped.
                            if (i >= 0 && dataGridInfo.StockDataCollection.Count > i)
                            {
                                dataGridInfo.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                        for (int i = oldEndRow - 2; i <= endRow; i++)
                        {
                            if (i >= 0 && dataGridInfo.StockDataCollection.Count > i)
                            {
                                if (dataGridInfo.StockDataCollection[i].MarketData != null)
                                {
                                    dataGridInfo.StockDataCollection[i].updateMarketData();
                                }
                                dataGridInfo.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    else
                    {
                        // Scrolling up mirrors this: rows from one before the new start through
                        // the old start are refreshed and marked, and rows after the new end
                        // through the old end are cleared. If only the end row moved, neither
                        // branch runs, but the new range is still stored and requested.
                        if (beginRow < oldBeginRow)
                        {
                            for (int i = beginRow - 1; i <= oldBeginRow; i++)
                            {
                                if (i >= 0 && dataGridInfo.StockDataCollection.Count > i)
                                {
                                    if (dataGridInfo.StockDataCollection[i].MarketData != null)
                                    {
                                        dataGridInfo.StockDataCollection[i].updateMarketData();
                                    }
                                    dataGridInfo.StockDataCollection[i].needFreshFlag = true;
                                }
                            }
                            for (int i = endRow + 1; i <= oldEndRow; i++)
                            {
                                if (i >= 0 && dataGridInfo.StockDataCollection.Count > i)
                                {
                                    dataGridInfo.StockDataCollection[i].needFreshFlag = false;
                                }
                            }
                        }
                    }
                    // The stored window is what the next scroll compares against and what
                    // initMarketWLTabDisplayRows clears on a tab switch.
                    dataGridInfo.oldBeginRow = beginRow;
                    dataGridInfo.oldEndRow = endRow;

                    GlobalFunctions.logOperation("涡轮及牛熊证行情列表滚动后请求行情，开始行：" + dataGridInfo.oldBeginRow + ";结束行" + dataGridInfo.oldEndRow
                        + ";总行数：" + dataGridInfo.StockDataCollection.Count + ";交易所：" + dataGridInfo.exchangeNo);
                    sendMarketDataRequestMessage();
                }
                return;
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

        //选中行更改事件
        private void DataGridViewNXZ_Market_SelectionChanged(object sender, EventArgs e)
        {
            // Records the newly selected grid row. When that row holds a different StockInfo from
            // the global selection and no load is in progress, it sends that StockInfo through
            // sendStockInfo. The HKEX exchange returns before anything is recorded.
            try
            {
                GlobalFunctions.logOperation("港股涡轮及牛熊证行情窗体行情列表选中行改变操作");
                //滚动bar改变，引起的选中within行事件,返回
                if (scrollChangeFlag || exchangeNo == "HKEX")
                {
                    return;
                }
                // scrollChangeFlag is a re-entrancy guard raised before the work below, so a
                // nested SelectionChanged during it returns at once. It is lowered at the end or
                // in the catch.
                scrollChangeFlag = true;
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                //适用于tab切换时，自动触发本事件未适当增加显示行
                if (dataGridInfo != null && dataGridInfo.StockDataCollection.Count > 0 && dataGridInfo.oldEndRow <= 0)
                {
                    // An oldEndRow of 0 or less means no window has been requested for this
                    // exchange yet, and the public changePlate forces that state by zeroing it.
                    // The first selection after a switch therefore builds the initial refresh
                    // window.
                    initMarketWLTabDisplayRows();
                }

                if (dataGridInfo != null && dataGrid_NXZ.SelectedRows != null && dataGrid_NXZ.SelectedRows.Count > 0)
                {
                    //保存信息
                    dataGridInfo.oldSelectedRow = dataGrid_NXZ.SelectedRows[0].Index;
                    currSelectedContract = dataGrid_NXZ.SelectedRows[0].Index;
                    // Selection colours are set on the selected row's own DefaultCellStyle each
                    // time a row becomes selected.
                    dataGrid_NXZ.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                    dataGrid_NXZ.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;

                    StockInfo sInfo = dataGrid_NXZ.SelectedRows[0].DataBoundItem as StockInfo;
                    // If the bound item isn't a StockInfo, or its code is empty, the indices above
                    // are still stored but nothing is sent.
                    if (sInfo != null && !GlobalFunctions.isNull(sInfo.code))
                    {
                        currContractCode = sInfo.code;
                        currSelectedIndex = dataGrid_NXZ.SelectedRows[0].Index;
                        //当天全局选中行情和当前行情不一致，且当前不是正在加载 ，则发送行情改变消息
                        if (GlobalValues.currSelectedStockInfo != sInfo && !GlobalValues.IsLoadingDataFlag)
                        {
                            if (GlobalValues.currSelectedStockInfo == null)
                            {
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=null,新的=" + sInfo.code);
                            }
                            else
                            {
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=" + GlobalValues.currSelectedStockInfo.code + ",新的=" + sInfo.code);
                            }
                            GlobalValues.currMouseDoubleClickFlag = true;
                            sendStockInfo(sInfo);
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
        /// Builds the refresh window from scratch for the current exchange. It clears every mark in
        /// the previously stored range except the remembered selected row, marks the padded visible
        /// range, stores it, and sends a request through sendMarketDataRequestMessageReal. Padding
        /// and clamping match the scroll handler.
        /// </summary>
        private void initMarketWLTabDisplayRows()
        {
            try
            {
                // With no grid there is no window to compute; the finally block still restores
                // data reception.
                if (dataGrid_NXZ == null)
                {
                    return;
                }

                string exchange = exchangeNo;
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchange);
                if (dataGridInfo != null)
                {
                    GlobalValues.startReceiveMarketDataFlag = false;
                    int beginRow = dataGrid_NXZ.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int endRow = beginRow + dataGrid_NXZ.DisplayedRowCount(true);
                    int allCount = dataGrid_NXZ.RowCount - 1;

                    if (beginRow > 0)
                    {
                        beginRow -= 1;
                    }
                    if (endRow < allCount)
                    {
                        endRow += 1;
                    }
                    else
                    {
                        if (endRow > allCount)
                        {
                            endRow = allCount;
                        }
                    }
                    // The old range is half-open here, so the row at oldEndRow itself is left
                    // alone. The row at oldSelectedRow keeps its flag, and an oldSelectedRow below
                    // zero means no row is spared.
                    for (int i = dataGridInfo.oldBeginRow; i < dataGridInfo.oldEndRow; i++)
                    {
                        if (i >= 0 && dataGridInfo.StockDataCollection.Count > i)
                        {
                            if (dataGridInfo.oldSelectedRow < 0 || dataGridInfo.oldSelectedRow != i)
                            {
                                dataGridInfo.StockDataCollection[i].needFreshFlag = false;
                            }

                        }
                    }

                    //刷新映射范围
                    for (int i = beginRow; i <= endRow; i++)
                    {
                        // The new range is inclusive at both ends. Rows with cached MarketData get
                        // updateMarketData before they are marked.
                        if (i >= 0 && dataGridInfo.StockDataCollection.Count > i)
                        {
                            if (dataGridInfo.StockDataCollection[i].MarketData != null)
                            {
                                dataGridInfo.StockDataCollection[i].updateMarketData();
                            }
                            dataGridInfo.StockDataCollection[i].needFreshFlag = true;
                        }
                    }
                    //记录原来的显示长度
                    dataGridInfo.oldBeginRow = beginRow;
                    dataGridInfo.oldEndRow = endRow;

                    GlobalFunctions.logOperation("涡轮及牛熊证行情tab切换后请求行情，开始行：" + dataGridInfo.oldBeginRow + ";结束行" + dataGridInfo.oldEndRow
                        + ";总行数：" + dataGridInfo.StockDataCollection.Count + ";交易所：" + dataGridInfo.exchangeNo);
                    sendMarketDataRequestMessageReal();
                }
                return;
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
        #endregion

        #region 港股行情列表拖动操作
        //列顺序改变事件
        private void dataGrid_HangQing_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Both column-reorder handlers only call setCodeNameColumnIndex, or
            // setCodeNameColumnIndexNXZ for the other grid, when a column's display position
            // changes. Any failure is logged.
            try
            {
                setCodeNameColumnIndex();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_NXZ_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                setCodeNameColumnIndexNXZ();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 涡轮及牛熊证菜单

        /// <summary>
        /// Builds the first-level plate menu in panel_plate_main, with one row panel for each key
        /// of GlobalValues.plateDataDicStockHK in key order. Each row panel holds a text label and,
        /// when the plate has sub-plates, a second arrow label. The click handlers use that control
        /// count of two to tell a parent row from a leaf. The balanced row and column counts are
        /// saved in rowNumMain and colNumMain.
        /// </summary>
        public void generateMainMarketMenuStockHK()
        {
            try
            {
                List<String> plateNames = GlobalValues.plateDataDicStockHK.Keys.ToList();

                //计算每个节点的位置，先计算列数，满足每个列一级菜单数量不超过20个，
                int count = plateNames.Count;
                int height = menuHeight;
                int width = 150;
                //一列显示个数
                int sublist = 20;
                // Rows per column start at 20 and shrink while the last column would be short by
                // more than the column count, which evens out the columns. Example: 45 plates goes
                // 20, 19 and so on down to 15, which divides 45 evenly, giving 3 columns of 15.
                // The loop always stops, because one row per column leaves no remainder.
                int colnum = count / sublist;

                while (true)
                {
                    if (count % sublist > 0 && (sublist - count % sublist) > colnum)
                    {
                        sublist--;
                        colnum = count / sublist;
                    }
                    else
                    {
                        break;
                    }
                }
                // A partial last column adds one more column.
                if ((count % sublist) > 0)
                {
                    ++colnum;
                }
                // Up to 30 plates always go in a single column. An empty dictionary gives a
                // zero-height panel with one column.
                if (count <= 30)
                {
                    sublist = count;
                    colnum = 1;
                }
                // Height is rows times menuHeight; the panel's width is set by adjustMainMenuSize.
                panel_plate_main.Height = height * sublist;
                rowNumMain = sublist;
                colNumMain = colnum;
                for (int i = 0; i < count; i++)
                {
                    int row = 1, col = 1;

                    // Indices fill row by row across colnum columns. With 3 columns, index 0 is
                    // row 1 col 1, index 2 is row 1 col 3 and index 3 is row 2 col 1.
                    row = (i + 1) / colnum;
                    if ((i + 1) % colnum > 0)
                    {
                        row = row + 1;
                        col = (i + 1) % colnum;
                    }
                    else
                    {
                        col = colnum;
                    }
                    //如果是个按键，更改其父，指定name;
                    Panel tempPanel = new Panel();
                    tempPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                    tempPanel.BorderStyle = BorderStyle.None;
                    tempPanel.Height = height;
                    tempPanel.Width = width;
                    tempPanel.Tag = plateNames[i];
                    tempPanel.Dock = DockStyle.Top;
                    // showSubMarketMenu parses this name to place the submenu beside the row, so
                    // the format must stay "row", a number, "col", a number.
                    tempPanel.Name = "row" + row + "col" + col;
                    tempPanel.BackColor = GlobalValues.MainMenuBackColor;
                    //设置lable的宽度和高度
                    Label tempLabel = new Label();
                    tempLabel.Text = plateNames[i];
                    tempLabel.Dock = DockStyle.Fill;
                    tempLabel.AutoSize = false;
                    tempLabel.BorderStyle = BorderStyle.None;
                    tempLabel.MouseEnter += this.mainLabel_MouseEnter;
                    tempLabel.MouseLeave += this.mainLabel_MouseLeave;
                    tempLabel.Click += this.mainLabel_Click;
                    tempLabel.ForeColor = GlobalValues.MainFontColor;
                    tempLabel.BackColor = GlobalValues.MainMenuBackColor;
                    tempLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    tempLabel.Height = height;
                    // This starting width is replaced by adjustMainMenuSize, which sizes each
                    // label from its measured text.
                    tempLabel.Width = width - height * 2;
                    tempLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    tempLabel.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);

                    tempPanel.Controls.Add(tempLabel);
                    
                    
                    
                    //有下一级菜单时，显示箭头
                    if (!GlobalValues.plateDataDicStockHK[plateNames[i]].ContainsKey("NOSUB"))
                    {
                        //在其上面加个label用于显示剪头               
                        Label webLable = new Label();
                        // Only plates whose entry has no NOSUB key get this arrow label, drawn in
                        // the Webdings font. The handlers recognise it by its text "4", leave its
                        // fore colour alone and skip it when measuring.
                        webLable.Font = new Font("Webdings", 12, System.Drawing.FontStyle.Regular);
                        webLable.ForeColor = GlobalValues.MainFontColor;
                        webLable.BackColor =GlobalValues.MainMenuBackColor;
                        webLable.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        webLable.Dock = DockStyle.Right;
                        webLable.AutoSize = false;
                        webLable.Width = arrowWidth;
                        webLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        webLable.Text = "4";
                        webLable.Tag = "4";
                        // The arrow is wired to the same handlers as the text label, so hovering
                        // or clicking either part acts on the row panel.
                        webLable.MouseEnter += this.mainLabel_MouseEnter;
                        webLable.MouseLeave += this.mainLabel_MouseLeave;
                        webLable.Click += this.mainLabel_Click;
                        tempPanel.Controls.Add(webLable);

                    }

                    tempPanel.Location = new System.Drawing.Point((col - 1) * width, (row - 1) * height);
                    tempLabel.BringToFront();
                    panel_plate_main.Controls.Add(tempPanel);
                    tempPanel.BringToFront();

                }
                panel_plate_main.BringToFront();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //tree选中后操作
        public void changePlate(String key, String main)
        {
            // Switches the last tab to a given plate. With an empty main the key is a first-level
            // plate; otherwise the tab Name and the DataGridInfo lookup use main +
            // DataGridInfo.secondDeli + key. Zeroing oldBeginRow and oldEndRow before re-running
            // tabControl_HangQing_SelectedIndexChanged makes the next selection change rebuild the
            // refresh window. A key missing from plateDataDicStockHK throws from the indexer and
            // is only logged.
            try
            {
                //没有下级菜单的，不用再遍历树
                if (String.IsNullOrEmpty(main))
                {

                    if (GlobalValues.plateDataDicStockHK[key] != null)
                    {

                        // Only the last tab page is retitled. Its Text shows the plate name and
                        // its Name carries the lookup key.
                        tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Text = key;
                        tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Name = key;
                        //用于稍后发送映射

                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        if (dataGridInfo != null)
                        {
                            dataGridInfo.oldEndRow = 0;
                            dataGridInfo.oldBeginRow = 0;
                            tabControl_HangQing_SelectedIndexChanged(null, null);
                        }

                    }
                }
                else
                {
                    String sub = key;
                    tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Text = key;
                    tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Name = main + DataGridInfo.secondDeli + sub;
                    //用于稍后开启映射
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == (main + DataGridInfo.secondDeli + sub));
                    if (dataGridInfo != null)
                    {
                        dataGridInfo.oldEndRow = 0;
                        dataGridInfo.oldBeginRow = 0;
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
        /// Handles a click on a leaf menu row; rows with an arrow (two controls) are ignored. If
        /// the row is the selected first-level row, the key is its own tag. Otherwise it is a
        /// submenu row, and its tag is joined to the selected first-level tag with
        /// DataGridInfo.secondDeli. Unlike the public overload, it doesn't zero the stored row
        /// range.
        /// </summary>
        private void changePlate(Panel panel)
        {
            try
            {
                if (panel == null || panel.Controls.Count != 1)
                {
                    return;
                }
                String key = panel.Tag.ToString();
                if (selectedMainPanel == panel)
                {
                    if (GlobalValues.plateDataDicStockHK[key] != null)
                    {

                        tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Text = key;
                        tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Name = key;
                        //用于稍后开启映射     
                        DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        if (dataGridInfo != null)
                        {
                            tabControl_HangQing_SelectedIndexChanged(null, null);
                        }
                    }
                }
                else
                {
                    String sub = key;
                    String main = selectedMainPanel.Tag.ToString();
                    tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Text = key;
                    tabControl_HangQing.TabPages[tabControl_HangQing.TabPages.Count - 1].Name = main + DataGridInfo.secondDeli + sub;
                    //用于稍后开启映射
                    DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == (main + DataGridInfo.secondDeli + sub));
                    if (dataGridInfo != null)
                    {
                        tabControl_HangQing_SelectedIndexChanged(null, null);
                    }
                }

                // Both menus close after a leaf is chosen; an early return or an exception leaves
                // them open.
                panel_plate_sub.Visible = false;
                panel_plate_main.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 进入退出事件
        //主菜单选项 进入退出事件
        private void mainLabel_Click(object sender, EventArgs e)
        {
            // Selects the clicked first-level row. The previous selection returns to normal
            // colours and the new one takes the selection colours, with each arrow label's fore
            // colour left unchanged. A row with an arrow opens or toggles the submenu, and any
            // other row switches the plate at once.
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel pUpper = (sender as Label).Parent as Panel;
                    bool sameFlag = true;
                    if (pUpper != selectedMainPanel)
                    {
                        sameFlag = false;
                        //更改背景色
                        if (selectedMainPanel != null)
                        {
                            foreach (Control lb in selectedMainPanel.Controls)
                            {
                                if (lb.Text != "4")
                                {
                                    lb.ForeColor = GlobalValues.MainFontColor;
                                }
                                lb.BackColor = GlobalValues.MainBackColor;
                            }
                        }
                        //更改选中Panel
                        selectedMainPanel = pUpper;
                        foreach (Control lb in pUpper.Controls)
                        {
                            if (lb.Text != "4")
                            {
                                lb.ForeColor = GlobalValues.MainSelectForeColor;
                            }
                            lb.BackColor = GlobalValues.MainSelectBackColor;
                        }
                    }
                    //展开下级菜单
                    if (pUpper.Controls.Count == 2)
                    {
                        // When a different parent is chosen, the open submenu is hidden first.
                        // Clicking the same parent again passes sameFlag, so showSubMarketMenu
                        // only toggles visibility instead of rebuilding.
                        if (!sameFlag)
                        {
                            panel_plate_sub.Visible = false;
                        }
                        showSubMarketMenu(pUpper, sameFlag);
                    }
                    else
                    {
                        changePlate(pUpper);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void mainLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Hover colours apply only to rows that aren't selected, so leaving the selected
                // row keeps its selection colours.
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel pUpper = (sender as Label).Parent as Panel;
                    if (pUpper != selectedMainPanel)
                    {
                        foreach (Control lb in pUpper.Controls)
                        {
                            lb.BackColor = GlobalValues.MainBackColor;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        private void mainLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Paints every label of a non-selected row, arrow included, with the hover
                // background.
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel pUpper = (sender as Label).Parent as Panel;
                    if (pUpper != selectedMainPanel)
                    {
                        foreach (Control lb in pUpper.Controls)
                        {
                            lb.BackColor = GlobalValues.MainMouseEnterBackColor;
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
        /// The first tick widens the main menu, and only once, guarded by mainMenuSizeAdjust. The
        /// timer is then stopped and disposed whatever the flag says, so it never ticks again.
        /// </summary>
        private void timer_AdjustMenuWidth_Tick(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (!mainMenuSizeAdjust)
                    {
                        //先调整主菜单上下级宽度
                        adjustMainMenuSize();

                        mainMenuSizeAdjust = true;
                    }

                    (sender as System.Windows.Forms.Timer).Stop();
                    (sender as System.Windows.Forms.Timer).Dispose();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resizes the first-level menu to its widest entry. Each text label is measured with its
        /// own font, 36 pixels are added, plus arrowWidth if the row has an arrow, and the width
        /// never goes below 60. Every row panel then takes that width, and text labels get it minus
        /// arrowWidth when an arrow shares the row. Example: text measuring 100 in an arrow row
        /// needs 136 plus arrowWidth.
        /// </summary>
        private void adjustMainMenuSize()
        {
            try
            {
                int width = 60;
                // The foreach casts require every child of panel_plate_main to be a Panel holding
                // only Labels; any other control throws and is logged.
                foreach (Panel upperP in panel_plate_main.Controls)
                {
                    foreach (Label menutemp in upperP.Controls)
                    {
                        // Arrow labels are skipped both by their fixed width and by their text.
                        if (menutemp.Width != arrowWidth && menutemp.Text != "4")
                        {
                            //计算文字长度
                            int titleWidth = GlobalFunctions.GetFontWidth(menutemp.CreateGraphics(), menutemp.Font, menutemp.Text) + 36;
                            //如果有箭头，要将箭头宽度加上
                            if (upperP.Controls.Count == 2)
                            {
                                titleWidth += arrowWidth;
                            }
                            if (titleWidth > width)
                            {
                                width = titleWidth;
                            }
                        }
                    }
                }
                panel_plate_main.Width = width;
                foreach (Panel upperP in panel_plate_main.Controls)
                {
                    upperP.Width = width;
                    foreach (Label menutemp in upperP.Controls)
                    {
                        if (menutemp.Width != arrowWidth && menutemp.Text != "4")
                        {
                            if (upperP.Controls.Count == 2)
                            {
                                menutemp.Width = width - arrowWidth;
                            }
                            else
                            {
                                menutemp.Width = width;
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

        //根据panel选中状态展示弹出菜单
        public void showSubMarketMenu(Panel panelUpper, bool sameFlag)
        {
            // Builds and shows the submenu for a first-level row whose tag is a plate key.
            // onShowingSubMenuFlag blocks a nested call while one is running and keeps the
            // requested row in this.panelUpper with needShowSubMenuFlag; the finally block clears
            // the flag whichever way the method leaves. Otherwise the submenu is cleared, rebuilt
            // as columns of row panels, placed beside the clicked row, and a 5 ms timer is
            // started.
            try
            {
                if (panelUpper == null || panelUpper.Tag == null || !GlobalValues.plateDataDicStockHK.ContainsKey(panelUpper.Tag.ToString()))
                {
                    return;
                }
                //显示菜单时 的情况1：鼠标在一级菜单上快速划动，不断创建二级菜单，将已经创建的二级菜单dispose掉。
                //在形成的新的菜单就在了最上层，好像看不出来，实际上却是有两做菜单，遮挡了，可能造成不可见的一级菜单无法触发、
                //解决办法设立布尔值onShowing，使其只执行一个方法，而把二级菜单存在临时变量中
                //情况2：鼠标一直在一级菜单上操作，showSubMenu设置连续触发setting比较短，panelUpper的id已经更改了，但是旧的show菜单未显示完
                //       影响呢就是show出第二个菜单，这个菜单与一级菜单跳层显示，一层一层的往下展开问题。
                if (onShowingSubMenuFlag)
                {
                    //如果操作过快，保存临时值，待下次触发。
                    needShowSubMenuFlag = true;
                    this.panelUpper = panelUpper;
                    return;
                }


                //前一个panel位置，要问题维护好。
                onShowingSubMenuFlag = true;
                // Re-clicking the open parent toggles the existing submenu without rebuilding it.
                if (sameFlag)
                {
                    if (panel_plate_sub.Visible)
                    {
                        panel_plate_sub.Visible = false;
                    }
                    else
                    {
                        panel_plate_sub.Visible = true;
                    }
                    return;
                }

                //先dispos掉子面板
                panel_plate_sub.Visible = false;
                Thread.Sleep(10);
                panel_plate_sub.Controls.Clear();

                //计算要显示菜单相关信息
                string fatherName = (panelUpper.Tag.ToString());

                List<String> subPlateNames = GlobalValues.plateDataDicStockHK[fatherName].Keys.ToList();
                //计算每个节点的位置，先计算列数，满足每个列一级菜单数量不超过20个，
                int count = subPlateNames.Count;
                int height = menuHeight;
                int width = 150;
                //一列显示个数
                int sublist = 20;
                if (count > 100)
                {
                    sublist = 20;
                }
                // Uses the same column balancing as the first-level menu, but without the
                // single-column rule for small counts. For example, 25 sub-plates shrinks from 20
                // to 13 rows, and the remainder of 12 adds a second column.
                int colnum = count / sublist;

                while (true)
                {
                    if (count % sublist > 0 && (sublist - count % sublist) > colnum)
                    {
                        sublist--;
                        colnum = count / sublist;
                    }
                    else
                    {
                        break;
                    }
                }


                if ((count % sublist) > 0)
                {
                    ++colnum;
                }
                rowNumSub = sublist;
                colNumSub = colnum;


                //如果总数大于20，则拆分
                // sublist * 2甚至多列,计算colnum的大小
                Panel tempFatherPanel = null;
                // A new column panel starts every rowNumSub items. Columns dock left and rows dock
                // top inside their column, each brought to the front as it is added, so items fill
                // one column top to bottom before the next.
                for (int i = 0; i < count; i++)
                {
                    if (i % rowNumSub == 0)
                    {
                        Panel fatherPanel = new Panel();
                        fatherPanel.Dock = DockStyle.Left;
                        fatherPanel.Width = width;
                        fatherPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                        fatherPanel.BackColor = GlobalValues.MainMenuBackColor;
                        tempFatherPanel = fatherPanel;
                        panel_plate_sub.Controls.Add(fatherPanel);
                        fatherPanel.BringToFront();
                    }

                    Panel tempPanel = new Panel();
                    tempPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    tempPanel.Dock = DockStyle.Top;
                    tempPanel.Height = menuHeight;
                    tempPanel.Width = width;
                    tempPanel.Tag = subPlateNames[i];
                    tempPanel.BackColor = GlobalValues.MainMenuBackColor;
                    //设置lable的宽度和高度
                    Label tempLabel = new Label();
                    tempLabel.Text = subPlateNames[i];
                    tempLabel.Dock = DockStyle.Fill;
                    tempLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    tempLabel.BorderStyle = BorderStyle.None;
                    tempLabel.BackColor = GlobalValues.MainMenuBackColor;
                    tempLabel.ForeColor = GlobalValues.MainFontColor;
                    tempLabel.MouseEnter += this.subLabel_MouseEnter;
                    tempLabel.MouseLeave += this.subLabel_MouseLeave;
                    tempLabel.MouseClick += this.subLabel_Click;
                    tempLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    tempLabel.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
                    tempPanel.Controls.Add(tempLabel);
                    tempFatherPanel.Controls.Add(tempPanel);
                    tempPanel.BringToFront();
                }
                //计算位置
                int beginRow = 1, beginCol = 1;
                string panelName = panelUpper.Name;
                // The row and column are read back from the rowNcolM name. For "row2col1", IndexOf
                // gives 4, Substring(3, 1) is "2" and Substring(7) is "1".
                int t = panelName.IndexOf("col");
                beginRow = GlobalFunctions.PaseInt(panelName.Substring(3, t - 3));
                beginCol = GlobalFunctions.PaseInt(panelName.Substring(t + 3));

                // The submenu's left edge sits one pixel inside the right edge of the clicked
                // column, and its top sits one pixel below the clicked row's top, measured from
                // panel_plate_main's location.
                int x = panel_plate_main.Location.X + beginCol * panelUpper.Width - 1;
                int y = panel_plate_main.Location.Y + (beginRow - 1) * height + 1;
                // Width is the column count times 150 and height is the balanced row count times
                // the row height; 25 sub-plates gives 2 columns of 13 rows.
                panel_plate_sub.Width = colNumSub * width;
                panel_plate_sub.Height = rowNumSub * height;
                panel_plate_sub.Location = new Point(x, y);

                panel_plate_sub.Visible = true;
                //显示当前孤菜单
                panel_plate_sub.BringToFront();

                // Each rebuild creates its own 5 ms timer handled by timer_Tick_subTimer.
                System.Windows.Forms.Timer timer_AdjustMenuWidth = new System.Windows.Forms.Timer();
                timer_AdjustMenuWidth.Interval = 5;
                timer_AdjustMenuWidth.Enabled = true;
                timer_AdjustMenuWidth.Tick += new System.EventHandler(timer_Tick_subTimer);
                timer_AdjustMenuWidth.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                onShowingSubMenuFlag = false;
            }
            finally
            {
                onShowingSubMenuFlag = false;
            }
        }

        //进入和退出事件
        private void subLabel_Click(object sender, EventArgs e)
        {
            // Selects a submenu row with the same colour swap as the first-level click. Submenu
            // rows hold a single label, so the count check passes and changePlate joins this tag
            // to the selected first-level tag.
            try
            {
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel pUpper = (sender as Label).Parent as Panel;
                    if (pUpper != selectedSubPanel)
                    {
                        //更改背景色
                        if (selectedSubPanel != null)
                        {
                            foreach (Control lb in selectedSubPanel.Controls)
                            {
                                lb.BackColor = GlobalValues.MainBackColor;
                                lb.ForeColor = GlobalValues.MainFontColor;
                            }
                        }
                        //更改选中Panel
                        selectedSubPanel = pUpper;
                        foreach (Control lb in pUpper.Controls)
                        {
                            lb.BackColor = GlobalValues.MainSelectBackColor;
                            lb.ForeColor = GlobalValues.MainSelectForeColor;
                        }
                    }
                    if (pUpper.Controls.Count != 2)
                    {
                        changePlate(pUpper);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void subLabel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the plain background when the pointer leaves a submenu row that isn't
                // the selected one.
                if (sender != null && sender is Label && (sender as Label).Parent is Panel)
                {
                    Panel pUpper = (sender as Label).Parent as Panel;
                    if (pUpper != selectedSubPanel)
                    {
                        foreach (Control lb in pUpper.Controls)
                        {
                            lb.BackColor = GlobalValues.MainBackColor;
                        }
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
