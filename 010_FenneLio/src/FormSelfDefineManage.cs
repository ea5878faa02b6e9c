/*
 * Manages the user's self-defined quote tabs. Tab names are loaded into tabList, which is bound to
 * the left grid. The buttons reorder, add, delete or clear tabs, and a double-click renames one.
 * Selecting a tab fills the right grid with that tab's contracts, taken from
 * GlobalValues.hangqingSelfInfoList. Each tab also has a .cfg file named SelfConfigPath + "\\" +
 * SelfDefineMarketListNameStart + tab name + ".cfg", which delete and rename keep in step. Every
 * edit sets intFlag to 1, and on closing that flag decides whether the list is saved and an
 * InfoEvent is raised to listeners.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenneLio;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System.ComponentModel;

namespace FenneLio
{
    public partial class FormSelfDefineManage : ZDBaseForm
    {
        /// <summary>
        /// Set to 1 by every change to the tab list. It is never reset here.
        /// FormAddSelfDefine_FormClosing reads it to decide whether to save and notify.
        /// </summary>
        int intFlag;
        public StockInfo info;
        int keyflag;
        /// <summary>
        /// Rebuilt as a new list by bindDataToGrid for the selected tab and bound to the right
        /// grid. The delete handlers empty it.
        /// </summary>
        public BindingList<StockInfo> stockList;

        /// <summary>
        /// Row order in dgv_tabList follows this list's order, so the move handlers swap list
        /// entries and then select the grid row with the same index.
        /// </summary>
        private BindingList<TabItem> tabList = new BindingList<TabItem>();

        /// <summary>
        /// initDataGridView runs after InitializeComponent so the grid already exists. Assigning
        /// winBackImage goes through its setter, which repaints the background when the image
        /// changes. Failures are logged and the form still opens.
        /// </summary>
        public FormSelfDefineManage()
        {
            try
            {
                InitializeComponent();
                initDataGridView();

                winBackImage = BaseLib.GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void FormAddSelfDefine_Load(object sender, EventArgs e)
        {
            try
            {
                // Each saved tab name is wrapped in a TabItem, so renames made through the grid
                // raise change notifications.
                foreach (string tabName in GlobalFunctions.getSelfDefineTabNameList())
                {
                    tabList.Add(new TabItem() { Name = tabName });
                }

                dgv_tabList.DataSource = tabList;

                initDataGridContractlist();

                // With at least one tab, the first row is selected and its contracts are shown
                // explicitly, because the SelectionChanged handler is not attached yet.
                if (dgv_tabList.Rows.Count > 0)
                {
                    dgv_tabList.Rows[0].Selected = true;
                    bindDataToGrid();
                }

                // These handlers are attached only after binding and the first selection, so the
                // initial setup triggers neither a rename check nor a second bindDataToGrid.
                this.dgv_tabList.CellEndEdit += listBox_SelfDefineManage_CellEndEdit;
                this.dgv_tabList.CellValidating += listBox_SelfDefineManage_CellValidating;
                this.dgv_tabList.SelectionChanged += listBox_SelfDefineManage_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridView()
        {
            try
            {
                this.dgv_tabList.AllowDrop = true;
                this.dgv_tabList.Margin = new Padding(0, 0, 0, 0);
                dgv_tabList.setStyle(GlobalValues.DrabetorGe, true);
                // Because EditMode is EditProgrammatically, a cell can only be edited through the
                // BeginEdit call in dgv_tabList_CellDoubleClick.
                this.dgv_tabList.VirtualMode = true;
                this.dgv_tabList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.dgv_tabList.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.dgv_tabList.ColumnHeadersVisible = false;
                this.dgv_tabList.EditMode = DataGridViewEditMode.EditProgrammatically;//设置单元格不可编辑
                this.dgv_tabList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//列宽自适应
                this.dgv_tabList.BackgroundColor = this.BackColor;

                // The selected background matches the normal one, so a selected row is marked only
                // by its blue text.
                this.dgv_tabList.RowsDefaultCellStyle.BackColor = this.BackColor;
                this.dgv_tabList.RowsDefaultCellStyle.SelectionBackColor = this.BackColor;
                this.dgv_tabList.RowsDefaultCellStyle.ForeColor = this.ForeColor;
                this.dgv_tabList.RowsDefaultCellStyle.SelectionForeColor = Color.Blue;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 上移
        /// </summary>
        private void button_Up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体自选项上移操作");
                // With no row selected, indexing SelectedRows throws, and the catch logs the
                // exception.
                DataGridViewRow row = dgv_tabList.SelectedRows[0];
                if (row == null)
                {
                    return;
                }
                int position = row.Index;
                // Row 0 is already at the top, so nothing moves.
                if (position < 1) { return; }

                // Swaps the entry with the one above. Example: [A,B,C] with B at index 1 becomes
                // [B,A,C], and selecting row 0 keeps B highlighted.
                var curr = tabList[position];
                tabList[position] = tabList[position - 1];
                tabList[position - 1] = curr;

                dgv_tabList.Rows[position - 1].Selected = true;
                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 下移
        /// </summary>
        private void button_Down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体自选项下移操作");
                DataGridViewRow row = dgv_tabList.SelectedRows[0];
                if (row == null)
                {
                    return;
                }
                int position = row.Index;
                // The last row cannot move down.
                if (position == dgv_tabList.RowCount - 1) { return; }

                // Example: [A,B,C] with B at index 1 becomes [A,C,B], and row 2 is selected.
                var curr = tabList[position];
                tabList[position] = tabList[position + 1];
                tabList[position + 1] = curr;

                dgv_tabList.Rows[position + 1].Selected = true;
                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 最上
        /// </summary>
        private void button_Top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体自选项移到顶部操作");
                DataGridViewRow row = dgv_tabList.SelectedRows[0];
                if (row == null)
                {
                    return;
                }
                int position = row.Index;
                // Nothing moves when the row is already first.
                if (position < 1) { return; }

                var curr = tabList[position];

                // Removing and then inserting at 0 shifts the rows above down by one. Example:
                // [A,B,C,D] with C selected becomes [C,A,B,D].
                tabList.RemoveAt(position);
                tabList.Insert(0, curr);

                dgv_tabList.Rows[0].Selected = true;

                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 最下
        /// </summary>
        private void button_Bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体自选项移到底部操作");
                DataGridViewRow row = dgv_tabList.SelectedRows[0];
                if (row == null)
                {
                    return;
                }
                int position = row.Index;
                if (position == dgv_tabList.RowCount - 1) { return; }

                var curr = tabList[position];

                // Example: [A,B,C,D] with B selected becomes [A,C,D,B]. The selection then goes to
                // index Count - 1, where B now is.
                tabList.RemoveAt(position);
                tabList.Add(curr);

                dgv_tabList.Rows[tabList.Count - 1].Selected = true;
                intFlag = 1;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加自选栏
        /// </summary>
        private void button_AddItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体添加自选项操作");
                string strAddTabName = "";
                bool isItem = false;                 //是否有重复自选栏名字
                // The default name uses a language-specific prefix followed by a number. The
                // number starts at Count + 1 and rises until it does not clash with an existing
                // name.
                int iAddCountName = tabList.Count;
                //0个自选时
                if (iAddCountName == 0)
                {
                    // With no tabs the name is simply number 1, for example "Self 1" outside the
                    // two Chinese locales.
                    iAddCountName++;
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        strAddTabName = "自选" + iAddCountName;
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        strAddTabName = "自選" + iAddCountName;
                    }
                    else
                    {
                        strAddTabName = "Self " + iAddCountName;
                    }

                }
                else
                {
                    // With n = Count + 1, the loop tries numbers n to 2n-1. Those are n candidates
                    // against n-1 existing names, so one of them is always free. Example: tabs
                    // "Self 3" and "Self 4" give n = 3, and 3 and 4 are taken, so "Self 5" is
                    // used.
                    iAddCountName++;
                    for (int i = 0; i < iAddCountName; i++)
                    {
                        if (GlobalValues.currentLanguage == "zh-CN")
                        {
                            strAddTabName = "自选" + (iAddCountName + i);
                        }
                        else if (GlobalValues.currentLanguage == "zh-TW")
                        {
                            strAddTabName = "自選" + (iAddCountName + i);
                        }
                        else
                        {
                            strAddTabName = "Self " + (iAddCountName + i);
                        }
                        foreach (TabItem item in tabList)
                        {
                            if (strAddTabName.Equals(item.Name))
                            {
                                isItem = true;
                                break;
                            }
                        }
                        // isItem is cleared before the next candidate so that one clash does not
                        // mark every later candidate as taken.
                        if (!isItem)
                            break;
                        else
                            isItem = false;
                    }
                }

                tabList.Add(new TabItem { Name = strAddTabName });
                // The new tab is appended, so the last row is the one selected.
                dgv_tabList.Rows[dgv_tabList.Rows.Count - 1].Selected = true;
                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 删除自选栏
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体删除自选项操作");
                if (dgv_tabList.Rows.Count == 0) { return; }
                // The tab name is read from the first selected cell, since the grid has only one
                // column.
                string SelItem = dgv_tabList.SelectedCells[0].Value.ToString();

                // The tab that is currently open elsewhere (currSelectedTabName) cannot be
                // deleted. A message is shown and nothing changes.
                if (!SelItem.IsNull() && GlobalValues.currSelectedTabName == SelItem)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100516"));
                    return;
                }

                if (!MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                {
                    return;
                }


                if (SelItem.IsNull())
                {
                    return;
                }
                else
                {
                    // Because the grid is bound to tabList, removing the row also removes the
                    // TabItem from the list. The list is then saved straight away.
                    int index = dgv_tabList.SelectedRows[0].Index;
                    dgv_tabList.Rows.RemoveAt(index);
                    //save
                    GlobalFunctions.SaveAddSelfDefinetab(dgv_tabList, GlobalValues.ListSelfDefineTab);

                    // The tab's configuration file is deleted only if it exists.
                    string strFilePath = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + SelItem + ".cfg";

                    if (File.Exists(strFilePath))
                        File.Delete(strFilePath);

                    stockList.Clear();

                    // After a deletion the row above is selected, or row 0 when the first row was
                    // deleted. Example: deleting index 2 of 4 selects index 1.
                    if (dgv_tabList.Rows.Count > 0)
                    {
                        if (index == 0)
                        {
                            dgv_tabList.Rows[index].Selected = true;
                        }
                        else
                        {
                            dgv_tabList.Rows[index - 1].Selected = true;
                        }
                        bindDataToGrid();
                    }
                    intFlag = 1;

                    // The cached quote data for the deleted tab is also dropped, so reopening a
                    // tab with the same name rebuilds it.
                    DataGridInfo di = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == SelItem);
                    GlobalValues.hangqingSelfInfoList.Remove(di);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空自选栏
        /// </summary>
        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体清空自选项操作");
                if (dgv_tabList.Rows.Count == 0) { return; }
                if (!MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100201"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                {
                    return;
                }

                // A single row that is the open tab stops the clear before anything is deleted.
                if (dgv_tabList.Rows.Count == 1)
                {
                    string rv = dgv_tabList.SelectedCells[0].Value?.ToString();
                    if (!string.IsNullOrEmpty(rv) && GlobalValues.currSelectedTabName == rv)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100516"));
                        return;
                    }
                }
                // First pass: the .cfg file and cached quote data are deleted for every row except
                // the open tab.
                for (int i = 0; i < dgv_tabList.Rows.Count; i++)
                {
                    string rv = dgv_tabList.Rows[i].Cells[0].Value?.ToString();
                    if (!string.IsNullOrEmpty(rv) && GlobalValues.currSelectedTabName != rv)  //当前打开的自选列表不允许删除
                    {
                        string currPath = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + rv + ".cfg";
                        if (File.Exists(currPath))
                        {
                            File.Delete(currPath);
                        }

                        DataGridInfo di = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == rv);
                        GlobalValues.hangqingSelfInfoList.Remove(di);

                    }
                }

                // Second pass: rows are removed from the end so that RemoveAt does not shift
                // indices not yet visited. Example: [A,B,C] with B open removes C and then A,
                // leaving [B].
                for (int i = tabList.Count - 1; i >= 0; i--)
                {
                    string currText = tabList[i].Name;
                    if (!currText.IsNull() && GlobalValues.currSelectedTabName != currText)
                    {
                        tabList.RemoveAt(i);
                    }
                }

                stockList.Clear();

                // If the open tab survives, it is selected and shown. Otherwise the grid is empty
                // and the right grid stays cleared.
                if (dgv_tabList.Rows.Count > 0)
                {
                    dgv_tabList.Rows[0].Selected = true;
                    bindDataToGrid();
                }

                //save
                GlobalFunctions.SaveAddSelfDefinetab(dgv_tabList, GlobalValues.ListSelfDefineTab);
                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Each change of selection reloads the right grid for the newly selected tab.
        /// </summary>
        private void listBox_SelfDefineManage_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                bindDataToGrid();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void txtEdit_LostFocus(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The contract grid takes its columns from the self-defined column display file and does
        /// not accept drops.
        /// </summary>
        private void initDataGridContractlist()
        {
            try
            {
                this.dataGridView_Contractlist.AllowDrop = false;
                this.dataGridView_Contractlist.Margin = new Padding(0, 0, 0, 0);
                gv_dataGridView_Contractlist.InitColumns(BaseLib.GlobalValues.ColumnDisplayFile_SelfDefine);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Changes are saved only when intFlag is 1. The deletion handlers also save immediately,
        /// but moves and additions are written only here.
        /// </summary>
        private void FormAddSelfDefine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体关闭操作");
                if (intFlag == 1)
                {
                    GlobalFunctions.SaveAddSelfDefinetab(dgv_tabList, GlobalValues.ListSelfDefineTab);
                    // The event carries the selected tab cell with InfoType 1156 and is passed to
                    // listeners through TriggerEvent.
                    InfoData idata = new InfoData();
                    idata.Info = dgv_tabList.SelectedCells[0];
                    idata.InfoType = 1156;
                    TriggerEvent(this, new InfoEvent(idata));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自选栏Tab名改变时的存储操作
        /// </summary>
        private void tabchange_Savelist(string oldtabname, string newtabname)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体Tab名变更操作");
                // The tab list is saved first, then the tab's .cfg file is moved from the old name
                // to the new one. When no old file exists, only the list is saved.
                GlobalFunctions.SaveAddSelfDefinetab(dgv_tabList, GlobalValues.ListSelfDefineTab);

                string oldfile = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + oldtabname + ".cfg";
                string newfile = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + newtabname + ".cfg";

                if (File.Exists(oldfile))
                {
                    FileInfo cFile = new FileInfo(oldfile);
                    cFile.MoveTo(Path.Combine(newfile));
                }

                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns at once when no row is selected.
        /// </summary>
        private void bindDataToGrid()
        {
            try
            {
                if (dgv_tabList.SelectedRows.Count == 0) return;
                string tabName = dgv_tabList.SelectedCells[0].Value.ToString();
                stockList = new BindingList<StockInfo>();

                // Cached quote data is looked up by exchangeNo equal to the tab name. If none is
                // found, initMarketDataDisplaySelfDefine is asked to create it and the lookup is
                // tried again.
                DataGridInfo di = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                if (di == null)
                {
                    BaseLib.GlobalFunctions.initMarketDataDisplaySelfDefine(tabName);
                    di = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                }

                #region 普通行情
                // If the data still cannot be found, the right grid is bound to an empty list.
                if (di != null)
                {
                    for (int i = 0; i < di.StockDataCollection.Count; i++)
                    {
                        var item = di.StockDataCollection[i];
                        stockList.Add(item);
                    }
                }

                #endregion

                // The grid is bound to a new BindingList for each selection rather than to the
                // cached StockDataCollection itself.
                this.dataGridView_Contractlist.DataSource = stockList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Close raises FormClosing, which does the saving when anything changed.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情管理窗体取消按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自选栏名称改变时，重命名自选配置文件并更新相应的行情数据和当前选中的自选栏名称
        /// </summary>
        private bool ChangeTabItemName(string newtabname, string oldtabname)
        {
            // Renaming runs in this order: save and move the file, then rename the cached quote
            // entry so bindDataToGrid finds it under the new name. If the renamed tab was the open
            // one, currSelectedTabName is updated too, so the delete guards still protect it. The
            // method always returns true.
            tabchange_Savelist(oldtabname, newtabname);

            DataGridInfo di = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == oldtabname);
            if (di != null)
            {
                di.exchangeNo = newtabname;
            }

            if (GlobalValues.currSelectedTabName == oldtabname)
            {
                GlobalValues.currSelectedTabName = newtabname;
            }

            return true;
        }

        /// <summary>
        /// The cell shows black on white while it is being edited.
        /// listBox_SelfDefineManage_CellEndEdit restores the form's colours.
        /// </summary>
        private void dgv_tabList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void listBox_SelfDefineManage_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = this.ForeColor;
                dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = this.BackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs whenever the tab cell loses focus. Cancelling keeps the user in the editor until
        /// the name is accepted.
        /// </summary>
        private void listBox_SelfDefineManage_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Confirm that the cell is not empty. 

                if (e.FormattedValue == null || e.FormattedValue.ToString().IsNull())
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100713"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    e.Cancel = true;
                    return;
                }
                var oldName = dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
                string newName = e.FormattedValue.ToString().Trim();

                // An unchanged name does nothing. This also covers focus leaving a cell that was
                // never edited.
                if (oldName == newName) return;

                // A new name is rejected if it equals another tab's name or one of the two names
                // returned by getTxtByKey for the search and browsing-history entries. The
                // comparison uses the trimmed text.
                for (int i = 0; i < tabList.Count; i++)
                {
                    if (e.RowIndex != i)
                    {
                        if (tabList[i].Name == newName
                            || newName == GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold")
                            || newName == GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_ModifyFail_itemadded"));
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // The file and cache renaming happens here, before the grid commits the new value
                // to the cell.
                ChangeTabItemName(newName, oldName);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dgv_tabList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on a header gives a negative RowIndex. The indexer then throws,
                // and the catch logs it.
                dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                dgv_tabList.CurrentCell = dgv_tabList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // BeginEdit(true) selects the whole name so that typing replaces it.
                dgv_tabList.BeginEdit(true);
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_SelfDefineManage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Only the right edge is drawn (solid, in ItemContainerBackColor); the left, top
                // and bottom sides use style None. This separates the tab list from the button
                // column.
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None, GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None, SystemColorConfig.ItemContainerBackColor, 1, ButtonBorderStyle.Solid, GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Row item bound to colTabName through DataPropertyName "Name". Raising PropertyChanged
        /// lets the BindingList report the rename to the grid.
        /// </summary>
        private class TabItem : INotifyPropertyChanged
        {
            private string name;
            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }


            public string Name
            {
                get { return name; }
                set
                {
                    // The event is raised only when the value really changes, so assigning the
                    // same name triggers no refresh.
                    if (name != value)
                    {
                        name = value;
                        OnPropertyChanged("Name");
                    }
                }
            }
        }
        #region 背景图片
        private System.Drawing.Image WinBackImage;
        /// <summary>
        /// Assigning a different image reference repaints the form background. Assigning the same
        /// one does nothing.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }

        }
        // 改变背景
        public virtual void changeFormBackGround()
        {
            // When called from a thread other than the one that owns the form, the repaint is sent
            // to that thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion
    }
}
