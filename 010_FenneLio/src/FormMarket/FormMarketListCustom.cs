/*
 * Shows the user's self-defined quote lists, one tab per list, on top of FormMarketListBase, and
 * lets the user pick, delete, clear and drag-reorder their entries. ResetExchange binds the grid
 * to the DataGridInfo for the selected Exchange and keeps it in obj, which the delete handlers
 * then edit. Each edit rewrites that list's file through SaveAddSelfDefineDetail and raises
 * OnMarketListItemChanged. Drag reordering is a chain: CellMouseDown records the press point,
 * CellMouseMove starts DoDragDrop once the pointer has moved far enough, and DragDrop moves the
 * item inside the bound BindingList and writes the whole list back. The BrowsingHistory and
 * HoldStock tabs get neither the delete menu items nor the drag handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Forms;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using System.IO;
using DevExpress.XtraTab;
using WPFFiveTen;

namespace FenneLio.FormMarket
{
    public class FormMarketListCustom : FormMarketListBase
    {
        /// <summary>
        /// These four menu items are created in InitMenu when the form is shown, not in
        /// InitializeComponent, and ResetContextMenuItem places them in the popup menu.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SelectHeYue;
        private ToolStripMenuItem toolStripMenuItem_DeleteSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_DeleteAllSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_ReLoadConfig;

        /// <summary>
        /// Point where the left button went down on a cell; CellMouseMove compares the current
        /// point against it to decide whether a drag has started.
        /// </summary>
        private Point mouseDownPosition;

        /// <summary>
        /// Builds the four self-list menu items with localized captions and wires their click
        /// handlers; the three non-select items use Name values that differ from their field names.
        /// </summary>
        private void InitMenu()
        {
            try
            {
                this.toolStripMenuItem_SelectHeYue = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SelectHeYue.Name = "toolStripMenuItem_SelectHeYue";
                this.toolStripMenuItem_SelectHeYue.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SelectHeYue.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SelectHeYue_1");
                this.toolStripMenuItem_SelectHeYue.Click += toolStripMenuItem_SelectHeYue_Click;

                this.toolStripMenuItem_DeleteSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteSelfDefine.Name = "toolStripMenuItem_Delete";
                this.toolStripMenuItem_DeleteSelfDefine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Delete_1");
                this.toolStripMenuItem_DeleteSelfDefine.Click += toolStripMenuItem_Delete_Click;

                this.toolStripMenuItem_DeleteAllSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteAllSelfDefine.Name = "toolStripMenuItem_DeleteAll";
                this.toolStripMenuItem_DeleteAllSelfDefine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteAllSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteAll_1");
                this.toolStripMenuItem_DeleteAllSelfDefine.Click += toolStripMenuItem_DeleteAll_Click;

                this.toolStripMenuItem_ReLoadConfig = new ToolStripMenuItem();
                this.toolStripMenuItem_ReLoadConfig.Name = "toolStripMenuItem_ReLoadConfig";
                this.toolStripMenuItem_ReLoadConfig.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ReLoadConfig.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ReLoadConfig_1");
                this.toolStripMenuItem_ReLoadConfig.Click += toolStripMenuItem_ReLoadConfig_Click;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the popup menu in a fixed order: picture items, the list-editing group, column
        /// items, then the optional ten-level view and refresh. The editing group depends on the
        /// tab: BrowsingHistory and HoldStock only offer adding to a self list, while real self
        /// lists get select, delete, delete-all, view and reload.
        /// </summary>
        protected override void ResetContextMenuItem()
        {
            try
            {
                //图片
                MarketPopMenu.Items.Add(toolStripMenuItem_PicKLine);
                MarketPopMenu.Items.Add(toolStripMenuItem_PicTicks);
                MarketPopMenu.Items.Add(toolStripMenuItem_PicMinute);
                MarketPopMenu.Items.Add(new ToolStripSeparator());

                if (Exchange == "BrowsingHistory" || Exchange == "HoldStock")
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_AddSelfDefine);
                }
                else
                {
                    //自选菜单
                    MarketPopMenu.Items.Add(toolStripMenuItem_SelectHeYue);
                    MarketPopMenu.Items.Add(toolStripMenuItem_DeleteSelfDefine);
                    MarketPopMenu.Items.Add(toolStripMenuItem_DeleteAllSelfDefine);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ViewContract);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ReLoadConfig);
                }

                MarketPopMenu.Items.Add(new ToolStripSeparator());

                //列表菜单
                MarketPopMenu.Items.Add(toolStripMenuItem_SetColumnHead);
                MarketPopMenu.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
                MarketPopMenu.Items.Add(new ToolStripSeparator());

                // The ten-level market item is only offered when the hosting form uses the default
                // layout.
                if (this.BaseForm.IsDefaultLayoutForm)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_ViewTenMarket);
                }

                MarketPopMenu.Items.Add(toolStripMenuItem_FrushStockMarket);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开设置合约操作
        /// </summary>
        private void toolStripMenuItem_SelectHeYue_Click(object sender, EventArgs e)
        {
            // Opens the contract picker for the current list and, once it closes, tells listeners
            // the list may have changed.
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开设置合约操作");

                FormSelectHeYue formSelect = new FormSelectHeYue(this.Exchange);
                formSelect.InfoHandler += DummyDoc.TriggerEvent;
                GlobalFunctions.AddForm(formSelect);
                // ShowDialog blocks until the picker closes, so the change event below always
                // fires after any edits made in it, even if the user changed nothing.
                formSelect.ShowDialog();

                GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, this.Exchange);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除所选操作
        /// </summary>
        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            // Removes the selected contract from both the list file and the grid; each guard
            // returns early with a message or silently, before anything is written.
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单删除所选操作");

                if (this.currentStockInfo == null)
                {
                    "Msg_Content_100000".ShowMessageBoxKey();
                    return;
                }
                // Items that isDataCanDel rejects are refused with a message naming the code.
                if (!GlobalFunctions.isDataCanDel(currentStockInfo))
                {
                    GlobalFunctions.getTxtByKey("Msg_Content_100480", currentStockInfo.code).ShowMessageBoxKey();
                    return;
                }

                string ex = this.Exchange;
                // Each self list has its own file, built as SelfConfigPath, a backslash, the
                // list-name prefix, the Exchange name and ".cfg"; the same path is checked in
                // DeleteAll.
                string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + ex + ".cfg";
                if (!File.Exists(path))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100001"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // obj is the DataGridInfo bound by ResetExchange; without it there is no
                // collection to remove from.
                if (obj == null)
                {
                    return;
                }

                List<string> listFileContent = new List<string>();

                //获取本条合约信息
                StockInfo remS1 = this.currentStockInfo;

                //获取文件内容
                string[] fileContent = GlobalFunctions.getFileContent(path);

                //初始化listFileContent
                for (int i = 1; i < fileContent.Length; i++)
                {
                    // The loop starts at index 1, so the file's first line is never copied into
                    // the rewritten content.
                    string line = fileContent[i];
                    // A line is removed only when its code field equals this code.
                    string[] parts = line.Split('@');
                    // Fields are separated by '@', and the code sits in the second field, the same
                    // layout DragDrop writes; lines with fewer than two fields are kept.
                    if (parts.Length < 2 || parts[1] != remS1.code)
                    {
                        listFileContent.Add(line);
                    }
                }

                //保存自选信息
                GlobalFunctions.SaveAddSelfDefineDetail(listFileContent, ex);

                // The file is rewritten before the row leaves the collection, so an exception
                // while saving leaves the grid unchanged.
                obj.StockDataCollection.Remove(this.currentStockInfo);

                GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, this.Exchange);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除全部操作
        /// </summary>
        private void toolStripMenuItem_DeleteAll_Click(object sender, EventArgs e)
        {
            // Clears the whole self list after confirmation; a selected row is required even
            // though every row is removed.
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单删除全部操作");

                if (this.currentStockInfo==null)
                {
                    "Msg_Content_100002".ShowMessageBoxKey();
                    return;
                }

                // Only an explicit OK continues; Cancel or closing the box aborts with nothing
                // changed.
                if (!MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"),
                        System.Windows.Forms.MessageBoxButtons.OKCancel).Equals(System.Windows.Forms.DialogResult.OK))
                {
                    return;
                }

                if (this.obj == null)
                {
                    return;
                }


                string ex = this.Exchange;
                if (!File.Exists(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + ex + ".cfg"))
                {
                    "Msg_Content_100001".ShowMessageBoxKey();
                    return;
                }

                // Every item is checked before anything is written, so one non-deletable item
                // stops the whole clear and leaves file and grid untouched.
                foreach (var item in this.obj.StockDataCollection)
                {
                    if (!GlobalFunctions.isDataCanDel(item))
                    {
                        GlobalFunctions.getTxtByKey("Msg_Content_100480", item.code).ShowMessageBoxKey();
                        return;
                    }
                }

                // Saving an empty list empties the file; the grid collection is then cleared to
                // match.
                GlobalFunctions.SaveAddSelfDefineDetail(new List<string>(), ex);

                this.obj.StockDataCollection.Clear();

                GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, this.Exchange);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ReLoadConfig_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开默认排序操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Points the base form at the global self-defined list data and its column layout file
        /// before the grid columns are built.
        /// </summary>
        public FormMarketListCustom()
        {
            InitializeComponent();
            
            this.hangqingInfoList = GlobalValues.hangqingSelfInfoList;
            this.DgvConfig = GlobalValues.ColumnDisplayFile_HangQing_SelfDefine;
            gc_main.InitColumns(this.DgvConfig, false);
            btnSelfmarket.Text = GlobalFunctions.getTxtByKey("panel_selfmarket_text_label_selfmarket");
        }
        /// <summary>
        /// Rebuilds the tabs from the self tab list and picks the active list: defaultExchange when
        /// it is set and still has a tab, otherwise the tab that is selected after the rebuild.
        /// </summary>
        protected override void InitTabCtrlHeader(bool isChgSelTab = true)
        {
            try
            {
                GlobalFunctions.SetTabCtrlPage(GlobalFunctions.GetSelfTabList(), tab_header);

                if (defaultExchange.IsNull() || !tab_header.ContainsKey(defaultExchange))
                {
                    Exchange = ConvertToExchange(tab_header.SelectedTabPage.Tag);
                }
                else
                {
                    Exchange = defaultExchange;
                }
                
                // Keeps the management button above the tab header, which it overlaps.
                btnSelfmarket.BringToFront();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       /// <summary>
       /// Binds the grid to the DataGridInfo for the current Exchange, loading it from its file on
       /// first use, and publishes it through obj for the delete and drag handlers.
       /// </summary>
       protected override void ResetExchange()
        {
            try
            { 
                DataGridInfo dgi = hangqingInfoList.FirstOrDefault(p => p.exchangeNo == Exchange);
                if (dgi == null)
                {
                    GlobalFunctions.initMarketDataDisplaySelfDefine(Exchange); //从文件获取 合约关系
                    // If initMarketDataDisplaySelfDefine does not add an entry for this Exchange,
                    // dgi stays null and the next access throws into the catch below.
                    dgi = hangqingInfoList.FirstOrDefault(p => p.exchangeNo == Exchange);
                }

                // The source is cleared first so an empty list shows no rows instead of the
                // previous tab's data.
                gc_main.DataSource = null;
                if (dgi.StockDataCollection.Count > 0)
                {
                    gc_main.DataSource = dgi.GetDataCollection(this);
                }
                this.obj = dgi;

                // Handlers are removed before being added so repeated tab switches keep each one
                // attached at most once, and so the history and holdings tabs lose them.
                gc_main.DragDrop -= dataGrid_HangQing_DragDrop;
                gc_main.DragEnter -= dataGrid_HangQing_DragEnter;
                gc_main.CellMouseDown -= dataGrid_HangQing_CellMouseDown;
                gc_main.CellMouseMove -= dataGrid_HangQing_CellMouseMove;

                if (Exchange != "BrowsingHistory" &&
                    Exchange != "HoldStock")
                {
                    gc_main.DragDrop += dataGrid_HangQing_DragDrop;
                    gc_main.DragEnter += dataGrid_HangQing_DragEnter;
                    gc_main.CellMouseDown += dataGrid_HangQing_CellMouseDown;
                    gc_main.CellMouseMove += dataGrid_HangQing_CellMouseMove;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs once when the form first appears: builds the menu items, hides the link panel,
        /// centres the button and subscribes to tab-list changes.
        /// </summary>
        private void FormMarketListCustom_Shown(object sender, EventArgs e)
        {
            try
            {
                this.InitMenu();
                this.pnlLinkSM.Visible = false;
                this.btnSelfmarket_SizeChanged(null, null);
                GlobalEvents.OnCustomTabListChanged += GlobalEvents_OnCustomTabListChanged; ;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes the subscription made in Shown so the global event no longer calls into a closed
        /// form.
        /// </summary>
        private void FormMarketListCustom_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalEvents.OnCustomTabListChanged -= GlobalEvents_OnCustomTabListChanged;
        }

        /// <summary>
        /// Saves the selected tab's tag as defaultExchange before rebuilding, so the same list
        /// stays selected if its tab still exists.
        /// </summary>
        private void GlobalEvents_OnCustomTabListChanged()
        {
            try
            {
                defaultExchange = tab_header.SelectedTabPage.Tag.ToString();
                this.InitTabCtrlHeader();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the self-list management dialog modally.
        /// </summary>
        private void btnSelfmarket_Click(object sender, EventArgs e)
        {
            try
            {
                FormSelfDefineManage formSelfDefine = new FormSelfDefineManage();
                formSelfDefine.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Accepts any drag over the grid as a move so DragDrop can fire.
        /// </summary>
        private void dataGrid_HangQing_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HangQing_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            mouseDownPosition = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Starts a row drag once the left button has moved more than 10 pixels on either axis from
        /// the press point; double clicks and header rows are ignored.
        /// </summary>
        private void dataGrid_HangQing_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridView dgv = sender as DataGridView;
                if (e.Button == MouseButtons.Left
                    && dgv.SelectedRows != null
                    && dgv.SelectedRows.Count > 0
                    && e.Clicks < 2)
                {
                    if (Math.Abs(mouseDownPosition.X - e.X) > 10 || Math.Abs(mouseDownPosition.Y - e.Y) > 10)
                    {
                        // The bound item is also stored in the global dragData, while the row
                        // itself is the drag payload that DragDrop reads back.
                        GlobalValues.dragData = (StockInfo)dgv.SelectedRows[0].DataBoundItem;
                        dgv.AllowDrop = true;
                        dgv.DoDragDrop(dgv.SelectedRows[0], DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the dragged row to where it was dropped and saves the new order. The drop point
        /// arrives in screen coordinates, so every row rectangle is converted with
        /// RectangleToScreen before testing.
        /// </summary>
        private void dataGrid_HangQing_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                if (dgv.Rows.Count < 2)
                    return;

                // Index of the last visible row; for example, with row 4 first on screen and 10
                // rows shown, partial ones included, this is 4 - 1 + 10 = 13.
                int lastIndex = dgv.FirstDisplayedScrollingRowIndex - 1 + dgv.DisplayedRowCount(true);
                Rectangle rect_header = dgv.RectangleToScreen(new Rectangle(0, 0, dgv.Width, dgv.ColumnHeadersHeight));
                Rectangle rect_lastrow = dgv.RectangleToScreen(dgv.GetRowDisplayRectangle(lastIndex, false));

                Point location = new Point();
                location.X = e.X;
                location.Y = e.Y;
                Rectangle rect = new Rectangle();
                // A drop on the column header is treated as the top edge of row 0, which falls in
                // its upper half and places the row first.
                if (rect_header.Contains(e.X, e.Y))//当鼠标位置于dataGridView的列头时
                {
                    Rectangle firstrow = dgv.GetRowDisplayRectangle(0, false);
                    rect = dgv.RectangleToScreen(firstrow);
                    location.X = rect.X;
                    location.Y = rect.Y;//强制光标位置指向第一行的某个位置
                                        //拖拽行至末行后面的位置
                }
                else if (e.Y > rect_lastrow.Y + rect_lastrow.Height)
                {
                    // A drop below the last visible row is pulled 2 pixels inside that row's
                    // bottom edge, so it counts as its lower half.
                    Rectangle lastrow = dgv.GetRowDisplayRectangle(lastIndex, false);//获取dataGridView控件的当前用户可见区域的最后一行的位置
                    rect = dgv.RectangleToScreen(lastrow);
                    location.X = rect.X;
                    location.Y = rect.Y + rect.Height - 2; //强制光标位置指向最后一行的某个位置
                }

                //强制光标当前所在位置和位于当前位置的行：
                int currentIndex = 0;
                // Finds the row under the adjusted point; if none contains it, currentIndex ends
                // at RowCount and rect is left as the last row's rectangle.
                for (currentIndex = 0; currentIndex < dgv.RowCount; currentIndex++)
                {
                    Rectangle rowrect = dgv.GetRowDisplayRectangle(currentIndex, false);
                    rect = dgv.RectangleToScreen(rowrect);
                    if (rect.Contains(location.X, location.Y))
                    {
                        break;//循环至光标当前位置
                    }
                }

                BindingList<StockInfo> tripsBinding = dgv.DataSource as BindingList<StockInfo>;
                StockInfo removeTrip = null;
                int removeindex = -1;
                // Reads back the DataGridViewRow passed to DoDragDrop; its Index is the position
                // before the move.
                DataGridViewRow selectedRow = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
                removeTrip = selectedRow.DataBoundItem as StockInfo;
                removeindex = selectedRow.Index;
                if (currentIndex != removeindex)  //如果拖动的行和当前所在行不是同一行则进行数据交换
                {

                    // Lower half means insert after the target row, upper half means before it.
                    // Removing the dragged row first shifts later rows up by one, which the
                    // indexes below compensate for.
                    if (location.Y - rect.Y >= rect.Height / 2)//判断鼠标当前的位置是否在某行的下半部分
                    {
                        if (currentIndex < dgv.RowCount - 1)
                        {
                            //交换两行数据
                            if (currentIndex > removeindex)
                            {
                                // Example dragging down: 5 rows, row 1 dropped on the lower half
                                // of row 3. RemoveAt(1) shifts row 3 to index 2, and Insert(3)
                                // places the item right after it.
                                tripsBinding.RemoveAt(removeindex);
                                tripsBinding.Insert(currentIndex, removeTrip);//拖动行删除后在当前位置不变
                            }
                            else
                            {
                                tripsBinding.RemoveAt(removeindex);
                                // Example dragging up: row 3 dropped on the lower half of row 1.
                                // Row 1 keeps its index after RemoveAt(3), so Insert(2) places the
                                // item right after it.
                                tripsBinding.Insert(currentIndex + 1, removeTrip);//拖动行删除后在当前位置向下移动一行
                            }
                        }
                        else //拖拽到的行是最后一行时，删除原来所选行，再添加拖动后的行到集合末尾：
                        {
                            if (currentIndex > removeindex)
                            {
                                tripsBinding.RemoveAt(removeindex);
                                // On the last row the item is appended; here removeindex is always
                                // below currentIndex because the two differ.
                                tripsBinding.Add(removeTrip);//拖动行删除后在当前位置不变
                            }
                        }
                    }
                    else if (currentIndex > removeindex)//统一处理：拖拽的行一定在光标当前行的下方，则删除原来所选的行，将拖动后的行插到光标当前位置的上一行：
                    {
                        // Example: row 1 dropped on the upper half of row 3. After RemoveAt(1) row
                        // 3 sits at index 2, so Insert(2) puts the item just above it.
                        tripsBinding.RemoveAt(removeindex);
                        tripsBinding.Insert(currentIndex - 1, removeTrip);
                    }
                    else
                    {
                        tripsBinding.RemoveAt(removeindex);
                        tripsBinding.Insert(currentIndex, removeTrip);
                    }

                    // Reselects the moved item's row after the list change so the selection
                    // follows it.
                    for (int lui = 0; lui < dgv.RowCount; lui++)
                    {
                        if (dgv.Rows[lui].DataBoundItem as StockInfo == removeTrip)
                        {
                            dgv.Rows[lui].Selected = true;
                            break;
                        }
                    }

                    List<string> fileContent = new List<string>();

                    if (tripsBinding.Count > 0)
                    {
                        //从后往前读取集合写入文件 以便确定合约
                        for (int i = tripsBinding.Count - 1; i >= 0; i--)
                        {
                            StockInfo item = tripsBinding[i];

                            string jiaoyisuoName = "";
                            if (item.MarketType == GlobalConstants.MarketType_StockHK)
                            {
                                jiaoyisuoName = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@1";
                            }
                            else if (item.MarketType == GlobalConstants.MarketType_StockCN)
                            {
                                jiaoyisuoName = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@2";
                            }
                            else if (item.MarketType == GlobalConstants.MarketType_StockAM)
                            {
                                jiaoyisuoName = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@3";
                            }
                            else if (item.MarketType == GlobalConstants.MarketType_FuturesOut)
                            {
                                jiaoyisuoName = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@4";
                            }
                            else if (item.MarketType == GlobalConstants.MarketType_FuturesInner)
                            {
                                jiaoyisuoName = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@5";
                            }
                            else if (item.MarketType == GlobalConstants.MarketType_KRX)
                            {
                                // KRX and SGQ items use jiaoyisuo for the first field, while the
                                // other types use jiaoyisuo_name.
                                jiaoyisuoName = item.jiaoyisuo + "@" + item.code + "@" + item.name + "@8";
                            }
                            else if (item.MarketType == GlobalConstants.MarketType_SGQ)
                            {
                                jiaoyisuoName = item.jiaoyisuo + "@" + item.code + "@" + item.name + "@17";
                            }

                            fileContent.Add(jiaoyisuoName);
                        }
                        GlobalFunctions.SaveAddSelfDefineDetail(fileContent, Exchange);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Centres the button vertically in the tab header, rounding up; for example, a 25-pixel
        /// header and a 22-pixel button give a Top of Ceiling(3 / 2) = 2.
        /// </summary>
        private void btnSelfmarket_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                btnSelfmarket.Top = (int)Math.Ceiling((decimal)(tab_header.Height - btnSelfmarket.Height) / 2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Disposes designer components when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds designer-created components and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Management button placed over the tab header at the top right; Shown and SizeChanged
        /// keep it vertically centred there.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDButton btnSelfmarket;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarketListCustom));
            this.btnSelfmarket = new BaseLib.TelnoRio.Controls.ZDButton();
            this.SuspendLayout();
            // 
            // tab_header
            // 
            this.tab_header.Size = new System.Drawing.Size(736, 25);
            // 
            // pnlLinkSM
            // 
            this.pnlLinkSM.Size = new System.Drawing.Size(736, 22);
            // 
            // zdMarketGridViewContainer1
            // 
            this.zdMarketGridViewContainer1.Size = new System.Drawing.Size(736, 387);
            // 
            // btnSelfmarket
            // 
            this.btnSelfmarket.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelfmarket.AutoSize = true;
            this.btnSelfmarket.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelfmarket.Location = new System.Drawing.Point(641, 0);
            this.btnSelfmarket.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelfmarket.Name = "btnSelfmarket";
            this.btnSelfmarket.Size = new System.Drawing.Size(81, 22);
            this.btnSelfmarket.TabIndex = 48;
            this.btnSelfmarket.Text = "自选行情管理";
            this.btnSelfmarket.UseCustomerStyle = false;
            this.btnSelfmarket.SizeChanged += new System.EventHandler(this.btnSelfmarket_SizeChanged);
            this.btnSelfmarket.Click += new System.EventHandler(this.btnSelfmarket_Click);
            // 
            // FormMarketListCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 434);
            this.Controls.Add(this.btnSelfmarket);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormMarketListCustom";
            this.Text = "FormMarketListBaseCustom";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMarketListCustom_FormClosed);
            this.Shown += new System.EventHandler(this.FormMarketListCustom_Shown);
            this.Controls.SetChildIndex(this.tab_header, 0);
            this.Controls.SetChildIndex(this.pnlLinkSM, 0);
            this.Controls.SetChildIndex(this.zdMarketGridViewContainer1, 0);
            this.Controls.SetChildIndex(this.btnSelfmarket, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
